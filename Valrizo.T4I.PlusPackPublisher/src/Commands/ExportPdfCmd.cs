/*
 * Exports the drawing being edited to PDF and, when the settings ask for it, opens the results. It
 * makes the same drawing and file-name checks as the other drawing exports. PublishPdf then
 * returns the paths it wrote. OpenPdfAfterExport decides whether any are opened: one file opens at
 * once, and several open only after the user agrees to a prompt that states their count.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PlusPackPublisher.Properties;
using Valrizo.T4I.PlusPackPublisher.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using System.Diagnostics;
using System.Windows.Forms;
using Inventor;

namespace Valrizo.T4I.PlusPackPublisher.Commands
{
    internal class ExportPdfCmd : T4ICommand
    {

        #region Class Variables
        private readonly Publisher publisher;
        #endregion Class Variables

        public ExportPdfCmd(IModuleServer moduleServer, Publisher publisher) : base(moduleServer, true)
        {
            this.publisher = publisher;
        }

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
            if (string.IsNullOrWhiteSpace(drawDoc.FullFileName))
            {
                PromptBox.Show(ThisApplication,
                    Properties.Resources.Msg_SaveDocumentFirst);
                return;
            }
            // The array length drives the branch below: an empty array opens nothing, one path
            // opens directly, and two or more go through the prompt.
            var exportedPdfs = publisher.PublishPdf(drawDoc);
            if (publisher.settings.OpenPdfAfterExport)
            {
                if (exportedPdfs.Length == 1)
                {
                    // The shell opens a path in the program registered for PDF files.
                    ShellTools.ShellStart(new ProcessStartInfo(exportedPdfs[0]));
                }
                else if (exportedPdfs.Length > 1)
                {
                    // The count is passed as a string argument for the prompt's message, for
                    // example "3" when three PDFs were written; the other arguments set Yes/No
                    // buttons with Yes as the default.
                    var result = PromptBox.Show(ThisApplication, Resources.Msg_OpenPdfFiles, Resources.ExportPdfCmd_DisplayName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                        default(PromptMessageRestrictionsEnum), new[] { exportedPdfs.Length.ToString() });
                    if(result == DialogResult.Yes)
                    {
                        foreach (var item in exportedPdfs)
                        {
                            ShellTools.ShellStart(new ProcessStartInfo(item));
                        }
                    }
                }
            }

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
