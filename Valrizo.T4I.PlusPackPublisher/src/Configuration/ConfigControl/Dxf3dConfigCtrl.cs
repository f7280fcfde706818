/*
 * Edits a 3D DXF and flat-pattern configuration object through an export-folder box, two
 * checkboxes and an INI file box. Assigning Config keeps the reference and copies
 * ExportFolderDXF3D, AutoDXF3D, PathIniFileDXF3D and AutoCreateFlatPattern into the widgets.
 * Reading Config copies all four back into the same object before returning it. Load localizes the
 * captions from resources and then refreshes the widgets from the stored object. While no object
 * is set, both copy methods log a warning and return, leaving the widgets and the configuration
 * unchanged.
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
    /// Configurator for Dxf 3d settings.
    /// </summary>
    public class Dxf3dConfigCtrl : UserControl
    {
        /// <summary>
        /// Target of both copy methods; Config returns this exact reference, not a copy.
        /// </summary>
        private IDxfFlatpatternConfiguration c;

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
        /// <summary>
        /// Second checkbox, bound to AutoCreateFlatPattern and placed in its own table row below
        /// the INI group.
        /// </summary>
        private CheckBox cbAutoCreateFlatpattern;

        public Dxf3dConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The surrounding configuration of this control
        /// </summary>
        public IDxfFlatpatternConfiguration Config
        {
            get
            {
                ControlsToConfig();
                return c;
            }
            set
            {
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

            directoryNameBox1.DirectoryName = c.ExportFolderDXF3D;
            cbAutoDxf.Checked = c.AutoDXF3D;
            fileNameBox1.FileName = c.PathIniFileDXF3D;
            // ConfigToControls and ControlsToConfig must list the same four properties, or a value
            // shown on screen would not reach c.
            cbAutoCreateFlatpattern.Checked = c.AutoCreateFlatPattern;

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
            c.ExportFolderDXF3D = directoryNameBox1.DirectoryName ;
            c.AutoDXF3D         = cbAutoDxf.Checked;
            c.PathIniFileDXF3D  = fileNameBox1.FileName;
            // The flat-pattern flag is written last; like the other values, it is only committed
            // when Config is read.
            c.AutoCreateFlatPattern = cbAutoCreateFlatpattern.Checked;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Populate controls when first loaded
        /// </summary>
        /// <param name="sender">The control that has been loaded</param>
        /// <param name="e">No need to describe these arguments. </param>
        private void Dxf3dConfigCtrl_Load(object sender, EventArgs e)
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
            cbAutoDxf.Text = resources.ConfigCtrlDxf3d_cbAutoDxf_Text;
            gbOutputFolder.Text = resources.ConfigCtrlDxf3d_gbOutputFolder_Text;
            gbIniFile.Text = resources.ConfigCtrlDxf3d_gbIniFile_Text;
            // The flat-pattern caption is localized here as well; the dialog title and filter
            // reuse the DWG resource entries.
            cbAutoCreateFlatpattern.Text = resources.ConfigCtrlDxf3d_cbAutoCreateFlatpattern_Text;
            fileNameBox1.OpenFileDialog.Title = resources.ConfigCtrlDwg_fileNameBox1_OpenFileDialog_Title;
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
        /// Places the checkbox in row 0 at 29 px, the folder and INI groups in rows 1 and 2 at 47
        /// px each, and the flat-pattern checkbox in row 3 at 29 px. Only the flat-pattern checkbox
        /// is also anchored to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gbOutputFolder = new GroupBox();
            this.directoryNameBox1 = new DirectoryNameBox();
            this.gbIniFile = new GroupBox();
            this.fileNameBox1 = new FileNameBox();
            this.cbAutoDxf = new CheckBox();
            this.cbAutoCreateFlatpattern = new CheckBox();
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
            this.tableLayoutPanel1.Controls.Add(this.cbAutoCreateFlatpattern, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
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
            this.directoryNameBox1.Size = new Size(785, 20);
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
            this.gbIniFile.Text = "Dxf INI File";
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
            this.fileNameBox1.Size = new Size(785, 20);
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
            this.cbAutoDxf.Text = "Create DXF on part save";
            this.cbAutoDxf.UseVisualStyleBackColor = true;
            // 
            // cbAutoCreateFlatpattern
            // 
            this.cbAutoCreateFlatpattern.Anchor =  ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbAutoCreateFlatpattern.AutoSize = true;
            this.cbAutoCreateFlatpattern.Location = new Point(3, 126);
            this.cbAutoCreateFlatpattern.Name = "cbAutoCreateFlatpattern";
            this.cbAutoCreateFlatpattern.Size = new Size(794, 17);
            this.cbAutoCreateFlatpattern.TabIndex = 2;
            this.cbAutoCreateFlatpattern.Text = "Auto create flatpattern";
            this.cbAutoCreateFlatpattern.UseVisualStyleBackColor = true;
            // 
            // Dxf3dConfigCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Dxf3dConfigCtrl";
            this.Size = new Size(800, 300);
            this.Load += new EventHandler(this.Dxf3dConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.gbIniFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
