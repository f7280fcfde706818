/*
 * Runs the parts-only item number copy on the assembly being edited. The flow matches the other
 * item number commands: return silently unless the edited document is an assembly, prompt and stop
 * when no BOM is available, then delegate to ItemNumberSynchronizer and show a bubble tip.
 */
using Valrizo.T4I.CommandsExtension.ItemNumberSync;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Assembly
{
    internal class CopyPartsOnlyItemNumbersCmd : T4ICommand
    {
        public CopyPartsOnlyItemNumbersCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // Get assembly document
            if (!(ThisApplication.ActiveEditDocument is AssemblyDocument asmDoc))
                return;

            // Abort if no assembly is available
            if (!BomChecker.IsBomAvailable(asmDoc))
            {
                ThisApplication.PromptBox(Resources.Msg_BOM_is_not_available);
                return;
            }

            ItemNumberSynchronizer itemnumberSync = new ItemNumberSynchronizer(asmDoc);
            // The document is passed here as well as to the constructor.
            itemnumberSync.CopyPartsOnlyItemNumbers(asmDoc);

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
