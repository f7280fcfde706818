// Stand-in for the CAD program's API (namespace Inventor): activating a drawing sheet, part and
// sheet-metal component definitions with their flat pattern, and the documents an assembly
// references, as views on the document XML (README, "Documents"). It is not the CAD program; see
// README, "Stand-ins".
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public partial class Sheet
    {
        /// <summary>Makes this the drawing's active sheet (active="true").</summary>
        public void Activate()
        {
            foreach (var sheet in Parent.Sheets) sheet.X.SetAttributeValue("active", null);
            X.SetAttr("active", true);
        }
    }

    public partial class PartDocument
    {
        /// <summary>A sheet-metal part (by its sub type) has a sheet-metal definition.</summary>
        public PartComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => SubType == SheetMetalSubType ? new SheetMetalComponentDefinition(this) : new PartComponentDefinition(this));
    }

    public partial class PartComponentDefinition
    {
        internal PartComponentDefinition(PartDocument document) { Document = document; }

        public PartDocument Document { get; }

        public DataIO DataIO => new DataIO(this);

        /// <summary>The &lt;Feature name&gt; elements of &lt;Features&gt;.</summary>
        public PartFeatures Features => XmlView.Of(Document.Xml.Child("Features"), e => new PartFeatures(e));
    }

    /// <summary>A sheet-metal part's definition: its flat pattern is a &lt;FlatPattern&gt; element.</summary>
    public partial class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal SheetMetalComponentDefinition(PartDocument document) : base(document) { }

        public bool HasFlatPattern => Document.Xml.Element("FlatPattern") != null;

        /// <summary>Creates the flat pattern.</summary>
        public void Unfold()
        {
            Document.Xml.Child("FlatPattern");
            Document.Dirty = true;
        }
    }

    public partial class PartFeatures : ElementList<PartFeature>
    {
        internal PartFeatures(XElement parent) : base(parent, "Feature", e => new PartFeature(e)) { }
    }

    public partial class PartFeature
    {
        internal readonly XElement X;

        internal PartFeature(XElement e) { X = e; }

        public string Name => X.Attr("name");
    }

    public partial class AssemblyDocument
    {
        /// <summary>The files of the assembly's occurrences (a virtual one has none), each once.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            Xml.Element("Occurrences")?.Elements("Occurrence").Select(o => o.Attr("file")).Where(f => f != null)
                .Select(OpenReferenced).Distinct().ToList() ?? Enumerable.Empty<Document>();
    }
}
