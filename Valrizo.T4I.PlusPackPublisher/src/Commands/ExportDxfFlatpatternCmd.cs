/*
 * Writes the flat pattern of the part being edited to DXF through the Publisher passed in. Three
 * gates run in order before export: the active edit document must be a part, it must have a file
 * name, and PublishFlatpatternDxfPrecheck must return true. The first failure ends the command,
 * with a prompt for the last two.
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
    internal class ExportDxfFlatpatternCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportDxfFlatpatternCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            PartDocument partDoc;
            if (ThisApplication.ActiveEditDocument is PartDocument partDocument)
            {
                partDoc = partDocument;
            }
            else
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(partDoc.FullFileName))
            {
                PromptBox.Show(ThisApplication,
                    Resources.Msg_SaveDocumentFirst);
                return;
            }
            // The precheck reports why export cannot go ahead through its out string, which is
            // shown as the prompt text unchanged; export then does not run.
            if(!publisher.PublishFlatpatternDxfPrecheck(partDoc, out string status))
            {
                PromptBox.Show(ThisApplication,status);
                return;
            }
            publisher.PublishFlatpatternDxf(partDoc);
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
