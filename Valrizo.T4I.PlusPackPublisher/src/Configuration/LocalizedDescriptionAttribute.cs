using System.Globalization;
using System.Resources;
using Valrizo.T4I.PlusPackPublisher.Properties;

namespace Valrizo.T4I.PlusPackPublisher.Configuration
{    
    /// <summary>
    /// Inheritable PropertyDescriptionAttribute class, used to
    /// localize the description of a configuration element (property) using the
    /// os current language settings.
    /// </summary>
    internal class LocalizedDescriptionAttribute : Valrizo.T4I.Types.Attributes.LocalizedDescriptionBaseAttribute
    {
        /// <summary>
        /// The description and resourcesId are handed to the base attribute for lookup.
        /// </summary>
        public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId){}

        /// <summary>
        /// Points the base lookup at this add-in's resource table, so the resourcesId keys must
        /// exist in Resources.resx.
        /// </summary>
        protected override ResourceManager ResourceManager
        {
            get 
            {
                return Valrizo.T4I.PlusPackPublisher.Properties.Resources.ResourceManager;
            }
        }

        /// <summary>
        /// Shares the culture override with Resources; when null, descriptions follow the thread's
        /// current UI culture.
        /// </summary>
        protected override CultureInfo Culture
        {
            get 
            {
                return Valrizo.T4I.PlusPackPublisher.Properties.Resources.Culture ;
            }
        }
    }
}
