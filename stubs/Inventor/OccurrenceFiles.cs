// Stand-in for the CAD program's API (namespace Inventor): what an occurrence tells of its
// component without loading it (file, BOM structure) and the documents an assembly's file refers
// to, on the occurrences of Assemblies.cs. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public partial class ComponentOccurrence
    {
        public DocumentDescriptor ReferencedDocumentDescriptor => IsVirtual ? null : new DocumentDescriptor(() => ReferencedDocument);

        /// <summary>The full path of the occurrence's file.</summary>
        internal string FilePath
        {
            get
            {
                var folder = string.IsNullOrEmpty(Owner.FullFileName) ? System.IO.Directory.GetCurrentDirectory() : System.IO.Path.GetDirectoryName(Owner.FullFileName);
                return System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, X.Attr("file", "").Replace('\\', '/')));
            }
        }

        /// <summary>The referenced document when it is open, else null.</summary>
        internal Document OpenDocument => Owner.Parent.Documents.FirstOrDefault(d => Documents.SamePath(d.FullFileName, FilePath));

        /// <summary>
        /// The element that describes the component: a virtual component's occurrence, the loaded
        /// document's root; for a suppressed occurrence the open document's root, else the root
        /// read from the file without loading it.
        /// </summary>
        internal XElement DefinitionRoot =>
            IsVirtual ? X : !Suppressed ? ReferencedDocument.Xml
            : OpenDocument?.Xml ?? (System.IO.File.Exists(FilePath) ? XDocument.Load(FilePath).Root : new XElement("Document"));

        /// <summary>The component's BOM structure, its root's bomStructure attribute (Normal when missing).</summary>
        internal BOMStructureEnum Structure =>
            Enum.TryParse<BOMStructureEnum>("k" + DefinitionRoot.Attr("bomStructure", "Normal") + "BOMStructure", out var s) ? s : BOMStructureEnum.kNormalBOMStructure;
    }

    public partial class FileDescriptor
    {
        internal FileDescriptor(string fullFileName) { FullFileName = fullFileName; }

        public string FullFileName { get; }
    }

    public partial class Document
    {
        /// <summary>The files this document's file refers to, loaded or not.</summary>
        internal virtual IEnumerable<string> FileReferences => Enumerable.Empty<string>();

        /// <summary>
        /// The open documents that the file refers to at any depth: the loaded ones and those
        /// opened on their own, such as a suppressed component's.
        /// </summary>
        internal IEnumerable<Document> OpenFileReferences()
        {
            var found = new List<Document>();
            void Walk(Document document)
            {
                foreach (var file in document.FileReferences)
                {
                    var open = Parent.Documents.FirstOrDefault(d => Documents.SamePath(d.FullFileName, file));
                    if (open != null && !found.Contains(open))
                    {
                        found.Add(open);
                        Walk(open);
                    }
                }
            }
            Walk(this);
            return found;
        }
    }

    public partial class AssemblyDocument
    {
        internal override IEnumerable<string> FileReferences => ComponentDefinition.Occurrences.Where(o => !o.IsVirtual).Select(o => o.FilePath).ToList();
    }
}
