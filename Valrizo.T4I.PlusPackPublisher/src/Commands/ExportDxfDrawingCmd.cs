/*
 * Exports the drawing being edited as DXF, using the Publisher given to the constructor. Control
 * returns early with no message when the active edit document is not a drawing. It returns with a
 * save-first prompt when the drawing's full file name is empty or blank. Otherwise PublishDxf runs
 * and a bubble tip reports completion.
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
    internal class ExportDxfDrawingCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportDxfDrawingCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            DrawingDocument drawDoc; 
            if(ThisApplication.ActiveEditDocument is DrawingDocument drawingDocument)
            {
                drawDoc = drawingDocument;
            }
            else
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(drawDoc.FullFileName))
            {
                PromptBox.Show(ThisApplication,
                    Properties.Resources.Msg_SaveDocumentFirst);
                return;
            }
            // The file name test above runs first, so PublishDxf is reached only with a drawing
            // that has a file name.
            publisher.PublishDxf(drawDoc);
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
