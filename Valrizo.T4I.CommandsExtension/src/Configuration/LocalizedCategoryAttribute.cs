using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types.Attributes;
using System.Globalization;
using System.Resources;

namespace Valrizo.T4I.CommandsExtension.Configuration
{
    /// <summary>
    /// Provides access to the localized resource value for a category attribute.
    /// </summary>
    class LocalizedCategoryAttribute : LocalizedCategoryBaseAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedCategoryAttribute"/> class.
        /// </summary>
        /// <param name="category">The category name.</param>
        /// <param name="resourcesId">The variable corresponding to the localized resource string.</param>
        public LocalizedCategoryAttribute(string category, string resourcesId)
            : base(category, resourcesId)
        {
        }

        /// <summary>
        /// Gets the culture information for the localized resource.
        /// </summary>
        protected override CultureInfo Culture
        {
            // Uses the same culture as the generated Resources class, so category names follow
            // whatever culture the add-in assigns there rather than the thread UI culture.
            get { return Resources.Culture; }
        }

        /// <summary>
        /// Gets the resource manager for the localized resource.
        /// </summary>
        protected override ResourceManager ResourceManager
        {
            // The shared resource manager of this assembly; the resourcesId passed to the
            // constructor must name a string in it.
            get { return Resources.ResourceManager; }
        }
    }
}
