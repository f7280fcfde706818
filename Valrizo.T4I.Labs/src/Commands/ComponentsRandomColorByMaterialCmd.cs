using System;
using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Gives the components of one material one colour, each material its own, and shows the legend.
    /// </summary>
    public class ComponentsRandomColorByMaterialCmd : LabsCommand
    {
        private readonly Random random = new Random();

        public ComponentsRandomColorByMaterialCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            var components = ComponentColorizer.Components(assembly);
            var legend = ComponentColorizer.ColorByKey(assembly, components, o => ComponentColorizer.PropertyValue(o, "Material"), random);
            T4ILabsExtension.LegendWindow.Show("Colors by Material", legend);
        }
    }
}
