using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types.Attributes;
using System.Globalization;
using System.Resources;

namespace Valrizo.T4I.CommandsExtension.Configuration
{
	/// <summary>
	/// Provides access to the localized resource value for a description attribute.
	/// </summary>
	class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedDescriptionAttribute"/> class.
		/// </summary>
		/// <param name="description">If a value local to this element is passed, it overrides the values of the inline resource.</param>
		/// <param name="resourcesId">The variable corresponding to the localized resource string.</param>
		public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId)
		{
		}

		/// <summary>
		/// Gets the resource manager for the localized resource.
		/// </summary>
		protected override ResourceManager ResourceManager
		{
			// Looks up resourcesId in this assembly's resources; a local description passed to the
			// constructor takes precedence over it.
			get { return Resources.ResourceManager; }
		}

		/// <summary>
		/// Gets the culture information for the localized resource.
		/// </summary>
		protected override CultureInfo Culture
		{
			// Kept in step with Resources.Culture so descriptions and categories resolve in one
			// language.
			get { return Resources.Culture; }
		}
	}
}
