/*
 * Supplies this assembly's resource manager and culture to the shared localized-description base
 * attribute, so configuration properties here can name a resource key for their description text.
 */
using System;
using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.iLogicExtension.Configuration
{
    internal class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
    {
        public LocalizedDescriptionAttribute(String description, String resourcesId)
            : base(description, resourcesId)
        {
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return Valrizo.T4I.iLogicExtension.Properties.Resources.ResourceManager; }
        }

        protected override System.Globalization.CultureInfo Culture
        {
            get { return Properties.Resources.Culture; }
        }
    }
}
