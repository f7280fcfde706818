// Stand-in for the CAD program's API (namespace Inventor): an assembly's bill of materials, its views
// and rows, computed from the occurrences and the BOM structure of each component as the host
// computes them. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum BOMViewTypeEnum { kModelDataBOMViewType = 62465, kStructuredBOMViewType = 62466, kPartsOnlyBOMViewType = 62467 }

    public partial class AssemblyComponentDefinition
    {
        public BOM BOM => XmlView.Of(Owner.Xml.Child("BOM"), e => new BOM(e, this));
    }

    /// <summary>
    /// The &lt;BOM&gt; element keeps the settings (structuredViewEnabled, structuredViewFirstLevelOnly,
    /// partsOnlyViewEnabled, structuredViewDelimiter, mergeRows, mergeExclude "a|b", mergeOverride)
    /// and the item numbers given by hand (&lt;ItemNumber view key number/&gt;); the rows are computed
    /// from the occurrences whenever they are read.
    /// </summary>
    public partial class BOM
    {
        internal readonly XElement X;
        private readonly BOMView[] views;

        internal BOM(XElement x, AssemblyComponentDefinition parent)
        {
            X = x;
            Parent = parent;
            views = new[] { BOMViewTypeEnum.kModelDataBOMViewType, BOMViewTypeEnum.kStructuredBOMViewType, BOMViewTypeEnum.kPartsOnlyBOMViewType }
                .Select(t => new BOMView(this, t)).ToArray();
        }

        public ComponentDefinition Parent { get; }

        public bool StructuredViewEnabled { get => X.AttrBool("structuredViewEnabled"); set => Set("structuredViewEnabled", value); }

        public bool StructuredViewFirstLevelOnly { get => X.AttrBool("structuredViewFirstLevelOnly", true); set => Set("structuredViewFirstLevelOnly", value); }

        public bool PartsOnlyViewEnabled { get => X.AttrBool("partsOnlyViewEnabled"); set => Set("partsOnlyViewEnabled", value); }

        public string StructuredViewDelimiter { get => X.Attr("structuredViewDelimiter", "."); set => Set("structuredViewDelimiter", value); }

        /// <summary>The model data view, then the structured and the parts-only view when they are on.</summary>
        public BOMViews BOMViews => new BOMViews(views.Where(v => v.ViewType == BOMViewTypeEnum.kModelDataBOMViewType
            || (v.ViewType == BOMViewTypeEnum.kStructuredBOMViewType ? StructuredViewEnabled : PartsOnlyViewEnabled)));

        public void GetPartNumberMergeSettings2(out bool MergeRowsWithSamePartNumber, out string[] ExcludeList, out bool Override)
        {
            MergeRowsWithSamePartNumber = X.AttrBool("mergeRows");
            ExcludeList = X.Attr("mergeExclude", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            Override = X.AttrBool("mergeOverride");
        }

        /// <summary>A null exclude list or third setting leaves that one as it is.</summary>
        public void SetPartNumberMergeSettings2(bool MergeRowsWithSamePartNumber, string[] ExcludeList = null, object Override = null)
        {
            Set("mergeRows", MergeRowsWithSamePartNumber);
            if (ExcludeList != null) Set("mergeExclude", string.Join("|", ExcludeList));
            if (Override != null) Set("mergeOverride", Convert.ToBoolean(Override));
        }

        private void Set(string name, object value)
        {
            X.SetAttr(name, value);
            Parent.Owner.MarkDirty();
        }

        /// <summary>The occurrences that make one row, and how many the row counts.</summary>
        internal class Gathered
        {
            public string Key;
            public readonly List<ComponentOccurrence> Occurrences = new List<ComponentOccurrence>();
            public int Quantity;
        }

        private static void Add(List<Gathered> rows, string key, IEnumerable<ComponentOccurrence> occurrences, int quantity)
        {
            var row = rows.FirstOrDefault(r => r.Key == key);
            if (row == null) rows.Add(row = new Gathered { Key = key });
            row.Occurrences.AddRange(occurrences);
            row.Quantity += quantity;
        }

        /// <summary>
        /// A row per file or virtual component, or per part number when rows of the same part number
        /// merge (save those on the exclude list).
        /// </summary>
        private string Key(ComponentOccurrence occurrence, bool merge)
        {
            if (merge && X.AttrBool("mergeRows"))
            {
                GetPartNumberMergeSettings2(out _, out var exclude, out _);
                var partNumber = occurrence.DefinitionRoot.Element("PropertySets")?.Elements("PropertySet")
                    .FirstOrDefault(s => s.Attr("id") == "{32853F0F-3444-11D1-9E93-0060B03C1CA6}")?.Elements("Property")
                    .FirstOrDefault(p => p.Attr("name") == "Part Number")?.Value;
                if (!string.IsNullOrEmpty(partNumber) && !exclude.Contains(partNumber)) return "pn:" + partNumber;
            }
            return occurrence.IsVirtual ? ComponentOccurrence.DefinitionName(occurrence.Name) : occurrence.FilePath;
        }

        /// <summary>
        /// One level of an assembly, in the order of first appearance; each occurrence counts one,
        /// a suppressed one none. With the structure rules (structured view), a reference component
        /// has no row and a phantom gives its own rows to this level.
        /// </summary>
        internal List<Gathered> LevelRows(AssemblyComponentDefinition level, bool structureRules)
        {
            var rows = new List<Gathered>();
            foreach (var occurrence in level.Occurrences)
            {
                var structure = occurrence.BOMStructure;
                var count = occurrence.Suppressed ? 0 : 1;
                if (structureRules && structure == BOMStructureEnum.kReferenceBOMStructure) continue;
                if (structureRules && structure == BOMStructureEnum.kPhantomBOMStructure)
                {
                    if (!occurrence.Suppressed && occurrence.Definition is AssemblyComponentDefinition phantom)
                        foreach (var row in LevelRows(phantom, true)) Add(rows, row.Key, row.Occurrences, row.Quantity * count);
                    continue;
                }
                Add(rows, Key(occurrence, structureRules), new[] { occurrence }, count);
            }
            return rows;
        }

        /// <summary>
        /// The parts of all levels with their total counts: normal and phantom assemblies give their
        /// parts, purchased and inseparable ones count as one part, reference components and phantom
        /// parts have no row. A suppressed component counts none and is not opened.
        /// </summary>
        internal void PartsOnlyRows(AssemblyComponentDefinition level, int multiplier, List<Gathered> rows)
        {
            foreach (var occurrence in level.Occurrences)
            {
                var structure = occurrence.BOMStructure;
                var count = occurrence.Suppressed ? 0 : multiplier;
                if (structure == BOMStructureEnum.kReferenceBOMStructure) continue;
                var assembly = !occurrence.IsVirtual && occurrence.DefinitionRoot.Attr("type") == "Assembly";
                if (assembly && (structure == BOMStructureEnum.kNormalBOMStructure || structure == BOMStructureEnum.kPhantomBOMStructure))
                {
                    if (!occurrence.Suppressed) PartsOnlyRows((AssemblyComponentDefinition)occurrence.Definition, count, rows);
                    continue;
                }
                if (structure != BOMStructureEnum.kPhantomBOMStructure) Add(rows, Key(occurrence, true), new[] { occurrence }, count);
            }
        }
    }

    public partial class BOMViews : ObjectList<BOMView>
    {
        internal BOMViews(IEnumerable<BOMView> views) { Items.AddRange(views); }
    }

    public partial class BOMView
    {
        internal BOMView(BOM bom, BOMViewTypeEnum viewType)
        {
            Parent = bom;
            ViewType = viewType;
        }

        public BOM Parent { get; }

        public BOMViewTypeEnum ViewType { get; }

        public string Name => ViewType == BOMViewTypeEnum.kStructuredBOMViewType ? "Structured" : ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType ? "Parts Only" : "Model Data";

        public Application Application => Parent.Parent.Application;

        public BOMRowsEnumerator BOMRows => Rows((AssemblyComponentDefinition)Parent.Parent, null);

        internal BOMRowsEnumerator Rows(AssemblyComponentDefinition level, BOMRow parentRow)
        {
            var rows = new List<BOM.Gathered>();
            if (ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType) Parent.PartsOnlyRows(level, 1, rows);
            else rows = Parent.LevelRows(level, ViewType == BOMViewTypeEnum.kStructuredBOMViewType);
            return new BOMRowsEnumerator(rows.Select((row, i) => new BOMRow(this, level, row, parentRow, i + 1)));
        }
    }

    public partial class BOMRowsEnumerator : ObjectList<BOMRow>
    {
        internal BOMRowsEnumerator(IEnumerable<BOMRow> rows) { Items.AddRange(rows); }
    }

    public partial class ComponentDefinitionsEnumerator : ObjectList<ComponentDefinition>
    {
        internal ComponentDefinitionsEnumerator(IEnumerable<ComponentDefinition> definitions) { Items.AddRange(definitions); }
    }

    /// <summary>
    /// A row of a view. Its item number is its place in its level unless one was given; the given
    /// one is kept in the BOM of the assembly the level belongs to. A child row's number starts with
    /// its parent's and the delimiter.
    /// </summary>
    public partial class BOMRow
    {
        private readonly BOMView view;
        private readonly AssemblyComponentDefinition level;
        private readonly BOM.Gathered row;
        private readonly BOMRow parentRow;
        private readonly int place;

        internal BOMRow(BOMView view, AssemblyComponentDefinition level, BOM.Gathered row, BOMRow parentRow, int place)
        {
            this.view = view;
            this.level = level;
            this.row = row;
            this.parentRow = parentRow;
            this.place = place;
        }

        public int ItemQuantity => row.Quantity;

        /// <summary>The definitions of the row's loaded occurrences: none when all are suppressed.</summary>
        public ComponentDefinitionsEnumerator ComponentDefinitions =>
            new ComponentDefinitionsEnumerator(row.Occurrences.Where(o => !o.Suppressed).Select(o => o.Definition).Distinct());

        /// <summary>A sub-assembly's rows in the structured and model data views; null for a part, in the parts-only view or at the first level only.</summary>
        public BOMRowsEnumerator ChildRows =>
            view.ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType || view.ViewType == BOMViewTypeEnum.kStructuredBOMViewType && view.Parent.StructuredViewFirstLevelOnly
                ? null
                : ComponentDefinitions.FirstOrDefault() is AssemblyComponentDefinition sub ? view.Rows(sub, this) : null;

        /// <summary>The row's file; a virtual component has none and gives an empty name.</summary>
        public FileDescriptor ReferencedFileDescriptor => new FileDescriptor(row.Occurrences[0].IsVirtual ? "" : row.Occurrences[0].FilePath);

        public string ItemNumber
        {
            get
            {
                var local = Stored()?.Attr("number") ?? place.ToString(CultureInfo.InvariantCulture);
                return parentRow == null ? local : parentRow.ItemNumber + view.Parent.StructuredViewDelimiter + local;
            }
            set
            {
                var delimiter = view.Parent.StructuredViewDelimiter;
                var local = parentRow == null ? value : value.Substring(value.LastIndexOf(delimiter, StringComparison.Ordinal) + delimiter.Length);
                var stored = Stored();
                if (stored == null) level.BOM.X.Add(stored = new XElement("ItemNumber", new XAttribute("view", ViewName), new XAttribute("key", StoredKey)));
                stored.SetAttr("number", local);
                level.Owner.MarkDirty();
            }
        }

        private string ViewName => view.ViewType.ToString().Substring(1).Replace("BOMViewType", "");

        /// <summary>The row's key, a file relative to the level's assembly.</summary>
        private string StoredKey
        {
            get
            {
                var file = level.Owner.FullFileName;
                var folder = string.IsNullOrEmpty(file) ? null : System.IO.Path.GetDirectoryName(file) + System.IO.Path.DirectorySeparatorChar;
                return folder != null && row.Key.StartsWith(folder, StringComparison.Ordinal) ? row.Key.Substring(folder.Length) : row.Key;
            }
        }

        private XElement Stored() =>
            level.Owner.Xml.Element("BOM")?.Elements("ItemNumber").FirstOrDefault(e => e.Attr("view") == ViewName && e.Attr("key") == StoredKey);
    }
}
