/*
 * Sync settings for each direction: an XML string, an enable flag, and a get/set pair for the
 * PropertyInfo list.
 */
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using System.Collections.Generic;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ISyncPropertiesConfig
    {
        string PropertySyncListXmlModelToDrawing { get; set; }
        string PropertySyncListXmlDrawingToModel { get; set; }
        bool SyncPropertiesDrawingToModel { get; set; }
        bool SyncPropertiesModelToDrawing { get; set; }

        /// <summary>
        /// Because copy defaults to false, a call with no argument uses the default form for the
        /// returned list.
        /// </summary>
        List<PropertyInfo> GetPropertySyncListModelToDrawing(bool copy = false);
        void SetPropertySyncListModelToDrawing(List<PropertyInfo> value);
        List<PropertyInfo> GetPropertySyncListDrawingToModel(bool copy = false);
        void SetPropertySyncListDrawingToModel(List<PropertyInfo> value);
    }
}
