// Stand-in for the CAD program's API (namespace Inventor): what the auto properties (006) read of
// part and assembly definitions: object types, mass properties, range box, the document's units,
// sheet metal (style, flat pattern extents, bends), read from the document's XML. It is not the CAD
// program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum ObjectTypeEnum
    {
        kPartComponentDefinitionObject = 83886592, kAssemblyComponentDefinitionObject = 83886848,
        kSheetMetalComponentDefinitionObject = 150995200, kVirtualComponentDefinitionObject = 100675072
    }

    public partial class Document
    {
        /// <summary>The document's units: the root's lengthUnits attribute (default mm), masses in kg.</summary>
        public UnitsOfMeasure UnitsOfMeasure => new UnitsOfMeasure { LengthUnits = UnitsOfMeasure.ToUnits(Xml.Attr("lengthUnits", "mm")) };

        /// <summary>The browser panes; a part's are its model browser, the other documents' are empty.</summary>
        public BrowserPanes BrowserPanes => this is PartDocument part ? part.BrowserPanes : XmlView.Of(Xml, e => new BrowserPanes(this));
    }

    public partial class BrowserPanes
    {
        private readonly Document document;

        internal BrowserPanes(Document document) { this.document = document; }

        public object Application => (document ?? this.FirstOrDefault()?.Part)?.Parent;
    }

    public partial class BrowserPane
    {
        internal PartDocument Part => part;
    }

    /// <summary>Lengths through cm (database units), masses through kg; units by enum or by name ("mm", "kg"...).</summary>
    public partial class UnitsOfMeasure
    {
        /// <summary>Kilograms in one unit of each mass unit.</summary>
        private static readonly Dictionary<UnitsTypeEnum, double> Mass = new Dictionary<UnitsTypeEnum, double>
        {
            [UnitsTypeEnum.kDatabaseMassUnits] = 1, [UnitsTypeEnum.kKilogramMassUnits] = 1, [UnitsTypeEnum.kGramMassUnits] = 0.001,
            [UnitsTypeEnum.kLbMassMassUnits] = 0.45359237,
        };

        private static readonly Dictionary<string, UnitsTypeEnum> Names = new Dictionary<string, UnitsTypeEnum>(StringComparer.OrdinalIgnoreCase)
        {
            ["mm"] = UnitsTypeEnum.kMillimeterLengthUnits, ["cm"] = UnitsTypeEnum.kCentimeterLengthUnits, ["m"] = UnitsTypeEnum.kMeterLengthUnits,
            ["in"] = UnitsTypeEnum.kInchLengthUnits, ["ft"] = UnitsTypeEnum.kFootLengthUnits, ["kg"] = UnitsTypeEnum.kKilogramMassUnits,
            ["g"] = UnitsTypeEnum.kGramMassUnits, ["lbmass"] = UnitsTypeEnum.kLbMassMassUnits,
        };

        public UnitsTypeEnum LengthUnits { get; set; } = UnitsTypeEnum.kMillimeterLengthUnits;
        public UnitsTypeEnum MassUnits { get; set; } = UnitsTypeEnum.kKilogramMassUnits;

        public string GetStringFromType(UnitsTypeEnum UnitsType) => Names.First(n => n.Value == UnitsType).Key;

        /// <summary>The factor from one unit to another of the same kind; an unknown name or a length-to-mass conversion throws.</summary>
        private static double Factor(object input, object output)
        {
            var from = ToUnits(input);
            var to = ToUnits(output);
            if (Length.ContainsKey(from) && Length.ContainsKey(to)) return Length[from] / Length[to];
            if (Mass.ContainsKey(from) && Mass.ContainsKey(to)) return Mass[from] / Mass[to];
            throw new ArgumentException($"Cannot convert {input} to {output}.");
        }

        internal static UnitsTypeEnum ToUnits(object units) =>
            units is UnitsTypeEnum u ? u : Names.TryGetValue(units?.ToString().Trim() ?? "", out var n) ? n : throw new ArgumentException($"Unknown units '{units}'.");

        internal static bool SameKind(string a, string b) =>
            a != null && b != null && Names.TryGetValue(a, out var x) && Names.TryGetValue(b, out var y) && Length.ContainsKey(x) == Length.ContainsKey(y);
    }

    /// <summary>What a definition is, mass, size, BOM quantity and parameters by name.</summary>
    public partial class ComponentDefinition
    {
        public object Application => Document.Parent;
        public virtual ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;
        public MassProperties MassProperties => new MassProperties(this);
        public BOMQuantity BOMQuantity => new BOMQuantity(this);

        /// <summary>&lt;RangeBox minX minY minZ maxX maxY maxZ/&gt; in cm; none gives an empty box.</summary>
        public Box RangeBox
        {
            get
            {
                var e = X.Element("RangeBox") ?? new XElement("RangeBox");
                return new Box(new Point { X = e.AttrDouble("minX"), Y = e.AttrDouble("minY"), Z = e.AttrDouble("minZ") },
                    new Point { X = e.AttrDouble("maxX"), Y = e.AttrDouble("maxY"), Z = e.AttrDouble("maxZ") });
            }
        }

        /// <summary>A parameter of &lt;Parameters&gt; by name, or null.</summary>
        internal Parameter FindParameter(string name) => X.Element("Parameters") == null ? null : Parameters.FirstOrDefault(p => p.Name == name);
    }

    public partial class VirtualComponentDefinition
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kVirtualComponentDefinitionObject;
    }

    /// <summary>&lt;MassProperties mass volume area/&gt; in kg, cm³, cm²; an assembly without one sums its components.</summary>
    public partial class MassProperties
    {
        private readonly ComponentDefinition definition;

        internal MassProperties(ComponentDefinition definition) { this.definition = definition; }

        private XElement X => definition.X.Element("MassProperties");

        public double Mass => X?.Attribute("mass") != null ? X.AttrDouble("mass") : Sum(d => d.MassProperties.Mass);
        public double Volume => X?.Attribute("volume") != null ? X.AttrDouble("volume") : Sum(d => d.MassProperties.Volume);
        public double Area => X?.Attribute("area") != null ? X.AttrDouble("area") : Sum(d => d.MassProperties.Area);

        private double Sum(Func<ComponentDefinition, double> value) =>
            definition is AssemblyComponentDefinition assembly
                ? assembly.Occurrences.Where(o => !o.Suppressed && o.BOMStructure != BOMStructureEnum.kReferenceBOMStructure).Sum(o => value(o.Definition))
                : 0;
    }

    public partial class Box
    {
        internal Box(Point min, Point max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point MinPoint { get; }
        public Point MaxPoint { get; }
    }

    /// <summary>
    /// A sheet-metal part: its unfolded &lt;FlatPattern length width/&gt; (cm), &lt;SheetMetal style&gt;
    /// with &lt;Bends&gt;&lt;Bend name/&gt;...; the thickness is the Thickness parameter.
    /// </summary>
    public partial class SheetMetalComponentDefinition
    {
        private XElement SheetMetal => X.Element("SheetMetal") ?? new XElement("SheetMetal");

        public override ObjectTypeEnum Type => ObjectTypeEnum.kSheetMetalComponentDefinitionObject;
        public Parameter Thickness => FindParameter("Thickness");
        public SheetMetalStyle ActiveSheetMetalStyle => new SheetMetalStyle { Name = SheetMetal.Attr("style", "Default"), Thickness = Thickness?.Expression };
        public FlatPattern FlatPattern => HasFlatPattern ? new FlatPattern { X = X.Element("FlatPattern") } : null;
        public Bends Bends => new Bends(SheetMetal.Element("Bends") ?? new XElement("Bends"));
    }

    public partial class SheetMetalStyle
    {
        public string Name { get; internal set; }
        public string Thickness { get; internal set; }
    }

    public partial class FlatPattern
    {
        internal XElement X;

        public double Length => X.AttrDouble("length");
        public double Width => X.AttrDouble("width");
    }

    public partial class Bends : ElementList<Bend>
    {
        internal Bends(XElement x) : base(x, "Bend", e => new Bend(e)) { }
    }

    public partial class Bend
    {
        internal Bend(XElement x) { Name = x.Attr("name"); }

        public string Name { get; }
    }
}
