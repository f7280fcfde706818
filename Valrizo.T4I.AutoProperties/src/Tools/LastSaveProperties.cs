using System;
using System.Reflection;
using System.IO;
using Inventor;
using Valrizo.EvneRa.InventorCommon;
using log4net;

namespace Valrizo.T4I.AutoProperties.Tools
{
    /// <summary>
    /// Records save date, file name and the saving user into document properties, with each part
    /// gated by its config switch.
    /// </summary>
    public class LastSaveProperties : ToolBase, ILastSaveProperties
    {
        private readonly IDateTimeProvider dateTimeProvider;
        private readonly ILastSavePropertiesConfig lastSavePropertiesConfig;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public LastSaveProperties(ILastSavePropertiesConfig lastSavePropertiesConfig, IDateTimeProvider dateTimeProvider)
        {
            this.lastSavePropertiesConfig = lastSavePropertiesConfig;
            this.dateTimeProvider = dateTimeProvider;
        }

        /// <summary>
        /// Stores the date of the last save of the document to a user property.
        /// </summary>
        /// <param name="assembly">Reference to the assembly document that will be modified.</param>
        public void SetLastSaveDate(AssemblyDocument assembly)
        {
            if (!lastSavePropertiesConfig.UseLastSaveDateAssembly) return;
            SetLastSaveDate(assembly as Document);
        }

        /// <summary>
        /// Stores the date of the last save of the document to a user property.
        /// </summary>
        /// <param name="part">Reference to the part document that will be modified.</param>
        public void SetLastSaveDate(PartDocument part)
        {
            if (!lastSavePropertiesConfig.UseLastSaveDatePart) return;
            SetLastSaveDate(part as Document);
        }

        /// <summary>
        /// Stores the date of the last save of the document to a user property.
        /// </summary>
        /// <param name="drawing">Reference to the drawing document that will be modified.</param>
        public void SetLastSaveDate(DrawingDocument drawing)
        {
            if (!lastSavePropertiesConfig.UseLastSaveDateDrawing) return;
            SetLastSaveDate(drawing as Document);
        }

        /// <summary>
        /// Stores the date of the last save of the document to a user property.
        /// </summary>
        /// <param name="presentation">Reference to the presentation document that will be modified.</param>
        public void SetLastSaveDate(PresentationDocument presentation)
        {
            if (!lastSavePropertiesConfig.UseLastSaveDatePresentation) return;
            SetLastSaveDate(presentation as Document);
        }

        /// <summary>
        /// Sets the custom property name (as specified at <see cref="ILastSavePropertiesConfig.LastSavedByPropName"/>) or the the "Last saved by" summary property (if <see cref="ILastSavePropertiesConfig.LastSavedByPropName"/> is not specified.)
        /// to the value of the user name specified in the application options (UserName property).
        /// </summary>
        /// <param name="doc">Reference to the document that will be modified.</param>
        public void UpdateLastSavedBy(Document doc)
        {
            if (!lastSavePropertiesConfig.UpdateLastSavedBy)
                return;

            log.Debug("Start");

            try
            {
                var document = new ComponentProperties(doc);
                // An empty name targets the built-in summary "Last saved by". Otherwise a user
                // property with that name is created or fetched.
                Property property = string.IsNullOrWhiteSpace(lastSavePropertiesConfig.LastSavedByPropName) ? document.SummaryInformation.LastSavedBy : document.UserDefinedProperties.CreateProperty(lastSavePropertiesConfig.LastSavedByPropName, null);
                var inventor = GetInventor(doc);

                // Writes only on a change, which avoids modifying the property needlessly.
                if (property.Value.ToString() != inventor.UserName)
                {
                    property.Value = inventor.UserName;
                }

                log.Info("Successful");
            }
            catch (Exception e)
            {
                log.Error("Failed", e);
            }
        }

