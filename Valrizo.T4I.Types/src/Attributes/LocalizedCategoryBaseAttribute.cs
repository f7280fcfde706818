using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace Valrizo.T4I.Types.Attributes
{
    /// <summary>
    /// Provides localized categories for properties.
    /// </summary>
    /// <remarks>
    /// The following example shows how to localize category names.
    /// <code>
    /// public class LocalizedCategory : LocalizedCategoryBaseAttribute
    /// {
    ///     public LocalizedCategory(string category, string resourcesId) : base(category, resourcesId) { }
    ///     protected override CultureInfo Culture =&gt;
    ///         CultureInfo.CurrentUICulture;
    ///     protected override ResourceManager ResourceManager =&gt;
    ///         Resources.ResourceManager;
    /// }
    /// </code>
    /// Where Resources is the resource file name.
    /// </remarks>
    public abstract class LocalizedCategoryBaseAttribute : CategoryAttribute
    {
        #region Fields

        /// <summary>
        /// Resource key looked up at runtime; the category name passed to the base is only the
        /// fallback text.
        /// </summary>
        private readonly string resourcesId;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of this attribute.
        /// </summary>
        /// <param name="category">The name of the category.</param>
        /// <param name="resourcesId">The localization resource identifier.</param>
        protected LocalizedCategoryBaseAttribute(string category, string resourcesId) : base(category)
        {
            // Not checked here; a null or unknown identifier falls back to the category name when
            // the category is read.
            this.resourcesId = resourcesId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the culture information used by this attribute to localize property categories.
        /// </summary>
        /// <value>Culture information.</value>
        protected abstract CultureInfo Culture { get; }

        /// <summary>
        /// Gets the resource manager used by this attribute to load localized property categories.
        /// </summary>
        /// <value>A resource manager for the resource to use.</value>
        protected abstract ResourceManager ResourceManager { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Overrides the base method by providing localization behavior.
        /// </summary>
        /// <param name="value">The category name returned when no localized text is found.</param>
        /// <returns>The localized category.</returns>
        protected override string GetLocalizedString(string value)
        {
            // Any failure in the lookup, such as a missing resource set or a null ResourceManager
            // from a subclass, is swallowed so the property grid still shows a category.
            try
            {
                // A null result means no entry for this key and culture, so the unlocalized name
                // is used.
                return ResourceManager.GetString(resourcesId, Culture) ?? value;
            }
            catch
            {
                return value;
            }
        }

        #endregion
    }
}
