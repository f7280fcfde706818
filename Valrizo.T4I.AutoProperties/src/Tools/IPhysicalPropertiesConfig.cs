/*
 * Settings for the mass property and the maximum-dimension properties.
 */
namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IPhysicalPropertiesConfig
    {
        bool AlwaysCreateProperty { get; set; }
        /// <summary>
        /// Mass formatting is controlled by these settings: precision, units and whether units are
        /// appended.
        /// </summary>
        bool MassAsDouble { get; set; }
        int MassPrcision { get; set; }
        string MassPropName { get; set; }
        string MassUnits { get; set; }
        bool MassUnitsAppend { get; set; }
        bool UseMass { get; set; }
        /// <summary>
        /// Parts and assemblies have separate update flags, but they share the units, decimal
        /// places and X/Y/Z property names below.
        /// </summary>
        bool UpdateMaxDimensionsForPart { get; set; }
        string MaxDimensionUnits { get; set; }
        int MaxDimensionDecimalPlaces { get; set; }
        bool UpdateMaxDimensionsForAssembly { get; set; }
        string MaxDimensionXPropertyName { get; set; }
        string MaxDimensionYPropertyName { get; set; }
        string MaxDimensionZPropertyName { get; set; }
        string MaxDimensionUnitsPropertyName { get; set; }
    }
}
