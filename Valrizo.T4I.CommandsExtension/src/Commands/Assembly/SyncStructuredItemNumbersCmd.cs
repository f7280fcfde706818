/*
 * Synchronizes item numbers in the structured BOM of the assembly being edited by delegating to
 * ItemNumberSynchronizer.SyncItemNumbers. It returns silently for non-assembly documents, prompts
 * and stops when no BOM is available, and shows a bubble tip when finished.
 */
using Valrizo.T4I.CommandsExtension.ItemNumberSync;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Assembly
{
    internal class SyncStructuredItemNumbersCmd : T4ICommand
    {
        public SyncStructuredItemNumbersCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // Get assembly document
            if (!(ThisApplication.ActiveEditDocument is AssemblyDocument doc)) return;

            // Abort if no assembly is available
            if (!BomChecker.IsBomAvailable(doc))
            {
                ThisApplication.PromptBox(Resources.Msg_BOM_is_not_available);
                return;
            }

            // A fresh synchronizer is created per execution for the current document.
            ItemNumberSynchronizer itemnumberSync = new ItemNumberSynchronizer(doc);
            itemnumberSync.SyncItemNumbers();

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
