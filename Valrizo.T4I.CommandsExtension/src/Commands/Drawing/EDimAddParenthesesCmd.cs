/*
 * Wraps each chosen dimension's current formatted text in parentheses.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimAddParenthesesCmd : EditDimensionBaseCmd
    {
        public EDimAddParenthesesCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            // The existing formatted text is kept and wrapped, so running the command twice gives
            // double parentheses, for example "((<DimensionValue/>))".
            string textBeforeEdit = dim.Text.FormattedText;
            dim.Text.FormattedText = "(" + textBeforeEdit + ")";
        }
    }
}
