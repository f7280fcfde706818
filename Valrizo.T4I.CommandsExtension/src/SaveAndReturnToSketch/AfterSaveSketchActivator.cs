/*
 * Returns the user to editing a planar sketch once a part document has been saved, then reapplies
 * a stored view camera. Every document event handler ends by calling Dispose(true) except a
 * before-save notification, and closing or deactivating the document disposes without re-entering
 * the sketch.
 */
using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch
{
	public partial class AfterSaveSketchActivator : System.IDisposable
	{
		private bool disposed = false;
		private Camera activeViewCamera;
		private DocumentEvents documentEvents;
		private PartDocument partDocument;
		private PlanarSketch sketch;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void DocumentEvents_OnClose(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
		{
			handlingCode = HandlingCodeEnum.kEventHandled;
			// It's a .Dispose call after all
			Dispose(true);
		}

		private void DocumentEvents_OnDeactivate(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
		{
			handlingCode = HandlingCodeEnum.kEventHandled;
			// It's a .Dispose call after all
			Dispose(true);
		}

		private void DocumentEvents_OnSave(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
		{
			handlingCode = HandlingCodeEnum.kEventHandled;
			// The before-save notification returns without disposing, so the after-save one can
			// still re-enter the sketch.
			if (beforeOrAfter == EventTimingEnum.kBefore)
				return;

			// Any other timing skips the sketch edit but still reaches Dispose below.
			if (beforeOrAfter == EventTimingEnum.kAfter)
			{
				// Failures are swallowed so a failed edit or camera restore never keeps Dispose
				// from running.
				try
				{
					sketch.Edit();
					RestoreCamera();
				}
				catch (Exception) { }
			}
			// It's a .Dispose call after all
			Dispose(true);
		}

		private void RestoreCamera()
		{
			// Null means no camera was stored, and the view is left as the sketch edit leaves it.
			if (activeViewCamera is null)
				return;

			try
			{
				activeViewCamera.Apply();
			}
			catch (Exception) { }
		}
	}
}
