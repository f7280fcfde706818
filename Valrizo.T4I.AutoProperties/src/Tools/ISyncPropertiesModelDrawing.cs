/*
 * Declares property copying in both directions, always keyed by a DrawingDocument. The overloads
 * that take a list let callers name the properties to sync.
 */
using Inventor;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using System.Collections.Generic;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ISyncPropertiesModelDrawing
    {
        void DrawingToModel(DrawingDocument drawingDoc);
        void DrawingToModel(DrawingDocument drawingDoc, List<PropertyInfo> propertiesToSync);
        void ModelToDrawing(DrawingDocument drawingDoc);
        void ModelToDrawing(DrawingDocument drawingDoc, List<PropertyInfo> propertiesToSync);
    }
}
