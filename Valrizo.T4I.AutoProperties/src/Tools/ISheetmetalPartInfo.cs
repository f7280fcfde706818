/*
 * Read-only queries on a sheet metal part: style name, flat pattern area, flat pattern length and
 * width rounded to a requested number of decimal digits, and thickness.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ISheetmetalPartInfo
    {
        string SheetMetalStyleName { get; }
        string FlatPatternArea(bool realOrBlank);
        double FlatPatternLength(int numberOfDecimalDigits);
        double FlatPatternWidth(int numberOfDecimalDigits);
        double Thickness();
    }
}
