/*
 * Shows a mini toolbar where the user types X, Y and Z for a work point and ticks whether it is
 * fixed. X, Y and Z read and write the editors' expression text, while creation events carry the
 * editors' numeric values. Apply raises OnCreateWorkpoint and leaves the toolbar open. OK raises
 * it, then cleans up and raises OnClose. Cancel cleans up and raises OnClose without creating a
 * point.
 */
using Inventor;

namespace Valrizo.T4I.Labs.UI.CreateFixedWorkPoint
{
	public partial class CreateFixedWorkPointMiniToolbar : ICreateFixedWorkPointUI
	{
		private Application inventor;
		private MiniToolbar miniToolbar;
		private MiniToolbarCheckBox createFixed;
		private MiniToolbarValueEditor xValue;
		private MiniToolbarValueEditor yValue;
		private MiniToolbarValueEditor zValue;

		/// <summary>
		/// The toolbar is built at construction, so ShowUI only has to make it visible.
		/// </summary>
		public CreateFixedWorkPointMiniToolbar(Application inventor)
		{
			this.inventor = inventor;
			CreateMiniToolbar();
		}

		/// <summary>
		/// Both events start null, and the ?.Invoke calls do nothing when there are no subscribers.
		/// </summary>
		public event OnCloseHandler OnClose = null;
		public event OnCreateWorkpointHandler OnCreateWorkpoint = null;

		public string X
		{
			get => xValue.Expression;
			set => xValue.Expression = value;
		}

		public string Y
		{
			get => yValue.Expression;
			set => yValue.Expression = value;
		}

		public string Z
		{
			get => zValue.Expression;
			set => zValue.Expression = value;
		}

		public void ShowUI()
		{
			miniToolbar.Visible = true;
		}

		protected virtual void FireOnCreateWorkpoint()
		{
			// Values are read when the event fires, so each Apply sends the current inputs.
			var args = new OnCreateWorkpointHandlerArgs(xValue.Value, yValue.Value, zValue.Value, createFixed.Checked);
			OnCreateWorkpoint?.Invoke(this, args);
		}

		/// <summary>
		/// Builds a namespaced internal name so control names do not clash with other add-ins, e.g.
		/// "X" gives "Valrizo.T4I.Labs.Commands.CreateFixedWorkPointMiniToolbar.X".
		/// </summary>
		private string IntName(string suffix)
		{
			return $"Valrizo.T4I.Labs.Commands.CreateFixedWorkPointMiniToolbar.{suffix}";
		}

		private void MiniToolbar_OnApply()
		{
			FireOnCreateWorkpoint();
		}

		private void MiniToolbar_OnCancel()
		{
			Cleanup();
			OnClose?.Invoke(this, new OnCloseHandlerArgs());
		}

		private void MiniToolbar_OnOK()
		{
			FireOnCreateWorkpoint();
			// OnCreateWorkpoint is raised before Cleanup and OnClose last, so listeners get the
			// point request before the close.
			Cleanup();
			OnClose?.Invoke(this, new OnCloseHandlerArgs());
		}
	}
}
