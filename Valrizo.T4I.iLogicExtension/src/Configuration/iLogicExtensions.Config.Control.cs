/*
 * Edits the settings for rules that run on five document events (after new, after open, before
 * save, after save, before close). Each event has a run checkbox and a rule-file box. A read-only
 * text describes the edit-commands entry. Values move between the held config object and the
 * controls through the two copy methods, which only log a warning when no config is held. Controls
 * are filled right after construction and again on Load, after the texts are localized and the
 * file dialogs set up; copying edits back is left to callers of
 * SetValuesFromControlsToConfigItems.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.EvneRa.MfgCommon.Forms;
using Valrizo.T4I.iLogicExtension.Properties;
using log4net;

namespace Valrizo.T4I.iLogicExtension.Configuration
{
	public sealed class iLogicExtensionsConfigCtrl : ConfigControl
	{
		#region Logger

		/// <summary>
		/// Logger
		/// </summary>
		private static readonly ILog Logger =
			LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

		#endregion

		/// <summary>
		/// Config edited in place; null when the parameterless constructor is used, which turns
		/// both copy methods into logged no-ops.
		/// </summary>
		private readonly iLogicExtensionsConfig c;

		public iLogicExtensionsConfigCtrl()
			: base()
		{
			InitializeComponent();
		}

		public iLogicExtensionsConfigCtrl(iLogicExtensionsConfig c)
			: base(c)
		{
			this.c = c;

			InitializeComponent();
			// The controls exist only after InitializeComponent, so the copy has to come after it.
			SetValuesFromConfigItemsToControls();
		}

		public override void SetValuesFromConfigItemsToControls()
		{
			Logger.Info("Start");
			if (c == null)
			{
				Logger.Warn("Config is null");
				return;
			}

			// Each event maps one config name to its file box and one flag to its checkbox; adding
			// an event means extending both copy methods in step.
			fnbAfterNewRuleName.FileName = c.AfterNewRuleName;
			cbRunRuleAfterNew.Checked = c.RunRuleAfterNew;

			fnbAfterOpenRuleName.FileName = c.AfterOpenRuleName;
			cbRunRuleAfterOpen.Checked = c.RunRuleAfterOpen;

			fnbBeforeSaveRuleName.FileName = c.BeforeSaveRuleName;
			cbRunRuleBeforeSave.Checked = c.RunRuleBeforeSave;

			fnbAfterSaveRuleName.FileName = c.AfterSaveRuleName;
			cbRunRuleAfterSave.Checked = c.RunRuleAfterSave;

			fnbBeforeCloseRuleName.FileName = c.BeforeCloseRuleName;
			cbRunRuleBeforeClose.Checked = c.RunRuleBeforeClose;

			Logger.Info("Successful");
		}

		public override void SetValuesFromControlsToConfigItems()
		{
			Logger.Info("Start");
			if (c == null)
			{
				Logger.Warn("Config is null");
				return;
			}

			// Writes every field back, changed or not, straight into the shared config instance.
			c.AfterNewRuleName = fnbAfterNewRuleName.FileName;
			c.RunRuleAfterNew = cbRunRuleAfterNew.Checked;

			c.AfterOpenRuleName = fnbAfterOpenRuleName.FileName;
			c.RunRuleAfterOpen = cbRunRuleAfterOpen.Checked;

			c.BeforeSaveRuleName = fnbBeforeSaveRuleName.FileName;
			c.RunRuleBeforeSave = cbRunRuleBeforeSave.Checked;

			c.AfterSaveRuleName = fnbAfterSaveRuleName.FileName;
			c.RunRuleAfterSave = cbRunRuleAfterSave.Checked;

			c.BeforeCloseRuleName = fnbBeforeCloseRuleName.FileName;
			c.RunRuleBeforeClose = cbRunRuleBeforeClose.Checked;

			Logger.Info("Successful");
		}

		#region Control events

		/// <summary>
		/// Copies the config in again, so the control shows the config as it stands when first
		/// loaded, not only as it stood at construction.
		/// </summary>
		private void iLogicExtensionsConfigCtrl_Load(object sender, EventArgs e)
		{
			Logger.Info("Start");

			LocalizeControl();
			SetFileNameBoxes();
			SetValuesFromConfigItemsToControls();

			Logger.Info("Successful");
		}

		#endregion

		#region Helper functions

		private void LocalizeControl()
		{
			gbAutoRules.Text = Resources.iLogicExtensionsConfigCtrl_gbAutoRules_Text;

			gbAfterNew.Text = Resources.iLogicExtensionsConfigCtrl_gbAfterNew_Text;
			cbRunRuleAfterNew.Text = Resources.iLogicExtensionsConfigCtrl_cbRunRule_Text;

			gbAfterOpen.Text = Resources.iLogicExtensionsConfigCtrl_gbAfterOpen_Text;
			cbRunRuleAfterOpen.Text = Resources.iLogicExtensionsConfigCtrl_cbRunRule_Text;

			gbBeforeSave.Text = Resources.iLogicExtensionsConfigCtrl_gbBeforeSave_Text;
			cbRunRuleBeforeSave.Text = Resources.iLogicExtensionsConfigCtrl_cbRunRule_Text;

			gbAfterSave.Text = Resources.iLogicExtensionsConfigCtrl_gbAfterSave_Text;
			cbRunRuleAfterSave.Text = Resources.iLogicExtensionsConfigCtrl_cbRunRule_Text;

			gbBeforeClose.Text = Resources.iLogicExtensionsConfigCtrl_gbBeforeClose_Text;
			cbRunRuleBeforeClose.Text = Resources.iLogicExtensionsConfigCtrl_cbRunRule_Text;

			gbiLogicCommands.Text = Resources.EditCommandsCmdDisplayName;
			// The caption and the format placeholder take the same display name, so the
			// explanatory text names the command exactly as the group title does.
			tbiLogicCommands.Text = string.Format(Resources.iLogicExtensionsConfigCtrl_tbiLogicCommands_Text,
				Resources.EditCommandsCmdDisplayName);
		}

		/// <summary>
		/// The designer already sets RuleFile mode; this also sets the dialog's filter and title
		/// from resources and empties its preset file name.
		/// </summary>
		private void SetFileNameBox(FileNameBox fnb)
		{
			fnb.FileMode = FileNameBox.FileModeEnum.RuleFile;

			OpenFileDialog fileDialog = fnb.OpenFileDialog;
			fileDialog.Filter = Resources.iLogicExtensionsConfigCtrl_fileDialog_Filter;
			fileDialog.Title = Resources.iLogicExtensionsConfigCtrl_fileDialog_Title;
			fileDialog.FileName = "";
		}

		private void SetFileNameBoxes()
		{
			SetFileNameBox(fnbAfterNewRuleName);
			SetFileNameBox(fnbAfterOpenRuleName);
			SetFileNameBox(fnbBeforeSaveRuleName);
			SetFileNameBox(fnbAfterSaveRuleName);
			SetFileNameBox(fnbBeforeCloseRuleName);
		}

		#endregion

		#region Designer

		// Required designer variable.
		private readonly IContainer components = null;

		private FileNameBox fnbAfterNewRuleName;
		private CheckBox cbRunRuleAfterNew;
		private TableLayoutPanel tableLayoutPanel1;
		private GroupBox gbAfterNew;
		private TableLayoutPanel tableLayoutPanel2;
		private GroupBox gbBeforeSave;
		private TableLayoutPanel tableLayoutPanel3;
		private CheckBox cbRunRuleBeforeSave;
		private FileNameBox fnbBeforeSaveRuleName;
		private GroupBox gbBeforeClose;
		private TableLayoutPanel tableLayoutPanel6;
		private CheckBox cbRunRuleBeforeClose;
		private FileNameBox fnbBeforeCloseRuleName;
		private GroupBox gbAfterSave;
		private TableLayoutPanel tableLayoutPanel5;
		private CheckBox cbRunRuleAfterSave;
		private FileNameBox fnbAfterSaveRuleName;
		private GroupBox gbAfterOpen;
		private TableLayoutPanel tableLayoutPanel4;
		private CheckBox cbRunRuleAfterOpen;
		private FileNameBox fnbAfterOpenRuleName;
		private GroupBox gbiLogicCommands;
		private TextBox tbiLogicCommands;
		private TableLayoutPanel tableLayoutPanel7;
		private GroupBox gbAutoRules;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// An outer one-column table puts the auto-rules group, which takes all remaining height,
		/// above a 100-pixel commands group. Inside it a two-column grid has 100-pixel rows: After
		/// New, Before Save and Before Close on the left, After Open and After Save on the right.
		/// Each event group stacks its checkbox above its file box.
		/// </summary>
		private void InitializeComponent()
		{
			this.fnbAfterNewRuleName = new Valrizo.EvneRa.MfgCommon.Forms.FileNameBox();
			this.cbRunRuleAfterNew = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbAfterNew = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.gbBeforeClose = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.cbRunRuleBeforeClose = new System.Windows.Forms.CheckBox();
			this.fnbBeforeCloseRuleName = new Valrizo.EvneRa.MfgCommon.Forms.FileNameBox();
			this.gbAfterSave = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.cbRunRuleAfterSave = new System.Windows.Forms.CheckBox();
			this.fnbAfterSaveRuleName = new Valrizo.EvneRa.MfgCommon.Forms.FileNameBox();
			this.gbAfterOpen = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.cbRunRuleAfterOpen = new System.Windows.Forms.CheckBox();
			this.fnbAfterOpenRuleName = new Valrizo.EvneRa.MfgCommon.Forms.FileNameBox();
			this.gbBeforeSave = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.cbRunRuleBeforeSave = new System.Windows.Forms.CheckBox();
			this.fnbBeforeSaveRuleName = new Valrizo.EvneRa.MfgCommon.Forms.FileNameBox();
			this.gbiLogicCommands = new System.Windows.Forms.GroupBox();
			this.tbiLogicCommands = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.gbAutoRules = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbAfterNew.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gbBeforeClose.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.gbAfterSave.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.gbAfterOpen.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.gbBeforeSave.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbiLogicCommands.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.gbAutoRules.SuspendLayout();
			this.SuspendLayout();
			// 
			// fnbAfterNewRuleName
			// 
			this.fnbAfterNewRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.fnbAfterNewRuleName.FileMode = Valrizo.EvneRa.MfgCommon.Forms.FileNameBox.FileModeEnum.RuleFile;
			this.fnbAfterNewRuleName.FileName = "";
			this.fnbAfterNewRuleName.Location = new System.Drawing.Point(3, 46);
			this.fnbAfterNewRuleName.MaximumSize = new System.Drawing.Size(1000, 20);
			this.fnbAfterNewRuleName.MinimumSize = new System.Drawing.Size(50, 20);
			this.fnbAfterNewRuleName.Name = "fnbAfterNewRuleName";
			this.fnbAfterNewRuleName.Size = new System.Drawing.Size(232, 20);
			this.fnbAfterNewRuleName.TabIndex = 0;
			// 
			// cbRunRuleAfterNew
			// 
			this.cbRunRuleAfterNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRunRuleAfterNew.AutoSize = true;
			this.cbRunRuleAfterNew.Location = new System.Drawing.Point(3, 10);
			this.cbRunRuleAfterNew.Name = "cbRunRuleAfterNew";
			this.cbRunRuleAfterNew.Size = new System.Drawing.Size(232, 17);
			this.cbRunRuleAfterNew.TabIndex = 1;
			this.cbRunRuleAfterNew.Text = "RunRuleAfterNew";
			this.cbRunRuleAfterNew.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.cbRunRuleAfterNew, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.fnbAfterNewRuleName, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(238, 75);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// gbAfterNew
			// 
			this.gbAfterNew.Controls.Add(this.tableLayoutPanel1);
			this.gbAfterNew.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAfterNew.Location = new System.Drawing.Point(3, 3);
			this.gbAfterNew.Name = "gbAfterNew";
			this.gbAfterNew.Size = new System.Drawing.Size(244, 94);
			this.gbAfterNew.TabIndex = 3;
			this.gbAfterNew.TabStop = false;
			this.gbAfterNew.Text = "AfterNew";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoScroll = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.gbBeforeClose, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.gbAfterSave, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.gbAfterNew, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.gbAfterOpen, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.gbBeforeSave, 0, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(500, 372);
			this.tableLayoutPanel2.TabIndex = 4;
			// 
			// gbBeforeClose
			// 
			this.gbBeforeClose.Controls.Add(this.tableLayoutPanel6);
			this.gbBeforeClose.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBeforeClose.Location = new System.Drawing.Point(3, 203);
			this.gbBeforeClose.Name = "gbBeforeClose";
			this.gbBeforeClose.Size = new System.Drawing.Size(244, 94);
			this.gbBeforeClose.TabIndex = 7;
			this.gbBeforeClose.TabStop = false;
			this.gbBeforeClose.Text = "BeforeClose";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 1;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.Controls.Add(this.cbRunRuleBeforeClose, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.fnbBeforeCloseRuleName, 0, 1);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 2;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(238, 75);
			this.tableLayoutPanel6.TabIndex = 2;
			// 
			// cbRunRuleBeforeClose
			// 
			this.cbRunRuleBeforeClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRunRuleBeforeClose.AutoSize = true;
			this.cbRunRuleBeforeClose.Location = new System.Drawing.Point(3, 10);
			this.cbRunRuleBeforeClose.Name = "cbRunRuleBeforeClose";
			this.cbRunRuleBeforeClose.Size = new System.Drawing.Size(232, 17);
			this.cbRunRuleBeforeClose.TabIndex = 1;
			this.cbRunRuleBeforeClose.Text = "RunRuleBeforeClose";
			this.cbRunRuleBeforeClose.UseVisualStyleBackColor = true;
			// 
			// fnbBeforeCloseRuleName
			// 
			this.fnbBeforeCloseRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.fnbBeforeCloseRuleName.FileMode = Valrizo.EvneRa.MfgCommon.Forms.FileNameBox.FileModeEnum.RuleFile;
			this.fnbBeforeCloseRuleName.FileName = "";
			this.fnbBeforeCloseRuleName.Location = new System.Drawing.Point(3, 46);
			this.fnbBeforeCloseRuleName.MaximumSize = new System.Drawing.Size(1000, 20);
			this.fnbBeforeCloseRuleName.MinimumSize = new System.Drawing.Size(50, 20);
			this.fnbBeforeCloseRuleName.Name = "fnbBeforeCloseRuleName";
			this.fnbBeforeCloseRuleName.Size = new System.Drawing.Size(232, 20);
			this.fnbBeforeCloseRuleName.TabIndex = 0;
			// 
			// gbAfterSave
			// 
			this.gbAfterSave.Controls.Add(this.tableLayoutPanel5);
			this.gbAfterSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAfterSave.Location = new System.Drawing.Point(253, 103);
			this.gbAfterSave.Name = "gbAfterSave";
			this.gbAfterSave.Size = new System.Drawing.Size(244, 94);
			this.gbAfterSave.TabIndex = 6;
			this.gbAfterSave.TabStop = false;
			this.gbAfterSave.Text = "AfterSave";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Controls.Add(this.cbRunRuleAfterSave, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.fnbAfterSaveRuleName, 0, 1);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(238, 75);
			this.tableLayoutPanel5.TabIndex = 2;
			// 
			// cbRunRuleAfterSave
			// 
			this.cbRunRuleAfterSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRunRuleAfterSave.AutoSize = true;
			this.cbRunRuleAfterSave.Location = new System.Drawing.Point(3, 10);
			this.cbRunRuleAfterSave.Name = "cbRunRuleAfterSave";
			this.cbRunRuleAfterSave.Size = new System.Drawing.Size(232, 17);
			this.cbRunRuleAfterSave.TabIndex = 1;
			this.cbRunRuleAfterSave.Text = "RunRuleAfterSave";
			this.cbRunRuleAfterSave.UseVisualStyleBackColor = true;
			// 
			// fnbAfterSaveRuleName
			// 
			this.fnbAfterSaveRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.fnbAfterSaveRuleName.FileMode = Valrizo.EvneRa.MfgCommon.Forms.FileNameBox.FileModeEnum.RuleFile;
			this.fnbAfterSaveRuleName.FileName = "";
			this.fnbAfterSaveRuleName.Location = new System.Drawing.Point(3, 46);
			this.fnbAfterSaveRuleName.MaximumSize = new System.Drawing.Size(1000, 20);
			this.fnbAfterSaveRuleName.MinimumSize = new System.Drawing.Size(50, 20);
			this.fnbAfterSaveRuleName.Name = "fnbAfterSaveRuleName";
			this.fnbAfterSaveRuleName.Size = new System.Drawing.Size(232, 20);
			this.fnbAfterSaveRuleName.TabIndex = 0;
			// 
			// gbAfterOpen
			// 
			this.gbAfterOpen.Controls.Add(this.tableLayoutPanel4);
			this.gbAfterOpen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAfterOpen.Location = new System.Drawing.Point(253, 3);
			this.gbAfterOpen.Name = "gbAfterOpen";
			this.gbAfterOpen.Size = new System.Drawing.Size(244, 94);
			this.gbAfterOpen.TabIndex = 5;
			this.gbAfterOpen.TabStop = false;
			this.gbAfterOpen.Text = "AfterOpen";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.cbRunRuleAfterOpen, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.fnbAfterOpenRuleName, 0, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(238, 75);
			this.tableLayoutPanel4.TabIndex = 2;
			// 
			// cbRunRuleAfterOpen
			// 
			this.cbRunRuleAfterOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRunRuleAfterOpen.AutoSize = true;
			this.cbRunRuleAfterOpen.Location = new System.Drawing.Point(3, 10);
			this.cbRunRuleAfterOpen.Name = "cbRunRuleAfterOpen";
			this.cbRunRuleAfterOpen.Size = new System.Drawing.Size(232, 17);
			this.cbRunRuleAfterOpen.TabIndex = 1;
			this.cbRunRuleAfterOpen.Text = "RunRuleAfterOpen";
			this.cbRunRuleAfterOpen.UseVisualStyleBackColor = true;
			// 
			// fnbAfterOpenRuleName
			// 
			this.fnbAfterOpenRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.fnbAfterOpenRuleName.FileMode = Valrizo.EvneRa.MfgCommon.Forms.FileNameBox.FileModeEnum.RuleFile;
			this.fnbAfterOpenRuleName.FileName = "";
			this.fnbAfterOpenRuleName.Location = new System.Drawing.Point(3, 46);
			this.fnbAfterOpenRuleName.MaximumSize = new System.Drawing.Size(1000, 20);
			this.fnbAfterOpenRuleName.MinimumSize = new System.Drawing.Size(50, 20);
			this.fnbAfterOpenRuleName.Name = "fnbAfterOpenRuleName";
			this.fnbAfterOpenRuleName.Size = new System.Drawing.Size(232, 20);
			this.fnbAfterOpenRuleName.TabIndex = 0;
			// 
			// gbBeforeSave
			// 
			this.gbBeforeSave.Controls.Add(this.tableLayoutPanel3);
			this.gbBeforeSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBeforeSave.Location = new System.Drawing.Point(3, 103);
			this.gbBeforeSave.Name = "gbBeforeSave";
			this.gbBeforeSave.Size = new System.Drawing.Size(244, 94);
			this.gbBeforeSave.TabIndex = 4;
			this.gbBeforeSave.TabStop = false;
			this.gbBeforeSave.Text = "BeforeSave";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.cbRunRuleBeforeSave, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.fnbBeforeSaveRuleName, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(238, 75);
			this.tableLayoutPanel3.TabIndex = 2;
			// 
			// cbRunRuleBeforeSave
			// 
			this.cbRunRuleBeforeSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRunRuleBeforeSave.AutoSize = true;
			this.cbRunRuleBeforeSave.Location = new System.Drawing.Point(3, 10);
			this.cbRunRuleBeforeSave.Name = "cbRunRuleBeforeSave";
			this.cbRunRuleBeforeSave.Size = new System.Drawing.Size(232, 17);
			this.cbRunRuleBeforeSave.TabIndex = 1;
			this.cbRunRuleBeforeSave.Text = "RunRuleBeforeSave";
			this.cbRunRuleBeforeSave.UseVisualStyleBackColor = true;
			// 
			// fnbBeforeSaveRuleName
			// 
			this.fnbBeforeSaveRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.fnbBeforeSaveRuleName.FileMode = Valrizo.EvneRa.MfgCommon.Forms.FileNameBox.FileModeEnum.RuleFile;
			this.fnbBeforeSaveRuleName.FileName = "";
			this.fnbBeforeSaveRuleName.Location = new System.Drawing.Point(3, 46);
			this.fnbBeforeSaveRuleName.MaximumSize = new System.Drawing.Size(1000, 20);
			this.fnbBeforeSaveRuleName.MinimumSize = new System.Drawing.Size(50, 20);
			this.fnbBeforeSaveRuleName.Name = "fnbBeforeSaveRuleName";
			this.fnbBeforeSaveRuleName.Size = new System.Drawing.Size(232, 20);
			this.fnbBeforeSaveRuleName.TabIndex = 0;
			// 
			// gbiLogicCommands
			// 
			this.gbiLogicCommands.Controls.Add(this.tbiLogicCommands);
			this.gbiLogicCommands.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbiLogicCommands.Location = new System.Drawing.Point(3, 400);
			this.gbiLogicCommands.Name = "gbiLogicCommands";
			this.gbiLogicCommands.Size = new System.Drawing.Size(506, 94);
			this.gbiLogicCommands.TabIndex = 9;
			this.gbiLogicCommands.TabStop = false;
			this.gbiLogicCommands.Text = "iLogicCommands";
			// 
			// tbiLogicCommands
			// 
			this.tbiLogicCommands.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbiLogicCommands.Location = new System.Drawing.Point(3, 16);
			this.tbiLogicCommands.Multiline = true;
			this.tbiLogicCommands.Name = "tbiLogicCommands";
			this.tbiLogicCommands.ReadOnly = true;
			this.tbiLogicCommands.Size = new System.Drawing.Size(500, 75);
			this.tbiLogicCommands.TabIndex = 8;
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 1;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Controls.Add(this.gbAutoRules, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.gbiLogicCommands, 0, 1);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 2;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(512, 497);
			this.tableLayoutPanel7.TabIndex = 10;
			// 
			// gbAutoRules
			// 
			this.gbAutoRules.Controls.Add(this.tableLayoutPanel2);
			this.gbAutoRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAutoRules.Location = new System.Drawing.Point(3, 3);
			this.gbAutoRules.Name = "gbAutoRules";
			this.gbAutoRules.Size = new System.Drawing.Size(506, 391);
			this.gbAutoRules.TabIndex = 11;
			this.gbAutoRules.TabStop = false;
			this.gbAutoRules.Text = "AutoRules";
			// 
			// iLogicExtensionsConfigCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel7);
			this.Name = "iLogicExtensionsConfigCtrl";
			this.Size = new System.Drawing.Size(512, 497);
			this.Load += new System.EventHandler(this.iLogicExtensionsConfigCtrl_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.gbAfterNew.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.gbBeforeClose.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.gbAfterSave.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.gbAfterOpen.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.gbBeforeSave.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.gbiLogicCommands.ResumeLayout(false);
			this.gbiLogicCommands.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.gbAutoRules.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
