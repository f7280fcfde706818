// Stand-in for the CAD program's API (namespace Inventor): an assembly's occurrences, their
// proxies and its bill of materials, as views on the assembly's XML (README, "Documents"). It is
// not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum BOMViewTypeEnum { kModelDataBOMViewType = 62465, kStructuredBOMViewType = 62466, kPartsOnlyBOMViewType = 62467 }

    public enum BOMStructureEnum
    {
        kDefaultBOMStructure = 51969, kNormalBOMStructure = 51970, kPhantomBOMStructure = 51971, kReferenceBOMStructure = 51972,
        kPurchasedBOMStructure = 51973, kInseparableBOMStructure = 51974, kVariesBOMStructure = 51975
    }

    public partial class AssemblyDocument
    {
        public AssemblyComponentDefinition ComponentDefinition => (AssemblyComponentDefinition)Inventor.ComponentDefinition.Of(this);

        /// <summary>The documents of the occurrences that are not suppressed.</summary>
        public override IEnumerable<Document> ReferencedDocumentList =>
            ComponentDefinition.Occurrences.Where(o => !o.Suppressed && !o.IsVirtual).Select(o => o.ReferencedDocument).Distinct().ToList();
    }

    public partial class ComponentDefinition
    {
        /// <summary>How the bill of materials treats the document: its root's bomStructure attribute.</summary>
        internal BOMStructureEnum BOMStructure =>
            Enum.TryParse<BOMStructureEnum>("k" + X.Attr("bomStructure", "Normal") + "BOMStructure", out var s) ? s : BOMStructureEnum.kNormalBOMStructure;
    }

    public partial class AssemblyComponentDefinition
    {
        public ComponentOccurrences Occurrences => XmlView.Of(X.Child("Occurrences"), e => new ComponentOccurrences(e));

        public BOM BOM => XmlView.Of(X.Child("BOM"), e => new BOM(e, this));
    }

    /// <summary>A virtual component's definition: its occurrence element holds its properties.</summary>
    /// <summary>A virtual component: its &lt;Occurrence&gt; element holds its own property sets.</summary>
    public partial class VirtualComponentDefinition : ComponentDefinition
    {
        internal VirtualComponentDefinition(XElement x) : base(x) { }

        public PropertySets PropertySets => XmlView.Of(X.Child("PropertySets"), e => new PropertySets(e));
    }

    public partial class ComponentOccurrences : ElementList<ComponentOccurrence>
    {
        internal ComponentOccurrences(XElement parent) : base(parent, "Occurrence", e => new ComponentOccurrence(e, null)) { }

        [System.Runtime.CompilerServices.IndexerName("At")]
        public ComponentOccurrence this[string name] => this.FirstOrDefault(o => o.Name == name) ?? throw new ArgumentException($"No occurrence '{name}'.");

        public ComponentOccurrence get_ItemByName(string Name) => this[Name];
    }

    /// <summary>
    /// An occurrence of the assembly: a view on its &lt;Occurrence&gt; element. Occurrences inside
    /// a subassembly are reached as proxies through their containing occurrence.
    /// </summary>
    public partial class ComponentOccurrence
    {
        internal readonly XElement X;
        private readonly Dictionary<XElement, ComponentOccurrenceProxy> proxies = new Dictionary<XElement, ComponentOccurrenceProxy>();

        internal ComponentOccurrence(XElement x, ComponentOccurrence parent)
        {
            X = x;
            ParentOccurrence = parent;
        }

        private Document Owner => X.AncestorsAndSelf().Last().Annotation<Document>();

        internal bool IsVirtual => X.AttrBool("virtual");

        internal Document ReferencedDocument => IsVirtual ? null : Owner.OpenReferenced(X.Attr("file"));

        /// <summary>An empty name gives back the default name: the component's name and its first free number.</summary>
        public string Name
        {
            get => X.Attr("name");
            set
            {
                if (IsVirtual && X.Attribute("component") == null) X.SetAttr("component", ComponentName);
                if (string.IsNullOrEmpty(value))
                {
                    var others = X.Parent.Elements("Occurrence").Where(o => o != X).Select(o => o.Attr("name")).ToList();
                    var n = 1;
                    while (others.Contains($"{ComponentName}:{n}")) n++;
                    value = $"{ComponentName}:{n}";
                }
                X.SetAttr("name", value);
                Owner.MarkDirty();
            }
        }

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

        public ComponentOccurrence ParentOccurrence { get; }
        public bool Suppressed => X.AttrBool("suppressed");
        public bool Visible { get => X.AttrBool("visible", true); set => X.SetAttr("visible", value); }

        /// <summary>
        /// The occurrences of one virtual component share its definition; a suppressed
        /// occurrence's definition cannot be had, as in the host.
        /// </summary>
        public ComponentDefinition Definition
        {
            get
            {
                if (Suppressed) throw new System.Runtime.InteropServices.COMException($"'{Name}' is suppressed.", unchecked((int)0x80004005));
                if (!IsVirtual) return Inventor.ComponentDefinition.Of(ReferencedDocument);
                var first = X.Parent.Elements("Occurrence").First(o => o.AttrBool("virtual") && XmlView.Of(o, e => new ComponentOccurrence(e, null)).ComponentName == ComponentName);
                return XmlView.Of<ComponentDefinition>(first, e => new VirtualComponentDefinition(e));
            }
        }

        public DocumentTypeEnum DefinitionDocumentType => IsVirtual ? DocumentTypeEnum.kUnknownDocumentObject : ReferencedDocument.DocumentType;

        /// <summary>The position in the assembly, kept as the element's transformation attribute (sixteen cells).</summary>
        public Matrix Transformation
        {
            get => Matrix.Parse(X.Attr("transformation"));
            set => X.SetAttr("transformation", value.ToString());
        }

        /// <summary>The occurrences of a subassembly, as proxies in this one.</summary>
        public ComponentOccurrencesEnumerator SubOccurrences =>
            new ComponentOccurrencesEnumerator(Definition is AssemblyComponentDefinition a ? a.Occurrences.Select(o => Proxy(o.X)) : Enumerable.Empty<ComponentOccurrence>());

        internal ComponentOccurrenceProxy Proxy(XElement native)
        {
            if (!proxies.TryGetValue(native, out var proxy)) proxies[native] = proxy = new ComponentOccurrenceProxy(native, this);
            return proxy;
        }

        /// <summary>The occurrence of an assembly by its path of names, e.g. "Frame:1/Tube:1".</summary>
        internal static ComponentOccurrence FromPath(AssemblyDocument assembly, string path)
        {
            var names = path.Split('/');
            var occurrence = assembly.ComponentDefinition.Occurrences.FirstOrDefault(o => o.Name == names[0]);
            foreach (var name in names.Skip(1))
                occurrence = occurrence?.SubOccurrences.FirstOrDefault(o => o.Name == name);
            return occurrence;
        }

        public override string ToString() => ParentOccurrence == null ? Name : $"{ParentOccurrence}/{Name}";
    }

    public partial class ComponentOccurrenceProxy : ComponentOccurrence
    {
        internal ComponentOccurrenceProxy(XElement x, ComponentOccurrence containing) : base(x, containing) { }

        public ComponentOccurrence ContainingOccurrence => ParentOccurrence;

        public ComponentOccurrence NativeObject => XmlView.Of(X, e => new ComponentOccurrence(e, null));
    }

    public partial class ComponentOccurrencesEnumerator : ObjectList<ComponentOccurrence>
    {
        internal ComponentOccurrencesEnumerator(IEnumerable<ComponentOccurrence> occurrences) { Items.AddRange(occurrences); }
    }

    public partial class SurfaceBody
    {
        public string Name { get; internal set; }
    }

    /// <summary>A body as seen from the assembly, through the occurrence that contains it.</summary>
    public partial class SurfaceBodyProxy : SurfaceBody
    {
        public ComponentOccurrence ContainingOccurrence { get; internal set; }
    }

    /// <summary>
    /// The bill of materials of an assembly, a view on its &lt;BOM&gt; element: the view switches
    /// are attributes; the item numbers set by the user are &lt;ItemNumber view path value/&gt;
    /// children, path being the row's chain of file names from this assembly. A row without one
    /// takes its default: its position among its siblings, or for a structured child row its
    /// number in the subassembly's own structured view.
    /// </summary>
    public partial class BOM
    {
        internal readonly XElement X;

        internal BOM(XElement x, AssemblyComponentDefinition parent)
        {
            X = x;
            Parent = parent;
        }

        public AssemblyComponentDefinition Parent { get; }
        public bool StructuredViewEnabled { get => X.AttrBool("structuredViewEnabled"); set => X.SetAttr("structuredViewEnabled", value); }
        public bool StructuredViewFirstLevelOnly { get => X.AttrBool("structuredViewFirstLevelOnly", true); set => X.SetAttr("structuredViewFirstLevelOnly", value); }
        public bool PartsOnlyViewEnabled { get => X.AttrBool("partsOnlyViewEnabled"); set => X.SetAttr("partsOnlyViewEnabled", value); }
        public string StructuredViewDelimiter { get => X.Attr("structuredViewDelimiter", "."); set => X.SetAttr("structuredViewDelimiter", value); }

        /// <summary>Model Data, then the structured and parts-only views when they are enabled.</summary>
        public BOMViews BOMViews => new BOMViews(new[]
        {
            new BOMView(this, BOMViewTypeEnum.kModelDataBOMViewType, "Model Data"),
            StructuredViewEnabled ? new BOMView(this, BOMViewTypeEnum.kStructuredBOMViewType, "Structured") : null,
            PartsOnlyViewEnabled ? new BOMView(this, BOMViewTypeEnum.kPartsOnlyBOMViewType, "Parts Only") : null,
        }.Where(v => v != null));

        internal string StoredNumber(string view, string path) =>
            X.Elements("ItemNumber").FirstOrDefault(e => e.Attr("view") == view && e.Attr("path") == path)?.Attr("value");

        internal void StoreNumber(string view, string path, string value)
        {
            var e = X.Elements("ItemNumber").FirstOrDefault(i => i.Attr("view") == view && i.Attr("path") == path);
            if (e == null) X.Add(e = new XElement("ItemNumber", new XAttribute("view", view), new XAttribute("path", path)));
            e.Change("value", value);
        }

        /// <summary>
        /// The rows one level down as the structured view shows them, first seen first: each
        /// occurrence counts one, a suppressed one none; phantoms give their rows, references nothing.
        /// </summary>
        internal List<Row> StructuredChildren(AssemblyComponentDefinition assembly)
        {
            var rows = new List<Row>();
            foreach (var occurrence in assembly.Occurrences)
            {
                var count = occurrence.Suppressed ? 0 : 1;
                switch (occurrence.Structure)
                {
                    case BOMStructureEnum.kReferenceBOMStructure: break;
                    case BOMStructureEnum.kPhantomBOMStructure:
                        if (!occurrence.Suppressed && occurrence.Definition is AssemblyComponentDefinition phantom)
                            foreach (var row in StructuredChildren(phantom)) Add(rows, row.Key, row.Occurrences, row.Quantity * count);
                        break;
                    default: Add(rows, Key(occurrence), new[] { occurrence }, count); break;
                }
            }
            return rows;
        }

        /// <summary>
        /// The parts at every level with their totals (purchased and inseparable assemblies count as
        /// parts), first seen first; a suppressed assembly is not loaded and gives none.
        /// </summary>
        internal List<Row> Parts(AssemblyComponentDefinition assembly, int multiplier = 1, List<Row> rows = null)
        {
            rows = rows ?? new List<Row>();
            foreach (var row in StructuredChildren(assembly))
            {
                if (!row.IsAssembly || row.Structure != BOMStructureEnum.kNormalBOMStructure) Add(rows, row.Key, row.Occurrences, row.Quantity * multiplier);
                else if (row.Definitions.FirstOrDefault() is AssemblyComponentDefinition sub) Parts(sub, row.Quantity * multiplier, rows);
            }
            return rows;
        }
    }

    public partial class BOMViews : ObjectList<BOMView>
    {
        internal BOMViews(IEnumerable<BOMView> views) { Items.AddRange(views); }

        [System.Runtime.CompilerServices.IndexerName("At")]
        public BOMView this[string name] => Items.FirstOrDefault(v => v.Name == name) ?? throw new ArgumentException($"No BOM view '{name}'.");
    }

    public partial class BOMView
    {
        internal BOMView(BOM parent, BOMViewTypeEnum viewType, string name)
        {
            Parent = parent;
            ViewType = viewType;
            Name = name;
        }

        public BOM Parent { get; }
        public BOMViewTypeEnum ViewType { get; }
        public string Name { get; }

        /// <summary>The rows as they are when read; a missing referenced file throws, as a BOM that cannot be built.</summary>
        public BOMRowsEnumerator BOMRows
        {
            get
            {
                var assembly = Parent.Parent;
                if (ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType)
                    return new BOMRowsEnumerator(Parent.Parts(assembly).Select((r, i) => new BOMRow(this, r, r.Path, (i + 1).ToString(), null)));
                var children = ViewType == BOMViewTypeEnum.kStructuredBOMViewType && !Parent.StructuredViewFirstLevelOnly;
                return new BOMRowsEnumerator(Parent.StructuredChildren(assembly).Select((r, i) => new BOMRow(this, r, r.Path, (i + 1).ToString(), null) { HasChildRows = children }));
            }
        }

        internal string Key => ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType ? "PartsOnly" : "Structured";
    }

    /// <summary>
    /// A row of a view: the number kept by this view's assembly for the row's path, else its
    /// default; a child row shows its parent's number, the delimiter and its own.
    /// </summary>
    public partial class BOMRow
    {
        private readonly BOMView view;
        private readonly BOM.Row row;
        private readonly string path;
        private readonly string defaultNumber;
        private readonly BOMRow parentRow;

        internal BOMRow(BOMView view, BOM.Row row, string path, string defaultNumber, BOMRow parentRow)
        {
            this.view = view;
            this.row = row;
            this.path = path;
            this.defaultNumber = defaultNumber;
            this.parentRow = parentRow;
        }

        internal bool HasChildRows { get; set; }

        /// <summary>The definitions of the row's loaded occurrences: none when all are suppressed.</summary>
        public ComponentDefinitionsEnumerator ComponentDefinitions => new ComponentDefinitionsEnumerator(row.Definitions);

        private string OwnNumber => view.Parent.StoredNumber(view.Key, path) ?? defaultNumber;

        public string ItemNumber
        {
            get => parentRow == null ? OwnNumber : parentRow.ItemNumber + view.Parent.StructuredViewDelimiter + OwnNumber;
            set
            {
                var own = parentRow == null ? value : value.Substring(value.LastIndexOf(view.Parent.StructuredViewDelimiter, StringComparison.Ordinal) + 1);
                view.Parent.StoreNumber(view.Key, path, own);
            }
        }

        /// <summary>The rows of a subassembly when the view shows all levels; null otherwise, as for a part.</summary>
        public BOMRowsEnumerator ChildRows
        {
            get
            {
                if (!HasChildRows || !(row.Definitions.FirstOrDefault() is AssemblyComponentDefinition sub) || sub.BOMStructure != BOMStructureEnum.kNormalBOMStructure) return null;
                var ownRows = new BOMView(sub.BOM, BOMViewTypeEnum.kStructuredBOMViewType, "Structured").BOMRows.ToList();
                return new BOMRowsEnumerator(ownRows.Select(r => new BOMRow(view, r.row, path + "/" + r.path, r.OwnNumber, this) { HasChildRows = true }));
            }
        }

        public override string ToString() => $"{ItemNumber} {path}";
    }

    public partial class BOMRowsEnumerator : ObjectList<BOMRow>
    {
        internal BOMRowsEnumerator(IEnumerable<BOMRow> rows) { Items.AddRange(rows); }
    }

    public partial class ComponentDefinitionsEnumerator : ObjectList<ComponentDefinition>
    {
        internal ComponentDefinitionsEnumerator(IEnumerable<ComponentDefinition> definitions) { Items.AddRange(definitions); }
    }
}

