/*
 * Category attribute that gives the shared base class this assembly's resource manager and
 * culture, so each category's resource id is resolved against these resources.
 */
using Valrizo.T4I.DisplayNameEditor.Properties;
using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.DisplayNameEditor.Configuration
{
    internal class LocalizedCategoryAttribute : LocalizedCategoryBaseAttribute
    {
        public LocalizedCategoryAttribute(string category, string resourcesId) : base(category, resourcesId)
        {
        }

        protected override System.Globalization.CultureInfo Culture => Resources.Culture;
        protected override System.Resources.ResourceManager ResourceManager => Resources.ResourceManager;
    }
}
