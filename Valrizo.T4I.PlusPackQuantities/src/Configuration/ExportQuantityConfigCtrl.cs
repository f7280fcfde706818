/*
 * Edits quantity-extract settings: an output folder, a silent-mode flag and an ordered list of
 * properties to export with each part. The controls are built as field initializers with fixed
 * positions, so the constructor only parents them, wires the buttons and sets localized captions.
 * Assigning Config copies the settings into the controls at once, and ControlsToConfig must be
 * called to write them back. The list box items are the PropertyInfo objects themselves, so their
 * order is the order saved. The select, move and remove buttons change only the list box; nothing
 * reaches the settings until ControlsToConfig runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valrizo.EvneRa.MfgCommon.Forms;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    /// <summary>
    /// Extract page: the export folder, silent mode and the properties exported with each part, in
    /// their column order.
    /// </summary>
    public class ExportQuantityConfigCtrl : UserControl
    {
        private readonly Label lblOutputFolder = new Label { Name = "lblOutputFolder", AutoSize = true, Left = 8, Top = 12 };
        private readonly DirectoryNameBox dnbOutputFolder = new DirectoryNameBox { Name = "dnbOutputFolder", Left = 160, Top = 8, Width = 320 };
        private readonly CheckBox cbSilentMode = new CheckBox { Name = "cbSilentMode", AutoSize = true, Left = 8, Top = 40 };
        private readonly GroupBox gbSlectedProperties = new GroupBox { Name = "gbSlectedProperties", Left = 8, Top = 70, Width = 472, Height = 220 };
        /// <summary>
        /// The list sits on the left of the group box, with the four buttons stacked at 30 px steps
        /// to its right.
        /// </summary>
        private readonly ListBox lbSelectedProperties = new ListBox { Name = "lbSelectedProperties", Left = 8, Top = 20, Width = 310, Height = 190 };
        private readonly Button btnSelectProperties = new Button { Name = "btnSelectProperties", Left = 326, Top = 20, Width = 138 };
        private readonly Button btnMoveUp = new Button { Name = "btnMoveUp", Left = 326, Top = 50, Width = 138 };
        private readonly Button btnMoveDown = new Button { Name = "btnMoveDown", Left = 326, Top = 80, Width = 138 };
        private readonly Button btnRemoveSelected = new Button { Name = "btnRemoveSelected", Left = 326, Top = 110, Width = 138 };
        /// <summary>
        /// Set only through Config, so it is null until then, and ControlsToConfig skips writing
        /// while it is null.
        /// </summary>
        private IExtractQuantitySettings c;

        public ExportQuantityConfigCtrl()
        {
            gbSlectedProperties.Controls.AddRange(new Control[] { lbSelectedProperties, btnSelectProperties, btnMoveUp, btnMoveDown, btnRemoveSelected });
            Controls.AddRange(new Control[] { lblOutputFolder, dnbOutputFolder, cbSilentMode, gbSlectedProperties });
            btnSelectProperties.Click += btnSelectProperties_Click;
            // Moving up is step -1 and moving down is step +1 on the list index.
            btnMoveUp.Click += (sender, e) => MoveSelected(-1);
            btnMoveDown.Click += (sender, e) => MoveSelected(1);
            btnRemoveSelected.Click += btnRemoveSelected_Click;
            // Captions are set once here, while the control is built, rather than on Load.
            LocalizeControl();
        }

        /// <summary>
        /// Offers the properties to select from; without one the selector's own lists are offered.
        /// </summary>
        public IPropertyInfoCollectionsProvider PropertyInfoCollectionsProvider { get; set; }

        /// <summary>
        /// Setting it fills the controls; ControlsToConfig writes them back.
        /// </summary>
        public IExtractQuantitySettings Config
        {
            get => c;
            set
            {
                c = value;
                // The value must not be null, because its members are read here at once.
                dnbOutputFolder.DirectoryName = c.OutputFolderPath;
                cbSilentMode.Checked = c.SilentMode;
                // A null list from GetPropertiesToExport is shown as an empty one.
                // SetSelectedProperties clears the box before adding, so no old entries remain.
                SetSelectedProperties(c.GetPropertiesToExport() ?? new List<PropertyInfo>());
            }
        }

        /// <summary>
        /// Writes the folder, the silent flag and the list in its current on-screen order back into
        /// the same settings object; it does nothing before Config is assigned.
        /// </summary>
        public void ControlsToConfig()
        {
            if (c == null) return;
            c.OutputFolderPath = dnbOutputFolder.DirectoryName;
            c.SilentMode = cbSilentMode.Checked;
            c.SetPropertiesToExport(SelectedProperties());
        }

        /// <summary>
        /// The cast holds because every item enters the box as a PropertyInfo. The result is a new
        /// list, detached from the list box.
        /// </summary>
        private List<PropertyInfo> SelectedProperties() => lbSelectedProperties.Items.Cast<PropertyInfo>().ToList();

        private void SetSelectedProperties(List<PropertyInfo> properties)
        {
            lbSelectedProperties.Items.Clear();
            lbSelectedProperties.Items.AddRange(properties.Cast<object>().ToArray());
        }

        /// <summary>
        /// The properties still checked keep their place; newly checked ones are added at the end.
        /// </summary>
        private void btnSelectProperties_Click(object sender, EventArgs e)
        {
            // The dialog receives the provider and a new list built from the current entries.
            using (var dlg = new SelectPropertiesDlg(PropertyInfoCollectionsProvider, SelectedProperties()))
            {
                // Any result other than OK leaves the list unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                var checkedInfos = dlg.GetCheckedPropertyInfos();
                // Matching uses SameProperty, not reference equality. For example, with list A, B,
                // C and B, D checked in the dialog, only B is kept, D is appended, and the result
                // is B, D.
                var kept = SelectedProperties().Where(p => checkedInfos.Any(p.SameProperty)).ToList();
                // New entries are appended in the order the dialog returns them.
                SetSelectedProperties(kept.Concat(checkedInfos.Where(p => !kept.Any(p.SameProperty))).ToList());
            }
        }

        private void MoveSelected(int step)
        {
            var index = lbSelectedProperties.SelectedIndex;
            // Does nothing if no item is selected or if the move would leave the list. For
            // example, with 3 items, index 2 and step +1 give 3, which equals Count, so the method
            // returns.
            if (index < 0 || index + step < 0 || index + step >= lbSelectedProperties.Items.Count) return;
            var item = lbSelectedProperties.Items[index];
            lbSelectedProperties.Items.RemoveAt(index);
            // Removing and then inserting at index+step swaps the item with its neighbour: index 1
            // with step -1 turns A, B, C into B, A, C.
            lbSelectedProperties.Items.Insert(index + step, item);
            // Reselecting the moved item lets repeated clicks keep moving the same entry.
            lbSelectedProperties.SelectedIndex = index + step;
        }

        private void btnRemoveSelected_Click(object sender, EventArgs e)
        {
            // With nothing selected, SelectedIndex is -1 and the click does nothing.
            if (lbSelectedProperties.SelectedIndex >= 0) lbSelectedProperties.Items.RemoveAt(lbSelectedProperties.SelectedIndex);
        }

        private void LocalizeControl()
        {
            lblOutputFolder.Text = Resources.ConfigCtrl_lblOutputFolder_Text;
            cbSilentMode.Text = Resources.ConfigCtrl_cbSilentMode_Text;
            gbSlectedProperties.Text = Resources.ConfigCtrl_gbSlectedProperties_Text;
            btnSelectProperties.Text = Resources.ConfigCtrl_btnSelectProperties_Text;
            btnMoveUp.Text = Resources.ConfigCtrl_btnMoveUp_Text;
            btnMoveDown.Text = Resources.ConfigCtrl_btnMoveDown_Text;
            btnRemoveSelected.Text = Resources.ConfigCtrl_btnRemoveSelected_Text;
        }
    }
}
