/*
 * Hides each chosen dimension's value and sets its text to the value tag followed by a "½" sign
 * inside a style override, replacing any earlier text.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimSetToHalfCmd : EditDimensionBaseCmd
    {
        public EDimSetToHalfCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            dim.HideValue = true;
            dim.Text.FormattedText = @"<DimensionValue/> <StyleOverride>½</StyleOverride>";
        }
    }
}
