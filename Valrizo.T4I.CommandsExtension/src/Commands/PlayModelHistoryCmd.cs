/*
 * Shows a model-history player for the active part in a dockable window. Each run disposes the
 * previous player and control, reuses or creates the window, and docks a new player control. The
 * playback interval is stored in a field, so a value set by the user survives into the next run
 * once the part is deactivated.
 */
using Valrizo.T4I.CommandsExtension.ModelPlayer;
using Valrizo.T4I.Types.Impl;
using iLogicForCSharp.T4I;
using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.Commands
{
    internal class PlayModelHistoryCmd : T4ICommand
    {
        /// <summary>
        /// Starts at 1. It is updated from the control when the player reports that the part was
        /// deactivated.
        /// </summary>
        private decimal interval = 1;
        private PartModelPlayer player;
        private BrowserPlayerCtrl playerCtrl;
        private Inventor.DockableWindow dockableWindow;

        public PlayModelHistoryCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // Disposed before the document type check, so running with a non-part active still
            // tears down an earlier player.
            player?.Dispose();
            playerCtrl?.Dispose();

            // Uses ActiveDocument rather than ActiveEditDocument, so the top-level active document
            // must be a part.
            if (!(ThisApplication.ActiveDocument is PartDocument doc)) return;

            // The indexer throws when no window with this name exists. The catch then creates the
            // window, so the lookup and Clear only succeed on later runs.
            try
            {
                dockableWindow = ThisApplication.UserInterfaceManager.DockableWindows["MimeNo:ModelPlayer"];
                dockableWindow.Clear();
            }
            catch
            {
                dockableWindow = ThisApplication.UserInterfaceManager.DockableWindows.Add(
                    ModuleServer.ClientId,
                    "MimeNo:ModelPlayer", Properties.Resources.PlayModelHistory_DisplayName);
            }

            player = new PartModelPlayer(doc);
            // The handler captures the interval and hides the window when the part is deactivated.
            player.OnPartDeactivated += Player_OnPartDeactivated;

            playerCtrl = new BrowserPlayerCtrl(player);
            playerCtrl.Interval = interval;

            dockableWindow.AddChild(playerCtrl.Handle);
            dockableWindow.Visible = true;
        }

        /// <summary>
        /// Falls back to the stored interval when the control is null. The window is cleared and
        /// hidden but kept, and the next run looks it up again by name.
        /// </summary>
        private void Player_OnPartDeactivated(object sender, EventArgs args)
        {
            interval = playerCtrl?.Interval ?? interval;

            if (dockableWindow == null) return;

            dockableWindow.Clear();
            dockableWindow.Visible = false;
        }
    }
}
