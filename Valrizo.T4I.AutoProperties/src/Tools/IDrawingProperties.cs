/*
 * Declares a single entry point that writes scale and format data for a drawing document.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IDrawingProperties
    {
        void SetScaleAndFormat(DrawingDocument drwDoc);
    }
}
