/*
 * Settings for drawing scale and format output, all readable and writable. Each of the three
 * outputs (first view scale, other view scales, format) has a Use…InProp flag paired with a
 * property name and a Use…OnSheet flag paired with a textbox prompt.
 */
namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IDrawingPropertiesConfig
    {
        string ScaleSepparator { get; set; }
        bool IncludeFirstViewScale { get; set; }
        /// <summary>
        /// The prefix, separator and suffix strings all apply to the other-scales text.
        /// </summary>
        string OtherScalesPrefix { get; set; }
        string OtherScalesSepparator { get; set; }
        string OtherScalesSuffix { get; set; }
        bool UseFirstViewScaleInProp { get; set; }
        string FirstViewScalePropName { get; set; }
        /// <summary>
        /// AlwaysCreateProperty is shared by all three property outputs, not set per output.
        /// </summary>
        bool AlwaysCreateProperty { get; set; }
        bool UseOtherViewScalesInProp { get; set; }
        string OtherViewScalesPropName { get; set; }
        bool UseFormatInProp { get; set; }
        string FormatPropName { get; set; }
        string FirstViewScaleTextboxPrompt { get; set; }
        bool UseFirstViewScaleOnSheet { get; set; }
        string OtherViewScalesTextboxPrompt { get; set; }
        bool UseOtherViewScalesOnSheet { get; set; }
        string FormatTextboxPrompt { get; set; }
        bool UseFormatOnSheet { get; set; }
        /// <summary>
        /// This flag goes with the table and format strings on the next two lines.
        /// </summary>
        bool UseCustomPaperSizeTable { get; set; }
        string CustomPaperSizeTable { get; set; }
        string CustomPaperSizeFormat { get; set; }
    }
}
