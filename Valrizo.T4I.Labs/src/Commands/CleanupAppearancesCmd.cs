using System.Linq;
using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Gives every component of the active assembly its own appearance back and deletes the
    /// appearances the colouring commands made, which nothing uses then.
    /// </summary>
    public class CleanupAppearancesCmd : LabsCommand
    {
        public CleanupAppearancesCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            foreach (ComponentOccurrence occurrence in assembly.ComponentDefinition.Occurrences)
            {
                occurrence.AppearanceSourceType = AppearanceSourceTypeEnum.kPartAppearance;
            }

            foreach (var appearance in assembly.AppearanceAssets.Cast<Asset>().Where(a => a.Name.StartsWith(ComponentColorizer.AppearanceNamePrefix) && !a.IsUsed).ToList())
            {
                appearance.Delete();
            }

            T4ILabsExtension.LegendWindow.Hide();
        }
    }
}
