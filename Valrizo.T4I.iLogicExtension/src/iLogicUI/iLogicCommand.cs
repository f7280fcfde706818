using System;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Inventor;
using File = System.IO.File;
using Path = System.IO.Path;




namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    /// <summary>
    /// Wraps one ribbon button that runs a single external rule on the active edit document when
    /// clicked.
    /// </summary>
    class iLogicCommand
    {
        private ButtonDefinition _button;
        private Application iApp;
        private ICommandIcon icon;
        readonly private Valrizo.T4I.Types.Interfaces.IModule module;

        private string ruleName;

        /// <summary>
        /// Creates the button definition under the given client id, named after the rule, and
        /// hooks its click; the icon is optional.
        /// </summary>
        public iLogicCommand(Valrizo.T4I.Types.Interfaces.IModule module, Application iApp, string displayName, string description, string toolTip,
            string ruleName, CommandTypesEnum commandType, ICommandIcon icon, string clientId)
        {
            this.module = module;
            this.iApp = iApp;
            this.ruleName = ruleName;
            this.icon = icon;
            Button = iApp.CommandManager.ControlDefinitions.AddButtonDefinition(displayName, InternalNameFromRuleName(ruleName), commandType,
                clientId, description, toolTip, icon?.SmallRibboIcon, icon?.LargeRibboIcon);
            Button.OnExecute += Button_OnExecute;
        }

        /// <summary>
        /// Builds the button's internal name from the rule name, replacing each directory separator
        /// with a colon, so "Sub\Rule" becomes "Valrizo:T4I:iLogicExtension:Sub:Rule".
        /// </summary>
        static string InternalNameFromRuleName(string ruleName)
        {
            var sepChanged = ruleName.Replace(Path.DirectorySeparatorChar, ':');
            return $"Valrizo:T4I:iLogicExtension:{sepChanged}";
        }

        public ButtonDefinition Button
        {
            get => _button;
            protected set => _button = value;
        }

        public void AddButtonToGUI()
        {
            Button.AutoAddToGUI();
        }

        public void AddButtonToGUI(RibbonPanel panel, bool UseLargeIcon = true, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            panel.CommandControls.AddButton(
               Button,
               UseLargeIcon,
               ShowText,
               TargetControlInternalName,
               InsertBeforeTargetControl);
        }

        /// <summary>
        /// Each indexer lookup along the ribbon, tab and panel path throws if a name is not found;
        /// no fallback is tried here.
        /// </summary>
        public void AddButtonToGUI(string ribbon, string tab, string panel, bool UseLargeIcon = true, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var rp = this.iApp.UserInterfaceManager.Ribbons[ribbon].RibbonTabs[tab].RibbonPanels[panel];
            AddButtonToGUI(rp, UseLargeIcon, ShowText, TargetControlInternalName, InsertBeforeTargetControl);
        }

        /// <summary>
        /// The rule runs against whatever document is being edited when the button fires, not the
        /// document that was active when the button was made.
        /// </summary>
        void Button_OnExecute(NameValueMap Context)
        {
            Tools.iLogicExec exec = new Tools.iLogicExec(iApp);
            exec.RunExternalRule(iApp.ActiveEditDocument, ruleName);
        }

        /// <summary>
        /// Unhooks the click and deletes the button definition; its controls must be gone first.
        /// </summary>
        public void RemoveButton()
        {
            Button.OnExecute -= Button_OnExecute;
            Button.Delete();
        }


    }
}
