using System;
using System.Windows.Forms;
using Inventor;
using Valrizo.T4I.Labs.Colorizer;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Asks for a property and gives the components of one value of it one colour, each value its
    /// own; the legend shows which colour stands for which value.
    /// </summary>
    public class ColorizerTestCmd : LabsCommand
    {
        private readonly Random random = new Random();

        public ColorizerTestCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var assembly = ComponentColorizer.ActiveAssembly(ThisApplication);
            var components = ComponentColorizer.Components(assembly);
            string propertyName;
            using (var dialog = new SelectPropertyDlg(ComponentColorizer.PropertyNames(components)))
            {
                if (dialog.ShowDialog(InventorMainWindow) != DialogResult.OK || dialog.PropertyName == null) return;
                propertyName = dialog.PropertyName;
            }

            var legend = ComponentColorizer.ColorByKey(assembly, components, o => ComponentColorizer.PropertyValue(o, propertyName), random);
            T4ILabsExtension.LegendWindow.Show($"Colors by {propertyName}", legend);
        }
    }
}
