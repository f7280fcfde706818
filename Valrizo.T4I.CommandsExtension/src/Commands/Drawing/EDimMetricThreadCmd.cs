/*
 * Replaces each chosen dimension's whole text with "M" followed by its value, dropping any other
 * text it had.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimMetricThreadCmd : EditDimensionBaseCmd
    {
        public EDimMetricThreadCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            dim.Text.FormattedText = @"M<DimensionValue/>";
        }
    }
}
