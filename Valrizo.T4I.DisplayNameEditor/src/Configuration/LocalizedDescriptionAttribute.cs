/*
 * Description attribute that gives the shared base class this assembly's resource manager and
 * culture, so each description's resource id is resolved against these resources.
 */
using Valrizo.T4I.DisplayNameEditor.Properties;
using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.DisplayNameEditor.Configuration
{
    internal class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
    {
        public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId)
        {
        }

        protected override System.Resources.ResourceManager ResourceManager => Resources.ResourceManager;

        protected override System.Globalization.CultureInfo Culture => Resources.Culture;
    }
}
