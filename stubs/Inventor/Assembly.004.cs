// Stand-in for the CAD program's API (namespace Inventor): assemblies, their occurrences and the
// component definitions of parts, assemblies and virtual components, as views on the document XML
// (README, "Documents"). It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Inventor
{
    public enum BOMStructureEnum
    {
        kDefaultBOMStructure = 51969, kNormalBOMStructure = 51970, kPhantomBOMStructure = 51971, kReferenceBOMStructure = 51972,
        kPurchasedBOMStructure = 51973, kInseparableBOMStructure = 51974, kVariesBOMStructure = 51975
    }

    public partial class AssemblyDocument
    {
        public AssemblyComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => new AssemblyComponentDefinition(this));

        /// <summary>The documents of the file occurrences: loaded ones, and suppressed ones only while open.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            ComponentDefinition.Occurrences.Where(o => !o.IsVirtual).Select(o => o.Suppressed ? o.OpenDocument : o.ReferencedDocument)
                .Where(d => d != null).Distinct().ToList();
    }

    public partial class PartDocument
    {
        public PartComponentDefinition ComponentDefinition => XmlView.Of(Xml, e => new PartComponentDefinition(this));
    }

    /// <summary>What a part, an assembly or a virtual component is made of.</summary>
    public abstract partial class ComponentDefinition
    {
        internal readonly Document Owner;

        internal ComponentDefinition(Document owner) { Owner = owner; }

        /// <summary>The document that holds the definition; for a virtual component, the assembly it is in.</summary>
        public object Document => Owner;

        public Application Application => Owner.Parent;

        /// <summary>The element whose bomStructure attribute holds the structure.</summary>
        internal virtual XElement StructureElement => Owner.Xml;

        /// <summary>Normal unless the bomStructure attribute names another (Phantom, Reference, Purchased, Inseparable).</summary>
        public BOMStructureEnum BOMStructure
        {
            get => ParseStructure(StructureElement.Attr("bomStructure"), BOMStructureEnum.kNormalBOMStructure);
            set
            {
                StructureElement.SetAttr("bomStructure", value.ToString().Substring(1).Replace("BOMStructure", ""));
                Owner.MarkDirty();
            }
        }

        internal static BOMStructureEnum ParseStructure(string name, BOMStructureEnum defaultValue) =>
            string.IsNullOrEmpty(name) ? defaultValue : (BOMStructureEnum)Enum.Parse(typeof(BOMStructureEnum), $"k{name}BOMStructure", true);

        /// <summary>The definition of a document: the part's or the assembly's.</summary>
        internal static ComponentDefinition Of(Document document) =>
            document is AssemblyDocument a ? a.ComponentDefinition : document is PartDocument p ? (ComponentDefinition)p.ComponentDefinition : null;
    }

    public partial class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(PartDocument document) : base(document) { }
    }

    public partial class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { }

        public ComponentOccurrences Occurrences => XmlView.Of(Owner.Xml.Child("Occurrences"), e => new ComponentOccurrences(e, this));
    }

    /// <summary>
    /// A component without a file: its property sets and BOM structure live in the assembly, on the
    /// first &lt;Occurrence virtual="true"&gt; of its name (the occurrence name before the last ':').
    /// </summary>
    public partial class VirtualComponentDefinition : ComponentDefinition
    {
        private readonly XElement x;

        internal VirtualComponentDefinition(AssemblyDocument assembly, XElement occurrence) : base(assembly) { x = occurrence; }

        internal override XElement StructureElement => x;

        public string DisplayName => ComponentOccurrence.DefinitionName(x.Attr("name"));

        public PropertySets PropertySets
        {
            get
            {
                var sets = XmlView.Of(x.Child("PropertySets"), e => new PropertySets(e));
                var dirty = Owner.Dirty;
                PropertySets.EnsureStandard(sets);
                Owner.Dirty = dirty;
                return sets;
            }
        }
    }

    public partial class ComponentOccurrences : ElementList<ComponentOccurrence>
    {
        internal ComponentOccurrences(XElement parent, AssemblyComponentDefinition definition)
            : base(parent, "Occurrence", e => new ComponentOccurrence(e, definition)) { }

        public ComponentOccurrence get_ItemByName(string Name) =>
            this.FirstOrDefault(o => o.Name == Name) ?? throw new ArgumentException($"No occurrence '{Name}'.");

        public ComponentOccurrence ItemByName(string Name) => get_ItemByName(Name);
    }

    /// <summary>
    /// One &lt;Occurrence name file suppressed visible bomStructure&gt; of an assembly; the file is
    /// relative to the assembly's folder. A suppressed occurrence is not loaded: its definition
    /// cannot be had, as in the host.
    /// </summary>
    public partial class ComponentOccurrence
    {
        internal readonly XElement X;
        private readonly AssemblyComponentDefinition parent;

        internal ComponentOccurrence(XElement x, AssemblyComponentDefinition parent)
        {
            X = x;
            this.parent = parent;
        }

        public AssemblyComponentDefinition Parent => parent;

        public string Name
        {
            get => X.Attr("name");
            set
            {
                X.SetAttr("name", value);
                parent.Owner.MarkDirty();
            }
        }

        public bool Suppressed => X.AttrBool("suppressed");

        public bool Visible
        {
            get => X.AttrBool("visible", true);
            set
            {
                X.SetAttr("visible", value);
                parent.Owner.MarkDirty();
            }
        }

        /// <summary>The occurrence's own structure, else its definition's.</summary>
        public BOMStructureEnum BOMStructure
        {
            get => ComponentDefinition.ParseStructure(X.Attr("bomStructure"), ComponentDefinition.ParseStructure(DefinitionRoot.Attr("bomStructure"), BOMStructureEnum.kNormalBOMStructure));
            set
            {
                X.SetAttr("bomStructure", value == BOMStructureEnum.kDefaultBOMStructure ? null : value.ToString().Substring(1).Replace("BOMStructure", ""));
                parent.Owner.MarkDirty();
            }
        }

        public ComponentDefinition Definition
        {
            get
            {
                if (Suppressed) throw new COMException($"'{Name}' is suppressed.", unchecked((int)0x80004005));
                if (IsVirtual)
                {
                    var first = parent.Occurrences.First(o => o.IsVirtual && DefinitionName(o.Name) == DefinitionName(Name)).X;
                    return XmlView.Of(first, e => new VirtualComponentDefinition((AssemblyDocument)parent.Owner, e));
                }
                return ComponentDefinition.Of(ReferencedDocument);
            }
        }

        /// <summary>The occurrences of a sub-assembly's own occurrences (empty for a part or a virtual component).</summary>
        public IEnumerable<ComponentOccurrence> SubOccurrences =>
            Definition is AssemblyComponentDefinition sub ? sub.Occurrences.ToList() : new List<ComponentOccurrence>();

        public DocumentDescriptor ReferencedDocumentDescriptor => IsVirtual ? null : new DocumentDescriptor(this);

        internal bool IsVirtual => X.AttrBool("virtual");

        /// <summary>The full path of the occurrence's file.</summary>
        internal string FilePath
        {
            get
            {
                var folder = string.IsNullOrEmpty(parent.Owner.FullFileName) ? Directory.GetCurrentDirectory() : System.IO.Path.GetDirectoryName(parent.Owner.FullFileName);
                return System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, X.Attr("file", "").Replace('\\', '/')));
            }
        }

        /// <summary>The referenced document, opened in the background when needed.</summary>
        internal Document ReferencedDocument => parent.Owner.OpenReferenced(X.Attr("file"));

        /// <summary>The referenced document when it is open, else null.</summary>
        internal Document OpenDocument => parent.Owner.Parent.Documents.FirstOrDefault(d => Documents.SamePath(d.FullFileName, FilePath));

        /// <summary>
        /// The element that describes the definition: the virtual component's occurrence, the
        /// loaded document's root; for a suppressed one the open document's root, else the root
        /// read from the file without loading it.
        /// </summary>
        internal XElement DefinitionRoot =>
            IsVirtual ? X : !Suppressed ? ReferencedDocument.Xml
            : OpenDocument?.Xml ?? (System.IO.File.Exists(FilePath) ? XDocument.Load(FilePath).Root : new XElement("Document"));

        internal static string DefinitionName(string occurrenceName) =>
            occurrenceName.Contains(':') ? occurrenceName.Substring(0, occurrenceName.LastIndexOf(':')) : occurrenceName;

        public override string ToString() => Name;

        /// <summary>The host's --select and --pick find an assembly's occurrences by name.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void AddFinder() =>
            Inventor.Document.ObjectFinders.Add((document, name) =>
                document is AssemblyDocument assembly ? assembly.ComponentDefinition.Occurrences.FirstOrDefault(o => o.Name == name) : null);
    }

    /// <summary>Names the document an occurrence refers to.</summary>
    public partial class DocumentDescriptor
    {
        private readonly ComponentOccurrence occurrence;

        internal DocumentDescriptor(ComponentOccurrence occurrence) { this.occurrence = occurrence; }

        public string FullDocumentName => occurrence.FilePath;

        public Document ReferencedDocument => occurrence.ReferencedDocument;

        public FileDescriptor ReferencedFileDescriptor => new FileDescriptor(occurrence.FilePath);
    }

    public partial class FileDescriptor
    {
        internal FileDescriptor(string fullFileName) { FullFileName = fullFileName; }

        public string FullFileName { get; }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime calls when the module loads (missing from .NET Framework's reference assemblies).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
