// Stand-in for the CAD program's API (namespace Inventor): a drawing's sheets, their views and title
// blocks, read from and written to the document's XML. It is not the CAD program; see README,
// "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum DrawingSheetSizeEnum
    {
        kADrawingSheetSize = 9986, kBDrawingSheetSize = 9987, kCDrawingSheetSize = 9988, kDDrawingSheetSize = 9989,
        kEDrawingSheetSize = 9990, kFDrawingSheetSize = 9991, kA0DrawingSheetSize = 9992, kA1DrawingSheetSize = 9993,
        kA2DrawingSheetSize = 9994, kA3DrawingSheetSize = 9995, kA4DrawingSheetSize = 9996, kCustomDrawingSheetSize = 9997,
        kDefaultDrawingSheetSize = 9998
    }

    public partial class DrawingDocument
    {
        public Sheets Sheets => XmlView.Of(Xml.Child("Sheets"), e => new Sheets(e));

        /// <summary>The files shown in the views.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            Sheets.SelectMany(s => s.DrawingViews).Select(v => v.ReferencedDocumentDescriptor?.ReferencedDocument as Document).Where(d => d != null).Distinct().ToList();
    }

    public partial class Sheets : ElementList<Sheet>
    {
        internal Sheets(XElement x) : base(x, "Sheet", e => new Sheet(e)) { }
    }

    /// <summary>&lt;Sheet name size width height&gt; (size "A3", "Custom"..., width and height in cm).</summary>
    public partial class Sheet
    {
        internal readonly XElement X;

        internal Sheet(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public DrawingDocument Parent => X.AncestorsAndSelf().Last().Annotation<Document>() as DrawingDocument;
        public double Width => X.AttrDouble("width");
        public double Height => X.AttrDouble("height");

        public DrawingSheetSizeEnum Size
        {
            get
            {
                var size = X.Attr("size", "Default");
                return (DrawingSheetSizeEnum)Enum.Parse(typeof(DrawingSheetSizeEnum), size.StartsWith("k") ? size : $"k{size}DrawingSheetSize", true);
            }
        }

        public DrawingViews DrawingViews => XmlView.Of(X.Child("DrawingViews"), e => new DrawingViews(e));

        /// <summary>&lt;TitleBlock name&gt; holding its prompted &lt;TextBox text result/&gt; entries; null when the sheet has none.</summary>
        public TitleBlock TitleBlock => XmlView.Of(X.Element("TitleBlock"), e => new TitleBlock(e));

        public override string ToString() => Name;
    }

    public partial class DrawingViews : ElementList<DrawingView>
    {
        internal DrawingViews(XElement x) : base(x, "DrawingView", e => new DrawingView(e)) { }
    }

    /// <summary>&lt;DrawingView name file scale [scaleString]/&gt;: the model file is relative to the drawing's folder.</summary>
    public partial class DrawingView
    {
        internal readonly XElement X;

        internal DrawingView(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public Sheet Parent => XmlView.Of(X.Parent.Parent, e => new Sheet(e));

        public double Scale
        {
            get => X.AttrDouble("scale", 1);
            set { X.SetAttr("scale", value); X.SetAttributeValue("scaleString", null); }
        }

        /// <summary>As the host writes it, "1:2" or "5:1", unless the view keeps a text of its own.</summary>
        public string ScaleString =>
            X.Attr("scaleString") ?? (Scale < 1 ? "1:" + (1 / Scale).ToString("0.####", CultureInfo.InvariantCulture) : Scale.ToString("0.####", CultureInfo.InvariantCulture) + ":1");

        public DocumentDescriptor ReferencedDocumentDescriptor =>
            X.Attr("file") is string file ? new DocumentDescriptor(() => Parent.Parent.OpenReferenced(file)) : null;

        public override string ToString() => Name;
    }

    public partial class DocumentDescriptor
    {
        private readonly Func<Document> open;

        internal DocumentDescriptor(Func<Document> open) { this.open = open; }

        /// <summary>The model, opened in the background when it is not open yet.</summary>
        public object ReferencedDocument => open();

        public string FullDocumentName => open().FullFileName;
    }

    public partial class TitleBlock
    {
        internal readonly XElement X;

        internal TitleBlock(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public Sheet Parent => XmlView.Of(X.Parent, e => new Sheet(e));
        public TitleBlockDefinition Definition => XmlView.Of(X, e => new TitleBlockDefinition(e));

        public string GetResultText(TextBox TextBox) => TextBox.X.Attr("result", "");

        public void SetPromptResultText(TextBox TextBox, string Text)
        {
            TextBox.X.SetAttr("result", Text);
            (Parent.Parent as Document)?.MarkDirty();
        }
    }

    public partial class TitleBlockDefinition
    {
        private readonly XElement x;

        internal TitleBlockDefinition(XElement x) { this.x = x; }

        public string Name => x.Attr("name");
        public DrawingSketch Sketch => XmlView.Of(x, e => new DrawingSketch(e));
    }

    public partial class DrawingSketch
    {
        private readonly XElement x;

        internal DrawingSketch(XElement x) { this.x = x; }

        public TextBoxes TextBoxes => XmlView.Of(x, e => new TextBoxes(e));
    }

    public partial class TextBoxes : ElementList<TextBox>
    {
        internal TextBoxes(XElement x) : base(x, "TextBox", e => new TextBox(e)) { }
    }

    /// <summary>A prompted text box: its text is the prompt.</summary>
    public partial class TextBox
    {
        internal readonly XElement X;

        internal TextBox(XElement x) { X = x; }

        public string Text => X.Attr("text", "");
    }
}
