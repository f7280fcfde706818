/*
 * Declares queries that turn drawing view scales and sheet formats into strings. The overloads
 * that take a Sheet limit a query to that sheet, and ScaleSeparator is settable state that the
 * implementer holds.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IDrawingInfo
    {
        string ScaleSeparator { get; set; }
        string[] AllViewScales(bool includeMainScale);
        string[] AllViewScales(Sheet sheet, bool includeMainScale);
        string Format(Sheet sheet);
        /// <summary>
        /// Because x defaults to 1.0, callers can pass only the numeric scale.
        /// </summary>
        string GetStringScale(double scale, double x = 1.0);
        string GetStringScale(string scale);
    }
}
