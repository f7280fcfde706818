// Stand-in for the CAD program's API (namespace Inventor): a drawing's sheets, sketched symbols
// and their definitions, attribute sets and the 2D points they are placed at, as views on the
// drawing's XML. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    /// <summary>
    /// Each sheet, sketched symbol definition, placed symbol, text box, attribute set and attribute
    /// is a thin view over an element of the drawing's XML, so every read and write goes straight
    /// to that element's attributes and children. A drawing gets its first sheet the first time its
    /// sheets are asked for. Text boxes can be added to a definition's sketch only between Edit and
    /// ExitEdit. A placed symbol keeps only its definition's name and looks the definition up again
    /// by that name on each read. Attribute values are kept as invariant-culture text and parsed
    /// back by their stored type.
    /// </summary>
    public enum ValueTypeEnum { kIntegerType = 14593, kDoubleType = 14594, kStringType = 14595, kByteArrayType = 14596 }

    public enum TextLineSpacingTypeEnum { kSingleLineSpacing = 26113, kOneAndHalfLineSpacing = 26114, kDoubleLineSpacing = 26115, kExactSpacing = 26116, kMultipleSpacing = 26117 }

    public enum HorizontalTextAlignmentEnum { kAlignTextLeft = 19969, kAlignTextCenter = 19970, kAlignTextRight = 19971 }

    public enum VerticalTextAlignmentEnum { kAlignTextTop = 25345, kAlignTextMiddle = 25346, kAlignTextBottom = 25347, kAlignTextBaseline = 25348, kAlignTextUpper = 25349, kAlignTextLower = 25350 }

    public partial class Application
    {
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
    }

    public partial class TransientGeometry
    {
        public Point2d CreatePoint2d(double XCoord = 0, double YCoord = 0) => new Point2d { X = XCoord, Y = YCoord };
    }

    public partial class Point2d
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>
    /// A drawing always has a sheet: &lt;Sheets&gt;&lt;Sheet name&gt; under the root, the first
    /// one made when the file has none; the active one carries active="true", else the first is.
    /// Sketched symbol definitions are &lt;SketchedSymbolDefinitions&gt; of the root.
    /// </summary>
    public partial class DrawingDocument
    {
        public Sheets Sheets
        {
            get
            {
                var sheets = XmlView.Of(Xml.Child("Sheets"), e => new Sheets(e, this));
                if (sheets.Count == 0) sheets.Add();
                return sheets;
            }
        }

        public Sheet ActiveSheet => Sheets.FirstOrDefault(s => s.X.AttrBool("active")) ?? Sheets[1];

        public SketchedSymbolDefinitions SketchedSymbolDefinitions => XmlView.Of(Xml.Child("SketchedSymbolDefinitions"), e => new SketchedSymbolDefinitions(e));
    }

    public partial class Sheets : ElementList<Sheet>
    {
        private readonly DrawingDocument drawing;

        internal Sheets(XElement e, DrawingDocument drawing) : base(e, "Sheet", x => new Sheet(x, drawing)) { this.drawing = drawing; }

        /// <summary>By name ("Sheet:1"); a missing one throws, as in the host.</summary>
        [System.Runtime.CompilerServices.IndexerName("At")]
        public Sheet this[string name] => this.FirstOrDefault(s => s.Name == name) ?? throw new ArgumentException($"No sheet '{name}'.");

        public Sheet Add()
        {
            drawing.MarkDirty();
            return AddElement(new XElement("Sheet", new XAttribute("name", $"Sheet:{Count + 1}")));
        }
    }

    public partial class Sheet
    {
        internal readonly XElement X;

        internal Sheet(XElement e, DrawingDocument drawing) { X = e; Parent = drawing; }

        public DrawingDocument Parent { get; }
        public Application Application => Parent.Application;
        public string Name => X.Attr("name");

        public SketchedSymbols SketchedSymbols => XmlView.Of(X.Child("SketchedSymbols"), e => new SketchedSymbols(e, Parent));

        public override string ToString() => Name;
    }

    /// <summary>&lt;SketchedSymbolDefinition name&gt; elements; each holds its sketch's text boxes.</summary>
    public partial class SketchedSymbolDefinitions : ElementList<SketchedSymbolDefinition>
    {
        internal SketchedSymbolDefinitions(XElement e) : base(e, "SketchedSymbolDefinition", x => new SketchedSymbolDefinition(x)) { }

        /// <summary>By name; a missing one throws, as in the host.</summary>
        [System.Runtime.CompilerServices.IndexerName("At")]
        public SketchedSymbolDefinition this[string name] => this.FirstOrDefault(d => d.Name == name) ?? throw new ArgumentException($"No sketched symbol definition '{name}'.");

        public SketchedSymbolDefinition Add(string Name)
        {
            if (this.Any(d => d.Name == Name)) throw new ArgumentException($"Sketched symbol definition '{Name}' exists.");
            return AddElement(new XElement("SketchedSymbolDefinition", new XAttribute("name", Name)));
        }
    }

    public partial class SketchedSymbolDefinition
    {
        internal readonly XElement X;

        internal SketchedSymbolDefinition(XElement e) { X = e; }

        public string Name => X.Attr("name");

        /// <summary>The definition's sketch, editable until ExitEdit.</summary>
        public void Edit(out DrawingSketch DrawingSketch)
        {
            DrawingSketch = XmlView.Of(X, e => new DrawingSketch(e));
            DrawingSketch.InEdit = true;
        }

        /// <summary>
        /// SaveChanges is ignored in this stub: edits already sit in the XML and ExitEdit only ends
        /// the edit, unlike Inventor, where false discards the changes made to the definition.
        /// </summary>
        public void ExitEdit(bool SaveChanges = true) => XmlView.Of(X, e => new DrawingSketch(e)).InEdit = false;
    }

    public partial class DrawingSketch
    {
        internal readonly XElement X;

        internal DrawingSketch(XElement e) { X = e; }

        public bool InEdit { get; internal set; }

        public TextBoxes TextBoxes => XmlView.Of(X.Child("TextBoxes"), e => new TextBoxes(e, this));
    }

    /// <summary>&lt;TextBox x y ...&gt; elements whose text is the formatted text.</summary>
    public partial class TextBoxes : ElementList<TextBox>
    {
        private readonly DrawingSketch sketch;

        internal TextBoxes(XElement e, DrawingSketch sketch) : base(e, "TextBox", x => new TextBox(x)) { this.sketch = sketch; }

        /// <summary>
        /// Style is ignored and no text style is stored on the box in this stub, unlike Inventor,
        /// which formats the new text box with the given text style.
        /// </summary>
        public TextBox AddFitted(Point2d Position, string FormattedText, object Style = null)
        {
            if (!sketch.InEdit) throw new InvalidOperationException("The sketch is not in edit.");
            var box = AddElement(new XElement("TextBox", FormattedText));
            box.X.SetAttr("x", Position.X);
            box.X.SetAttr("y", Position.Y);
            return box;
        }
    }

    public partial class TextBox
    {
        internal readonly XElement X;

        internal TextBox(XElement e) { X = e; }

        public string FormattedText
        {
            get => X.Value;
            set => X.Value = value;
        }

        public TextLineSpacingTypeEnum LineSpacingType
        {
            get => (TextLineSpacingTypeEnum)Enum.Parse(typeof(TextLineSpacingTypeEnum), X.Attr("lineSpacingType", "kSingleLineSpacing"));
            set => X.SetAttr("lineSpacingType", value.ToString());
        }

        public double LineSpacing { get => X.AttrDouble("lineSpacing", 1); set => X.SetAttr("lineSpacing", value); }

        public double WidthScale { get => X.AttrDouble("widthScale", 1); set => X.SetAttr("widthScale", value); }

        public bool SingleLineText { get => X.AttrBool("singleLineText", true); set => X.SetAttr("singleLineText", value); }

        public VerticalTextAlignmentEnum VerticalJustification
        {
            get => (VerticalTextAlignmentEnum)Enum.Parse(typeof(VerticalTextAlignmentEnum), X.Attr("verticalJustification", "kAlignTextMiddle"));
            set => X.SetAttr("verticalJustification", value.ToString());
        }

        public HorizontalTextAlignmentEnum HorizontalJustification
        {
            get => (HorizontalTextAlignmentEnum)Enum.Parse(typeof(HorizontalTextAlignmentEnum), X.Attr("horizontalJustification", "kAlignTextCenter"));
            set => X.SetAttr("horizontalJustification", value.ToString());
        }
    }

    /// <summary>
    /// Placed symbols: &lt;SketchedSymbol definition x y rotation scale&gt; with a
    /// &lt;PromptString&gt; child for each prompted entry, in order.
    /// </summary>
    public partial class SketchedSymbols : ElementList<SketchedSymbol>
    {
        private readonly DrawingDocument drawing;

        internal SketchedSymbols(XElement e, DrawingDocument drawing) : base(e, "SketchedSymbol", x => new SketchedSymbol(x, drawing)) { this.drawing = drawing; }

        public SketchedSymbol Add(object SketchedSymbolDefinition, Point2d Position, double Rotation = 0, double Scale = 1, object PromptStrings = null)
        {
            var definition = SketchedSymbolDefinition as SketchedSymbolDefinition
                ?? drawing.SketchedSymbolDefinitions[(string)SketchedSymbolDefinition];
            var element = new XElement("SketchedSymbol", new XAttribute("definition", definition.Name));
            element.SetAttr("x", Position.X);
            element.SetAttr("y", Position.Y);
            element.SetAttr("rotation", Rotation);
            element.SetAttr("scale", Scale);
            foreach (var prompt in (PromptStrings as string[]) ?? new string[0]) element.Add(new XElement("PromptString", prompt));
            drawing.MarkDirty();
            return AddElement(element);
        }
    }

    public partial class SketchedSymbol
    {
        internal readonly XElement X;
        private readonly DrawingDocument drawing;

        internal SketchedSymbol(XElement e, DrawingDocument drawing) { X = e; this.drawing = drawing; }

        public string Name => X.Attr("definition");
        public SketchedSymbolDefinition Definition => drawing.SketchedSymbolDefinitions[Name];
        public Point2d Position => new Point2d { X = X.AttrDouble("x"), Y = X.AttrDouble("y") };
        public double Rotation => X.AttrDouble("rotation");
        public double Scale => X.AttrDouble("scale", 1);

        /// <summary>The prompted entries, in the order they were given.</summary>
        public string[] PromptStrings => X.Elements("PromptString").Select(p => p.Value).ToArray();

        public AttributeSets AttributeSets => XmlView.Of(X.Child("AttributeSets"), e => new AttributeSets(e));

        public void Delete() => X.Remove();
    }

    /// <summary>
    /// &lt;AttributeSets&gt;&lt;AttributeSet name&gt;&lt;Attribute name type value/&gt; on the
    /// element of the object that holds them.
    /// </summary>
    public partial class AttributeSets : ElementList<AttributeSet>
    {
        internal AttributeSets(XElement e) : base(e, "AttributeSet", x => new AttributeSet(x)) { }

        [System.Runtime.CompilerServices.IndexerName("At")]
        public AttributeSet this[string name] => this.FirstOrDefault(s => s.Name == name) ?? throw new ArgumentException($"No attribute set '{name}'.");

        public bool get_NameIsUsed(string AttributeSetName) => this.Any(s => s.Name == AttributeSetName);

        /// <summary>
        /// CopyWithOwner is neither stored nor acted on in this stub, unlike Inventor, where it
        /// decides whether the set is copied along with its owner.
        /// </summary>
        public AttributeSet Add(string AttributeSetName, bool CopyWithOwner = false)
        {
            if (get_NameIsUsed(AttributeSetName)) throw new ArgumentException($"Attribute set '{AttributeSetName}' exists.");
            Parent.MarkDirty();
            return AddElement(new XElement("AttributeSet", new XAttribute("name", AttributeSetName)));
        }
    }

    public partial class AttributeSet : ElementList<Attribute>
    {
        internal AttributeSet(XElement e) : base(e, "Attribute", x => new Attribute(x)) { }

        public string Name => Parent.Attr("name");

        [System.Runtime.CompilerServices.IndexerName("At")]
        public Attribute this[string name] => this.FirstOrDefault(a => a.Name == name) ?? throw new ArgumentException($"No attribute '{name}'.");

        public Attribute Add(string AttributeName, ValueTypeEnum ValueType, object Value)
        {
            if (this.Any(a => a.Name == AttributeName)) throw new ArgumentException($"Attribute '{AttributeName}' exists.");
            var attribute = AddElement(new XElement("Attribute", new XAttribute("name", AttributeName), new XAttribute("type", ValueType.ToString())));
            attribute.Value = Value;
            return attribute;
        }
    }

    public partial class Attribute
    {
        internal readonly XElement X;

        internal Attribute(XElement e) { X = e; }

        public string Name => X.Attr("name");
        public ValueTypeEnum ValueType => (ValueTypeEnum)Enum.Parse(typeof(ValueTypeEnum), X.Attr("type"));

        public object Value
        {
            get
            {
                var text = X.Attr("value", "");
                switch (ValueType)
                {
                    case ValueTypeEnum.kIntegerType: return int.Parse(text, CultureInfo.InvariantCulture);
                    case ValueTypeEnum.kDoubleType: return double.Parse(text, CultureInfo.InvariantCulture);
                    default: return text;
                }
            }
            set => X.SetAttributeValue("value", Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
