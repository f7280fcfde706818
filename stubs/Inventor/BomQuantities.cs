// Stand-in for the CAD program's API (namespace Inventor): what the auto properties (006) read of an
// assembly's occurrences and bill of materials (quantities, parameter-driven BOM units), computed
// from the document's XML. It is not the CAD program; see README, "Stand-ins".
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum BOMQuantityTypeEnum { kEachBOMQuantity = 52225, kParameterDrivenQuantity = 52226 }

    public partial class AssemblyComponentDefinition
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kAssemblyComponentDefinitionObject;
    }

    public partial class ComponentOccurrence
    {
        public BOMStructureEnum BOMStructure => Definition.BOMStructure;
    }

    public partial class BOMRow
    {
        /// <summary>
        /// How many of the row's component its assembly holds (suppressed and reference ones left
        /// out, a phantom's counted as its assembly's; the parts-only view counts every level).
        /// </summary>
        public int ItemQuantity =>
            Count(parentRow == null ? view.Parent.Parent : (AssemblyComponentDefinition)ComponentDefinition.Of(parentRow.document), view.ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType);

        private int Count(AssemblyComponentDefinition assembly, bool allLevels) =>
            assembly.Occurrences.Where(o => !o.Suppressed && !o.IsVirtual).Sum(o =>
            {
                var definition = ComponentDefinition.Of(o.ReferencedDocument);
                if (definition.BOMStructure == BOMStructureEnum.kReferenceBOMStructure) return 0;
                if (o.ReferencedDocument == document) return 1;
                return definition is AssemblyComponentDefinition sub && (definition.BOMStructure == BOMStructureEnum.kPhantomBOMStructure || allLevels) ? Count(sub, allLevels) : 0;
            });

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
            var value = definition.Document.UnitsOfMeasure.ConvertUnits(parameter.Value, UnitsTypeEnum.kDatabaseLengthUnits, units);
            return (count * value).ToString("0.000", CultureInfo.InvariantCulture) + " " + units;
        }
    }
}
