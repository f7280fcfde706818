/*
 * Adds a check that a string parses as a double under the current culture.
 */
namespace Valrizo.T4I.AutoProperties.PaperSize
{
    public static class StringExt
    {
        public static bool IsNumeric(this string text)
        {
            double number;
            return double.TryParse(text, out number);
        }
    }
}
