/*
 * Binds the shared localized category attribute to this assembly's resources. The category and
 * resource key go to the base, and this project's resource manager and culture come from the two
 * overrides.
 */
using System.Resources;

using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.AutoProperties.Configuration;

internal class LocalizedCategoryAttribute : LocalizedCategoryBaseAttribute
{
    public LocalizedCategoryAttribute(string category, string resourcesId) : base(category, resourcesId)
    {
    }

    protected override System.Globalization.CultureInfo? Culture => Properties.Resources.Culture;

    protected override ResourceManager? ResourceManager => Properties.Resources.ResourceManager;
}
