// Stand-in for the CAD program's API (namespace Inventor): what a bill of materials' rows count
// (quantities, suppressed and virtual components, rows merged by part number) and its merge
// settings, on the BOM of Assemblies.cs. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    /// <summary>
    /// The merge settings are attributes of the &lt;BOM&gt; element: mergeRows, mergeExclude
    /// ("a|b") and mergeOverride.
    /// </summary>
    public partial class BOM
    {
        public void GetPartNumberMergeSettings2(out bool MergeRowsWithSamePartNumber, out string[] ExcludeList, out bool Override)
        {
            MergeRowsWithSamePartNumber = X.AttrBool("mergeRows");
            ExcludeList = X.Attr("mergeExclude", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            Override = X.AttrBool("mergeOverride");
        }

        /// <summary>A null exclude list or third setting leaves that one as it is.</summary>
        public void SetPartNumberMergeSettings2(bool MergeRowsWithSamePartNumber, string[] ExcludeList = null, object Override = null)
        {
            X.SetAttr("mergeRows", MergeRowsWithSamePartNumber);
            if (ExcludeList != null) X.SetAttr("mergeExclude", string.Join("|", ExcludeList));
            if (Override != null) X.SetAttr("mergeOverride", Convert.ToBoolean(Override));
        }

        /// <summary>
        /// A row per file or virtual component; while rows merge, one per part number (save those
        /// on the exclude list).
        /// </summary>
        private string Key(ComponentOccurrence occurrence)
        {
            GetPartNumberMergeSettings2(out var merge, out var exclude, out _);
            var partNumber = occurrence.DefinitionRoot.Element("PropertySets")?.Elements("PropertySet")
                .FirstOrDefault(s => s.Attr("id") == "{32853F0F-3444-11D1-9E93-0060B03C1CA6}")?.Elements("Property")
                .FirstOrDefault(p => p.Attr("name") == "Part Number")?.Value;
            if (merge && !string.IsNullOrEmpty(partNumber) && !exclude.Contains(partNumber)) return "pn:" + partNumber;
            return occurrence.IsVirtual ? "virtual:" + occurrence.ComponentName : occurrence.FilePath;
        }

        private static void Add(List<Row> rows, string key, IEnumerable<ComponentOccurrence> occurrences, int quantity)
        {
            var row = rows.FirstOrDefault(r => r.Key == key);
            if (row == null) rows.Add(row = new Row(key));
            row.Occurrences.AddRange(occurrences);
            row.Quantity += quantity;
        }

        /// <summary>The occurrences one row stands for and how many it counts.</summary>
        internal class Row
        {
            internal Row(string key) { Key = key; }

            public string Key { get; }
            public List<ComponentOccurrence> Occurrences { get; } = new List<ComponentOccurrence>();
            public int Quantity { get; set; }

            /// <summary>The definitions of the loaded occurrences.</summary>
            public IEnumerable<ComponentDefinition> Definitions => Occurrences.Where(o => !o.Suppressed).Select(o => o.Definition).Distinct();

            /// <summary>Its name in item number paths: the file's name, or the virtual component's.</summary>
            public string Path => Occurrences[0].IsVirtual ? Occurrences[0].ComponentName : System.IO.Path.GetFileName(Occurrences[0].FilePath);

            public bool IsAssembly => !Occurrences[0].IsVirtual && Occurrences[0].DefinitionRoot.Attr("type") == "Assembly";

            public BOMStructureEnum Structure => Occurrences[0].Structure;

            public FileDescriptor File => new FileDescriptor(Occurrences[0].IsVirtual ? "" : Occurrences[0].FilePath);
        }
    }

    public partial class BOMView
    {
        public Application Application => ((Document)Parent.Parent.Document).Application;
    }

    public partial class BOMRow
    {
        /// <summary>The document of the row's first loaded occurrence; none when all are suppressed.</summary>
        private Document document => row.Definitions.FirstOrDefault()?.Document;

        /// <summary>The row's file; a virtual component has none and gives an empty name.</summary>
        public FileDescriptor ReferencedFileDescriptor => row.File;
    }
}
