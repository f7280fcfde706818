/*
 * Settings for the push command: the target property name, whether to add the project prefix, and
 * whether to skip read-only files.
 */
namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    public interface IPushQuantitySettings
    {
        bool PushQuantitySkipReadOnly { get; set; }

        string PushQuantityProperty { get; set; }

        bool PushQuantityPrefix { get; set; }
    }
}
