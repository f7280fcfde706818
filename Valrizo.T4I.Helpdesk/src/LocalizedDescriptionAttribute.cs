/*
 * Points the shared localized-description attribute at this module's resource manager and culture,
 * so the description ids on HelpdeskConfig are looked up in these resources. Culture is read on
 * each access, so it follows the value Activate sets.
 */
using System.Globalization;
using System.Resources;
using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.Helpdesk
{
    internal class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
    {
        public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId) { }
        protected override ResourceManager ResourceManager => Properties.Resources.ResourceManager;
        protected override CultureInfo Culture => Properties.Resources.Culture;
    }
}
