/*
 * Holds one BOM document's identity, type label, thumbnail path, requested property values and a
 * quantity for the quantity calculations. The public constructor reads everything from an Inventor
 * Document and writes the thumbnail file. Clone copies a Part with Quantity reset to zero, so each
 * assembly list can count independently.
 */
namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{
    using System;
    using System.Collections.Generic;
    using Valrizo.T4I.Types.Impl.PropertiesSelector;
    using Inventor;

    public class Part
    {
        /// <summary>
        /// Holds one entry per requested property, in the order of propertiesToExport; Clone shares
        /// this list object rather than copying it.
        /// </summary>
        public List<PartProperty> Properties = new List<PartProperty>();

        private Part()
        {
        }

        public Part(Document doc, string thumbnailDir, PropertyInfo[] propertiesToExport)
        {
            DocumentPath = doc.FullDocumentName;
            FilePath = doc.FullFileName;
            Modelstate = doc.ModelStateName;
            // Null when the document's thumbnail could not be read.
            ThumbnailPath = ExtractQuantitiesTopAssemblyCalculations.SaveThumbnail(doc, thumbnailDir);
            switch (doc.DocumentType)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    Type = "ASSEMBLY";
                    break;
                case DocumentTypeEnum.kPartDocumentObject:
                    Type = "PART";
                    break;
                default:
                    // Other document types keep their enum name, for example
                    // kDrawingDocumentObject.
                    Type = Enum.GetName(typeof(DocumentTypeEnum), doc.DocumentType);
                    break;
            }
            foreach (PropertyInfo propertyInfo in propertiesToExport)
            {
                string propertyValue = string.Empty;
                try
                {
                    try
                    {
                        // Any failure, such as a missing property set, a missing property or a
                        // null Value, leaves the value empty, so the entry is still added.
                        propertyValue = doc.PropertySets[propertyInfo.PropertySetGuid][propertyInfo.PropertyName].Value.ToString();
                    }
                    catch { propertyValue = string.Empty; }
                }
                catch { }
                Properties.Add(new PartProperty(propertyInfo.PropertyName, propertyValue));
            }
        }

        public string DocumentPath { get; private set; }

        public string FilePath { get; private set; }

        public string Modelstate { get; private set; }

        public string Type { get; private set; }

        /// <summary>
        /// Zero on a new Part and on every clone; the calculations add to it or assign it.
        /// </summary>
        public int Quantity { get; set; }
        public string ThumbnailPath { get; private set; }

        /// <summary>
        /// Make a copy of a Part without its quantity
        /// </summary>
        /// <returns></returns>
        public Part Clone()
        {
            return new Part
            {
                DocumentPath = DocumentPath,
                FilePath = FilePath,
                Modelstate = Modelstate,
                Type = Type,
                Properties = Properties,
                ThumbnailPath = ThumbnailPath
            };
        }
    }
}
