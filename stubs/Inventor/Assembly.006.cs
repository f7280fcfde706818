// Stand-in for the CAD program's API (namespace Inventor): an assembly's occurrences and its bill of
// materials, computed from the document's XML. It is not the CAD program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum BOMStructureEnum
    {
        kDefaultBOMStructure = 51969, kNormalBOMStructure = 51970, kPhantomBOMStructure = 51971, kReferenceBOMStructure = 51972,
        kPurchasedBOMStructure = 51973, kInseparableBOMStructure = 51974, kVariesBOMStructure = 51975
    }

    public enum BOMViewTypeEnum { kModelDataBOMViewType = 62465, kStructuredBOMViewType = 62466, kPartsOnlyBOMViewType = 62467 }

    public enum BOMQuantityTypeEnum { kEachBOMQuantity = 52225, kParameterDrivenQuantity = 52226 }

    /// <summary>&lt;Occurrences&gt;&lt;Occurrence name file suppressed/&gt;... and the BOM computed from them.</summary>
    public partial class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(Document document, XElement x) : base(document, x) { }

        public override ObjectTypeEnum Type => ObjectTypeEnum.kAssemblyComponentDefinitionObject;
        public ComponentOccurrences Occurrences => new ComponentOccurrences(Document, X.Element("Occurrences") ?? new XElement("Occurrences"));
        public BOM BOM => new BOM(this);
    }

    public partial class ComponentOccurrences : ElementList<ComponentOccurrence>
    {
        internal ComponentOccurrences(Document assembly, XElement x) : base(x, "Occurrence", e => new ComponentOccurrence(assembly, e)) { }
    }

    public partial class ComponentOccurrencesEnumerator : ObjectList<ComponentOccurrence>
    {
        internal ComponentOccurrencesEnumerator(IEnumerable<ComponentOccurrence> occurrences) { Items.AddRange(occurrences); }
    }

    /// <summary>An occurrence of a file (relative to the assembly's folder), or a virtual component with its own property sets.</summary>
    public partial class ComponentOccurrence
    {
        private readonly Document assembly;
        internal readonly XElement X;

        internal ComponentOccurrence(Document assembly, XElement x)
        {
            this.assembly = assembly;
            X = x;
        }

        public string Name => X.Attr("name");
        public bool Suppressed => X.AttrBool("suppressed");
        internal bool IsVirtual => X.AttrBool("virtual");
        internal Document ReferencedDocument => IsVirtual ? null : assembly.OpenReferenced(X.Attr("file"));

        public ComponentDefinition Definition =>
            IsVirtual ? XmlView.Of(X, e => new VirtualComponentDefinition(assembly, e))
            : ReferencedDocument is AssemblyDocument sub ? sub.ComponentDefinition : (ComponentDefinition)((PartDocument)ReferencedDocument).ComponentDefinition;

        public BOMStructureEnum BOMStructure => Definition.BOMStructure;

        public ComponentOccurrencesEnumerator SubOccurrences =>
            new ComponentOccurrencesEnumerator(Definition is AssemblyComponentDefinition sub ? sub.Occurrences : Enumerable.Empty<ComponentOccurrence>());

        public override string ToString() => Name;
    }

    /// <summary>&lt;BOM structuredViewEnabled/&gt;; the rows come from the occurrences.</summary>
    public partial class BOM
    {
        private readonly AssemblyComponentDefinition definition;

        internal BOM(AssemblyComponentDefinition definition) { this.definition = definition; }

        public bool StructuredViewEnabled
        {
            get => definition.X.Element("BOM")?.AttrBool("structuredViewEnabled") ?? false;
            set { definition.X.Child("BOM").SetAttr("structuredViewEnabled", value); definition.Document.MarkDirty(); }
        }

        public BOMViews BOMViews
        {
            get
            {
                var views = new BOMViews();
                views.AddItem(new BOMView("Unnamed", BOMViewTypeEnum.kModelDataBOMViewType, definition));
                if (StructuredViewEnabled) views.AddItem(new BOMView("Structured", BOMViewTypeEnum.kStructuredBOMViewType, definition));
                return views;
            }
        }
    }

    public partial class BOMViews : ObjectList<BOMView> { }

    public partial class BOMView
    {
        private readonly AssemblyComponentDefinition definition;

        internal BOMView(string name, BOMViewTypeEnum viewType, AssemblyComponentDefinition definition)
        {
            Name = name;
            ViewType = viewType;
            this.definition = definition;
        }

        public string Name { get; }
        public BOMViewTypeEnum ViewType { get; }

        /// <summary>
        /// First level: one row per file (or virtual component name), numbered in order; suppressed
        /// and reference components are left out and a phantom's components take its place.
        /// </summary>
        public BOMRowsEnumerator BOMRows
        {
            get
            {
                IEnumerable<ComponentOccurrence> Items(IEnumerable<ComponentOccurrence> occurrences) =>
                    occurrences.Where(o => !o.Suppressed && o.BOMStructure != BOMStructureEnum.kReferenceBOMStructure)
                        .SelectMany(o => o.BOMStructure == BOMStructureEnum.kPhantomBOMStructure ? Items(o.SubOccurrences) : new[] { o });
                var groups = Items(definition.Occurrences).GroupBy(o => o.IsVirtual ? "virtual:" + o.Name.Split(':')[0] : o.ReferencedDocument.FullFileName);
                return new BOMRowsEnumerator(groups.Select((g, i) => new BOMRow((i + 1).ToString(CultureInfo.InvariantCulture), g.Count(), g.First().Definition)));
            }
        }
    }

    public partial class BOMRowsEnumerator : ObjectList<BOMRow>
    {
        internal BOMRowsEnumerator(IEnumerable<BOMRow> rows) { Items.AddRange(rows); }
    }

    public partial class BOMRow
    {
        internal BOMRow(string itemNumber, int itemQuantity, ComponentDefinition definition)
        {
            ItemNumber = itemNumber;
            ItemQuantity = itemQuantity;
            ComponentDefinitions = new ComponentDefinitions(new[] { definition });
        }

        public string ItemNumber { get; }
        public int ItemQuantity { get; }
        public ComponentDefinitions ComponentDefinitions { get; }
        public BOMStructureEnum BOMStructure => ComponentDefinitions[1].BOMStructure;
        public string TotalQuantity => ComponentDefinitions[1].BOMQuantity.Quantity(ItemQuantity);
    }

    /// <summary>
    /// &lt;BOMQuantity type parameter units/&gt;: "each" (the default), or driven by a length
    /// parameter and given in units ("1.500 m"); a parameter whose units do not fit gives "Null".
    /// </summary>
    public partial class BOMQuantity
    {
        private readonly ComponentDefinition definition;

        internal BOMQuantity(ComponentDefinition definition) { this.definition = definition; }

        private XElement X => definition.X.Element("BOMQuantity") ?? new XElement("BOMQuantity");

        private BOMQuantityTypeEnum Type => X.Attr("type") == nameof(BOMQuantityTypeEnum.kParameterDrivenQuantity) ? BOMQuantityTypeEnum.kParameterDrivenQuantity : BOMQuantityTypeEnum.kEachBOMQuantity;

        public void GetBaseQuantity(out BOMQuantityTypeEnum BaseQuantityType, out object BaseQuantityValue)
        {
            BaseQuantityType = Type;
            BaseQuantityValue = Type == BOMQuantityTypeEnum.kParameterDrivenQuantity ? definition.FindParameter(X.Attr("parameter")) : null;
        }

        public void SetBaseQuantity(BOMQuantityTypeEnum BaseQuantityType, object BaseQuantityValue = null)
        {
            var x = definition.X.Child("BOMQuantity");
            x.SetAttr("type", BaseQuantityType.ToString());
            x.SetAttr("parameter", (BaseQuantityValue as Parameter)?.Name);
            definition.Document.MarkDirty();
        }

        public string UnitQuantity => Quantity(1);

        internal string Quantity(int count)
        {
            if (Type == BOMQuantityTypeEnum.kEachBOMQuantity) return $"{count} Each";
            var parameter = definition.FindParameter(X.Attr("parameter"));
            var units = X.Attr("units", parameter?.Units);
            if (parameter == null || !UnitsOfMeasure.SameKind(parameter.Units, units)) return "Null";
            var value = definition.Document.UnitsOfMeasure.ConvertUnits((double)parameter.Value, UnitsTypeEnum.kDatabaseLengthUnits, units);
            return (count * value).ToString("0.000", CultureInfo.InvariantCulture) + " " + units;
        }
    }
}
