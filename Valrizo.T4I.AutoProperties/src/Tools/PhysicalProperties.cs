using System;
using System.Reflection;
using Inventor;
using log4net;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public class PhysicalProperties : ToolBase, IPhysicalProperties
    {
        private readonly IPhysicalPropertiesConfig physicalPropertiesConfig;
        /// <summary>
        /// "?." keeps logger creation from throwing if no method is available.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public PhysicalProperties(IPhysicalPropertiesConfig physicalPropertiesConfig)
        {
            this.physicalPropertiesConfig = physicalPropertiesConfig;
        }

        /// <summary>
        /// Stores mass of the assembly to the user property.
        /// </summary>
        /// <param name="massDocument">Reference to the assembly document whose mass will be read.</param>
        public void SetMass(AssemblyDocument massDocument)
        {
            if (!physicalPropertiesConfig.UseMass) return;
            SetMass(massDocument as Document, massDocument as Document);
        }

        /// <summary>
        /// Stores mass of the part to the user property.
        /// </summary>
        /// <param name="massDocument">Reference to the part document whose mass will be read.</param>
        public void SetMass(PartDocument massDocument)
        {
            if (!physicalPropertiesConfig.UseMass) return;
            SetMass(massDocument as Document, massDocument as Document);
        }

        /// <summary>
        /// Stores mass of the part or assembly model represented by the first view of first sheet on the drawing to the user property.
        /// </summary>
        /// <param name="drawingDocument">Reference to the drawing document whose model mass will be read.</param>
        public void SetMass(DrawingDocument drawingDocument)
        {
            // Mass comes from the model shown in the first view of the first sheet but is stored
            // on the drawing. Without views nothing is written.
            if (!physicalPropertiesConfig.UseMass) return;

            log.Debug("Start");

            try
            {
                Sheet firstSheet = drawingDocument.Sheets[1];

                DrawingView firstView;
                if (firstSheet.DrawingViews.Count > 0)
                {
                    firstView = firstSheet.DrawingViews[1];
                }
                else
                {
                    return;
                }

                var viewedDocument = firstView.ReferencedDocumentDescriptor.ReferencedDocument as Document;

                if (viewedDocument == null)
                {
                    return;
                }

                var documentType = viewedDocument.DocumentType;
                switch (documentType)
                {
                    case DocumentTypeEnum.kPartDocumentObject:
                        SetMass(viewedDocument, drawingDocument as Document);
                        break;
                    case DocumentTypeEnum.kAssemblyDocumentObject:
                        SetMass(viewedDocument, drawingDocument as Document);
                        break;
                }
            }
            catch (Exception e)
            {
                log.Warn("Set mass in drawing failed", e);
                // On failure, "-" is stored so that no stale mass is left on the drawing.
                SetUserPropertyValue(drawingDocument as Document, physicalPropertiesConfig.MassPropName, "-", physicalPropertiesConfig.AlwaysCreateProperty);
            }
        }

        /// <summary>
        /// Gets the mass of the part as a string
        /// </summary>
        /// <param name="massDocument">The part or assembly to be evaluated</param>
        /// <param name="requiredUnits">The units of the resulting mass.</param>
        /// <param name="precision">The number of decimal places</param>
        /// <param name="displayUnits">True if the units are appended to the numer in the string.</param>
        /// <returns>The mass of the document as a string in the requested units.</returns>
        private string GetMassString(Document massDocument, string requiredUnits, int precision, bool displayUnits)
        {
            double mass = GetMassValue(massDocument, requiredUnits, out string massUnitsUsed);
            if (displayUnits)
            {
                return string.Format("{0} {1}", mass, massUnitsUsed);
            }
            return mass.ToString();
        }

        /// <summary>
        /// Mass in kg. Returns 0 for any document that is neither a part nor an assembly.
        /// </summary>
        private double GetMassValue(Document document)
        {
            {
                var assemblyDocument = document as AssemblyDocument;
                if (assemblyDocument != null)
                {
                    return assemblyDocument.ComponentDefinition.MassProperties.Mass;
                }
            }

            {
                var partDocument = document as PartDocument;
                if (partDocument != null)
                {
                    return partDocument.ComponentDefinition.MassProperties.Mass;
                }
            }

            return 0;
        }

        private double GetMassValue(Document massDocument, string requiredUnits, out string massUnitsUsed)
        {
            double mass = GetMassValue(massDocument);

            double convMass;
            massUnitsUsed = requiredUnits;
            try
            {
                convMass = massDocument.UnitsOfMeasure.ConvertUnits(mass, UnitsTypeEnum.kKilogramMassUnits,
                    requiredUnits);
            }
            catch
            {
                log.Warn("Units conversion failed. Check units identifier: " + requiredUnits);
                // Falls back to kg when the configured unit identifier is rejected. The fallback
                // itself may still throw.
                convMass = massDocument.UnitsOfMeasure.ConvertUnits(mass, UnitsTypeEnum.kKilogramMassUnits, "kg");
                massUnitsUsed = "kg";
            }

            // Rounding uses MassPrcision, so the precision argument of GetMassString has no
            // effect.
            convMass = Math.Round(convMass, physicalPropertiesConfig.MassPrcision);
            return convMass;
        }

        private void SetMass(Document massDocument, Document propDocument)
        {
            // Checked again because the drawing path calls this overload directly.
            if (!physicalPropertiesConfig.UseMass) return;

            if (physicalPropertiesConfig.MassAsDouble)
            {
                var mass = GetNumericValue(GetMassValue(massDocument, physicalPropertiesConfig.MassUnits, out _));

                SetUserPropertyValue(propDocument, physicalPropertiesConfig.MassPropName, mass,
                    physicalPropertiesConfig.AlwaysCreateProperty);
            }
            else
            {
                var mass = GetMassString(massDocument, physicalPropertiesConfig.MassUnits,
                    physicalPropertiesConfig.MassPrcision,
                    physicalPropertiesConfig.MassUnitsAppend);

                SetUserPropertyValue(propDocument, physicalPropertiesConfig.MassPropName, mass,
                    physicalPropertiesConfig.AlwaysCreateProperty);
            }
        }

        public void SetMaxDimensions(PartDocument partDocument)
        {
            if (!physicalPropertiesConfig.UpdateMaxDimensionsForPart) return;

            var maxModelDimensions = new MaxModelDimensions(partDocument, physicalPropertiesConfig.MaxDimensionUnits, physicalPropertiesConfig.MaxDimensionDecimalPlaces);
            SetMaxDimensions(maxModelDimensions, partDocument as Document);
        }

        /// <summary>
        /// Stores max dimensions of assembly.
        /// </summary>
        /// <param name="assemblyDocument">Reference to assembly document that will be modified.</param>
        public void SetMaxDimensions(AssemblyDocument assemblyDocument)
        {
            if (!physicalPropertiesConfig.UpdateMaxDimensionsForAssembly) return;

            var maxModelDimensions = new MaxModelDimensions(assemblyDocument, physicalPropertiesConfig.MaxDimensionUnits, physicalPropertiesConfig.MaxDimensionDecimalPlaces);
            SetMaxDimensions(maxModelDimensions, assemblyDocument as Document);
        }

        private void SetMaxDimensions(MaxModelDimensions maxModelDimensions, Document document)
        {
            try
            {
                SetUserPropertyValue(document, physicalPropertiesConfig.MaxDimensionXPropertyName, maxModelDimensions.MaxDimensionX, physicalPropertiesConfig.AlwaysCreateProperty);
                SetUserPropertyValue(document, physicalPropertiesConfig.MaxDimensionYPropertyName, maxModelDimensions.MaxDimensionY, physicalPropertiesConfig.AlwaysCreateProperty);
                SetUserPropertyValue(document, physicalPropertiesConfig.MaxDimensionZPropertyName, maxModelDimensions.MaxDimensionZ, physicalPropertiesConfig.AlwaysCreateProperty);
            }
            catch (Exception e)
            {
                // Units that cannot be converted leave no value and no unit name; the save goes on.
                log.Error("Set max dimensions failed. Check units identifier: " + physicalPropertiesConfig.MaxDimensionUnits, e);
                return;
            }
            // The unit name is stored alongside the values so the numbers can be read correctly.
            SetUserPropertyValue(document, physicalPropertiesConfig.MaxDimensionUnitsPropertyName, physicalPropertiesConfig.MaxDimensionUnits, physicalPropertiesConfig.AlwaysCreateProperty);        
        }
    }
}
