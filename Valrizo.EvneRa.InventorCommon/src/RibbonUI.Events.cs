using Valrizo.EvneRa.InventorCommon.CommandBase;
using Inventor;
using System.Collections.Generic;

namespace Valrizo.EvneRa.InventorCommon.InventorUI
{
    public partial class RibbonUI
    {
        /// <summary>
        /// Buttons, panels and tabs are created under the add-in's client id; the host's user
        /// interface events are passed on to this instance's events.
        /// </summary>
        public RibbonUI(Application inventor, string clientId)
        {
            this.inventor = inventor;
            this.clientId = clientId;
            commands = new List<ICommand>();
            ribbonPanels = new List<RibbonPanel>();
            ribbonTabs = new List<RibbonTab>();
            Ribbons = new Ribbons(inventor);

            userInterfaceEvents = inventor.UserInterfaceManager.UserInterfaceEvents;
            userInterfaceEvents.OnEnvironmentChange += UserInterfaceEvents_OnEnvironmentChange;
            userInterfaceEvents.OnResetRibbonInterface += UserInterfaceEvents_OnResetRibbonInterface;
        }

        /// <summary>
        /// Removes what this instance created: controls before buttons, since the control removal
        /// walks the command list that the button removal clears.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposedValue) return;

            if (disposing)
            {
                RemoveCommandControls();
                RemoveCommandButtons();
                RemoveRibbonPanels();
                RemoveRibbonTabs();

                if (userInterfaceEvents != null)
                {
                    userInterfaceEvents.OnEnvironmentChange -= UserInterfaceEvents_OnEnvironmentChange;
                    userInterfaceEvents.OnResetRibbonInterface -= UserInterfaceEvents_OnResetRibbonInterface;
                    userInterfaceEvents = null;
                }
            }

            disposedValue = true;
        }
    }
}
