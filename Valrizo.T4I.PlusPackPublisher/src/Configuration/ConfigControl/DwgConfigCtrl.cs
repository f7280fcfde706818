/*
 * Edits a DWG configuration object through three widgets: an export-folder box, an
 * automatic-export checkbox and an INI file box. Setting Config stores the object and copies its
 * values into the widgets. Reading Config copies the widgets back into that same object before
 * returning it, so any read commits the user's edits. The Load handler first replaces the designer
 * captions with resource strings and then copies the stored object into the widgets again. With no
 * object set, both copy directions log a warning and change nothing, and Config returns null.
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
    /// Configurator for Dwg settings.
    /// </summary>
    public class DwgConfigCtrl : UserControl
    {
        /// <summary>
        /// Configuration edited in place; the getter returns this same reference after writing the
        /// widget values into it.
        /// </summary>
        private IDwgConfiguration c;

        /// <summary>Designer variable - don't touch...</summary>
        private IContainer components;

        /// <summary>The supreme global logger</summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbOutputFolder;
        private DirectoryNameBox directoryNameBox1;
        private GroupBox gbIniFile;
        private FileNameBox fileNameBox1;
        private CheckBox cbAutoDxf;

        public DwgConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The surrounding configuration of this control
        /// </summary>
        public IDwgConfiguration Config
        {
            get
            {
                // Pulls widget values into c first, so a caller reading Config gets the on-screen
                // state rather than the values last assigned.
                ControlsToConfig();
                return c;
            }
            set
            {
                c = value;
                // The widgets already exist from the constructor, so the values show at once, even
                // before Load copies them again.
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

            directoryNameBox1.DirectoryName = c.DwgExportFolder;
            // The checkbox maps to AutoDWG both here and in ControlsToConfig, so its state
            // round-trips unchanged.
            cbAutoDxf.Checked = c.AutoDWG;
            fileNameBox1.FileName = c.DwgPathIniFile;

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
            c.DwgExportFolder = directoryNameBox1.DirectoryName;
            c.AutoDWG = cbAutoDxf.Checked;
            c.DwgPathIniFile = fileNameBox1.FileName;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Populate controls when first loaded
        /// </summary>
        /// <param name="sender">The control that has been loaded</param>
        /// <param name="e">No need to describe these arguments. </param>
        private void DwgConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            LocalizeControl();

            ConfigToControls();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Localizer
        /// </summary>
        private void LocalizeControl()
        {
            cbAutoDxf.Text = resources.ConfigCtrlDwg_cbAutoDxf_Text;
            gbOutputFolder.Text = resources.ConfigCtrlDwg_gbOutputFolder_Text;
            gbIniFile.Text = resources.ConfigCtrlDwg_gbIniFile_Text;
            fileNameBox1.OpenFileDialog.Title = resources.ConfigCtrlDwg_fileNameBox1_OpenFileDialog_Title;
            // Clears any preset file name so the dialog opens without one; the title and filter
            // come from resources.
            fileNameBox1.OpenFileDialog.FileName = "";
            fileNameBox1.OpenFileDialog.Filter = resources.ConfigCtrlDwg_fileNameBox1_OpenFileDialog_Filter;
        }

        /// <summary>
        /// Windows Forms designer is doing its own thing right here. Don't ever fuck with the things in this region.
        /// These are cosmetic only, and controlled by the Windows Forms editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; the base call runs on both
            // paths.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table with the checkbox in row 0 at 29 px, the folder group in row
        /// 1 and the INI group in row 2 at 47 px each, and a last row taking the remaining height.
        /// Layout is suspended while properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gbOutputFolder = new GroupBox();
            this.directoryNameBox1 = new DirectoryNameBox();
            this.gbIniFile = new GroupBox();
            this.fileNameBox1 = new FileNameBox();
            this.cbAutoDxf = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbOutputFolder.SuspendLayout();
            this.gbIniFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbOutputFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbIniFile, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoDxf, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 300);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gbOutputFolder
            // 
            this.gbOutputFolder.Controls.Add(this.directoryNameBox1);
            this.gbOutputFolder.Dock = DockStyle.Fill;
            this.gbOutputFolder.Location = new Point(3, 32);
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.Size = new Size(794, 41);
            this.gbOutputFolder.TabIndex = 0;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Output folder";
            // 
            // directoryNameBox1
            // 
            this.directoryNameBox1.Anchor =  ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.directoryNameBox1.DirectoryName = "";
            this.directoryNameBox1.Location = new Point(3, 16);
            this.directoryNameBox1.MaximumSize = new Size(1000, 20);
            this.directoryNameBox1.MinimumSize = new Size(50, 20);
            this.directoryNameBox1.Name = "directoryNameBox1";
            this.directoryNameBox1.Size = new Size(788, 20);
            this.directoryNameBox1.TabIndex = 0;
            // 
            // gbIniFile
            // 
            this.gbIniFile.Controls.Add(this.fileNameBox1);
            this.gbIniFile.Dock = DockStyle.Fill;
            this.gbIniFile.Location = new Point(3, 79);
            this.gbIniFile.Name = "gbIniFile";
            this.gbIniFile.Size = new Size(794, 41);
            this.gbIniFile.TabIndex = 0;
            this.gbIniFile.TabStop = false;
            this.gbIniFile.Text = "DWG INI File";
            // 
            // fileNameBox1
            // 
            this.fileNameBox1.Anchor =  ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.fileNameBox1.FileMode = FileNameBox.FileModeEnum.LoadFile;
            this.fileNameBox1.FileName = "";
            this.fileNameBox1.Location = new Point(3, 16);
            this.fileNameBox1.MaximumSize = new Size(1000, 20);
            this.fileNameBox1.MinimumSize = new Size(50, 20);
            this.fileNameBox1.Name = "fileNameBox1";
            this.fileNameBox1.Size = new Size(788, 20);
            this.fileNameBox1.TabIndex = 0;
            // 
            // cbAutoDxf
            // 
            this.cbAutoDxf.Anchor =  ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cbAutoDxf.AutoSize = true;
            this.cbAutoDxf.Location = new Point(3, 6);
            this.cbAutoDxf.Name = "cbAutoDxf";
            this.cbAutoDxf.Size = new Size(794, 17);
            this.cbAutoDxf.TabIndex = 1;
            this.cbAutoDxf.Text = "Create DWG on drawing save";
            this.cbAutoDxf.UseVisualStyleBackColor = true;
            // 
            // DwgConfigCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DwgConfigCtrl";
            this.Size = new Size(800, 300);
            this.Load += new EventHandler(this.DwgConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.gbIniFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
