/*
 * Lets the user edit a CommandGUI object: either automatic placement, or an explicit ribbon, tab,
 * panel and optional command control with three display flags. Assigning CommandGui fills the
 * ribbon combo from the Inventor application's UserInterfaceManager and selects the entries named
 * in the object. Each Selected* setter refills the next combo down, so picking a ribbon rebuilds
 * tabs, a tab rebuilds panels and a panel rebuilds commands. The Inventor field must be assigned
 * before CommandGui, or the ribbon list stays empty. SaveToCommandGui writes the choices back, but
 * only when IsValid holds.
 */
using Inventor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    internal partial class CommandGuiCtrl : UserControl
    {
        public CommandGuiCtrl()
        {
            InitializeComponent();
        }

        #region properties

        /// <summary>
        /// A non-null assignment rebuilds every combo and checkbox from the object's stored names.
        /// Assigning null keeps the reference but leaves the controls showing the previous values.
        /// </summary>
        public CommandGUI CommandGui
        {
            get => commandGui;
            set
            {
                commandGui = value;
                if(commandGui != null)
                {
                    SetControls();
                }
            }
        }
        private CommandGUI commandGui;

        /// <summary>
        /// Automatic placement is always valid; otherwise ribbon, tab and panel are all required
        /// and the command is optional. Example: auto off, ribbon and tab chosen, panel null gives
        /// false, so SaveToCommandGui writes nothing.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (AutoGui)
                {
                    return true;
                }
                else
                {
                    if (SelectedRibbon != null&& SelectedTab != null&&SelectedPanel!=null)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region private properties
        private bool AutoGui => cbAutoGui.Checked;

        private bool InsertBefore => cbInsertBefore.Checked;

        private bool LargeIcon => cbLargeIcon.Checked;

        /// <summary>
        /// Commands are the last level of the chain, so unlike the other Selected* setters this one
        /// refills nothing.
        /// </summary>
        private CommandControlProxy SelectedCommandControl
        {
            get => selectedCommandControl; set
            {
                selectedCommandControl = value;
            }
        }
        private RibbonPanelProxy SelectedPanel
        {
            get => selectedPanel;
            set
            {
                // IsSameAs compares internal names, so assigning the same panel twice skips the
                // refill and keeps the current command selection. This happens whenever code sets
                // cmbPanel.SelectedItem, because the SelectedIndexChanged handler assigns the
                // panel again.
                bool sameCommands = selectedPanel != null && selectedPanel.IsSameAs(value);
                selectedPanel = value;
                // On null the command combo is emptied here; FillCommandsCombo below then clears
                // it again and returns early.
                if (selectedPanel == null)
                {
                    ClearCommandsCombo();
                }
                if (!sameCommands)
                {
                    FillCommandsCombo();
                }
            }
        }
        private RibbonProxy SelectedRibbon
        {
            get => selectedRibbon;
            set
            {
                // Same guard as for panels: re-assigning a ribbon with the same internal name
                // leaves the tab combo and its selection alone.
                bool sameTabs = selectedRibbon != null && selectedRibbon.IsSameAs(value);
                selectedRibbon = value;
                if (selectedRibbon == null)
                {
                    ClearTabsCombo();
                }
                if (!sameTabs)
                {
                    FillTabsCombo();
                }
            }
        }

        private RibbonTabProxy SelectedTab
        {
            get => selectedTab;
            set
            {
                // Re-assigning a tab with the same internal name keeps the panel list; a different
                // or null tab rebuilds it.
                bool samePanels = selectedTab != null && selectedTab.IsSameAs(value);
                selectedTab = value;
                if (selectedTab == null)
                {
                    ClearPanelsCombo();
                }
                if (!samePanels)
                {
                    FillPanelsCombo();
                }
            }
        }
        private bool ShowText => cbShowText.Checked;

        #endregion
        #region public functions

        /// <summary>
        /// Returns without writing anything when IsValid is false, so callers cannot tell a skipped
        /// save from a successful one.
        /// </summary>
        public void SaveToCommandGui()
        {
            if (!IsValid)
            {
                return;
            }
            // Automatic mode blanks all location names and writes fixed flags (no insert-before,
            // small icon, text shown), whatever the disabled checkboxes show.
            if (AutoGui)
            {
                CommandGui.AutoGUI = true;
                CommandGui.RibbonName = "";
                CommandGui.RibbonTabName = "";
                CommandGui.RibbonPanelName = "";
                CommandGui.TargetControlDefinition = "";
                CommandGui.InsertBefore = false;
                CommandGui.LargeIcon = false;
                CommandGui.ShowText = true;
            }
            else
            {
                CommandGui.AutoGUI = false;
                CommandGui.RibbonName = SelectedRibbon.InternalName;
                CommandGui.RibbonTabName = SelectedTab.InternalName;
                CommandGui.RibbonPanelName = SelectedPanel.InternalName;
                // With no command chosen, an empty target is stored.
                CommandGui.TargetControlDefinition = SelectedCommandControl == null ? "" : SelectedCommandControl.InternalName;
                CommandGui.InsertBefore = InsertBefore;
                CommandGui.LargeIcon = LargeIcon;
                CommandGui.ShowText = ShowText;
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// While automatic placement is checked, every placement input is disabled; cbAutoGui
        /// itself stays enabled.
        /// </summary>
        private void cbAutoGui_CheckedChanged(object sender, EventArgs e)
        {
            FullGuiEnabled(!cbAutoGui.Checked);
        }

        #region combo functions

        private void ClearCommandsCombo()
        {
            cmbCommand.Items.Clear();
            cmbCommand.Text = "";
        }

        private void ClearPanelsCombo()
        {
            cmbPanel.Items.Clear();
            cmbPanel.Text = "";
        }

        /// <summary>
        /// Unlike the other clear helpers, this one also resets SelectedTab, and that null
        /// assignment cascades to empty the panel combo.
        /// </summary>
        private void ClearTabsCombo()
        {
            cmbTab.Items.Clear();
            cmbTab.Text = "";
            SelectedTab = null;
        }

        /// <summary>
        /// Anything that is not a proxy, such as no selection or typed text, is treated as no
        /// command.
        /// </summary>
        private void cmbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbCommand.SelectedItem is CommandControlProxy currentControl))
            {
                SelectedCommandControl = null;
            }
            else
            {
                SelectedCommandControl = currentControl;
            }
        }

        private void cmbPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbPanel.SelectedItem is RibbonPanelProxy currentPanel))
            {
                SelectedPanel = null;
            }
            else
            {
                SelectedPanel = currentPanel;
            }
        }

        private void cmbRibbon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbRibbon.SelectedItem is RibbonProxy currentRibbon))
            {
                SelectedRibbon = null;
            }
            else
            {
                SelectedRibbon = currentRibbon;
            }
        }

        private void cmbTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbTab.SelectedItem is RibbonTabProxy currentTab))
            {
                SelectedTab = null;
            }
            else
            {
                SelectedTab = currentTab;
            }
        }

        /// <summary>
        /// Rebuilds the list from the selected panel's CommandControls, then reselects the command
        /// stored in commandGui.
        /// </summary>
        private void FillCommandsCombo()
        {
            ClearCommandsCombo();
            if (SelectedPanel == null)
            {
                return;
            }
            foreach (Inventor.CommandControl command in SelectedPanel.RibbonPanel.CommandControls)
            {
                // Controls with a blank internal name are left out, since proxies are compared and
                // saved by internal name.
                if (!string.IsNullOrWhiteSpace(command.InternalName))
                {
                    cmbCommand.Items.Add(new CommandControlProxy(command));
                }
            }
            SelectCommandByCommandGui();
        }

        private void FillPanelsCombo()
        {
            ClearPanelsCombo();
            if (SelectedTab == null)
            {
                return;
            }
            foreach (RibbonPanel panel in SelectedTab.RibbonTab.RibbonPanels)
            {
                var panelProxy = new RibbonPanelProxy(panel);
                // The panel with this one internal name is never offered.
                if (panelProxy.InternalName != "id_PanelP_ShowPanels")
                {
                    cmbPanel.Items.Add(panelProxy);
                }
            }
            SelectPanelByCommandGui();
        }

        /// <summary>
        /// Lists every ribbon, then selects the stored one, which sets off the tab, panel and
        /// command cascade. With no Inventor application the combo stays empty.
        /// </summary>
        private void FillRibbonCombo()
        {
            cmbRibbon.Items.Clear();
            if (Inventor == null)
            {
                return;
            }
            foreach (Inventor.Ribbon ribbon in Inventor.UserInterfaceManager.Ribbons)
            {
                var ribbonProxy = new RibbonProxy(ribbon);
                cmbRibbon.Items.Add(ribbonProxy);
            }
            SelectRibbonByCommandGui();
        }

        private void FillTabsCombo()
        {
            ClearTabsCombo();
            if (SelectedRibbon == null)
            {
                return;
            }
            foreach (RibbonTab tab in SelectedRibbon.Ribbon.RibbonTabs)
            {
                cmbTab.Items.Add(new RibbonTabProxy(tab));
            }
            SelectTabByCommandGui();
        }


        private void FullGuiEnabled(bool enabled)
        {
            cmbRibbon.Enabled = enabled;
            cmbTab.Enabled = enabled;
            cmbPanel.Enabled = enabled;
            cmbCommand.Enabled = enabled;
            cbInsertBefore.Enabled = enabled;
            cbLargeIcon.Enabled = enabled;
            cbShowText.Enabled = enabled;
        }

        /// <summary>
        /// Looks the ribbon up by key in the Ribbons collection. Any exception, such as an unknown
        /// name, gives null, so no ribbon is selected.
        /// </summary>
        private RibbonProxy GetRibbonProxy(string ribbonName)
        {
            if (Inventor == null)
            {
                return null;
            }
            try
            {
                return new RibbonProxy(Inventor.UserInterfaceManager.Ribbons[ribbonName]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the wanted control through the panel's name-or-display-name lookup, then searches
        /// the combo for an item with the same internal name. If none matches, including when
        /// wantedCommand is null, the combo and selection are cleared.
        /// </summary>
        private void SelectCommandByCommandGui()
        {
            if (SelectedPanel == null)
            {
                return;
            }
            string commandName = commandGui.TargetControlDefinition;
            var wantedCommand = SelectedPanel.GetCommandControl(commandName);
            // go over all items and try to select item
            foreach (object item in cmbCommand.Items)
            {
                if (item is CommandControlProxy commandItem)
                {
                    if (commandItem.IsSameAs(wantedCommand))
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which already assigns
                        // the command; the next line sets it directly in any case.
                        cmbCommand.SelectedItem = item;
                        SelectedCommandControl = commandItem;
                        return;
                    }
                }
            }
            // item not selected, set command control
            cmbCommand.SelectedItem = null;
            cmbCommand.Text = "";
            SelectedCommandControl = null;
        }

        /// <summary>
        /// Works like the command selection one level up. A found panel is assigned to
        /// SelectedPanel, which fills the command combo and selects the stored command.
        /// </summary>
        private void SelectPanelByCommandGui()
        {
            if (SelectedTab == null)
            {
                return;
            }
            string panelName = commandGui.RibbonPanelName;
            var wantedPanel = SelectedTab.GetRibbonPanel(panelName);
            // go over all items and try to select item
            foreach (object item in cmbPanel.Items)
            {
                if (item is RibbonPanelProxy panelItem)
                {
                    if (panelItem.IsSameAs(wantedPanel))
                    {
                        cmbPanel.SelectedItem = item;
                        SelectedPanel = panelItem;
                        return;
                    }
                }
            }
            // item not selected, set panel
            cmbPanel.SelectedItem = null;
            cmbPanel.Text = "";
            SelectedPanel = null;
        }

        /// <summary>
        /// Unlike tabs, panels and commands, the ribbon is matched only through GetRibbonProxy's
        /// key lookup, with no display-name fallback.
        /// </summary>
        private void SelectRibbonByCommandGui()
        {
            var wantedRibbon = GetRibbonProxy(commandGui.RibbonName);
            // go over all items and try to select item
            foreach (object item in cmbRibbon.Items)
            {
                if (item is RibbonProxy ribbonItem)
                {
                    if (ribbonItem.IsSameAs(wantedRibbon))
                    {
                        cmbRibbon.SelectedItem = item;
                        SelectedRibbon = ribbonItem;
                        return;
                    }
                }
            }
            // item not selected, set ribbon
            cmbRibbon.SelectedItem = null;
            cmbRibbon.Text = "";
            // A null ribbon runs through the setter to ClearTabsCombo, which also empties the
            // panel combo.
            SelectedRibbon = null;
        }

        /// <summary>
        /// Uses the ribbon's lookup by internal name, then by display name. A match assigns
        /// SelectedTab, which fills and selects panels.
        /// </summary>
        private void SelectTabByCommandGui()
        {
            if (SelectedRibbon == null)
            {
                return;
            }
            string tabName = commandGui.RibbonTabName;
            var wantedTab = SelectedRibbon.GetRibbonTab(tabName);
            // go over all items and try to select item
            foreach (object item in cmbTab.Items)
            {
                if (item is RibbonTabProxy tabItem)
                {
                    if (tabItem.IsSameAs(wantedTab))
                    {
                        cmbTab.SelectedItem = item;
                        SelectedTab = tabItem;
                        return;
                    }
                }
            }
            // item not selected, set tab
            cmbTab.SelectedItem = null;
            cmbTab.Text = "";
            SelectedTab = null;
        }
        /// <summary>
        /// The steps must run ribbon, tab, panel, command, because each lookup needs its parent
        /// selected. The Select calls after FillRibbonCombo repeat what the fill cascade already
        /// did; the IsSameAs guards in the setters stop them from rebuilding the lists.
        /// </summary>
        private void SetControls()
        {
            FillRibbonCombo();
            SelectRibbonByCommandGui();
            SelectTabByCommandGui();
            SelectPanelByCommandGui();
            SelectCommandByCommandGui();
            SetOtherControls();
        }

        private void SetOtherControls()
        {
            // Setting Checked raises CheckedChanged only when the value actually changes, which
            // enables or disables the placement inputs.
            cbAutoGui.Checked = commandGui.AutoGUI;
            cbInsertBefore.Checked = commandGui.InsertBefore;
            cbLargeIcon.Checked = commandGui.LargeIcon;
            cbShowText.Checked = commandGui.ShowText;
        }

        #endregion

        #endregion

        #region private proxies

        private CommandControlProxy selectedCommandControl;
        private RibbonPanelProxy selectedPanel;
        private RibbonProxy selectedRibbon;
        private RibbonTabProxy selectedTab;

        /// <summary>
        /// Wraps an Inventor command control so the combo can show a readable label and the control
        /// can compare entries by internal name.
        /// </summary>
        private class CommandControlProxy
        {
            public CommandControlProxy(Inventor.CommandControl control)
            {
                CommandControl = control;
            }

            public Inventor.CommandControl CommandControl { get; }

            public string InternalName => CommandControl.InternalName;

            /// <summary>
            /// Two proxies match when their internal names are equal; null never matches, not even
            /// another null.
            /// </summary>
            public bool IsSameAs(CommandControlProxy controlProxy)
            {
                if (controlProxy == null)
                {
                    return false;
                }
                return controlProxy.CommandControl.InternalName == CommandControl.InternalName;
            }

            /// <summary>
            /// The combo shows this text: the display name, or the internal name when the display
            /// name is null.
            /// </summary>
            public override string ToString()
            {
                if (CommandControl.DisplayName == null)
                {
                    return CommandControl.InternalName;
                }
                else
                {
                    return CommandControl.DisplayName;
                }
            }
        }

        private class RibbonPanelProxy
        {
            public RibbonPanelProxy(Inventor.RibbonPanel ribbonPanel)
            {
                RibbonPanel = ribbonPanel;
            }

            public string InternalName { get => RibbonPanel.InternalName; }
            public RibbonPanel RibbonPanel { get; }
            /// <summary>
            /// The stored name is first used as a collection key. If that throws, the display names
            /// are searched. Example: a stored display name that isn't a valid key is still found
            /// by the loop; a name matching neither gives null.
            /// </summary>
            public CommandControlProxy GetCommandControl(string name)
            {
                try
                {
                    return new CommandControlProxy(RibbonPanel.CommandControls[name]);
                }
                catch
                {
                    foreach (Inventor.CommandControl commandControl in RibbonPanel.CommandControls)
                    {
                        if (commandControl.DisplayName == name)
                        {
                            return new CommandControlProxy(commandControl);
                        }
                    }
                }
                return null;
            }

            public bool IsSameAs(RibbonPanelProxy panel)
            {
                if (panel == null)
                {
                    return false;
                }
                return panel.RibbonPanel.InternalName == RibbonPanel.InternalName;
            }

            public override string ToString()
            {
                if (RibbonPanel.DisplayName == null)
                {
                    return RibbonPanel.InternalName;
                }
                else
                {
                    return RibbonPanel.DisplayName;
                }
            }
            private CommandControlProxy GetControlProxy(string name)
            {
                try
                {
                    return new CommandControlProxy(RibbonPanel.CommandControls[name]);
                }
                catch (Exception)
                {

                }
                return null;
            }
        }
        private class RibbonTabProxy
        {
            public RibbonTabProxy(Inventor.RibbonTab ribbonTab)
            {
                RibbonTab = ribbonTab;
            }

            /// <summary>
            /// InternalName is what SaveToCommandGui stores as the tab name.
            /// </summary>
            public string InternalName { get => RibbonTab.InternalName; }
            public RibbonTab RibbonTab { get; set; }

            /// <summary>
            /// Same lookup order as the panel's command lookup: key first, then display name, null
            /// when neither matches.
            /// </summary>
            public RibbonPanelProxy GetRibbonPanel(string name)
            {
                try
                {
                    return new RibbonPanelProxy(RibbonTab.RibbonPanels[name]);
                }
                catch (Exception)
                {
                    foreach (Inventor.RibbonPanel panel in RibbonTab.RibbonPanels)
                    {
                        if (panel.DisplayName == name)
                        {
                            return new RibbonPanelProxy(panel);
                        }
                    }
                }
                return null;
            }

            public bool IsSameAs(RibbonTabProxy tab)
            {
                if (tab == null)
                {
                    return false;
                }
                return tab.RibbonTab.InternalName == RibbonTab.InternalName;
            }

            /// <summary>
            /// Tabs show only their display name, with no fallback to the internal name.
            /// </summary>
            public override string ToString()
            {
                return RibbonTab.DisplayName;
            }
        }
        /// <summary>
        /// Ribbon entries are listed by internal name, both in the combo text and in comparisons.
        /// </summary>
        private class RibbonProxy
        {
            public RibbonProxy(Inventor.Ribbon ribbon)
            {
                Ribbon = ribbon;
            }

            public string InternalName { get => Ribbon.InternalName; }
            public Ribbon Ribbon { get; }

            /// <summary>
            /// Resolves a stored tab name: key lookup first, then display name on exception,
            /// otherwise null.
            /// </summary>
            public RibbonTabProxy GetRibbonTab(string name)
            {
                try
                {
                    return new RibbonTabProxy(Ribbon.RibbonTabs[name]);
                }
                catch (Exception)
                {
                    foreach (Inventor.RibbonTab tab in Ribbon.RibbonTabs)
                    {
                        if (tab.DisplayName == name)
                        {
                            return new RibbonTabProxy(tab);
                        }
                    }
                }
                return null;
            }

            public bool IsSameAs(RibbonProxy ribbon)
            {
                if (ribbon == null)
                {
                    return false;
                }
                return ribbon.Ribbon.InternalName == Ribbon.InternalName;
            }

            public override string ToString()
            {
                return Ribbon.InternalName;
            }
        }
        /// <summary>
        /// The Inventor application that every ribbon lookup reads. It must be assigned before
        /// CommandGui, or FillRibbonCombo and GetRibbonProxy return empty results.
        /// </summary>
        public Inventor.Application Inventor;


        #endregion
    }
}