namespace Inventor
{
    public partial class ComponentDefinition
    {
        public iMateDefinitions iMateDefinitions => XmlView.Of(X.Child("iMateDefinitions"), e => new iMateDefinitions(e));
    }

    public partial class ComponentOccurrence
    {
        /// <summary>The iMates of the occurrence's component, as proxies in this assembly.</summary>
        public iMateDefinitionsEnumerator iMateDefinitions =>
            new iMateDefinitionsEnumerator(IsVirtual ? Enumerable.Empty<iMateDefinition>() : Definition.iMateDefinitions.Select(m => new iMateDefinitionProxy(m.X, this)));
    }

    public partial class iMateDefinitions : ElementList<iMateDefinition>
    {
        internal iMateDefinitions(XElement parent) : base(parent, "iMateDefinition", e => e.Attr("type") == "Composite" ? new CompositeiMateDefinition(e) : new iMateDefinition(e)) { }

        /// <summary>A composite iMate of the given iMate proxies: each member keeps its occurrence path and name.</summary>
        public CompositeiMateDefinition AddCompositeiMateDefinition(ObjectCollection iMateDefinitions)
        {
            var name = "iComposite:" + (Count + 1);
            var members = iMateDefinitions.OfType<iMateDefinitionProxy>()
                .Select(m => new XElement("Member", new XAttribute("occurrence", m.ContainingOccurrence.ToString()), new XAttribute("name", m.Name)));
            return (CompositeiMateDefinition)AddElement(new XElement("iMateDefinition", new XAttribute("name", name), new XAttribute("type", "Composite"), members));
        }
    }

    /// <summary>An iMate: name and type (Mate, Insert, Flush, Angle, Composite) of its element.</summary>
    public partial class iMateDefinition
    {
        internal readonly XElement X;
        internal iMateDefinition(XElement x) { X = x; }

        public string Name
        {
            get => X.Attr("name");
            set
            {
                if (X.Parent.Elements("iMateDefinition").Any(e => e != X && e.Attr("name") == value)) throw new ArgumentException($"iMate '{value}' exists.");
                X.SetAttr("name", value);
            }
        }

        public override string ToString() => Name;
    }

    public partial class CompositeiMateDefinition : iMateDefinition
    {
        internal CompositeiMateDefinition(XElement x) : base(x) { }
    }

    public partial class iMateDefinitionProxy : iMateDefinition
    {
        internal iMateDefinitionProxy(XElement x, ComponentOccurrence containing) : base(x) { ContainingOccurrence = containing; }

        public ComponentOccurrence ContainingOccurrence { get; }
    }

    public partial class iMateDefinitionsEnumerator : ObjectList<iMateDefinition>
    {
        internal iMateDefinitionsEnumerator(IEnumerable<iMateDefinition> definitions) { Items.AddRange(definitions); }
    }
}
