/*
 * Exports the drawing being edited to DWG through the Publisher handed in at construction.
 * ExecuteCommand works in a fixed order. It ends silently unless the active edit document is a
 * drawing. It shows a save-first prompt if the drawing has no file name yet. Only then does it
 * call PublishDwg and show a bubble tip.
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
    internal class ExportDwgCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportDwgCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

        #region Protected Methods
        protected override void ExecuteCommand(NameValueMap context)
        {
            DrawingDocument drawDoc;
            if (ThisApplication.ActiveEditDocument is DrawingDocument drawingDocument)
            {
                drawDoc = drawingDocument;
            }
            else
            {
                return;
            }
            // An unsaved drawing has no full file name, and a name of only whitespace counts the
            // same as an empty one.
            if (string.IsNullOrWhiteSpace(drawDoc.FullFileName))
            {
                PromptBox.Show(ThisApplication,
                    Properties.Resources.Msg_SaveDocumentFirst);
                return;
            }
            publisher.PublishDwg(drawDoc);
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }

        #endregion
    }
}
