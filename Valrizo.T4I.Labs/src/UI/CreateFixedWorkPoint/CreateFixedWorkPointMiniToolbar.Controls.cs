using Inventor;

namespace Valrizo.T4I.Labs.UI.CreateFixedWorkPoint
{
	public partial class CreateFixedWorkPointMiniToolbar
	{
		/// <summary>
		/// The toolbar holds the Fixed check box and one length editor per coordinate, with OK,
		/// Apply and Cancel.
		/// </summary>
		private void CreateMiniToolbar()
		{
			miniToolbar = inventor.CommandManager.CreateMiniToolbar();
			miniToolbar.ShowOK = true;
			miniToolbar.ShowApply = true;
			miniToolbar.ShowCancel = true;

			var controls = miniToolbar.Controls;
			createFixed = controls.AddCheckBox(IntName("CreateFixed"), "Fixed", "Create a fixed work point", true);
			xValue = controls.AddValueEditor(IntName("X"), "X coordinate", UnitsTypeEnum.kDefaultDisplayLengthUnits, "0", "X");
			yValue = controls.AddValueEditor(IntName("Y"), "Y coordinate", UnitsTypeEnum.kDefaultDisplayLengthUnits, "0", "Y");
			zValue = controls.AddValueEditor(IntName("Z"), "Z coordinate", UnitsTypeEnum.kDefaultDisplayLengthUnits, "0", "Z");

			miniToolbar.OnOK += MiniToolbar_OnOK;
			miniToolbar.OnApply += MiniToolbar_OnApply;
			miniToolbar.OnCancel += MiniToolbar_OnCancel;
		}

		/// <summary>
		/// Unhooks the buttons and removes the toolbar; the editors go with it.
		/// </summary>
		private void Cleanup()
		{
			if (miniToolbar == null)
				return;

			miniToolbar.OnOK -= MiniToolbar_OnOK;
			miniToolbar.OnApply -= MiniToolbar_OnApply;
			miniToolbar.OnCancel -= MiniToolbar_OnCancel;
			miniToolbar.Delete();
			miniToolbar = null;
		}
	}
}