        /// <summary>
        /// Stores the file name of the last save of the document to a user property.
        /// </summary>
        /// <param name="assembly">Reference to the assembly document that will be modified.</param>
        public void SetFileName(AssemblyDocument assembly)
        {
            if (!lastSavePropertiesConfig.UseFileNameAssembly) return;
            SetFileName(assembly as Document);
        }

        /// <summary>
        /// Stores the file name of the last save of the document to a user property.
        /// </summary>
        /// <param name="part">Reference to the part document that will be modified.</param>
        public void SetFileName(PartDocument part)
        {
            if (!lastSavePropertiesConfig.UseFileNamePart) return;
            SetFileName(part as Document);
        }

        /// <summary>
        /// Stores the file name of the last save of the document to a user property.
        /// </summary>
        /// <param name="drawing">Reference to the drawing document that will be modified.</param>
        public void SetFileName(DrawingDocument drawing)
        {
            if (!lastSavePropertiesConfig.UseFileNameDrawing) return;
            SetFileName(drawing as Document);
        }

        /// <summary>
        /// Stores the file name of the last save of the document to a user property.
        /// </summary>
        /// <param name="presentation">Reference to the presentation document that will be modified.</param>
        public void SetFileName(PresentationDocument presentation)
        {
            if (!lastSavePropertiesConfig.UseFileNamePresentation) return;
            SetFileName(presentation as Document);
        }

        private void SetFileName(Document doc)
        {
            log.Debug("Start");

            // A document that was never saved has no meaningful FullFileName, so it is skipped.
            if (doc.FileSaveCounter <= 0)
            {
                return;
            }

            var fileName = lastSavePropertiesConfig.FileNameIncludeExtension ? Path.GetFileName(doc.FullFileName) : Path.GetFileNameWithoutExtension(doc.FullFileName);

            try
            {
                // Updating the existing property throws when it is missing, so this falls back to
                // creating it when AlwaysCreateProperty is set.
                doc.PropertySets[UserDefinedProperties][lastSavePropertiesConfig.FileNamePropName].Value = fileName;
            }
            catch (Exception)
            {
                try
                {
                    if (lastSavePropertiesConfig.AlwaysCreateProperty)
                    {
                        // Add takes the value first and the name second.
                        doc.PropertySets[UserDefinedProperties].Add(fileName, lastSavePropertiesConfig.FileNamePropName);
                    }
                }
                catch (Exception e)
                {
                    log.Error("Set property 'FileName' failed" 
                            + " File: " + doc.FullFileName 
                            + " Property: " + lastSavePropertiesConfig.FileNamePropName, e);
                }
            }
        }

        private void SetLastSaveDate(Document document)
        {
            log.Debug("Start");

            // When stored as a DateTime, the format setting is ignored.
            if (lastSavePropertiesConfig.LastSaveDateAsDateTime)
            {
                try
                {
                    SetUserPropertyValue(document, lastSavePropertiesConfig.LastSaveDatePropName, dateTimeProvider.Now, lastSavePropertiesConfig.AlwaysCreateProperty);
                }
                catch (Exception e)
                {
                    log.Error("Set last save date failed", e);
                }
                return;
            }

            string formatedDate;
            try
            {
                // An invalid format string throws FormatException. The short date in the current
                // culture is used instead.
                formatedDate = dateTimeProvider.Now.ToString(lastSavePropertiesConfig.LastSaveDatePropFormat);
            }
            catch (Exception e)
            {
                formatedDate = dateTimeProvider.Now.ToShortDateString();
                log.Warn("Format date to '" + lastSavePropertiesConfig.LastSaveDatePropFormat + "' failed", e);
            }

            try
            {
                SetUserPropertyValue(document, lastSavePropertiesConfig.LastSaveDatePropName, formatedDate, lastSavePropertiesConfig.AlwaysCreateProperty);
            }
            catch (Exception e)
            {
                log.Error("Set last save date failed", e);
            }
        }

    }

    internal class DateTimeProvider : IDateTimeProvider
    {
        public DateTime Now
        {
            get { return System.DateTime.Now; }
        }
    }
}
