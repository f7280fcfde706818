using System;
using System.Reflection;
using System.Windows.Forms;
using Inventor;
using log4net;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.InventorCommon.InventorUI;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Base of the Labs commands: a failure is logged and its message shown to the user, and every
    /// run is counted in the usage statistics (which drop it while they are off).
    /// </summary>
    public abstract class LabsCommand : Command
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected LabsCommand(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void CommandFailed(Exception ex)
        {
            log.Error($"{GetType().Name} failed", ex);
            T4ILabsExtension.SendEventToGa(GetType().Name, 1);
            PromptBox.Show(ThisApplication, ex.Message, "T4I Labs", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void CommandSucessful()
        {
            T4ILabsExtension.SendEventToGa(GetType().Name, 0);
        }
    }
}
