using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Colours the components by their volume, from blue for the smallest to red for the largest,
    /// and shows the scale.
    /// </summary>
    public class ComponentsHeatmapColorByVolumeCmd : LabsCommand
    {
        public ComponentsHeatmapColorByVolumeCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            var components = ComponentColorizer.Components(assembly);
            var legend = ComponentColorizer.HeatMap(assembly, components, o => o.MassProperties.Volume, "cm³");
            T4ILabsExtension.LegendWindow.Show("Volume", legend);
        }
    }
}
