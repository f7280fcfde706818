// Stand-in for the CAD program's API (namespace Inventor): an assembly's occurrences and the
// definitions of parts, assemblies and virtual components, as the display name editor (007) reads
// and renames them. An assembly holds <Occurrences><Occurrence name="Bolt:1" file="Bolt.ipt"/>; a
// virtual component is <Occurrence name="Paint:1" virtual="true"> with its own <PropertySets>, which
// the occurrences of the same component (the name before ':', kept in a component attribute once
// renamed) share. A suppressed occurrence's definition cannot be had, as in the host. It is not the
// CAD program; see README, "Stand-ins".
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Inventor
{
    public partial class AssemblyDocument
    {
        public AssemblyComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => new AssemblyComponentDefinition(this));
    }

    public partial class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { }

        public ComponentOccurrences Occurrences => XmlView.Of(Owner.Xml.Child("Occurrences"), e => new ComponentOccurrences(e, this));
    }

    public partial class VirtualComponentDefinition : ComponentDefinition
    {
        private readonly XElement x;

        internal VirtualComponentDefinition(AssemblyDocument assembly, XElement occurrence) : base(assembly) { x = occurrence; }

        public PropertySets PropertySets => XmlView.Of(x.Child("PropertySets"), e => new PropertySets(e));
    }

    public partial class ComponentOccurrences : ElementList<ComponentOccurrence>
    {
        internal ComponentOccurrences(XElement parent, AssemblyComponentDefinition definition)
            : base(parent, "Occurrence", e => new ComponentOccurrence(e, definition)) { }
    }

    public partial class ComponentOccurrence
    {
        internal readonly XElement X;
        private readonly AssemblyComponentDefinition parent;

        internal ComponentOccurrence(XElement x, AssemblyComponentDefinition parent)
        {
            X = x;
            this.parent = parent;
        }

        /// <summary>An empty name gives back the default name: the component's name and its first free number.</summary>
        public string Name
        {
            get => X.Attr("name");
            set
            {
                if (IsVirtual && X.Attribute("component") == null) X.SetAttr("component", ComponentName);
                if (string.IsNullOrEmpty(value))
                {
                    var others = parent.Occurrences.Where(o => o.X != X).Select(o => o.Name).ToList();
                    var n = 1;
                    while (others.Contains($"{ComponentName}:{n}")) n++;
                    value = $"{ComponentName}:{n}";
                }
                X.SetAttr("name", value);
                parent.Owner.MarkDirty();
            }
        }

        public ComponentDefinition Definition
        {
            get
            {
                if (X.AttrBool("suppressed")) throw new COMException($"'{Name}' is suppressed.", unchecked((int)0x80004005));
                if (IsVirtual)
                {
                    var first = parent.Occurrences.First(o => o.IsVirtual && o.ComponentName == ComponentName).X;
                    return XmlView.Of(first, e => new VirtualComponentDefinition((AssemblyDocument)parent.Owner, e));
                }
                var document = parent.Owner.OpenReferenced(X.Attr("file"));
                return document is AssemblyDocument assembly ? assembly.ComponentDefinition : (ComponentDefinition)((PartDocument)document).ComponentDefinition;
            }
        }

        internal bool IsVirtual => X.AttrBool("virtual");

        /// <summary>A virtual component's name, else the file's name without its extension.</summary>
        internal string ComponentName
        {
            get
            {
                if (!IsVirtual) return System.IO.Path.GetFileNameWithoutExtension(X.Attr("file", "").Replace('\\', '/'));
                var name = X.Attr("component") ?? Name;
                return name.Contains(':') ? name.Substring(0, name.LastIndexOf(':')) : name;
            }
        }

        public override string ToString() => Name;
    }
}
