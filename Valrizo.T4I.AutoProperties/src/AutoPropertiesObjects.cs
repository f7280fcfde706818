/*
 * Factory for the module's services and helpers. The methods take the document or application they
 * work on, while the properties build services bound to the config given at construction. Every
 * method call and every property read constructs a new object, so callers that need one shared
 * instance must store the result themselves.
 */
using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.Tools;
using Inventor;

namespace Valrizo.T4I.AutoProperties
{
    class AutoPropertiesObjects
    {
        /// <summary>
        /// Held only to pass into the config-bound services; the document-bound factory methods do
        /// not use it.
        /// </summary>
        private readonly AutoPropertiesConfig autoPropertiesPropertiesConfig;

        public AutoPropertiesObjects(AutoPropertiesConfig autoPropertiesPropertiesConfig)
        {
            this.autoPropertiesPropertiesConfig = autoPropertiesPropertiesConfig;
        }

        public IContentCenterProfileEditor ContentCenterProfileEditor(Application inventor)
        {
            return new ContentCenterProfileEditor(inventor);
        }

        public IDrawingInfo DrawingInfo(DrawingDocument drawing)
        {
            return new DrawingInfo(drawing);
        }

        public IMaxModelDimensions MaxModelDimensions(AssemblyDocument assemblyDocument, string units, int precision)
        {
            return new MaxModelDimensions(assemblyDocument, units, precision);
        }

        public IMaxModelDimensions MaxModelDimensions(PartDocument partDocument, string units, int precision)
        {
            return new MaxModelDimensions(partDocument, units, precision);
        }

        public ISheetmetalPartInfo SheetmetalPartInfo(PartDocument sheetmetalPart)
        {
            return new SheetmetalPartInfo(sheetmetalPart);
        }

        public IValidateOnSave ValidateOnSave()
        {
            return new ValidateOnSave();
        }

        /// <summary>
        /// Each read also builds a fresh DateTimeProvider through the property below and hands it
        /// to the new LastSaveProperties.
        /// </summary>
        public ILastSaveProperties LastSaveProperties => new LastSaveProperties(autoPropertiesPropertiesConfig, DateTimeProvider);
        public IDateTimeProvider DateTimeProvider => new DateTimeProvider();
        public IPhysicalProperties PhysicalProperties => new PhysicalProperties(autoPropertiesPropertiesConfig);
        public IDrawingProperties DrawingProperties => new DrawingProperties(autoPropertiesPropertiesConfig);
        public ISheetmetalProperties SheetmetalProperties => new SheetmetalProperties(autoPropertiesPropertiesConfig);
        public ISyncPropertiesModelDrawing SyncPropertiesModelDrawing => new SyncPropertiesModelDrawing(autoPropertiesPropertiesConfig);
    }
}
