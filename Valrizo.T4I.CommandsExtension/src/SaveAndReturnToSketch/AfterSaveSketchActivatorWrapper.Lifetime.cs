using Inventor;

namespace Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch
{
	/// <summary>
	/// Watches the host's commands: when a save starts while a sketch is edited, it arms an
	/// activator that returns to that sketch after the save.
	/// </summary>
	public partial class AfterSaveSketchActivatorWrapper
	{
		public AfterSaveSketchActivatorWrapper(Application inventor)
		{
			this.inventor = inventor;
			userInputEvents = inventor.CommandManager.UserInputEvents;
			userInputEvents.OnActivateCommand += UserInputEvents_OnActivateCommand;
		}

		private void Dispose(bool disposing)
		{
			if (disposed) return;

			if (disposing)
			{
				userInputEvents.OnActivateCommand -= UserInputEvents_OnActivateCommand;
				afterSaveSketchActivator?.Dispose();
			}

			userInputEvents = null;
			afterSaveSketchActivator = null;
			disposed = true;
		}
	}
}
