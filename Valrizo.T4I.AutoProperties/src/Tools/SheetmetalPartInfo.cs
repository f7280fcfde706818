using System;
using Inventor;
using PartDoc = Inventor.PartDocument;

namespace Valrizo.T4I.AutoProperties.Tools
{
    /// <summary>
    /// Sheet metal queries. smCompDef is null when the part is not sheet metal, so its members then
    /// throw NullReferenceException.
    /// </summary>
    public class SheetmetalPartInfo : ISheetmetalPartInfo
    {
        private readonly PartDoc sheetmetalPart;
        private readonly SheetMetalComponentDefinition smCompDef;

        public SheetmetalPartInfo(PartDoc sheetmetalPart)
        {
            if (sheetmetalPart == null)
            {
                throw new ArgumentNullException(nameof(sheetmetalPart));
            }

            try
            {
                this.sheetmetalPart = sheetmetalPart;
                smCompDef = this.sheetmetalPart.ComponentDefinition as SheetMetalComponentDefinition;
            }
            catch (Exception e)
            {
                // The exception type says "enum" even though this is a cast failure. Callers
                // catching it must use this type.
                throw new System.ComponentModel.InvalidEnumArgumentException("Invalid argument sheetmetalPart", e);
            }
        }

        public string SheetMetalStyleName
        {
            get { return smCompDef.ActiveSheetMetalStyle.Name; }
        }

        /// <summary>
        /// Gets area of flat pattern as string.
        /// </summary>
        /// <param name="realOrBlank">False for blank area, True for real area (if different).</param>
        /// <returns>Area of flat pattern.</returns>
        public string FlatPatternArea(bool realOrBlank)
        { 
            if (realOrBlank)
            {
                // Real area is volume divided by thickness. Thickness is the parameter value in
                // database units, and the result is in database units.
                return (sheetmetalPart.ComponentDefinition.MassProperties.Volume / (double)smCompDef.Thickness.Value).ToString();
            }
            else
            {
                // Blank area is the bounding length times width of the flat pattern, or null when
                // there is none.
                return (smCompDef.HasFlatPattern) ? (smCompDef.FlatPattern.Length * smCompDef.FlatPattern.Width).ToString() : null;
            }
        }

        /// <summary>
        /// Gets sheetmetal length in respect of set units of measure settings.
        /// </summary>
        /// <param name="numberOfDecimalDigits">Number of decimal digits in resulting string.</param>
        /// <returns>Length of size in decimal format...</returns>
        public double FlatPatternLength(int numberOfDecimalDigits)
        {
            if (!smCompDef.HasFlatPattern)
            {
                return 0;
            }

            UnitsOfMeasure units = sheetmetalPart.UnitsOfMeasure;

            double length =
                units.ConvertUnits(smCompDef.FlatPattern.Length, UnitsTypeEnum.kDatabaseLengthUnits, units.LengthUnits);

            return Math.Round(length, numberOfDecimalDigits);
        }

        /// <summary>
        /// Gets sheetmetal width in respect of set units of measure settings. 
        /// </summary>
        /// <param name="numberOfDecimalDigits">Number of decimal digits in resulting string.</param>
        /// <returns>Length of size in decimal format...</returns>
        public double FlatPatternWidth(int numberOfDecimalDigits)
        {
            if (!smCompDef.HasFlatPattern)
            {
                return 0;
            }

            UnitsOfMeasure units = sheetmetalPart.UnitsOfMeasure;

            double width =
                units.ConvertUnits(smCompDef.FlatPattern.Width, UnitsTypeEnum.kDatabaseLengthUnits,
                    units.LengthUnits);

            return Math.Round(width, numberOfDecimalDigits);
        }

        /// <summary>
        /// Gets thickness of SheetMetalComponentDefinition.
        /// </summary>
        /// <returns>Sheetmetal thickness in respect of set units of measure settings... </returns>
        public double Thickness()
        {
            var doc = sheetmetalPart;
            try
            {
                var units = doc.UnitsOfMeasure;
                // The round trip through float and then decimal trims binary noise to about 7
                // significant digits. Any failure gives 0.
                return (double)(decimal)(float)units.ConvertUnits((double)smCompDef.Thickness.Value, UnitsTypeEnum.kDatabaseLengthUnits, units.LengthUnits);
            }
            catch
            {
                return 0;
            }
        }
    }
}
