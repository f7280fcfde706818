/*
 * Exports the part or assembly being edited to IGES through the Publisher passed in. The active
 * edit document is tested once as a part and once as an assembly. Each branch asks the user to
 * save first when the full file name is empty or blank. Otherwise it calls PublishIges with the
 * document cast to its base Document interface.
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
    internal class ExportIgesCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportIgesCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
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
                    // PublishIges takes the common Document type, so parts and assemblies share
                    // one publishing call.
                    publisher.PublishIges(partDoc as Document);
                }
                    
            }
            // This is a separate if, not else-if, so after a part export control still reaches
            // this test; the Done bubble tip follows either branch.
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
                    publisher.PublishIges(asmDoc as Document);
                }
            }
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
