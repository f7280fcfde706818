/*
 * Callbacks reporting an ICommand starting, succeeding or failing; the failure callback also
 * receives the exception.
 */
using Valrizo.EvneRa.InventorCommon.CommandBase;

namespace Valrizo.T4I.Types.Interfaces
{
	public interface ICommandHandler
	{
		void CommandStarted(ICommand command);
		void CommandSuccessful(ICommand command);
		void CommandFailed(ICommand command, System.Exception ex);
	}
}
