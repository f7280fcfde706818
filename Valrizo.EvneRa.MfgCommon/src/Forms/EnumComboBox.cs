/*
 * A ComboBox listing the member names of enum T, filled once when the control is constructed.
 * SelectedEnumValue turns the selected name back into a value with Enum.Parse, and its setter
 * selects the entry whose text equals the value's ToString().
 */
namespace Valrizo.EvneRa.MfgCommon.Forms
{
	//*********************************************************************
	// EnumメンバからComboBoxにアイテムを追加
	//*********************************************************************
	public class	EnumComboBox<T> : System.Windows.Forms.ComboBox
	{
		// 初期化
		public EnumComboBox ()
			: base ()
		{
			FillComboItems ();
		}

		// DesignerSerializeの抑止
		[System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.ComboBox.ObjectCollection	Items { get { return base.Items; } }

		// EnumValue
		public T	SelectedEnumValue
		{
			get
			{
				System.Type			enumType = typeof (T);
				// With nothing selected, the getter falls back to the first declared member name,
				// so it returns a value rather than null; for an enum with no members, the index 0
				// lookup throws.
				if (this.SelectedItem == null) return (T) System.Enum.Parse (enumType, System.Enum.GetNames (enumType) [0]);
				return (T) System.Enum.Parse (enumType, this.SelectedItem.ToString ());
			}
			set {   this.SelectedItem = value.ToString (); }
		}

		// コンボ アイテムを構築
		private void	FillComboItems ()
		{
			Items.Clear ();
			Items.AddRange (System.Enum.GetNames (typeof (T)));
		}
	}
}
