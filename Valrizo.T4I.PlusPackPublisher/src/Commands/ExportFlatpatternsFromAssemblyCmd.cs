/*
 * Exports a flat pattern DXF for each part document the active assembly references, after the user
 * confirms. The command ends with nothing done when the active edit document is not an assembly.
 * It also ends when the Yes/No prompt gets any answer but Yes. A single bubble tip follows the
 * whole loop.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PlusPackPublisher.Properties;
using Valrizo.T4I.PlusPackPublisher.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using System.Windows.Forms;
using Inventor;

namespace Valrizo.T4I.PlusPackPublisher.Commands
{
    internal class ExportFlatpatternsFromAssemblyCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportFlatpatternsFromAssemblyCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            AssemblyDocument asmDoc;
            if (ThisApplication.ActiveEditDocument is AssemblyDocument assemblyDocument)
            {
                asmDoc = assemblyDocument;
            }
            else
            {
                return;
            }
            if( PromptBox.Show(ThisApplication,
                Resources.Msg_Export_all_flat_patterns_from_current_assembly, "Be.Smart T4I",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)!=DialogResult.Yes)
            {
                return;
            }
            // Each entry is matched against PartDocument; entries of any other document type are
            // skipped.
            foreach (object doc in asmDoc.AllReferencedDocuments)
            {
                if(doc is PartDocument partDoc)
                {
                    // Parts go straight to PublishFlatpatternDxf; this path calls neither the
                    // file-name test nor the precheck that the single-part command uses.
                    publisher.PublishFlatpatternDxf(partDoc);
                }
            }
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
