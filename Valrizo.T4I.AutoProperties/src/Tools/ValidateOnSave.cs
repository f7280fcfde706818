namespace Valrizo.T4I.AutoProperties.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Valrizo.T4I.AutoProperties.Properties;
    using log4net;

    /// <summary>
    /// Validates a document before it is saved.
    /// </summary>
    public class ValidateOnSave : IValidateOnSave
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly List<string> invalidPartNumberDocuments = new List<string>();

        private readonly List<string> errorVirtualComponent = new List<string>();
        private readonly Dictionary<string, List<string>> errorTotalQuantityInBom = new Dictionary<string, List<string>>();
        
        private const string DesignTrackingProperties = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
        private const string TotalQunatityNull = "Null";
        
        private bool checkPartNumberStartOrEndSpace;
        private bool checkAssemlyContainsVirtualComponents;
        private bool checkInvalidUnitsOfMeasurement;

        #region properties

        /// <summary>
        /// Get list of document that have invalid part number.
        /// </summary>
        public List<string> InvalidPartNumberDocuments => this.invalidPartNumberDocuments;

        /// <summary>
        /// Get list of all virtual component file name
        /// </summary>
        public List<string> ErrorVirtualComponent => this.errorVirtualComponent;
        /// <summary>
        /// Get list of all assembly document that have error total quantity in BOM
        /// </summary>
        /// <returns>List document and part that have error with total part</returns>
        public Dictionary<string, List<string>> ErrorTotalQuantityInBom => this.errorTotalQuantityInBom;
        #endregion

        public bool CheckDokument(Inventor.Document document,
            bool virtualComponents,
            bool unitsOfMeasurement,
            bool startsEndsSpace)
        {
            this.checkAssemlyContainsVirtualComponents = virtualComponents;
            this.checkPartNumberStartOrEndSpace = startsEndsSpace;
            this.checkInvalidUnitsOfMeasurement = unitsOfMeasurement;
            bool validDocument = true;

            if (!this.checkPartNumberStartOrEndSpace && !this.checkAssemlyContainsVirtualComponents && !this.checkInvalidUnitsOfMeasurement)
            {
                return true;
            }

            if (document.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
            {
                Inventor.AssemblyDocument assembly = (Inventor.AssemblyDocument)document;
                this.CheckComponentOccurrences(assembly);
            }

            if (document.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
            {
                if (this.checkPartNumberStartOrEndSpace)
                {
                    this.CheckValidPartNumber(document);
                }
            }

            if (this.invalidPartNumberDocuments.Count > 0 || this.errorVirtualComponent.Count > 0 || this.errorTotalQuantityInBom.Count > 0)
            {
                this.DisplayErrorMessage(document);
                validDocument = false;
            }
            
            return validDocument;
        }

        private void DisplayErrorMessage(Inventor.Document document)
        {
            Inventor.Application application = document.BrowserPanes.Application as Inventor.Application;
            if (application == null)
            {
                return;
            }

            Inventor.ErrorManager errManager = application.ErrorManager;
            Inventor.MessageSection messageSection = errManager.StartMessageSection();
            this.InsertMessageSectionPartsNumber(errManager);
            this.InsertMessageSectionVirtuaComponents(errManager);
            this.InsertMessageSectionValidQtyInBOM(errManager);
            
            messageSection.AdoptMessages(Resources.LocDesc_IntroductorySentenceErrorManager, true);
            messageSection.End();
            errManager.Show(Resources.LocDesc_TitleErrorManager);
            if (!errManager.IsMessageSectionActive)
            {
                errManager.Clear();
            }
        }

        private void InsertMessageSectionValidQtyInBOM(Inventor.ErrorManager errorManager)
        {
            if (this.errorTotalQuantityInBom.Count > 0 && this.checkInvalidUnitsOfMeasurement)
            {
                Inventor.MessageSection messageSection = errorManager.StartMessageSection();

                foreach (KeyValuePair<string, List<string>> error in
                    this.errorTotalQuantityInBom)
                {
                    Inventor.MessageSection messageChildSection = errorManager.StartMessageSection();
                    foreach (string itemParrNumber in error.Value)
                    {
                        errorManager.AddMessage(itemParrNumber);
                    }

                    messageChildSection.AdoptMessages(error.Key);
                    messageChildSection.End();
                }

                messageSection.AdoptMessages(Resources.InvalidBomQuantityUnitsMessage);
                messageSection.End();
            }
        }

        private void InsertMessageSectionPartsNumber(Inventor.ErrorManager errorManager)
        {
            if (this.invalidPartNumberDocuments.Count > 0 && this.checkPartNumberStartOrEndSpace)
            {
                Inventor.MessageSection messageSection = errorManager.StartMessageSection();

                for (int i = 0; i < this.invalidPartNumberDocuments.Count; i++)
                {
                    errorManager.AddMessage(this.invalidPartNumberDocuments[i]);
                }

                messageSection.AdoptMessages(Resources.PartNumberStartsOrEndsWithWhitespace);
                messageSection.End();
            }
        }

        private void InsertMessageSectionVirtuaComponents(Inventor.ErrorManager errorManager)
        {
            if (this.errorVirtualComponent.Count > 0 && this.checkAssemlyContainsVirtualComponents)
            {
                Inventor.MessageSection messageSection = errorManager.StartMessageSection();

                for (int i = 0; i < this.errorVirtualComponent.Count; i++)
                {
                    errorManager.AddMessage(this.errorVirtualComponent[i]);
                }

                messageSection.AdoptMessages(Resources.AssemblyContainsVirtualComponent);
                messageSection.End();
            }
        }

        private void CheckComponentOccurrences(Inventor.AssemblyDocument assembly)
        {
            if (this.checkPartNumberStartOrEndSpace)
            {
                this.CheckValidPartNumber(assembly);
            }

            foreach (Inventor.ComponentOccurrence occurrence in assembly.ComponentDefinition.Occurrences)
            {
                this.CheckAssemblyOccurrence(occurrence);
            }

            // Unbounded resources under assembly level and not in BOM.
#if !UnboundResource

            if (this.checkInvalidUnitsOfMeasurement)
            {
                this.CheckValidTotalQuantityInBOM(assembly);
            }
#endif
        }

        private void CheckAssemblyOccurrence(Inventor.ComponentOccurrence occurrence)
        {
            // A suppressed occurrence has no definition to check (the host refuses it).
            if (occurrence.Suppressed)
            {
                return;
            }

            //// Check if asembly contains virtual component
            this.CheckVirtualComponents(occurrence);

            if (occurrence.Definition.Type == Inventor.ObjectTypeEnum.kAssemblyComponentDefinitionObject)
            {
                if (this.checkPartNumberStartOrEndSpace)
                {
                    this.CheckValidPartNumber(occurrence.Definition.Document);
                }

                if (this.checkInvalidUnitsOfMeasurement)
                {
                    this.CheckValidTotalQuantityInBOM((Inventor.AssemblyDocument)occurrence.Definition.Document);
                }
            }
            else if (occurrence.Definition.Type == Inventor.ObjectTypeEnum.kPartComponentDefinitionObject)
            {
                if (this.checkPartNumberStartOrEndSpace)
                {
                    this.CheckValidPartNumber(occurrence.Definition.Document);
                }
            }

            foreach (Inventor.ComponentOccurrence childOccurrence in occurrence.SubOccurrences)
            {
                this.CheckAssemblyOccurrence(childOccurrence);
            }
        }

        private void CheckVirtualComponents(Inventor.ComponentOccurrence occurrence)
        {
            if (this.checkAssemlyContainsVirtualComponents && occurrence.Definition.Type == Inventor.ObjectTypeEnum.kVirtualComponentDefinitionObject)
            {
                string fileName = ((Inventor.AssemblyDocument)occurrence.Definition.Document).DisplayName;
                if (!this.errorVirtualComponent.Contains(fileName))
                {
                    this.errorVirtualComponent.Add(fileName);
                }
            }
        }

        private void CheckValidPartNumber(Inventor.Document curentDocument)
        {
            string partNumber = curentDocument.PropertySets[DesignTrackingProperties]["Part Number"].Value.ToString();
            if (partNumber.StartsWith(" ") || partNumber.EndsWith(" "))
            {
                if (!this.invalidPartNumberDocuments.Contains(curentDocument.DisplayName))
                {
                    this.invalidPartNumberDocuments.Add(curentDocument.DisplayName);
                }
            }
        }

        private void CheckValidTotalQuantityInBOM(Inventor.AssemblyDocument assembly)
        {
            List<string> invalidParts = new List<string>();
            bool valid = true;
            Inventor.BOM documentBOM = assembly.ComponentDefinition.BOM;

            // Verify if BOM component exist or if structured view is not enable on assembly
            if (!documentBOM.StructuredViewEnabled)
            {
                return;
            }

            Inventor.BOMView bomView = this.GetStructuredBomView(documentBOM);
            if (bomView == null)
            {
                return;
            }

            Inventor.BOMRowsEnumerator bomViewRows;
            try
            {
                bomViewRows = bomView.BOMRows;
            }
            catch
            {
                log.Error("BOM is not available. Check that all references are resolved.");
                return;
            }

            foreach (Inventor.BOMRow bomRow in bomViewRows)
            {
                if (bomRow.ItemQuantity > 1 && bomRow.ComponentDefinitions[1].BOMQuantity.UnitQuantity != null)
                {
                    if (bomRow.TotalQuantity == TotalQunatityNull)
                    {
                        invalidParts.Add(bomRow.ItemNumber);
                        valid = false;
                    }
                    else if (!this.CheckValidTotalQuantityInBOM(bomRow))
                    {
                        invalidParts.Add(bomRow.ItemNumber);
                        valid = false;
                    }
                }
            }

            if (!valid && !this.errorTotalQuantityInBom.ContainsKey(assembly.DisplayName))
            {
                this.errorTotalQuantityInBom.Add(assembly.DisplayName, invalidParts);
            }
        }

        private Inventor.BOMView GetStructuredBomView(Inventor.BOM bom)
        {
            foreach (Inventor.BOMView bomView in bom.BOMViews)
            {
                if (bomView.ViewType == Inventor.BOMViewTypeEnum.kStructuredBOMViewType)
                {
                    return bomView;
                }
            }

            return null;
        }

        private bool CheckValidTotalQuantityInBOM(Inventor.BOMRow bomRow)
        {
            if (bomRow.TotalQuantity == TotalQunatityNull)
            {
                return false;
            }

            string stringUnitValue = bomRow.ComponentDefinitions[1].BOMQuantity.UnitQuantity;
            double unitValue = double.Parse(stringUnitValue.Split(' ')[0]);
            double totalValue = double.Parse(bomRow.TotalQuantity.Split(' ')[0]);

            if (bomRow.ItemQuantity * (decimal)unitValue != (decimal)totalValue)
            {
                return false;
            }

            return true;
        }
    }
}
