/*
 * A user control for editing the PDF export settings of an IPdfConfiguration. Setting Config keeps
 * the object and copies its values into the controls. Reading Config first copies the control
 * values back into that same object. On Load the captions are replaced from the resources and the
 * values are copied into the controls once more. While no configuration is set, both copy
 * directions log a warning and change nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Valrizo.EvneRa.MfgCommon.Forms;
using log4net;
using resources = Valrizo.T4I.PlusPackPublisher.Properties.Resources;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    /// <summary>
    /// Configurator for Pdf settings.
    /// </summary>
    public class PdfConfigCtrl : UserControl
    {
        /// <summary>
        /// The configuration edited in place. It is null until Config is set, and both copy methods
        /// return early while it is.
        /// </summary>
        private IPdfConfiguration c;

        /// <summary>Designer variable - don't touch...</summary>
        private IContainer components;

        /// <summary>The supreme global logger</summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Created and placed by InitializeComponent; their captions are replaced by
        /// LocalizeControl on Load.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cbAutoPdf;
        private GroupBox gbOutputFolder;
        private DirectoryNameBox dnbPdfOutputFolder;
        private GroupBox gbSettings;
        private TableLayoutPanel tlpSettings;
        private CheckBox cbAllColorsAsBlack;
        private CheckBox cbRemoveLineWeight;
        private CheckBox cbOpenPdfAfterExport;
        private Label lblVectorResolution;
        private PdfDpiOptionsEnumComboBox pdfDpiOptionsEnumComboBox1;
        private GroupBox gbSheetOptions;
        private RadioButton rbSinglePdf;
        private RadioButton rbPerSheet;

        public PdfConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The surrounding configuration of this control
        /// </summary>
        public IPdfConfiguration Config
        {
            // Reading writes the control values into c first, so callers get the same object,
            // now updated. Returns null if nothing was set.
            get
            {
                ControlsToConfig();
                return c;
            }
            set
            {
                // Stored before the copy, because ConfigToControls reads c.
                c = value;
                ConfigToControls();
            }
        }

        /// <summary>
        /// Set controls to the settings of configuration object
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");

            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            cbAutoPdf.Checked = c.AutoPDF;
            dnbPdfOutputFolder.DirectoryName = c.ExportFolderPDF;
            cbAllColorsAsBlack.Checked = c.AllColorsBlackPDF;
            cbRemoveLineWeight.Checked = c.RemoveObjectLineWeights;
            cbOpenPdfAfterExport.Checked = c.OpenPdfAfterExport;
            pdfDpiOptionsEnumComboBox1.SelectedEnumValue = c.VectorResolution;
            // Each radio button is set from the stored enum, so a value other than SinglePdf or
            // PerSheet leaves both unchecked.
            rbSinglePdf.Checked = c.PdfSheetsExport == PdfSheetsExport.SinglePdf;
            rbPerSheet.Checked = c.PdfSheetsExport == PdfSheetsExport.PerSheet;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Set configuration settings to that reflect the current settings of the controls
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");

            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            // Each setting is copied from the control that ConfigToControls filled from it, so a
            // set followed by a get without user edits returns the same values.
            c.AutoPDF = cbAutoPdf.Checked;
            c.ExportFolderPDF = dnbPdfOutputFolder.DirectoryName;
            c.AllColorsBlackPDF = cbAllColorsAsBlack.Checked;
            c.RemoveObjectLineWeights = cbRemoveLineWeight.Checked;
            c.OpenPdfAfterExport = cbOpenPdfAfterExport.Checked;
            c.VectorResolution = pdfDpiOptionsEnumComboBox1.SelectedEnumValue;
            // Only rbPerSheet decides: when neither button is checked, or rbSinglePdf is,
            // SinglePdf is written.
            c.PdfSheetsExport = rbPerSheet.Checked ? PdfSheetsExport.PerSheet : PdfSheetsExport.SinglePdf;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Populate controls when first loaded
        /// </summary>
        private void PdfConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            // Runs before the values are copied, so the controls show localized text by the time
            // the user sees them.
            LocalizeControl();

            // Repeats the copy made by the Config setter, so the controls show the configuration's
            // values when first shown. If Config was never set, this only logs a warning.
            ConfigToControls();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Localizer
        /// </summary>
        private void LocalizeControl()
        {
            // These resource strings replace the English captions given in InitializeComponent.
            // Those captions are only visible before Load.
            cbAutoPdf.Text = resources.ConfigCtrlPdf_cbAutoPdf_Text;
            gbOutputFolder.Text = resources.ConfigCtrlPdf_gbOutputFolder_Text;
            gbSettings.Text = resources.ConfigCtrlPdf_gbSettings_Text;
            cbAllColorsAsBlack.Text = resources.ConfigCtrlPdf_cbAllColorsAsBlack_Text;
            cbRemoveLineWeight.Text = resources.ConfigCtrlPdf_cbRemoveLineWeight_Text;
            cbOpenPdfAfterExport.Text = resources.ConfigCtrlPdf_cbOpenPdfAfterExport_Text;
            lblVectorResolution.Text = resources.ConfigCtrlPdf_lblVectorResolution_Text;
            gbSheetOptions.Text = resources.ConfigCtrlPdf_gbSheetOptions_Text;
            rbSinglePdf.Text = resources.ConfigCtrlPdf_rbSinglePdf_Text;
            rbPerSheet.Text = resources.ConfigCtrlPdf_rbPerSheet_Text;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer. The
            // base class then releases the child controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are a 29 px checkbox, the 47 px output folder, the 130 px settings and the 78 px
        /// sheet options, then a filler row taking the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cbAutoPdf = new CheckBox();
            this.gbOutputFolder = new GroupBox();
            this.dnbPdfOutputFolder = new DirectoryNameBox();
            this.gbSettings = new GroupBox();
            this.tlpSettings = new TableLayoutPanel();
            this.cbAllColorsAsBlack = new CheckBox();
            this.cbRemoveLineWeight = new CheckBox();
            this.cbOpenPdfAfterExport = new CheckBox();
            this.lblVectorResolution = new Label();
            this.pdfDpiOptionsEnumComboBox1 = new PdfDpiOptionsEnumComboBox();
            this.gbSheetOptions = new GroupBox();
            this.rbSinglePdf = new RadioButton();
            this.rbPerSheet = new RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbOutputFolder.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tlpSettings.SuspendLayout();
            this.gbSheetOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbAutoPdf, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbOutputFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbSettings, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbSheetOptions, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 78F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbAutoPdf
            // 
            this.cbAutoPdf.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbAutoPdf.AutoSize = true;
            this.cbAutoPdf.Name = "cbAutoPdf";
            this.cbAutoPdf.TabIndex = 0;
            this.cbAutoPdf.Text = "Automatically export PDFs";
            this.cbAutoPdf.UseVisualStyleBackColor = true;
            // 
            // gbOutputFolder
            // 
            this.gbOutputFolder.Controls.Add(this.dnbPdfOutputFolder);
            this.gbOutputFolder.Dock = DockStyle.Fill;
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.TabIndex = 1;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Export folder";
            // 
            // dnbPdfOutputFolder
            // 
            this.dnbPdfOutputFolder.DirectoryName = "";
            this.dnbPdfOutputFolder.Dock = DockStyle.Fill;
            this.dnbPdfOutputFolder.MaximumSize = new Size(1000, 20);
            this.dnbPdfOutputFolder.MinimumSize = new Size(50, 20);
            this.dnbPdfOutputFolder.Name = "dnbPdfOutputFolder";
            this.dnbPdfOutputFolder.TabIndex = 0;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.tlpSettings);
            this.gbSettings.Dock = DockStyle.Fill;
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabIndex = 2;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // tlpSettings
            // 
            this.tlpSettings.ColumnCount = 2;
            this.tlpSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tlpSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSettings.Controls.Add(this.cbAllColorsAsBlack, 0, 0);
            this.tlpSettings.Controls.Add(this.cbRemoveLineWeight, 0, 1);
            this.tlpSettings.Controls.Add(this.cbOpenPdfAfterExport, 0, 2);
            this.tlpSettings.Controls.Add(this.lblVectorResolution, 0, 3);
            this.tlpSettings.Controls.Add(this.pdfDpiOptionsEnumComboBox1, 1, 3);
            this.tlpSettings.SetColumnSpan(this.cbAllColorsAsBlack, 2);
            this.tlpSettings.SetColumnSpan(this.cbRemoveLineWeight, 2);
            this.tlpSettings.SetColumnSpan(this.cbOpenPdfAfterExport, 2);
            this.tlpSettings.Dock = DockStyle.Fill;
            this.tlpSettings.Name = "tlpSettings";
            this.tlpSettings.RowCount = 4;
            for (var i = 0; i < 4; i++) this.tlpSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpSettings.TabIndex = 0;
            // 
            // cbAllColorsAsBlack
            // 
            this.cbAllColorsAsBlack.AutoSize = true;
            this.cbAllColorsAsBlack.Name = "cbAllColorsAsBlack";
            this.cbAllColorsAsBlack.TabIndex = 0;
            this.cbAllColorsAsBlack.Text = "Render all colors black";
            this.cbAllColorsAsBlack.UseVisualStyleBackColor = true;
            // 
            // cbRemoveLineWeight
            // 
            this.cbRemoveLineWeight.AutoSize = true;
            this.cbRemoveLineWeight.Name = "cbRemoveLineWeight";
            this.cbRemoveLineWeight.TabIndex = 1;
            this.cbRemoveLineWeight.Text = "Remove drawing object line weights";
            this.cbRemoveLineWeight.UseVisualStyleBackColor = true;
            // 
            // cbOpenPdfAfterExport
            // 
            this.cbOpenPdfAfterExport.AutoSize = true;
            this.cbOpenPdfAfterExport.Name = "cbOpenPdfAfterExport";
            this.cbOpenPdfAfterExport.TabIndex = 2;
            this.cbOpenPdfAfterExport.Text = "Open PDFs after export";
            this.cbOpenPdfAfterExport.UseVisualStyleBackColor = true;
            // 
            // lblVectorResolution
            // 
            this.lblVectorResolution.Anchor = AnchorStyles.Left;
            this.lblVectorResolution.AutoSize = true;
            this.lblVectorResolution.Name = "lblVectorResolution";
            this.lblVectorResolution.TabIndex = 3;
            this.lblVectorResolution.Text = "Vector resolution:";
            // 
            // pdfDpiOptionsEnumComboBox1
            // 
            this.pdfDpiOptionsEnumComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pdfDpiOptionsEnumComboBox1.Name = "pdfDpiOptionsEnumComboBox1";
            this.pdfDpiOptionsEnumComboBox1.Size = new Size(150, 21);
            this.pdfDpiOptionsEnumComboBox1.TabIndex = 4;
            // 
            // gbSheetOptions
            // 
            this.gbSheetOptions.Controls.Add(this.rbPerSheet);
            this.gbSheetOptions.Controls.Add(this.rbSinglePdf);
            this.gbSheetOptions.Dock = DockStyle.Fill;
            this.gbSheetOptions.Name = "gbSheetOptions";
            this.gbSheetOptions.TabIndex = 3;
            this.gbSheetOptions.TabStop = false;
            this.gbSheetOptions.Text = "Sheet options";
            // 
            // rbSinglePdf
            // 
            this.rbSinglePdf.AutoSize = true;
            this.rbSinglePdf.Location = new Point(9, 19);
            this.rbSinglePdf.Name = "rbSinglePdf";
            this.rbSinglePdf.TabIndex = 0;
            this.rbSinglePdf.Text = "Output single file for all sheets";
            this.rbSinglePdf.UseVisualStyleBackColor = true;
            // 
            // rbPerSheet
            // 
            this.rbPerSheet.AutoSize = true;
            this.rbPerSheet.Location = new Point(9, 42);
            this.rbPerSheet.Name = "rbPerSheet";
            this.rbPerSheet.TabIndex = 1;
            this.rbPerSheet.Text = "Output separate PDF per sheet";
            this.rbPerSheet.UseVisualStyleBackColor = true;
            // 
            // PdfConfigCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PdfConfigCtrl";
            this.Size = new Size(800, 400);
            this.Load += new EventHandler(this.PdfConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.tlpSettings.ResumeLayout(false);
            this.tlpSettings.PerformLayout();
            this.gbSheetOptions.ResumeLayout(false);
            this.gbSheetOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
