/*
 * Exports the part or assembly being edited to SAT using the Publisher given to the constructor. A
 * part and an assembly each pass through their own check. A document without a full file name gets
 * the save-first prompt and stops the command. A saved one is handed to PublishSat as a plain
 * Document.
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
    internal class ExportSatCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportSatCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            PartDocument partDoc;
            AssemblyDocument asmDoc;
            if (ThisApplication.ActiveEditDocument is PartDocument partDocument)
            {
                partDoc = partDocument;
                if (string.IsNullOrWhiteSpace(partDoc.FullFileName))
                {
                    PromptBox.Show(ThisApplication,
                        Resources.Msg_SaveDocumentFirst);
                    return;
                }
                else
                {
                    // Casting to Document lets one PublishSat method serve both parts and
                    // assemblies.
                    publisher.PublishSat(partDoc as Document);
                }
                    
            }
            // The assembly test is not chained to the part test with else, so it is evaluated
            // whatever the part branch did, unless that branch returned.
            if(ThisApplication.ActiveEditDocument is AssemblyDocument assemblyDocument)
            {
                asmDoc = assemblyDocument;
                if (string.IsNullOrWhiteSpace(asmDoc.FullFileName))
                {
                    PromptBox.Show(ThisApplication,
                        Resources.Msg_SaveDocumentFirst);
                    return;
                }
                else
                {
                    publisher.PublishSat(asmDoc as Document);
                }
            }
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
