/*
 * Modal dialog for choosing how assembly nodes are renamed: to the file name, back to the default,
 * or to the value of a chosen property. The caller fills the combo through AvailableProperties,
 * shows the form, and after an OK result reads the three radio-button flags and
 * SelectedPropertyInfo. Control texts and the icon are replaced from resources when the form
 * loads.
 */
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valrizo.T4I.DisplayNameEditor
{
    public partial class RenameAssemblyNodesDlg : Form
    {
        List<PropertyInfo> availableProperties;

        /// <summary>
        /// The property combo stays disabled until the property option is checked, and is disabled
        /// again whenever that option is cleared.
        /// </summary>
        private void rbProperty_CheckedChanged(object sender, EventArgs e)
        {
            cmbPropertyInfos.Enabled = rbProperty.Checked;
        }

        public RenameAssemblyNodesDlg()
        {
            InitializeComponent();
            // Shows each item by its PropertyName value, while SelectedItem still returns the
            // whole object.
            cmbPropertyInfos.DisplayMember = "PropertyName";
        }

        public List<Types.Impl.PropertiesSelector.PropertyInfo> AvailableProperties
        {
            get { return availableProperties; }
            // Setting the list refills the combo at once; the value must not be null, because
            // PublishCombo enumerates it.
            set { availableProperties = value; PublishCombo(); }
        }

        /// <summary>
        /// Rebuilds the combo from availableProperties and preselects the first entry, so a
        /// non-empty list always leaves a selection; an empty list leaves none.
        /// </summary>
        private void PublishCombo()
        {
            cmbPropertyInfos.Items.Clear();
            foreach (var item in availableProperties)
                cmbPropertyInfos.Items.Add(item);
            if (cmbPropertyInfos.Items.Count > 0)
                cmbPropertyInfos.SelectedIndex = 0;
        }

        public Types.Impl.PropertiesSelector.PropertyInfo SelectedPropertyInfo
        {
            // Yields null when nothing is selected.
            get { return cmbPropertyInfos.SelectedItem as Types.Impl.PropertiesSelector.PropertyInfo; }
            set { cmbPropertyInfos.SelectedItem = value; }
        }

        public bool ResetNodeNames
        {
            get { return rbDefault.Checked; }
            set { rbDefault.Checked = value; }
        }

        public bool SetToFileName
        {
            get { return rbFileName.Checked; }
            set { rbFileName.Checked = value; }
        }

        public bool SetToProeprty
        {
            get { return rbProperty.Checked; }
            set { rbProperty.Checked = value; }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void RenameAssemblyNodesDlg_Load(object sender, EventArgs e)
        {
            // Texts are set on Load, so they replace the designer captions.
            LocalizeControl();
        }

        private void LocalizeControl()
        {
            Icon = Properties.Resources.RenameAssemblyNodesCmd_Ico_Light;
            Text = Properties.Resources.RenameAssemblyNodesDlg_Text;
            gbSelectMethod.Text = Properties.Resources.RenameAssemblyNodesDlg_gbSelectMethod_Text;
            rbFileName.Text = Properties.Resources.RenameAssemblyNodesDlg_rbFileName_Text;
            rbDefault.Text = Properties.Resources.RenameAssemblyNodesDlg_rbDefault_Text;
            rbProperty.Text = Properties.Resources.RenameAssemblyNodesDlg_rbProperty_Text;
            btnOK.Text = Properties.Resources.OK;
            btnCancel.Text = Properties.Resources.Cancel;
        }

    }
}
