// Stand-in for the CAD program's API (namespace Inventor): fixed work points and lengths shown in
// a document's units, on the document's XML. It is not the CAD program; see README, "Stand-ins".
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public partial class UnitsOfMeasure
    {
        /// <summary>A length in database units (cm) as the user reads it: in the document's length units, or in cm for database units.</summary>
        public string GetStringFromValue(double Value, object UnitsSpecifier)
        {
            var units = UnitsSpecifier is UnitsTypeEnum u && u == UnitsTypeEnum.kDefaultDisplayLengthUnits ? LengthUnits : ToUnits(UnitsSpecifier);
            if (units == UnitsTypeEnum.kDatabaseLengthUnits) units = UnitsTypeEnum.kCentimeterLengthUnits;
            return $"{ConvertUnits(Value, UnitsTypeEnum.kDatabaseLengthUnits, units).ToString("0.###", CultureInfo.InvariantCulture)} {GetStringFromType(units)}";
        }
    }

    /// <summary>A fixed work point: &lt;WorkPoint name x y z grounded/&gt;, the coordinates in database units (cm).</summary>
    public partial class WorkPoints
    {
        public WorkPoint AddFixed(Point Point, bool Construction = false)
        {
            var number = Count + 1;
            while (this.Any(w => w.Name == $"Work Point{number}")) number++;
            var workPoint = AddElement(new XElement("WorkPoint", new XAttribute("name", $"Work Point{number}")));
            workPoint.SetFixed(Point);
            return workPoint;
        }
    }

    public partial class WorkPoint
    {
        public Point Point => new Point { X = X.AttrDouble("x"), Y = X.AttrDouble("y"), Z = X.AttrDouble("z") };

        public bool Grounded
        {
            get => X.AttrBool("grounded");
            set
            {
                X.SetAttr("grounded", value);
                MarkDirty();
            }
        }

        /// <summary>Fixes the point at the given place, whatever defined it before.</summary>
        public void SetFixed(Point Point)
        {
            X.SetAttr("x", Point.X);
            X.SetAttr("y", Point.Y);
            X.SetAttr("z", Point.Z);
            MarkDirty();
        }

        private void MarkDirty() => X.MarkDirty();
    }
}
