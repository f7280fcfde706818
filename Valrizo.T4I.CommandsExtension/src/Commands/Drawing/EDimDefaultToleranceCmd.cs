/*
 * Applies the configured default upper and lower tolerances to each chosen dimension. Both values
 * are converted from the dimension style's linear units into database length units. A symmetric
 * tolerance is used when the two values mirror each other; otherwise a deviation tolerance is
 * used.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class EDimDefaultToleranceCmd : EditDimensionBaseCmd
    {
        public EDimDefaultToleranceCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            double upper = ThisApplication.UnitsOfMeasure.ConvertUnits(config.DefaultUpperTolerance, dim.Style.LinearUnits, UnitsTypeEnum.kDatabaseLengthUnits);
            double lower = ThisApplication.UnitsOfMeasure.ConvertUnits(config.DefaultLowerTolerance, dim.Style.LinearUnits, UnitsTypeEnum.kDatabaseLengthUnits);

            // Example: upper 0.1 and lower -0.1 differ from the mirror by less than 0.001, so a
            // symmetric tolerance of 0.1 is set. Upper 0.1 with lower 0 gives a deviation
            // tolerance.
            if (Math.Abs(lower - -upper) < 0.001)
            {
                dim.Tolerance.SetToSymmetric(Math.Abs(upper));
            }
            else
            {
                dim.Tolerance.SetToDeviation(upper, lower);
            }
        }
    }
}
