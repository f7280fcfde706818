using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Valrizo.T4I.Types.Attributes
{
    /// <summary>
    /// Provides localized descriptions for methods and properties.
    /// </summary>
    /// <remarks>
    /// The following example shows how to localize method and property descriptions.
    /// <code>
    /// public class LocalizedDescription : LocalizedDescriptionBaseAttribute
    /// {
    ///     public LocalizedDescription(string description, string resourcesId) : base(description, resourcesId) { }
    ///     protected override CultureInfo Culture =&gt;
    ///         CultureInfo.CurrentUICulture;
    ///     protected override ResourceManager ResourceManager =&gt;
    ///         Resources.ResourceManager;
    /// }
    /// </code>
    /// Where Resources is the resource file name.
    /// </remarks>
    public abstract class LocalizedDescriptionBaseAttribute : DescriptionAttribute
    {
        #region Fields

        /// <summary>
        /// Resource key resolved on every read of Description; the constructor text is only the
        /// fallback.
        /// </summary>
        private readonly string resourcesId;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of this attribute.
        /// </summary>
        /// <param name="description">Description string.</param>
        /// <param name="resourcesId">The localization resource identifier.</param>
        protected LocalizedDescriptionBaseAttribute(string description, string resourcesId) : base(description)
        {
            this.resourcesId = resourcesId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the culture information used by this attribute to localize descriptions.
        /// </summary>
        /// <value>Culture information.</value>
        protected abstract CultureInfo Culture { get; }

        /// <summary>
        /// Gets the description text.
        /// </summary>
        /// <value>The description text.</value>
        public override string Description
        {
            // Resolved lazily on each read rather than cached, so a change of Culture takes effect
            // at once.
            get
            {
                try
                {
                    // DescriptionValue holds the text passed to the constructor and is returned
                    // when the key has no entry.
                    return ResourceManager.GetString(resourcesId, Culture) ?? DescriptionValue;
                }
                catch
                {
                    // Lookup errors never escape the getter; the plain description is shown
                    // instead.
                    return DescriptionValue;
                }
            }
        }

        /// <summary>
        /// Gets the resource manager used by this attribute to load localized descriptions.
        /// </summary>
        /// <value>A resource manager for the resource to use.</value>
        protected abstract ResourceManager ResourceManager { get; }

        #endregion
    }
}
