/*
 * Opens the commands editor on the per-user configuration file and then rebuilds the extension's
 * commands, so edits take effect without restarting.
 */
using Valrizo.T4I.iLogicExtension.iLogicUI.Editor;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;


namespace Valrizo.T4I.iLogicExtension.Commands
{
    class EditCommandsCmd : T4ICommand
    {
        private readonly iLogicExtension iLogicExtension;

        public EditCommandsCmd(IModuleServer moduleServer, Valrizo.T4I.iLogicExtension.iLogicExtension iLogicExtension) : 
            base(moduleServer, true)
        {
            this.iLogicExtension = iLogicExtension;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // Ensuring the per-user file exists means the editor never works on the shipped
            // sample.
            string configFileName = CommandsConfigFileLocator.EnsureAppDataConfigFile();
            CommandsEditor dialog = new CommandsEditor()
            {
                Inventor = ThisApplication,
                ConfigFileName = configFileName
            };
            // The dialog is modal, so the rebuild runs only after it closes, whatever button
            // closed it.
            dialog.ShowDialog(InventorMainWindow);

            // Old commands are removed before they are recreated from the updated file.
            iLogicExtension.RemoveCommands();
            iLogicExtension.CreateCommands();
        }
    }
}
