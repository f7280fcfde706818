/*
 * Resets each chosen dimension: sets the default tolerance, shows the value again, and reduces the
 * text to the bare value tag. This undoes what the other dimension-edit commands set.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimResetTextToDefaultCmd : EditDimensionBaseCmd
    {
        public EDimResetTextToDefaultCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            dim.Tolerance.SetToDefault();
            dim.HideValue = false;
            dim.Text.FormattedText = "<DimensionValue/>";
        }
    }
}
