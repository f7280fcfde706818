using System.Collections.Generic;
using System.Windows.Forms;

namespace Valrizo.T4I.Labs.Colorizer
{
    /// <summary>
    /// Asks which property the components are coloured by.
    /// </summary>
    public class SelectPropertyDlg : Form
    {
        private readonly ComboBox cmbProperty;

        public SelectPropertyDlg(IEnumerable<string> propertyNames)
        {
            Text = "Set colors by property";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);

            cmbProperty = new ComboBox { Name = "cmbProperty", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(12, 12), Width = 276 };
            foreach (var name in propertyNames) cmbProperty.Items.Add(name);
            var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(132, 45) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(213, 45) };

            Controls.AddRange(new Control[] { cmbProperty, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>Null when none was chosen.</summary>
        public string PropertyName => cmbProperty.SelectedItem as string;
    }
}
