/*
 * Copies item numbers from the parts-only BOM view into the structured view of the assembly being
 * edited, after checking that a BOM is available. It returns silently when the edited document is
 * not an assembly, shows a prompt and stops when no BOM is available, and shows a bubble tip when
 * the copy is done.
 */
using Valrizo.T4I.CommandsExtension.ItemNumberSync;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.Commands.Assembly
{
    internal class CopyItemNumbersFromPartsOnlyToStructuredViewCmd : T4ICommand
    {
        public CopyItemNumbersFromPartsOnlyToStructuredViewCmd(Types.Interfaces.IModuleServer moduleServer)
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

            // A new synchronizer is built for this document on every run, so nothing carries over
            // between executions.
            ItemNumberSynchronizer itemnumberSync = new ItemNumberSynchronizer(asmDoc);
            itemnumberSync.CopyItemNumbersFromPartsOnlyToStructuredView();

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
