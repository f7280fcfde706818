// Stand-in for the CAD program's API (namespace Inventor): transient geometry, measuring and
// units, computed in memory. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
    public enum UnitsTypeEnum
    {
        kDefaultDisplayLengthUnits = 11265, kDatabaseLengthUnits = 11266, kCentimeterLengthUnits = 11268,
        kMillimeterLengthUnits = 11269, kMeterLengthUnits = 11270, kInchLengthUnits = 11272, kFootLengthUnits = 11273, kDatabaseMassUnits = 11282, kKilogramMassUnits = 11283, kGramMassUnits = 11284, kLbMassMassUnits = 11286
    }

    public enum InferredTypeEnum { kNoInference = 8961, kInferredPoint = 8962, kInferredLine = 8963, kInferredPlane = 8964 }

    public partial class Application
    {
        public MeasureTools MeasureTools { get; } = new MeasureTools();
        public UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();
    }

    public partial class TransientGeometry
    {
        public Point CreatePoint(double XCoord = 0, double YCoord = 0, double ZCoord = 0) => new Point { X = XCoord, Y = YCoord, Z = ZCoord };
        public Vector2d CreateVector2d(double XCoord = 0, double YCoord = 0) => new Vector2d { X = XCoord, Y = YCoord };
        public UnitVector CreateUnitVector(double XCoord = 0, double YCoord = 0, double ZCoord = 1) => new UnitVector { X = XCoord, Y = YCoord, Z = ZCoord };

        /// <summary>A new matrix is the identity.</summary>
        public Matrix CreateMatrix() => new Matrix();
    }

    public partial class Point
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public bool IsEqualTo(Point Point, double Tolerance = 1e-8) =>
            Math.Abs(X - Point.X) <= Tolerance && Math.Abs(Y - Point.Y) <= Tolerance && Math.Abs(Z - Point.Z) <= Tolerance;

        public override string ToString() => FormattableString.Invariant($"({X}, {Y}, {Z})");
    }

    public partial class UnitVector
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; } = 1;

        public bool IsEqualTo(UnitVector UnitVector, double Tolerance = 1e-8) =>
            Math.Abs(X - UnitVector.X) <= Tolerance && Math.Abs(Y - UnitVector.Y) <= Tolerance && Math.Abs(Z - UnitVector.Z) <= Tolerance;
    }

    public partial class Point2d
    {
        public Point2d Copy() => new Point2d { X = X, Y = Y };

        public void TranslateBy(Vector2d Vector)
        {
            X += Vector.X;
            Y += Vector.Y;
        }

        public double DistanceTo(Point2d Point) => Math.Sqrt((X - Point.X) * (X - Point.X) + (Y - Point.Y) * (Y - Point.Y));

        public override string ToString() => FormattableString.Invariant($"({X}, {Y})");
    }

    public partial class Vector2d
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public partial class LineSegment2d
    {
        public Point2d StartPoint { get; set; }
        public Point2d EndPoint { get; set; }
        public Point2d MidPoint => new Point2d { X = (StartPoint.X + EndPoint.X) / 2, Y = (StartPoint.Y + EndPoint.Y) / 2 };

        /// <summary>The point of the segment nearest to the given one.</summary>
        internal Point2d ClosestPoint(Point2d p)
        {
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y, length2 = dx * dx + dy * dy;
            var t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - StartPoint.X) * dx + (p.Y - StartPoint.Y) * dy) / length2));
            return new Point2d { X = StartPoint.X + t * dx, Y = StartPoint.Y + t * dy };
        }
    }

    /// <summary>A 4x4 transformation; Cell(row, column), one-based, the translation in column 4.</summary>
    public partial class Matrix
    {
        private readonly double[,] cells = new double[4, 4] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        public double get_Cell(int Row, int Column) => cells[Row - 1, Column - 1];

        public void set_Cell(int Row, int Column, double Value) => cells[Row - 1, Column - 1] = Value;

        public void SetToIdentity()
        {
            for (var r = 1; r <= 4; r++)
                for (var c = 1; c <= 4; c++) set_Cell(r, c, r == c ? 1 : 0);
        }

        /// <summary>The sixteen cells row by row, as the stand-in's documents keep them.</summary>
        public override string ToString() =>
            string.Join(" ", Enumerable.Range(0, 16).Select(i => cells[i / 4, i % 4].ToString("R", CultureInfo.InvariantCulture)));

        internal static Matrix Parse(string text)
        {
            var matrix = new Matrix();
            if (string.IsNullOrWhiteSpace(text)) return matrix;
            var values = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            for (var i = 0; i < 16; i++) matrix.cells[i / 4, i % 4] = values[i];
            return matrix;
        }
    }

    public partial class MeasureTools
    {
        /// <summary>
        /// The minimum distance between two entities; the context gets the nearest points of both
        /// as ClosestPointOne and ClosestPointTwo (model points, z = 0 for sketch geometry).
        /// </summary>
        public double GetMinimumDistance(object EntityOne, object EntityTwo, InferredTypeEnum EntityOneInferredType, InferredTypeEnum EntityTwoInferredType, ref object Context)
        {
            // This stub measures only 2D sketch points and line segments and ignores both inferred
            // types; any other entity throws an ArgumentException, whereas Inventor's MeasureTools
            // also measures model entities such as vertices, edges, faces and work features.
            var one = Nearest(EntityOne, EntityTwo);
            var two = Nearest(EntityTwo, one);
            if (Context is NameValueMap map)
            {
                map["ClosestPointOne"] = new Point { X = one.X, Y = one.Y };
                map["ClosestPointTwo"] = new Point { X = two.X, Y = two.Y };
            }
            return one.DistanceTo(two);
        }

        private static Point2d Nearest(object entity, object other)
        {
            switch (entity)
            {
                case Point2d p: return p;
                case LineSegment2d line: return line.ClosestPoint(other as Point2d ?? Nearest(other, line.MidPoint));
                default: throw new ArgumentException($"Cannot measure {entity?.GetType().Name ?? "null"}.");
            }
        }
    }

    public partial class UnitsOfMeasure
    {
        /// <summary>Centimeters in one unit of each length unit; the database unit is the centimeter.</summary>
        private static readonly Dictionary<UnitsTypeEnum, double> Length = new Dictionary<UnitsTypeEnum, double>
        {
            [UnitsTypeEnum.kDatabaseLengthUnits] = 1, [UnitsTypeEnum.kCentimeterLengthUnits] = 1, [UnitsTypeEnum.kMillimeterLengthUnits] = 0.1,
            [UnitsTypeEnum.kMeterLengthUnits] = 100, [UnitsTypeEnum.kInchLengthUnits] = 2.54, [UnitsTypeEnum.kFootLengthUnits] = 30.48,
            [UnitsTypeEnum.kDefaultDisplayLengthUnits] = 0.1,
        };

        /// <summary>Lengths by these factors; masses and units given by name as in UnitsOfMeasure (MassAndSheetMetal.cs).</summary>
        public double ConvertUnits(double Value, object InputUnits, object OutputUnits) => Value * Factor(InputUnits, OutputUnits);
    }
}
