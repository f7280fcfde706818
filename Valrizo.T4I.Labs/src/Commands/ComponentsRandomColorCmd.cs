using System;
using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Gives each component of the active assembly a random colour of its own.
    /// </summary>
    public class ComponentsRandomColorCmd : LabsCommand
    {
        private readonly Random random = new Random();

        public ComponentsRandomColorCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            var components = ComponentColorizer.Components(assembly);
            ComponentColorizer.ColorByKey(assembly, components, o => o.Name, random);
            T4ILabsExtension.LegendWindow.Hide();
        }
    }
}
