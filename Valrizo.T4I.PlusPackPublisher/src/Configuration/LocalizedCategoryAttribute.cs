/*
 * Supplies a category attribute whose text comes from this assembly's generated Resources class,
 * by overriding the base attribute's Culture and ResourceManager properties to return that class's
 * values.
 */
using System.Globalization;
using System.Resources;

namespace Valrizo.T4I.PlusPackPublisher.Configuration
{
    internal class LocalizedCategoryAttribute : Valrizo.T4I.Types.Attributes.LocalizedCategoryBaseAttribute
    {
        public LocalizedCategoryAttribute(string category,string resourcesId) : base(category, resourcesId) { }

        protected override CultureInfo Culture
        {
            get
            {
                // The getter reads Resources.Culture on every access, so any later change to it
                // shows up here.
                return Valrizo.T4I.PlusPackPublisher.Properties.Resources.Culture;
            }
        }

        protected override ResourceManager ResourceManager
        {
            get
            {
                return Valrizo.T4I.PlusPackPublisher.Properties.Resources.ResourceManager;
            }
        }
    }
}
