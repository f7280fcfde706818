// Stand-in for the CAD program's API (namespace Inventor): a part's materials and the document's
// subtype and reference keys, as the properties editor (005) reads and sets them. A part lists its
// materials as <Materials><Material name="..."/></Materials> and names the active one in its root's
// material attribute. It is not the CAD program; see README, "Stand-ins".
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public partial class Document
    {
        public DocumentSubType DocumentSubType => new DocumentSubType { DocumentSubTypeID = SubType };

        public ReferenceKeyManager ReferenceKeyManager => new ReferenceKeyManager { Application = Parent };
    }

    public partial class DocumentSubType
    {
        public string DocumentSubTypeID { get; internal set; }
    }

    public partial class ReferenceKeyManager
    {
        public object Application { get; internal set; }
    }

    public partial class PartDocument
    {
        public Materials Materials => XmlView.Of(Xml.Child("Materials"), e => new Materials(e, this));
    }

    public partial class PartComponentDefinition
    {
        /// <summary>The part's active material; setting it also sets the Material property, as the host does.</summary>
        public Material Material
        {
            get => ((PartDocument)Document).Materials.FirstOrDefault(m => m.Name == X.Attr("material"));
            set
            {
                X.SetAttr("material", value.Name);
                ((PartDocument)Document).PropertySets["Design Tracking Properties"]["Material"].Value = value.Name;
            }
        }
    }

    public partial class Materials : ElementList<Material>
    {
        internal Materials(XElement parent, Document document) : base(parent, "Material", e => new Material(e, document)) { }
    }

    public partial class Material
    {
        private readonly XElement x;

        internal Material(XElement x, Document document)
        {
            this.x = x;
            Parent = document;
        }

        public string Name => x.Attr("name");

        public object Parent { get; }

        public override string ToString() => Name;
    }
}
