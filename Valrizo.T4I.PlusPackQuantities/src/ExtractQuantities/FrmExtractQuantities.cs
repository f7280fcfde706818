/*
 * Dialog that runs an ExtractQuantitiesService for one Inventor document, shows the resulting
 * DataTable in a read-only grid with a zoomed image column, and exports it on demand. The
 * constructor stores the service and the document. The Load handler localizes the controls, labels
 * the document, runs Extract and binds the grid, and Export calls Save while keeping the dialog
 * open.
 */
using System;
using System.Windows.Forms;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.PlusPackQuantities.Tools;

namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using Valrizo.T4I.Types.Impl.PropertiesSelector;
    using Inventor;

    public partial class FrmExtractQuantities : Form
    {
        /// <summary>
        /// Export interface, where you can see the bomView and export to excel or csv
        /// </summary>
        /// <param name="extractQuantitiesService"></param>
        /// <param name="doc"></param>
        public FrmExtractQuantities(ExtractQuantitiesService extractQuantitiesService, Document doc)
        {
            InitializeComponent();
            this.Document = doc;
            this.extractQuantitiesService = extractQuantitiesService;
        }

        /// <summary>
        /// Only for Designer activation
        /// </summary>
        public FrmExtractQuantities()
        {
            // On this designer-only path Document stays null, so Load returns right after
            // localizing and Extract never runs.
            this.extractQuantitiesService = new ExtractQuantitiesService(new List<Part>(),string.Empty);
            InitializeComponent();
        }

        ExtractQuantitiesService extractQuantitiesService;

        Document Document { get; set; }


        /// <summary>
        /// the form load method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmExtractQuantities_Load(object sender, EventArgs e)
        {
            // Localizing must come first because it resets the label text, which the following
            // lines then extend with the file name and any model state other than Master.
            LocalizeControl();
            if (Document == null) return;
            labelExtractFor.Text += Path.GetFileName(Document.FullFileName);
            if (Document.ModelStateName != "Master")
            {
                labelExtractFor.Text += "[" + Document.ModelStateName + "]";
            }

            if (!extractQuantitiesService.Extract())
            {
                Close();
            }
            dataGridViewExtractAllQuantitites.DataSource = extractQuantitiesService.DataTable;

            foreach (DataGridViewRow dataGridViewRow in dataGridViewExtractAllQuantitites.Rows)
            {
                // This overrides the designer's row height of 250. Cell 0 is cast to an image
                // cell, so the DataTable's first column must hold images.
                dataGridViewRow.Height = 100;
                ((DataGridViewImageCell) dataGridViewRow.Cells[0]).ImageLayout = DataGridViewImageCellLayout.Zoom;
            }

        }

        private void LocalizeControl()
        {
            this.Text = Resources.ExtractQuantitiesCmd_DisplayName;
            labelExtractFor.Text = Resources.FrmExtractQuantities_labelExtractFor_Text;
            buttonSave.Text = Resources.FrmExtractQuantities_buttonSave_Text;
            buttonCancel.Text = Resources.Cancel;
        }

        /// <summary>
        /// Call the service to save a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string filePath = extractQuantitiesService.Save(this.Document, null);
            MessageBox.Show(string.Format(Resources.Msg_FrmExtractQuantities_ExportSuccessful,filePath), Resources.ExtractQuantitiesCmd_DisplayName,
                MessageBoxButtons.OK,MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            // The designer gives Export a DialogResult of Cancel, which would close a modal dialog
            // after the click; resetting it to None keeps the form open for further exports.
            this.DialogResult = DialogResult.None;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Calling Dispose after Close also releases the form when it was shown modally, where
            // Close alone only hides it.
            this.Close();
            this.Dispose();
        }
    }
}
