/*
 * Lets the user pick one iPropertyInfo.ValueTypeEnum value through six radio buttons.
 * SelectedEnumValue reads the checked button, testing them in a fixed order, and its setter checks
 * the button for a given value. Every button's CheckedChanged goes to one handler, which raises
 * OnSelectedEnumValueChanged with the value the getter computes. On Load, the button captions are
 * replaced by localized resource strings.
 */
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl
{
  public delegate void OnSelectedEnumValueChangedHandler(object sender, OnSelectedEnumValueChangedHandlerArgs args);
  public partial class ValueTypeEnumRadioBox : UserControl
  {
    /// <summary>
    /// Creates a new instance of <see cref="ValueTypeEnumRadioBox"/>.
    /// </summary>
    public ValueTypeEnumRadioBox()
    {
      this.InitializeComponent();
    }




    /// <summary>
    /// Occures, when checkstate of any box is changed
    /// </summary>
    public event OnSelectedEnumValueChangedHandler OnSelectedEnumValueChanged ;

    /// <summary>
    /// Gets|Sets the selected Value
    /// </summary>
    #region [GetSet]SelectedEnumValue
    public iPropertyInfo.ValueTypeEnum SelectedEnumValue
    {
      // Buttons are tested in the order boolean, date, material, number, text, values. When none
      // is checked the result is text, the same as when rbText is checked, so callers cannot tell
      // these two states apart.
      get
      {
        #region Get
        if(this.rbBoolean.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.bln;
        }

        if(this.rbDate.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.date;
        }

        if(this.rbMaterial.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.material;
        }

        if(this.rbNumber.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.number;
        }

        if(this.rbText.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.text;
        }

        if (this.rbValues.Checked)
        {
          return iPropertyInfo.ValueTypeEnum.values;
        }
        return iPropertyInfo.ValueTypeEnum.text;
        #endregion
      }
      // Checking one button clears the others in the same container. Setting the value that is
      // already selected changes nothing and raises no event.
      set
      {
        #region Set
            switch (value)
            {
                case iPropertyInfo.ValueTypeEnum.bln:
                    this.rbBoolean.Checked = true;
                    break;
                case iPropertyInfo.ValueTypeEnum.date:
                    this.rbDate.Checked = true;
                    break;
                case iPropertyInfo.ValueTypeEnum.number:
                    this.rbNumber.Checked = true;
                    break;
                case iPropertyInfo.ValueTypeEnum.text:
                    this.rbText.Checked = true;
                    break;
                case iPropertyInfo.ValueTypeEnum.values:
                    this.rbValues.Checked = true;
                    break;
                case iPropertyInfo.ValueTypeEnum.material:
                    this.rbMaterial.Checked = true;
                    break;
                default:
                    // Any value outside the six handled members, such as (ValueTypeEnum)99, throws
                    // instead of leaving the selection unchanged.
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            #endregion
      }
    }
    #endregion


    #region Event Handler
        /// <summary>
        /// Invokes <see cref="OnSelectedEnumValueChanged"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      // The value sent is recomputed from all the buttons, not taken from the sender. Switching
      // buttons raises CheckedChanged on both the cleared and the newly checked button, so
      // subscribers can be called twice for one change.
      this.OnSelectedEnumValueChanged?.Invoke(this, new OnSelectedEnumValueChangedHandlerArgs(this.SelectedEnumValue));
    }
    #endregion

    private void ValueTypeEnumRadioBox_Load(object sender, EventArgs e)
    {
      // Runs on Load, so the captions set at design time are visible only until the control is
      // first shown.
      this.LocalizeControl();
    }

    private void LocalizeControl()
    {
      this.rbBoolean.Text = Properties.Resources.ValueTypeEnumRadioBox_rbBoolean_Text;
      this.rbDate.Text = Properties.Resources.ValueTypeEnumRadioBox_rbDate_Text;
      this.rbMaterial.Text = Properties.Resources.ValueTypeEnumRadioBox_rbMaterial_Text;
      this.rbNumber.Text = Properties.Resources.ValueTypeEnumRadioBox_rbNumber_Text;
      this.rbText.Text = Properties.Resources.ValueTypeEnumRadioBox_rbText_Text;
      this.rbValues.Text = Properties.Resources.ValueTypeEnumRadioBox_rbValues_Text;
    }
  }

  /// <summary>
  /// Carries the selection to OnSelectedEnumValueChanged subscribers. It does not derive from
  /// EventArgs.
  /// </summary>
  public class OnSelectedEnumValueChangedHandlerArgs
  {
    public OnSelectedEnumValueChangedHandlerArgs(iPropertyInfo.ValueTypeEnum currentValue)
    {
      this.CurrentValue = currentValue;
    }

    public iPropertyInfo.ValueTypeEnum CurrentValue { get; set; }
  }
}
