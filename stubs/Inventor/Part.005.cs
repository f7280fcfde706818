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
        public PartComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => new PartComponentDefinition(this));

        public Materials Materials => XmlView.Of(Xml.Child("Materials"), e => new Materials(e, this));

        /// <summary>The host rebuilds the model here; the stand-in's part has nothing to rebuild.</summary>
        public void Update()
        {
        }
    }

    /// <summary>What a part, an assembly or a virtual component is made of.</summary>
    public abstract partial class ComponentDefinition
    {
        internal readonly Document Owner;

        internal ComponentDefinition(Document owner) { Owner = owner; }

        /// <summary>The document that holds the definition; for a virtual component, the assembly it is in.</summary>
        public object Document => Owner;
    }

    public partial class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(PartDocument document) : base(document) { }

        /// <summary>The part's active material; setting it also sets the Material property, as the host does.</summary>
        public Material Material
        {
            get => ((PartDocument)Owner).Materials.FirstOrDefault(m => m.Name == Owner.Xml.Attr("material"));
            set
            {
                Owner.Xml.SetAttr("material", value.Name);
                Owner.PropertySets["Design Tracking Properties"]["Material"].Value = value.Name;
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
