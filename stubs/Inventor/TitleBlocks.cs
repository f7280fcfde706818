// Stand-in for the CAD program's API (namespace Inventor): a drawing's sheet sizes, its views and
// their models, its title blocks and their prompted entries, read from and written to the drawing's
// XML. It is not the CAD program; see README, "Stand-ins".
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
        /// <summary>The files shown in the views.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            Sheets.SelectMany(s => s.DrawingViews).Select(v => v.ReferencedDocumentDescriptor?.ReferencedDocument as Document).Where(d => d != null).Distinct().ToList();

        /// <summary>&lt;TitleBlockDefinitions&gt;&lt;TitleBlockDefinition name&gt; of the root.</summary>
        internal TitleBlockDefinition TitleBlockDefinition(string name) =>
            Xml.Element("TitleBlockDefinitions")?.Elements("TitleBlockDefinition").Where(d => d.Attr("name") == name).Select(d => XmlView.Of(d, e => new TitleBlockDefinition(e))).FirstOrDefault();
    }

    /// <summary>A sheet's size ("A3", "Custom"...), width and height (cm) and title block.</summary>
    public partial class Sheet
    {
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

        /// <summary>&lt;TitleBlock definition&gt;; null when the sheet has none.</summary>
        public TitleBlock TitleBlock => XmlView.Of(X.Element("TitleBlock"), e => new TitleBlock(e, this));
    }

    /// <summary>A view's scale: scale [scaleString] attributes.</summary>
    public partial class DrawingView
    {
        public double Scale
        {
            get => X.AttrDouble("scale", 1);
            set { X.SetAttr("scale", value); X.SetAttributeValue("scaleString", null); }
        }

        /// <summary>As the host writes it, "1:2" or "5:1", unless the view keeps a text of its own.</summary>
        public string ScaleString =>
            X.Attr("scaleString") ?? (Scale < 1 ? "1:" + (1 / Scale).ToString("0.####", CultureInfo.InvariantCulture) : Scale.ToString("0.####", CultureInfo.InvariantCulture) + ":1");

        public DocumentDescriptor ReferencedDocumentDescriptor =>
            X.Attr("file") != null ? new DocumentDescriptor(() => ModelDocument) : null;
    }

    public partial class DocumentDescriptor
    {
        private readonly Func<Document> open;

        internal DocumentDescriptor(Func<Document> open) { this.open = open; }

        /// <summary>The model, opened in the background when it is not open yet.</summary>
        public object ReferencedDocument => open();

        public string FullDocumentName => open().FullFileName;
    }

    /// <summary>A sheet's title block: the results of its definition's prompted entries, one &lt;PromptString prompt&gt; each.</summary>
    public partial class TitleBlock
    {
        internal readonly XElement X;

        internal TitleBlock(XElement x, Sheet sheet)
        {
            X = x;
            Parent = sheet;
        }

        public Sheet Parent { get; }
        public string Name => X.Attr("definition");
        public TitleBlockDefinition Definition => Parent.Parent.TitleBlockDefinition(Name);

        private XElement Result(TextBox textBox) => X.Elements("PromptString").FirstOrDefault(p => p.Attr("prompt") == textBox.Text);

        public string GetResultText(TextBox TextBox) => Result(TextBox)?.Value ?? "";

        public void SetPromptResultText(TextBox TextBox, string Text)
        {
            var result = Result(TextBox);
            if (result == null) X.Add(result = new XElement("PromptString", new XAttribute("prompt", TextBox.Text)));
            result.Value = Text;
            Parent.Parent.MarkDirty();
        }
    }

    /// <summary>Its sketch holds the text boxes; a prompted entry's text is its prompt.</summary>
    public partial class TitleBlockDefinition
    {
        private readonly XElement x;

        internal TitleBlockDefinition(XElement x) { this.x = x; }

        public string Name => x.Attr("name");
        public DrawingSketch Sketch => XmlView.Of(x, e => new DrawingSketch(e));
    }

    public partial class TextBox
    {
        public string Text => X.Value;
    }
}
