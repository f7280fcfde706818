using Valrizo.EvneRa.InventorCommon.CommandBase;
using Inventor;
using System;
using System.Collections.Generic;

namespace Valrizo.EvneRa.InventorCommon.InventorUI
{
    public partial class RibbonUI : IDisposable
    {
        private readonly Application inventor;
        private readonly List<ICommand> commands;
        private readonly List<RibbonPanel> ribbonPanels;
        private readonly List<RibbonTab> ribbonTabs;
        private readonly string clientId;
        private bool disposedValue;
        private UserInterfaceEvents userInterfaceEvents;

        public Ribbons Ribbons { get; }

        /// <summary>
        /// Releases all resources used by the <see cref="RibbonUI"/> instance.
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed after an explicit dispose so cleanup does not run a
            // second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Creates a command button using the specified command and parameters.
        /// </summary>
        /// <param name="command">The command to be executed when the button is clicked.</param>
        /// <param name="displayName">The display name of the button.</param>
        /// <param name="icon">The command icon to be displayed on the button.</param>
        /// <param name="description">The description of the button.</param>
        /// <param name="toolTip">The tooltip text of the button.</param>
        /// <param name="commandType">The type of the command.</param>
        public void CreateCommandButton(ICommand command, string displayName, ICommandIcon icon = null, string description = "", string toolTip = "", CommandTypesEnum commandType = CommandTypesEnum.kEditMaskCmdType)
        {
            // The internal name defaults to the command type's full name, so two commands of the
            // same type get the same internal name.
            CreateCommandButton(command, displayName, command.GetType().FullName, icon, description, toolTip, commandType);
        }

        /// <summary>
        /// Creates a command button using the specified command and parameters.
        /// </summary>
        /// <param name="command">The command to execute when the button is clicked.</param>
        /// <param name="displayName">The display name of the button.</param>
        /// <param name="internalName">The internal name of the button.</param>
        /// <param name="icon">The icon to be displayed on the button.</param>
        /// <param name="description">The description of the button.</param>
        /// <param name="toolTip">The tooltip text for the button.</param>
        /// <param name="commandType">The type of the command.</param>
        public void CreateCommandButton(ICommand command, string displayName, string internalName, ICommandIcon icon = null, string description = "", string toolTip = "", CommandTypesEnum commandType = CommandTypesEnum.kEditMaskCmdType)
        {
            // When no icon is given, both the small and large icons are passed as null. Every
            // button is created under this add-in's client id.
            command.CreateButton(
                displayName,
                internalName,
                commandType,
                clientId,
                description,
                toolTip,
                icon?.SmallRibboIcon,
                icon?.LargeRibboIcon);

            // The command is tracked only after its button was created; if creation throws,
            // shutdown will not try to remove it.
            commands.Add(command);
        }

        /// <summary>
        /// Creates a ribbon panel in the specified ribbon tab.
        /// </summary>
        /// <param name="ribbonTab">The ribbon tab in which to create the panel.</param>
        /// <param name="displayName">The display name of the panel.</param>
        /// <param name="internalName">The internal name of the panel.</param>
        /// <param name="targetPanelInternalName">The internal name of the target panel relative to which the new panel is inserted.</param>
        /// <param name="insertBeforeTargetPanel">Specifies whether to insert the new panel before the target panel.</param>
        /// <returns>The created ribbon panel.</returns>
        public RibbonPanel CreateRibbonPanel(
            RibbonTab ribbonTab,
            string displayName,
            string internalName,
            string targetPanelInternalName = "",
            bool insertBeforeTargetPanel = false)
        {
            RibbonPanel panel;

            try
            {
                // The indexer throws when no panel has this internal name, so the catch is the
                // create path. An existing panel is reused and not tracked.
                panel = ribbonTab.RibbonPanels[internalName];
            }
            catch
            {
                panel = ribbonTab.RibbonPanels.Add(
                    displayName,
                    internalName,
                    clientId,
                    targetPanelInternalName,
                    insertBeforeTargetPanel);

                // Only panels created here are recorded, so shutdown deletes what this instance
                // added and never a panel it merely reused.
                ribbonPanels.Add(panel);
            }

            return panel;
        }


