/*
 * Declares the display-name settings: the target property name and set, an expression,
 * create/reset/on-save switches and excluded paths.
 */
namespace Valrizo.T4I.DisplayNameEditor.Configuration
{
    public interface IDisplayNameEditorConfig
    {
        bool CreatePropertyIfNeeded { get; set; }

        string DisplayNamePropName { get; set; }

        string DisplayNamePropSet { get; set; }

        string PropertyExpression { get; set; }

        bool ResetDisplayName { get; set; }

        bool SetDisplayNameOnSave { get; set; }

        string ExcludePaths { get; set; }
    }
}
