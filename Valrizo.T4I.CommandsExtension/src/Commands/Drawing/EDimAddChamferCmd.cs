/*
 * Replaces each chosen dimension's whole text with its value followed by "x45" and one character
 * drawn in the AIGDT font. Any earlier prefix, suffix or override text is dropped.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimAddChamferCmd : EditDimensionBaseCmd
    {
        public EDimAddChamferCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            dim.Text.FormattedText = @"<DimensionValue/>x45<StyleOverride Font='AIGDT'>~</StyleOverride>";
        }
    }
}
