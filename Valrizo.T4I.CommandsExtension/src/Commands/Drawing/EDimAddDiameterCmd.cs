/*
 * Puts a diameter prefix on each chosen dimension through the shared AddDiameterPrefix helper.
 * Dimensions whose text already starts with the checked characters are left as they are.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimAddDiameterCmd : EditDimensionBaseCmd
    {
        public EDimAddDiameterCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            AddDiameterPrefix(dim);
        }
    }
}
