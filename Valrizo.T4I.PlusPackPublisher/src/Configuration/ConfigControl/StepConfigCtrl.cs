/*
 * Edits a STEP export configuration through WinForms controls: an auto-export checkbox, an export
 * folder, a choice of three application protocols and four header text fields. Assigning Config
 * keeps the object and copies its values into the controls. Reading Config copies the controls
 * back into that same object before handing it out. The Load handler sets localized captions and
 * then repeats the config-to-controls copy. Both copy directions only log a warning and return
 * while no configuration is set.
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
    /// Configurator for Step settings.
    /// </summary>
    public class StepConfigCtrl : UserControl
    {
        /// <summary>
        /// The configuration being edited. Both copy methods read and write it directly, and it
        /// stays null until Config is assigned.
        /// </summary>
        private IStepConfiguration c;

        /// <summary>Designer variable - don't touch...</summary>
        private IContainer components;

        /// <summary>The supreme global logger</summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cbAutoStep;
        private GroupBox gbOutputFolder;
        private DirectoryNameBox dnbStepOutputFolder;
        private GroupBox gbAppProtocol;
        /// <summary>
        /// All three protocol buttons share gbAppProtocol as their parent, so WinForms keeps at
        /// most one of them checked at a time.
        /// </summary>
        private RadioButton rbProtocol203;
        private RadioButton rbProtocol214;
        private RadioButton rbProtocol242;
        /// <summary>
        /// Two-column grid with a 100 px label column, holding one label and text box row for each
        /// of Author, Authorization, Description and Organization.
        /// </summary>
        private TableLayoutPanel tlpHeader;
        private Label lblAuthor;
        private TextBox tbAuthor;
        private Label lblAuthorization;
        private TextBox tbAuthorization;
        private Label lblDescription;
        private TextBox tbDescription;
        private Label lblOrganization;
        private TextBox tbOrganization;

        public StepConfigCtrl()
        {
            // Builds every child control here, so the copy methods can run against them as soon as
            // Config is assigned, even before Load.
            InitializeComponent();
        }

        /// <summary>
        /// The surrounding configuration of this control
        /// </summary>
        public IStepConfiguration Config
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
                // The reference is kept, not copied, so later reads of Config write the edits into
                // this same object.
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

            // This happens when Load fires before Config is assigned; the controls then keep their
            // designer defaults (unchecked boxes and an empty folder).
            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            cbAutoStep.Checked = c.AutoSTEP;
            dnbStepOutputFolder.DirectoryName = c.ExportFolderSTEP;
            // Each button is set from its own comparison. A protocol value other than these three
            // leaves all three unchecked, and ControlsToConfig then keeps that stored value.
            rbProtocol203.Checked = c.ApplicationProtocolType == StepAppProtocol.Step_203;
            rbProtocol214.Checked = c.ApplicationProtocolType == StepAppProtocol.Step_214;
            rbProtocol242.Checked = c.ApplicationProtocolType == StepAppProtocol.Step_242;
            tbAuthor.Text = c.Author;
            tbAuthorization.Text = c.Authorization;
            tbDescription.Text = c.Description;
            tbOrganization.Text = c.Organization;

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

            // Every field is overwritten from the controls. Text boxes left empty store empty
            // strings.
            c.AutoSTEP = cbAutoStep.Checked;
            c.ExportFolderSTEP = dnbStepOutputFolder.DirectoryName;
            // With no protocol button checked, the stored protocol stays as it was.
            if (rbProtocol203.Checked) c.ApplicationProtocolType = StepAppProtocol.Step_203;
            if (rbProtocol214.Checked) c.ApplicationProtocolType = StepAppProtocol.Step_214;
            if (rbProtocol242.Checked) c.ApplicationProtocolType = StepAppProtocol.Step_242;
            c.Author = tbAuthor.Text;
            c.Authorization = tbAuthorization.Text;
            c.Description = tbDescription.Text;
            c.Organization = tbOrganization.Text;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Populate controls when first loaded
        /// </summary>
        private void StepConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            // Resource captions replace the English designer texts before any values are shown.
            LocalizeControl();

            // Copies the configuration again now that the control is loaded. With no Config set,
            // this only logs the warning.
            ConfigToControls();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Localizer
        /// </summary>
        private void LocalizeControl()
        {
            cbAutoStep.Text = resources.ConfigCtrlStep_cbAutoStep_Text;
            gbOutputFolder.Text = resources.ConfigCtrlStep_gbOutputFolder_Text;
            gbAppProtocol.Text = resources.ConfigCtrlStep_gbAppProtocol_Text;
            rbProtocol203.Text = resources.ConfigCtrlStep_rbProtocol203_Text;
            rbProtocol214.Text = resources.ConfigCtrlStep_rbProtocol214_Text;
            rbProtocol242.Text = resources.ConfigCtrlStep_rbProtocol242_Text;
            lblAuthor.Text = resources.ConfigCtrlStep_lblAuthor_Text;
            lblAuthorization.Text = resources.ConfigCtrlStep_lblAuthorization_Text;
            lblDescription.Text = resources.ConfigCtrlStep_lblDescription_Text;
            lblOrganization.Text = resources.ConfigCtrlStep_lblOrganization_Text;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on managed disposal and only if it was set;
            // InitializeComponent never assigns it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are a 29 px checkbox, the 47 px output folder, the 100 px protocol choice and four
        /// 27 px header fields, then a filler row taking the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cbAutoStep = new CheckBox();
            this.gbOutputFolder = new GroupBox();
            this.dnbStepOutputFolder = new DirectoryNameBox();
            this.gbAppProtocol = new GroupBox();
            this.rbProtocol203 = new RadioButton();
            this.rbProtocol214 = new RadioButton();
            this.rbProtocol242 = new RadioButton();
            this.tlpHeader = new TableLayoutPanel();
            this.lblAuthor = new Label();
            this.tbAuthor = new TextBox();
            this.lblAuthorization = new Label();
            this.tbAuthorization = new TextBox();
            this.lblDescription = new Label();
            this.tbDescription = new TextBox();
            this.lblOrganization = new Label();
            this.tbOrganization = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbOutputFolder.SuspendLayout();
            this.gbAppProtocol.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbAutoStep, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbOutputFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbAppProtocol, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tlpHeader, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 114F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbAutoStep
            // 
            this.cbAutoStep.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbAutoStep.AutoSize = true;
            this.cbAutoStep.Name = "cbAutoStep";
            this.cbAutoStep.TabIndex = 0;
            this.cbAutoStep.Text = "Automatically export STEP";
            this.cbAutoStep.UseVisualStyleBackColor = true;
            // 
            // gbOutputFolder
            // 
            this.gbOutputFolder.Controls.Add(this.dnbStepOutputFolder);
            this.gbOutputFolder.Dock = DockStyle.Fill;
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.TabIndex = 1;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Export folder";
            // 
            // dnbStepOutputFolder
            // 
            this.dnbStepOutputFolder.DirectoryName = "";
            this.dnbStepOutputFolder.Dock = DockStyle.Fill;
            this.dnbStepOutputFolder.MaximumSize = new Size(1000, 20);
            this.dnbStepOutputFolder.MinimumSize = new Size(50, 20);
            this.dnbStepOutputFolder.Name = "dnbStepOutputFolder";
            this.dnbStepOutputFolder.TabIndex = 0;
            // 
            // gbAppProtocol
            // 
            this.gbAppProtocol.Controls.Add(this.rbProtocol242);
            this.gbAppProtocol.Controls.Add(this.rbProtocol214);
            this.gbAppProtocol.Controls.Add(this.rbProtocol203);
            this.gbAppProtocol.Dock = DockStyle.Fill;
            this.gbAppProtocol.Name = "gbAppProtocol";
            this.gbAppProtocol.TabIndex = 2;
            this.gbAppProtocol.TabStop = false;
            this.gbAppProtocol.Text = "STEP Application Protocol";
            // 
            // rbProtocol203
            // 
            this.rbProtocol203.AutoSize = true;
            this.rbProtocol203.Location = new Point(9, 19);
            this.rbProtocol203.Name = "rbProtocol203";
            this.rbProtocol203.TabIndex = 0;
            this.rbProtocol203.Text = "Protocol 203";
            this.rbProtocol203.UseVisualStyleBackColor = true;
            // 
            // rbProtocol214
            // 
            this.rbProtocol214.AutoSize = true;
            this.rbProtocol214.Location = new Point(9, 42);
            this.rbProtocol214.Name = "rbProtocol214";
            this.rbProtocol214.TabIndex = 1;
            this.rbProtocol214.Text = "Protocol 214";
            this.rbProtocol214.UseVisualStyleBackColor = true;
            // 
            // rbProtocol242
            // 
            this.rbProtocol242.AutoSize = true;
            this.rbProtocol242.Location = new Point(9, 65);
            this.rbProtocol242.Name = "rbProtocol242";
            this.rbProtocol242.TabIndex = 2;
            this.rbProtocol242.Text = "Protocol 242";
            this.rbProtocol242.UseVisualStyleBackColor = true;
            // 
            // tlpHeader
            // 
            this.tlpHeader.ColumnCount = 2;
            this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpHeader.Controls.Add(this.lblAuthor, 0, 0);
            this.tlpHeader.Controls.Add(this.tbAuthor, 1, 0);
            this.tlpHeader.Controls.Add(this.lblAuthorization, 0, 1);
            this.tlpHeader.Controls.Add(this.tbAuthorization, 1, 1);
            this.tlpHeader.Controls.Add(this.lblDescription, 0, 2);
            this.tlpHeader.Controls.Add(this.tbDescription, 1, 2);
            this.tlpHeader.Controls.Add(this.lblOrganization, 0, 3);
            this.tlpHeader.Controls.Add(this.tbOrganization, 1, 3);
            this.tlpHeader.Dock = DockStyle.Fill;
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 4;
            for (var i = 0; i < 4; i++) this.tlpHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpHeader.TabIndex = 3;
            // 
            // lblAuthor, lblAuthorization, lblDescription, lblOrganization
            // 
            this.lblAuthor.Anchor = AnchorStyles.Left;
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Text = "Author:";
            this.lblAuthorization.Anchor = AnchorStyles.Left;
            this.lblAuthorization.AutoSize = true;
            this.lblAuthorization.Name = "lblAuthorization";
            this.lblAuthorization.Text = "Authorization:";
            this.lblDescription.Anchor = AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description:";
            this.lblOrganization.Anchor = AnchorStyles.Left;
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Text = "Organization:";
            // 
            // tbAuthor, tbAuthorization, tbDescription, tbOrganization
            // 
            this.tbAuthor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.TabIndex = 0;
            this.tbAuthorization.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbAuthorization.Name = "tbAuthorization";
            this.tbAuthorization.TabIndex = 1;
            this.tbDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.TabIndex = 2;
            this.tbOrganization.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbOrganization.Name = "tbOrganization";
            this.tbOrganization.TabIndex = 3;
            // 
            // StepConfigCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StepConfigCtrl";
            this.Size = new Size(800, 500);
            this.Load += new EventHandler(this.StepConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.gbAppProtocol.ResumeLayout(false);
            this.gbAppProtocol.PerformLayout();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
