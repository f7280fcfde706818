/*
 * Sheet metal output settings. Each UseSm… flag pairs with an Sm…PropertyName, and the
 * Write…AsNumber flags select number or text output.
 */
namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ISheetmetalPropertiesConfig
    {
        bool AlwaysCreateProperty { get; set; }
        string SmBoolPropertyName { get; set; }
        bool UseSmBool { get; set; }
        string SmExtensSeparator { get; set; }
        int SmExtentsPrecision { get; set; }
        /// <summary>
        /// Parts and assemblies have separate bend flags, but both use SmBendsPropertyName.
        /// </summary>
        bool UseSmBendsOnPart { get; set; }
        bool UseSmBendsOnAssembly { get; set; }
        string SmExtentsPropertyName { get; set; }
        string SmBendsPropertyName { get; set; }
        string SmLengthPropertyName { get; set; }
        string SmStyleName { get; set; }
        string SmThicknessPropertyName { get; set; }
        string SmWidthPropertyName { get; set; }
        bool UseSmExtents { get; set; }
        bool UseSmLength { get; set; }
        bool UseSmStyleName { get; set; }
        bool UseSmThickness { get; set; }
        bool UseSmWidth { get; set; }
        /// <summary>
        /// The Write…AsNumber flags cover bend count, flat pattern length, flat pattern width and
        /// thickness only.
        /// </summary>
        bool WriteBendCountAsNumber { get; set; }
        bool WriteFlatpatternLengthAsNumber { get; set; }
        bool WriteFlatpatternWidthAsNumber { get; set; }
        bool WriteThicknessAsNumber { get; set; }
    }
}
