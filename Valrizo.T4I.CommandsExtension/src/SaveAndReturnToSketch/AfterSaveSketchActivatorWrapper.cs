/*
 * Watches command activation, and when the save command starts while a planar sketch is the active
 * edit object, creates an AfterSaveSketchActivator for that sketch.
 */
using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch
{
	public partial class AfterSaveSketchActivatorWrapper : System.IDisposable
	{
		private readonly Application inventor;
		private AfterSaveSketchActivator afterSaveSketchActivator;
		private bool disposed = false;
		private UserInputEvents userInputEvents;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void SetActivator(PlanarSketch sketch)
		{
			// The previous activator is disposed first, so only one is held at a time.
			afterSaveSketchActivator?.Dispose();
			afterSaveSketchActivator = new AfterSaveSketchActivator(sketch);
		}

		private void UserInputEvents_OnActivateCommand(string commandName, NameValueMap context)
		{
			// If the active edit object is not a planar sketch, no activator is created and any
			// existing one is kept.
			if (commandName != "AppFileSaveCmd") return;

			if (this.inventor.ActiveEditObject is PlanarSketch sketch)
				SetActivator(sketch);
		}
	}
}
