// Stand-in for the CAD program's API (namespace Inventor): part and assembly definitions, mass
// properties, range box, units, parameters and sheet metal, read from the document's XML. It is
// not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum ObjectTypeEnum
    {
        kPartComponentDefinitionObject = 83886592, kAssemblyComponentDefinitionObject = 83886848,
        kSheetMetalComponentDefinitionObject = 150995200, kVirtualComponentDefinitionObject = 100675072
    }

    public enum UnitsTypeEnum
    {
        kDatabaseLengthUnits = 11266, kCentimeterLengthUnits = 11268, kMillimeterLengthUnits = 11269, kMeterLengthUnits = 11270,
        kInchLengthUnits = 11272, kFootLengthUnits = 11273, kDatabaseMassUnits = 11282, kKilogramMassUnits = 11283,
        kGramMassUnits = 11284, kLbMassMassUnits = 11286
    }

    public partial class Document
    {
        /// <summary>0 until the document was first saved to a file; the XML may give the count.</summary>
        public int FileSaveCounter => string.IsNullOrEmpty(FullFileName) ? 0 : (int)Xml.AttrDouble("fileSaveCounter", 1);

        public DocumentSubType DocumentSubType => new DocumentSubType { DocumentSubTypeID = SubType };

        /// <summary>The document's units: the root's lengthUnits attribute (default mm), masses in kg.</summary>
        public UnitsOfMeasure UnitsOfMeasure => new UnitsOfMeasure(Xml.Attr("lengthUnits", "mm"));

        public BrowserPanes BrowserPanes => new BrowserPanes { Application = Parent };
    }

    public partial class DocumentSubType
    {
        public string DocumentSubTypeID { get; internal set; }
    }

    public partial class BrowserPanes
    {
        public object Application { get; internal set; }
    }

    public partial class Application
    {
        public UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure("mm");
    }

    /// <summary>Converts between the host's units: lengths through cm (database units), masses through kg.</summary>
    public partial class UnitsOfMeasure
    {
        private static readonly Dictionary<UnitsTypeEnum, (string Kind, double Factor)> Units = new Dictionary<UnitsTypeEnum, (string, double)>
        {
            [UnitsTypeEnum.kDatabaseLengthUnits] = ("length", 1), [UnitsTypeEnum.kMillimeterLengthUnits] = ("length", 0.1),
            [UnitsTypeEnum.kCentimeterLengthUnits] = ("length", 1), [UnitsTypeEnum.kMeterLengthUnits] = ("length", 100),
            [UnitsTypeEnum.kInchLengthUnits] = ("length", 2.54), [UnitsTypeEnum.kFootLengthUnits] = ("length", 30.48),
            [UnitsTypeEnum.kDatabaseMassUnits] = ("mass", 1), [UnitsTypeEnum.kKilogramMassUnits] = ("mass", 1),
            [UnitsTypeEnum.kGramMassUnits] = ("mass", 0.001), [UnitsTypeEnum.kLbMassMassUnits] = ("mass", 0.45359237),
        };

        private static readonly Dictionary<string, UnitsTypeEnum> Names = new Dictionary<string, UnitsTypeEnum>(StringComparer.OrdinalIgnoreCase)
        {
            ["mm"] = UnitsTypeEnum.kMillimeterLengthUnits, ["cm"] = UnitsTypeEnum.kCentimeterLengthUnits, ["m"] = UnitsTypeEnum.kMeterLengthUnits,
            ["in"] = UnitsTypeEnum.kInchLengthUnits, ["ft"] = UnitsTypeEnum.kFootLengthUnits, ["kg"] = UnitsTypeEnum.kKilogramMassUnits,
            ["g"] = UnitsTypeEnum.kGramMassUnits, ["lbmass"] = UnitsTypeEnum.kLbMassMassUnits,
        };

        internal UnitsOfMeasure(string lengthUnits) { LengthUnits = ToUnits(lengthUnits); }

        public UnitsTypeEnum LengthUnits { get; set; }
        public UnitsTypeEnum MassUnits { get; set; } = UnitsTypeEnum.kKilogramMassUnits;

        /// <summary>Units by enum or by name ("mm", "kg"...); an unknown name or a length-to-mass conversion throws.</summary>
        public double ConvertUnits(double Value, object InputUnits, object OutputUnits)
        {
            var from = Units[ToUnits(InputUnits)];
            var to = Units[ToUnits(OutputUnits)];
            if (from.Kind != to.Kind) throw new ArgumentException($"Cannot convert {InputUnits} to {OutputUnits}.");
            return Value * from.Factor / to.Factor;
        }

        public string GetStringFromType(UnitsTypeEnum UnitsType) => Names.First(n => n.Value == UnitsType).Key;

        internal static UnitsTypeEnum ToUnits(object units) =>
            units is UnitsTypeEnum u ? u : Names.TryGetValue(units?.ToString().Trim() ?? "", out var n) ? n : throw new ArgumentException($"Unknown units '{units}'.");

        internal static bool SameKind(string a, string b) =>
            a != null && b != null && Names.TryGetValue(a, out var x) && Names.TryGetValue(b, out var y) && Units[x].Kind == Units[y].Kind;
    }

    public partial class PartDocument
    {
        /// <summary>A sheet-metal part's definition is a SheetMetalComponentDefinition.</summary>
        public PartComponentDefinition ComponentDefinition =>
            XmlView.Of<PartComponentDefinition>(Xml, e => SubType == SheetMetalSubType ? new SheetMetalComponentDefinition(this, e) : new PartComponentDefinition(this, e));
    }

    public partial class AssemblyDocument
    {
        public AssemblyComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => new AssemblyComponentDefinition(this, e));

        /// <summary>The files of the occurrences, at every level.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            ComponentDefinition.Occurrences.Where(o => !o.IsVirtual).Select(o => o.ReferencedDocument).Distinct().ToList();
    }

    public partial class ComponentDefinitions : ObjectList<ComponentDefinition>
    {
        public ComponentDefinitions(IEnumerable<ComponentDefinition> definitions) { Items.AddRange(definitions); }
    }

    /// <summary>A definition reads its document's root element (a virtual component: its occurrence element).</summary>
    public partial class ComponentDefinition
    {
        internal readonly XElement X;

        internal ComponentDefinition(Document document, XElement x)
        {
            Document = document;
            X = x;
        }

        public Document Document { get; }
        public object Application => Document.Parent;
        public virtual ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;
        public MassProperties MassProperties => new MassProperties(this);
        public BOMQuantity BOMQuantity => new BOMQuantity(this);

        /// <summary>The bomStructure attribute (Normal, Phantom, Reference, Purchased, Inseparable).</summary>
        public BOMStructureEnum BOMStructure
        {
            get => (BOMStructureEnum)Enum.Parse(typeof(BOMStructureEnum), $"k{X.Attr("bomStructure", "Normal")}BOMStructure");
            set { X.SetAttr("bomStructure", value.ToString().Substring(1).Replace("BOMStructure", "")); Document.MarkDirty(); }
        }

        /// <summary>&lt;RangeBox minX minY minZ maxX maxY maxZ/&gt; in cm; none gives an empty box.</summary>
        public Box RangeBox
        {
            get
            {
                var e = X.Element("RangeBox") ?? new XElement("RangeBox");
                return new Box(new Point(e.AttrDouble("minX"), e.AttrDouble("minY"), e.AttrDouble("minZ")), new Point(e.AttrDouble("maxX"), e.AttrDouble("maxY"), e.AttrDouble("maxZ")));
            }
        }

        /// <summary>A parameter of &lt;Parameters&gt; by name, or null.</summary>
        internal Parameter FindParameter(string name) =>
            X.Element("Parameters")?.Elements("Parameter").Where(p => p.Attr("name") == name).Select(p => XmlView.Of(p, e => new Parameter(e))).FirstOrDefault();
    }

    public partial class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(Document document, XElement x) : base(document, x) { }
    }

    public partial class VirtualComponentDefinition : ComponentDefinition
    {
        internal VirtualComponentDefinition(Document assembly, XElement occurrence) : base(assembly, occurrence) { }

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

    public partial class Point
    {
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>&lt;Parameter name expression value units/&gt;: the value in database units (cm).</summary>
    public partial class Parameter
    {
        internal readonly XElement X;

        internal Parameter(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public string Units => X.Attr("units", "cm");

        public string Expression
        {
            get => X.Attr("expression", Value.ToString());
            set => X.SetAttr("expression", value);
        }

        public object Value
        {
            get => X.AttrDouble("value");
            set => X.SetAttr("value", Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>A sheet-metal part: &lt;SheetMetal style&gt; with &lt;FlatPattern length width/&gt; (cm) and &lt;Bends&gt;&lt;Bend name/&gt;...; the thickness is the Thickness parameter.</summary>
    public partial class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal SheetMetalComponentDefinition(Document document, XElement x) : base(document, x) { }

        private XElement SheetMetal => X.Element("SheetMetal") ?? new XElement("SheetMetal");

        public override ObjectTypeEnum Type => ObjectTypeEnum.kSheetMetalComponentDefinitionObject;
        public Parameter Thickness => FindParameter("Thickness");
        public SheetMetalStyle ActiveSheetMetalStyle => new SheetMetalStyle { Name = SheetMetal.Attr("style", "Default"), Thickness = Thickness?.Expression };
        public bool HasFlatPattern => SheetMetal.Element("FlatPattern") != null;
        public FlatPattern FlatPattern => HasFlatPattern ? new FlatPattern(SheetMetal.Element("FlatPattern")) : null;
        public Bends Bends => new Bends(SheetMetal.Element("Bends") ?? new XElement("Bends"));
    }

    public partial class SheetMetalStyle
    {
        public string Name { get; internal set; }
        public string Thickness { get; internal set; }
    }

    public partial class FlatPattern
    {
        private readonly XElement x;

        internal FlatPattern(XElement x) { this.x = x; }

        public double Length => x.AttrDouble("length");
        public double Width => x.AttrDouble("width");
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
