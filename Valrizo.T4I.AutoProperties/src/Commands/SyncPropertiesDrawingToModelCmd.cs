/*
 * Runs the drawing-to-model property sync as a user command. ExecuteCommand checks that the active
 * document is a drawing, hands it to the injected ISyncPropertiesModelDrawing, and confirms with a
 * bubble tip. The AutoPropertiesConfig argument is kept as an ISyncPropertiesConfig, so that class
 * must implement that interface for the constructor to compile.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.Properties;
using Valrizo.T4I.AutoProperties.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using System.Linq;
using System.Windows.Forms;

namespace Valrizo.T4I.AutoProperties.Commands
{
    internal class SyncPropertiesDrawingToModelCmd : T4ICommand
    {
        private readonly ISyncPropertiesConfig config;
        private readonly ISyncPropertiesModelDrawing syncPropertiesModelDrawing;

        public SyncPropertiesDrawingToModelCmd(
            IModuleServer moduleServer, AutoPropertiesConfig config, ISyncPropertiesModelDrawing syncPropertiesModelDrawing)
            : base(moduleServer, true)
        {
            this.config = config;
            this.syncPropertiesModelDrawing = syncPropertiesModelDrawing;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // The "as" cast yields null both when no document is open and when the active document
            // is a part, assembly or other type, so one null check covers both cases.
            var drawingDocument = ThisApplication.ActiveDocument as DrawingDocument;

            if (drawingDocument == null)
            {
                PromptBox.Show(ThisApplication, Resources.Msg_Availabe_only_in_drawing);
                // Returning here skips the sync and the bubble tip, so nothing is written when the
                // user is not in a drawing.
                return;
            }

            //copy the properties from the drawing file to the model file
            syncPropertiesModelDrawing.DrawingToModel(drawingDocument);

            // The tip is reached only after DrawingToModel returns; if the sync throws, the user
            // sees no "done" message.
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
