/*
 * Measures the extents of a part's or assembly's bounding box along X, Y and Z, converts each
 * extent to the configured units and rounds it. The range box is read once at construction, and
 * each property computes its value on every access.
 */
using System;
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    class MaxModelDimensions : IMaxModelDimensions
    {
        private readonly string units;
        private readonly int precision;
        private readonly Box rangeBox;
        private readonly Application inventor;

        /// <summary>
        /// Both public constructors pass the component definition on to the private one.
        /// </summary>
        public MaxModelDimensions(AssemblyDocument assemblyDocument, string units, int precision) : this(assemblyDocument.ComponentDefinition as ComponentDefinition, units, precision) { }

        public MaxModelDimensions(PartDocument partDocument, string units, int precision) : this(partDocument.ComponentDefinition as ComponentDefinition, units, precision) { }

        private MaxModelDimensions(ComponentDefinition componentDefinition, string units, int precision)
        {
            this.units = units;
            this.precision = precision;
            this.rangeBox = componentDefinition.RangeBox;
            this.inventor = componentDefinition.Application as Application;
        }

        public double MaxDimensionX
        {
            get { return Dimension(rangeBox.MinPoint.X, rangeBox.MaxPoint.X); }
        }

        public double MaxDimensionY
        {
            get { return Dimension(rangeBox.MinPoint.Y, rangeBox.MaxPoint.Y); }
        }

        public double MaxDimensionZ
        {
            get { return Dimension(rangeBox.MinPoint.Z, rangeBox.MaxPoint.Z); }
        }

        private double Dimension(double min, double max)
        {
            // Range box values are in database length units. If the conversion fails, the error is
            // passed on to the caller.
            var convert = inventor.UnitsOfMeasure.ConvertUnits((max - min), UnitsTypeEnum.kDatabaseLengthUnits, units);
            // Rounds to the given number of decimal places. With precision 2, form is 100, so
            // 12.3456 becomes 1234.56, rounds to 1235 and returns 12.35.
            var form = Math.Pow(10, precision);
            return Math.Round(convert * form, 0) / form;
        }
    }
}
