using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch
{
	/// <summary>
	/// Armed for one save of the part that owns the sketch: after the save it edits the sketch
	/// again and puts the camera back. Closing or leaving the part disarms it.
	/// </summary>
	public partial class AfterSaveSketchActivator
	{
		public AfterSaveSketchActivator(PlanarSketch sketch)
		{
			// A sketch of an assembly has no part to watch; nothing is armed for it.
			partDocument = sketch.Parent.Document as PartDocument;
			if (partDocument == null) return;

			this.sketch = sketch;
			activeViewCamera = sketch.Application.ActiveView?.Camera;

			documentEvents = partDocument.DocumentEvents;
			documentEvents.OnSave += DocumentEvents_OnSave;
			documentEvents.OnClose += DocumentEvents_OnClose;
			documentEvents.OnDeactivate += DocumentEvents_OnDeactivate;
		}

		private void Dispose(bool disposing)
		{
			if (disposed) return;

			if (disposing && documentEvents != null)
			{
				documentEvents.OnSave -= DocumentEvents_OnSave;
				documentEvents.OnClose -= DocumentEvents_OnClose;
				documentEvents.OnDeactivate -= DocumentEvents_OnDeactivate;
			}

			documentEvents = null;
			partDocument = null;
			sketch = null;
			activeViewCamera = null;
			disposed = true;
		}
	}
}
