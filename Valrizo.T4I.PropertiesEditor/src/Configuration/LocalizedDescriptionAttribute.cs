/*
 * Description counterpart of the localized category attribute: the fallback text and resource key
 * go to the base class, and both overrides return this assembly's generated resource manager and
 * its settable, initially null culture.
 */
using System;
using System.Globalization;

namespace Valrizo.T4I.PropertiesEditor.Configuration
{
    class LocalizedDescriptionAttribute : Valrizo.T4I.Types.Attributes.LocalizedDescriptionBaseAttribute
    {
        public LocalizedDescriptionAttribute(String description, string resourcesId) 
            : base(description, resourcesId) { }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return Valrizo.T4I.PropertiesEditor.Properties.Resources.ResourceManager; }
        }

        protected override CultureInfo Culture
        {
            get { return Valrizo.T4I.PropertiesEditor.Properties.Resources.Culture; }
        }
    }
}
