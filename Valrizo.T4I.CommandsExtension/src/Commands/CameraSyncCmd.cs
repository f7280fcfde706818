/*
 * Runs a toggle command that keeps the cameras of two user-chosen part or assembly views in sync.
 * On the first execution it collects the eligible views, lets the user pick two in a dialog and
 * starts a CameraSynchroniser on them. The next execution stops that synchroniser and discards it.
 * The cameraSynchroniser field is the only state, and the button's Pressed flag is kept matching
 * whether a sync is running.
 */
using Valrizo.T4I.CommandsExtension.CameraSync;
using Valrizo.T4I.CommandsExtension.CameraSync.UI;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.Commands
{
    class CameraSyncCmd : T4ICommand
    {
        /// <summary>
        /// Non-null only while a sync is running; ExecuteCommand uses this to decide between
        /// starting and stopping.
        /// </summary>
        private CameraSynchroniser cameraSynchroniser;

        public CameraSyncCmd(IModuleServer moduleServer) : base(moduleServer, true) { }

        protected override void ButtonDefinition_OnExecute(NameValueMap context)
        {
            ExecuteCommand(context);
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // A press while syncing stops the current sync and releases the button instead of
            // starting a second one.
            if (cameraSynchroniser != null)
            {
                StopCurrentSync();
                ButtonDefinition.Pressed = false; return;
            }

            ButtonDefinition.Pressed = true;

            StartNewSync();
        }

        private void StartNewSync()
        {
            var views = ViewsCollector.GetViews(ThisApplication);

            var dlg = new SelectViewsDlg() { Views = views };
            // Cancelling leaves the field null, so the button is reset to unpressed to match the
            // set-up in ExecuteCommand.
            if (dlg.ShowDialog() != DialogResult.OK) { ButtonDefinition.Pressed = false; return; }

            var view1 = dlg.View1;
            var view2 = dlg.View2;

            cameraSynchroniser = new CameraSynchroniser(ThisApplication, view1, view2);
            cameraSynchroniser.Start();
        }

        private void StopCurrentSync()
        {
            cameraSynchroniser.Stop();
            cameraSynchroniser = null;
        }
    }

    class ViewsCollector
    {
        public static IEnumerable<Inventor.View> GetViews(Inventor.Application inventor)
        {
            var result = new List<Inventor.View>();
            foreach (Inventor.View view in inventor.Views)
            {
                // Only views whose parent document is a part or an assembly are offered; the cast
                // assumes every view's parent is a Document.
                if (((Document)view.Parent).DocumentType == DocumentTypeEnum.kPartDocumentObject ||
                    ((Document)view.Parent).DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    result.Add(view);
                }
            }
            return result;
        }
    }
}
