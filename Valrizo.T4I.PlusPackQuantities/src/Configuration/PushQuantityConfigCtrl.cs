/*
 * Edits three push settings held by an IPushQuantitySettings object: the name of the property that
 * receives the quantity, the prefix flag and the skip-read-only flag. The control and its caller
 * share that same object. Edits in the controls change nothing in it until ControlsToConfig runs,
 * so the caller must call it before it reads the settings.
 */
using System.Windows.Forms;
using Valrizo.T4I.PlusPackQuantities.Properties;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    /// <summary>
    /// Push page: the property that receives the quantity, the project prefix and skipping
    /// read-only files.
    /// </summary>
    public class PushQuantityConfigCtrl : UserControl
    {
        private readonly Label lblPushQuantityProperty = new Label { Name = "lblPushQuantityProperty", AutoSize = true, Left = 8, Top = 12 };
        private readonly TextBox tbPushQuantityProperty = new TextBox { Name = "tbPushQuantityProperty", Left = 160, Top = 8, Width = 200 };
        private readonly CheckBox cbPushQuantityPrefix = new CheckBox { Name = "cbPushQuantityPrefix", AutoSize = true, Left = 8, Top = 40 };
        private readonly CheckBox cbSkipReadOnly = new CheckBox { Name = "cbSkipReadOnly", AutoSize = true, Left = 8, Top = 66 };
        /// <summary>
        /// Settings object read by the Config setter and written by ControlsToConfig; it stays null
        /// until Config is assigned.
        /// </summary>
        private IPushQuantitySettings c;

        public PushQuantityConfigCtrl()
        {
            // Placement comes only from the Left and Top values set on each field, since no layout
            // panel is used.
            Controls.AddRange(new Control[] { lblPushQuantityProperty, tbPushQuantityProperty, cbPushQuantityPrefix, cbSkipReadOnly });
            // Captions are read from resources, so the label and checkbox text follows the
            // resource culture.
            LocalizeControl();
        }

        /// <summary>
        /// Setting it fills the controls; ControlsToConfig writes them back.
        /// </summary>
        public IPushQuantitySettings Config
        {
            get => c;
            set
            {
                c = value;
                tbPushQuantityProperty.Text = c.PushQuantityProperty;
                cbPushQuantityPrefix.Checked = c.PushQuantityPrefix;
                cbSkipReadOnly.Checked = c.PushQuantitySkipReadOnly;
            }
        }

        public void ControlsToConfig()
        {
            // Before Config is assigned there is no object to write into, so the call does
            // nothing.
            if (c == null) return;
            c.PushQuantityProperty = tbPushQuantityProperty.Text;
            c.PushQuantityPrefix = cbPushQuantityPrefix.Checked;
            c.PushQuantitySkipReadOnly = cbSkipReadOnly.Checked;
        }

        private void LocalizeControl()
        {
            lblPushQuantityProperty.Text = Resources.ConfigCtrl_lblPushQuantityProperty_Text;
            cbPushQuantityPrefix.Text = Resources.ConfigCtrl_cbPushQuantityPrefix_Text;
            cbSkipReadOnly.Text = Resources.ConfigCtrl_cbSkipReadOnly_Text;
        }
    }
}
