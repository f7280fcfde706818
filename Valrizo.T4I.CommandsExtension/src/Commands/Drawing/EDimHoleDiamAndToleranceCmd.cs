/*
 * Adds a diameter prefix to each chosen dimension, then tries to set a limits-and-fits tolerance
 * using the configured hole and shaft tolerance classes.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimHoleDiamAndToleranceCmd : EditDimensionBaseCmd
    {
        public EDimHoleDiamAndToleranceCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            AddDiameterPrefix(dim);

            // A failed fits call is ignored, so the dimension keeps the new prefix and its earlier
            // tolerance.
            try
            {
                dim.Tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, config.DefaultHoleTolerance, config.DefaultShaftTolerance);
            }
            catch { }
        }
    }
}