        /// <summary>
        /// Creates a ribbon tab in the specified ribbon.
        /// </summary>
        /// <param name="ribbon">The name of the ribbon where the tab will be created.</param>
        /// <param name="displayName">The display name of the ribbon tab.</param>
        /// <param name="internalName">The internal name of the ribbon tab.</param>
        /// <param name="targetTabInternalName">The internal name of the target tab. 
        /// If specified, the new ribbon tab will be inserted relative to this tab.</param>
        /// <param name="insertBefore">A value indicating whether the new ribbon tab should be inserted before the target tab.</param>
        /// <returns>The created ribbon tab.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the specified ribbon is not found.</exception>
        public RibbonTab CreateRibbonTab(string ribbon, string displayName, string internalName, string targetTabInternalName = "", bool insertBefore = false, bool contextual = false)
        {
            Ribbon inventorRibbon;

            try
            {
                inventorRibbon = inventor.UserInterfaceManager.Ribbons[ribbon];
            }
            catch (Exception e)
            {
                // Any lookup failure, not just a missing name, surfaces as this exception, with
                // the original kept as the inner exception.
                throw new ArgumentOutOfRangeException($"Ribbon '{ribbon}' not found.", e);
            }

            return CreateRibbonTab(inventorRibbon, displayName, internalName, targetTabInternalName, insertBefore, contextual);
        }

        /// <summary>
        /// Creates a ribbon tab in the specified ribbon.
        /// </summary>
        /// <param name="ribbon">The ribbon in which to create the ribbon tab.</param>
        /// <param name="displayName">The display name of the ribbon tab.</param>
        /// <param name="internalName">The internal name of the ribbon tab.</param>
        /// <param name="targetTabInternalName">The internal name of the target tab. If specified, the new ribbon tab will be inserted relative to this target tab.</param>
        /// <param name="insertBefore">A value indicating whether the new ribbon tab should be inserted before the target tab.</param>
        /// <returns>The created ribbon tab.</returns>
        public RibbonTab CreateRibbonTab(Ribbon ribbon, string displayName, string internalName, string targetTabInternalName = "", bool insertBefore = false, bool contextual = false)
        {
            RibbonTab ribbonTab;

            try
            {
                // The indexer throws when no tab has this internal name, so the catch creates the
                // tab. An existing tab is reused and not tracked.
                ribbonTab = ribbon.RibbonTabs[internalName];
            }
            catch
            {
                ribbonTab = ribbon.RibbonTabs.Add(
                    displayName,
                    internalName,
                    clientId,
                    targetTabInternalName,
                    insertBefore,
                    contextual);

                // Only newly created tabs are recorded, so tabs that already existed survive
                // shutdown.
                ribbonTabs.Add(ribbonTab);
            }

            return ribbonTab;
        }

        private void RemoveCommandButtons()
        {
            foreach(var command in commands)
            {
                // Failures are swallowed so that one failed removal does not stop the rest from
                // being removed.
                try
                {
                    command.RemoveButton();
                }
                catch { }
            }

            commands.Clear();
        }

        /// <summary>
        /// Walks the commands list, so it must run before RemoveCommandButtons, which clears that
        /// list.
        /// </summary>
        private void RemoveCommandControls()
        {
            foreach (var command in commands)
            {
                // Commands whose button definition is null or not a ControlDefinition are skipped.
                if (command.ButtonDefinition is ControlDefinition controlDefinition)
                {
                    // Deletes every control placed from this definition anywhere in the user
                    // interface, not just those this class created.
                    foreach (CommandControl commandControl in inventor.UserInterfaceManager.AllReferencedControls(controlDefinition))
                    {
                        try
                        {
                            commandControl.Delete();
                        }
                        catch { }
                    }
                }
            }
        }

        private void RemoveRibbonPanels()
        {
            foreach(var ribbonPanel in ribbonPanels)
            {
                try
                {
                    ribbonPanel.Delete();
                }
                catch { }
            }

            ribbonPanels.Clear();
        }

        private void RemoveRibbonTabs()
        {
            foreach (var ribbonTab in ribbonTabs)
            {
                try
                {
                    ribbonTab.Delete();
                }
                catch { }
            }

            ribbonTabs.Clear();
        }

        private void UserInterfaceEvents_OnEnvironmentChange(Inventor.Environment environment, EnvironmentStateEnum environmentState, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // This stays the result when no one subscribes. With several subscribers, the value
            // written by the last one invoked wins.
            handlingCode = HandlingCodeEnum.kEventHandled;

            OnEnvironmentChange?.Invoke(environment, environmentState, beforeOrAfter, context, out handlingCode);
        }

        private void UserInterfaceEvents_OnResetRibbonInterface(NameValueMap context)
        {
            OnResetRibbonInterface?.Invoke(context);
        }

        /// <summary>
        /// Occurs when the environment changes.
        /// </summary>
        public event UserInterfaceEventsSink_OnEnvironmentChangeEventHandler OnEnvironmentChange;

        /// <summary>
        /// Occurs when the ribbon interface is reset.
        /// </summary>
        public event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;

        /// <summary>
        /// Runs only when Dispose was never called, and passes false to mark that it is running
        /// from the finalizer.
        /// </summary>
        ~RibbonUI()
        {
            Dispose(false);
        }
    }
}
