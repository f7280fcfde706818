using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Colours the components by their mass, from blue for the lightest to red for the heaviest, and
    /// shows the scale.
    /// </summary>
    public class ComponentsHeatmapColorByMassCmd : LabsCommand
    {
        public ComponentsHeatmapColorByMassCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            var components = ComponentColorizer.Components(assembly);
            var legend = ComponentColorizer.HeatMap(assembly, components, o => o.MassProperties.Mass, "kg");
            T4ILabsExtension.LegendWindow.Show("Mass", legend);
        }
    }
}
