/*
 * Describes one BOM document for quantity pushing: its full document name, file path, model state,
 * document handle, a type label and a quantity that the calculations adjust.
 */
using System;
using Inventor;

namespace Valrizo.T4I.PlusPackQuantities.PushQuantities
{
    public class PushPart
    {
        /// <summary>
        /// Copies every value, including Quantity; the Document reference is shared, and the
        /// calculations set Quantity to 0 through an initializer when they need a fresh count.
        /// </summary>
        public PushPart(PushPart source)
        {
            DocumentPath = source.DocumentPath;
            FilePath = source.FilePath;
            ModelState = source.ModelState;
            Document = source.Document;
            Type = source.Type;
            Quantity = source.Quantity;
        }

        public PushPart(Document document)
        {
            // DocumentPath holds the full document name, which can differ from FilePath; all list
            // matching in the calculations compares DocumentPath.
            DocumentPath = document.FullDocumentName;
            FilePath = document.FullFileName;
            ModelState = document.ModelStateName;
            Document = document;
            // Parts and assemblies get fixed labels; any other document type falls back to its
            // DocumentTypeEnum member name.
            switch (document.DocumentType)
            {
                case DocumentTypeEnum.kPartDocumentObject:
                    Type = "PART";
                    break;
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    Type = "ASSEMBLY";
                    break;
                default:
                    Type = Enum.GetName(typeof(DocumentTypeEnum), document.DocumentType);
                    break;
            }
        }

        public string DocumentPath { get; private set; }

        public string FilePath { get; private set; }

        public string ModelState { get; private set; }

        public Document Document { get; private set; }

        public string Type { get; private set; }

        /// <summary>
        /// Starts at 0 and is only increased by the calculation methods.
        /// </summary>
        public int Quantity { get; set; }
    }
}
