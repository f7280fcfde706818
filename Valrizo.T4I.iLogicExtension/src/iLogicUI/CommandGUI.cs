/*
 * Holds where one rule's button should appear in Inventor's user interface and puts it there. A
 * setting is either automatic, letting Inventor place the button itself, or explicit: a ribbon,
 * tab and panel, plus an optional neighbouring control to insert before or after it, and the
 * large-icon and show-text flags. AddToGUI resolves an explicit location to a CommandControls
 * collection and, whenever a step fails, falls back to a simpler placement, ending with automatic
 * placement.
 */
using Inventor;
using System;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    class CommandGUI : ICommandGUI
    {
        bool autoGUI = true;
        bool insertBefore;
        bool largeIcon;
        string ribbonName;
        string ribbonPanelName;
        string ribbonTabName;
        string targetControlDefinition;
        bool showText = true;

        /// <summary>
        /// Automatic placement; the ribbon, tab and panel names stay null, which AddToGUI tolerates
        /// because it never reads them while AutoGUI is true.
        /// </summary>
        public CommandGUI()
        {
            this.targetControlDefinition = "";
            this.autoGUI = true;
        }

        /// <summary>
        /// Explicit placement: AutoGUI is turned off so AddToGUI looks up the named panel; an empty
        /// targetCtrl means no neighbouring control.
        /// </summary>
        public CommandGUI(string ribbonName, string ribbonTabName, string ribbonPanelName,
            string targetCtrl = "", bool insertBefore = false,
            bool largeIcon = false, bool showText = true)
        {
            this.targetControlDefinition = "";
            this.autoGUI = false;
            this.ribbonName = ribbonName;
            this.ribbonTabName = ribbonTabName;
            this.ribbonPanelName = ribbonPanelName;
            this.targetControlDefinition = targetCtrl;
            this.insertBefore = insertBefore;
            this.largeIcon = largeIcon;
            this.showText = showText;
        }

        public bool AutoGUI { get => autoGUI; set => autoGUI = value; }
        public bool InsertBefore { get => insertBefore; set => insertBefore = value; }
        public bool LargeIcon { get => largeIcon; set => largeIcon = value; }
        public string RibbonName { get => ribbonName; set => ribbonName = value; }
        public string RibbonPanelName { get => ribbonPanelName; set => ribbonPanelName = value; }
        public string RibbonTabName { get => ribbonTabName; set => ribbonTabName = value; }
        public bool ShowText { get => showText; set => showText = value; }
        public string TargetControlDefinition { get => targetControlDefinition; set => targetControlDefinition = value; }

        public void AddToGUI(Inventor.ButtonDefinition button)
        {
            if (this.AutoGUI)
            {
                button.AutoAddToGUI();
                return;
            }
            CommandControls commandControls = GetCommandControls(button.Application, RibbonName, RibbonTabName, RibbonPanelName);
            if (commandControls != null)
            {
                // First try the exact position next to TargetControlDefinition; if Inventor
                // rejects it, for example because that control is not in the panel, retry without
                // a position, and if that also fails let Inventor place the button.
                try
                {
                    commandControls.AddButton(button, LargeIcon, ShowText, TargetControlDefinition, InsertBefore);
                }
                catch
                {
                    try
                    {
                        commandControls.AddButton(button, LargeIcon, ShowText);
                    }
                    catch
                    {
                        button.AutoAddToGUI();
                    }
                }
            }
            else
            {
                // No matching ribbon, tab or panel was found, so Inventor chooses the place.
                button.AutoAddToGUI();
            }
        }

        CommandControls GetCommandControls(Inventor.Application inventor, string ribbonName, string ribbonTabName, string ribbonPanelName)
        {
            Ribbon ribbon;
            try
            {
                ribbon = inventor.UserInterfaceManager.Ribbons[ribbonName];
            }
            catch (Exception)
            {
                return null;
            }
            // The tab name "QAT", compared case-insensitively so "qat" also matches, selects the
            // ribbon's Quick Access Toolbar and the panel name is then ignored.
            if (ribbonTabName.ToUpper() == "QAT")
            {
                return ribbon.QuickAccessControls;
            }
            // An unknown tab or panel name throws from the indexer; returning null sends AddToGUI
            // to automatic placement.
            try
            {
                return ribbon.RibbonTabs[ribbonTabName].RibbonPanels[ribbonPanelName].CommandControls;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
