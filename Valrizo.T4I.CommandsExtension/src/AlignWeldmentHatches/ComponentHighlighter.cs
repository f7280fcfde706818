using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.AlignWeldmentHatches
{
    /// <summary>
    /// Highlights the curves of one component in a drawing view; a new component replaces the
    /// previous highlight, and disposing clears it.
    /// </summary>
    internal class ComponentHighlighter : IDisposable
    {
        private readonly DrawingView drawingView;
        private HighlightSet highlightSet;

        public ComponentHighlighter(DrawingView drawingView)
        {
            this.drawingView = drawingView;
        }

        public void Highlight(ComponentOccurrence component)
        {
            if (highlightSet == null)
                highlightSet = ((DrawingDocument)drawingView.Parent.Parent).CreateHighlightSet();

            highlightSet.Clear();
            if (component == null) return;

            foreach (DrawingCurve curve in drawingView.get_DrawingCurves(component))
            {
                highlightSet.AddItem(curve);
            }
        }

        public void Dispose()
        {
            highlightSet?.Delete();
            highlightSet = null;
        }
    }
}
