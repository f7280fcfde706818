/*
 * Binds the shared localized description attribute to this assembly's resources. The description
 * and resource key go to the base, and this project's resource manager and culture come from the
 * two overrides.
 */
using System.Resources;

using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.AutoProperties.Configuration;

internal class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
{
    public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId)
    {
    }

    protected override System.Globalization.CultureInfo? Culture => Properties.Resources.Culture;

    protected override ResourceManager? ResourceManager => Properties.Resources.ResourceManager;
}
