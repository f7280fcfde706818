/*
 * Property-grid category attribute that takes a fallback text and a resource key, and hands its
 * base class this assembly's resource manager and culture, which stays null until
 * Resources.Culture is set.
 */
using System;

namespace Valrizo.T4I.PropertiesEditor.Configuration
{
    class LocalizedCategoryAttribute : Valrizo.T4I.Types.Attributes.LocalizedCategoryBaseAttribute
    {
        public LocalizedCategoryAttribute(String category, string resourcesId) 
            : base(category, resourcesId) { }

        protected override System.Globalization.CultureInfo Culture
        {
            get { return Valrizo.T4I.PropertiesEditor.Properties.Resources.Culture; }
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return Valrizo.T4I.PropertiesEditor.Properties.Resources.ResourceManager; }
        }
    }
}
