namespace Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl
{
    partial class PropertiesEditorConfigCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbDocumentTypes;
        private System.Windows.Forms.TreeView tvDocumentTypes;
        private System.Windows.Forms.GroupBox gbProperties;
        private Valrizo.T4I.PropertiesEditor.PropertiesSelector.LocalizedPropertyInfoSelectorCtrl propertyInfoSelectorCtrl1;
        private System.Windows.Forms.GroupBox gbSlectedProperties;
        private System.Windows.Forms.TableLayoutPanel tlpSelected;
        private System.Windows.Forms.ListBox lbProperties;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnSelectProperties;
        private System.Windows.Forms.Button btnAddMaterial;
        private System.Windows.Forms.Button btnCopyFromParent;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnRemoveSelected;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private System.Windows.Forms.Label lblPropertySet;
        private System.Windows.Forms.TextBox tbPropertySet;
        private System.Windows.Forms.Label lblPropertyName;
        private System.Windows.Forms.TextBox tbPropertyName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblValueType;
        private Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl.ValueTypeEnumRadioBox valueTypeEnumRadioBox1;
        private System.Windows.Forms.Label lblValues;
        private System.Windows.Forms.TextBox tbValues;
        private System.Windows.Forms.Label lblReadOnly;
        private System.Windows.Forms.CheckBox cbReadOnly;
        private System.Windows.Forms.GroupBox gbGeneral;
        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Label lblDialogTitle;
        private System.Windows.Forms.TextBox tbDialogTitle;
        private System.Windows.Forms.Label lblBorderSize;
        private System.Windows.Forms.NumericUpDown nudBorderSize;
        private System.Windows.Forms.Label lblLineSpacing;
        private System.Windows.Forms.NumericUpDown nudLineSpacing;
        private System.Windows.Forms.Label lblLabelWidth;
        private System.Windows.Forms.NumericUpDown nudLabelWidth;
        private System.Windows.Forms.Label lblCreateButtonInQAT;
        private System.Windows.Forms.CheckBox cbCreateButtonInQAT;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbDocumentTypes = new System.Windows.Forms.GroupBox();
            this.tvDocumentTypes = new System.Windows.Forms.TreeView();
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.propertyInfoSelectorCtrl1 = new Valrizo.T4I.PropertiesEditor.PropertiesSelector.LocalizedPropertyInfoSelectorCtrl();
            this.gbSlectedProperties = new System.Windows.Forms.GroupBox();
            this.tlpSelected = new System.Windows.Forms.TableLayoutPanel();
            this.lbProperties = new System.Windows.Forms.ListBox();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelectProperties = new System.Windows.Forms.Button();
            this.btnAddMaterial = new System.Windows.Forms.Button();
            this.btnCopyFromParent = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnRemoveSelected = new System.Windows.Forms.Button();
            this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblPropertySet = new System.Windows.Forms.Label();
            this.tbPropertySet = new System.Windows.Forms.TextBox();
            this.lblPropertyName = new System.Windows.Forms.Label();
            this.tbPropertyName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.lblValueType = new System.Windows.Forms.Label();
            this.valueTypeEnumRadioBox1 = new Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl.ValueTypeEnumRadioBox();
            this.lblValues = new System.Windows.Forms.Label();
            this.tbValues = new System.Windows.Forms.TextBox();
            this.lblReadOnly = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblDialogTitle = new System.Windows.Forms.Label();
            this.tbDialogTitle = new System.Windows.Forms.TextBox();
            this.lblBorderSize = new System.Windows.Forms.Label();
            this.nudBorderSize = new System.Windows.Forms.NumericUpDown();
            this.lblLineSpacing = new System.Windows.Forms.Label();
            this.nudLineSpacing = new System.Windows.Forms.NumericUpDown();
            this.lblLabelWidth = new System.Windows.Forms.Label();
            this.nudLabelWidth = new System.Windows.Forms.NumericUpDown();
            this.lblCreateButtonInQAT = new System.Windows.Forms.Label();
            this.cbCreateButtonInQAT = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            this.gbDocumentTypes.SuspendLayout();
            this.gbProperties.SuspendLayout();
            this.gbSlectedProperties.SuspendLayout();
            this.tlpSelected.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.tlpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.Controls.Add(this.gbDocumentTypes, 0, 0);
            this.tlpMain.Controls.Add(this.gbProperties, 0, 1);
            this.tlpMain.Controls.Add(this.gbSlectedProperties, 1, 0);
            this.tlpMain.Controls.Add(this.gbGeneral, 0, 2);
            this.tlpMain.SetRowSpan(this.gbSlectedProperties, 2);
            this.tlpMain.SetColumnSpan(this.gbGeneral, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.MinimumSize = new System.Drawing.Size(700, 560);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpMain.Size = new System.Drawing.Size(700, 560);
            this.tlpMain.TabIndex = 0;
            // 
            // gbDocumentTypes
            // 
            this.gbDocumentTypes.Controls.Add(this.tvDocumentTypes);
            this.gbDocumentTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDocumentTypes.Name = "gbDocumentTypes";
            this.gbDocumentTypes.TabIndex = 0;
            this.gbDocumentTypes.TabStop = false;
            this.gbDocumentTypes.Text = "Document types";
            // 
            // tvDocumentTypes
            // 
            this.tvDocumentTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDocumentTypes.HideSelection = false;
            this.tvDocumentTypes.Name = "tvDocumentTypes";
            this.tvDocumentTypes.TabIndex = 0;
            this.tvDocumentTypes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDocumentTypes_AfterSelect);
            // 
            // gbProperties
            // 
            this.gbProperties.Controls.Add(this.propertyInfoSelectorCtrl1);
            this.gbProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.TabIndex = 1;
            this.gbProperties.TabStop = false;
            this.gbProperties.Text = "Available properties";
            // 
            // propertyInfoSelectorCtrl1
            // 
            this.propertyInfoSelectorCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyInfoSelectorCtrl1.Name = "propertyInfoSelectorCtrl1";
            this.propertyInfoSelectorCtrl1.TabIndex = 0;
            // 
            // gbSlectedProperties
            // 
            this.gbSlectedProperties.Controls.Add(this.tlpSelected);
            this.gbSlectedProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSlectedProperties.Name = "gbSlectedProperties";
            this.gbSlectedProperties.TabIndex = 2;
            this.gbSlectedProperties.TabStop = false;
            this.gbSlectedProperties.Text = "Selected properties";
            // 
            // tlpSelected
            // 
            this.tlpSelected.ColumnCount = 2;
            this.tlpSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpSelected.Controls.Add(this.lbProperties, 0, 0);
            this.tlpSelected.Controls.Add(this.flpButtons, 1, 0);
            this.tlpSelected.Controls.Add(this.tlpDetails, 0, 1);
            this.tlpSelected.SetColumnSpan(this.tlpDetails, 2);
            this.tlpSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelected.Name = "tlpSelected";
            this.tlpSelected.RowCount = 2;
            this.tlpSelected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpSelected.TabIndex = 0;
            // 
            // lbProperties
            // 
            this.lbProperties.DisplayMember = "DisplayName";
            this.lbProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProperties.Name = "lbProperties";
            this.lbProperties.TabIndex = 0;
            this.lbProperties.SelectedIndexChanged += new System.EventHandler(this.lbProperties_SelectedIndexChanged);
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnSelectProperties);
            this.flpButtons.Controls.Add(this.btnAddMaterial);
            this.flpButtons.Controls.Add(this.btnCopyFromParent);
            this.flpButtons.Controls.Add(this.btnMoveUp);
            this.flpButtons.Controls.Add(this.btnMoveDown);
            this.flpButtons.Controls.Add(this.btnRemoveSelected);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.TabIndex = 1;
            // 
            // btnSelectProperties
            // 
            this.btnSelectProperties.Name = "btnSelectProperties";
            this.btnSelectProperties.Size = new System.Drawing.Size(120, 23);
            this.btnSelectProperties.TabIndex = 0;
            this.btnSelectProperties.Text = "Select properties";
            this.btnSelectProperties.UseVisualStyleBackColor = true;
            this.btnSelectProperties.Click += new System.EventHandler(this.btnSelectProperties_Click);
            // 
            // btnAddMaterial
            // 
            this.btnAddMaterial.Name = "btnAddMaterial";
            this.btnAddMaterial.Size = new System.Drawing.Size(120, 23);
            this.btnAddMaterial.TabIndex = 1;
            this.btnAddMaterial.Text = "Add material";
            this.btnAddMaterial.UseVisualStyleBackColor = true;
            this.btnAddMaterial.Click += new System.EventHandler(this.btnAddMaterial_Click);
            // 
            // btnCopyFromParent
            // 
            this.btnCopyFromParent.Name = "btnCopyFromParent";
            this.btnCopyFromParent.Size = new System.Drawing.Size(120, 23);
            this.btnCopyFromParent.TabIndex = 2;
            this.btnCopyFromParent.Text = "Copy from parent";
            this.btnCopyFromParent.UseVisualStyleBackColor = true;
            this.btnCopyFromParent.Click += new System.EventHandler(this.btnCopyFromParent_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(120, 23);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(120, 23);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnRemoveSelected
            // 
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.Size = new System.Drawing.Size(120, 23);
            this.btnRemoveSelected.TabIndex = 5;
            this.btnRemoveSelected.Text = "Remove selected";
            this.btnRemoveSelected.UseVisualStyleBackColor = true;
            this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
            // 
            // tlpDetails
            // 
            this.tlpDetails.ColumnCount = 2;
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.Controls.Add(this.lblPropertySet, 0, 0);
            this.tlpDetails.Controls.Add(this.tbPropertySet, 1, 0);
            this.tlpDetails.Controls.Add(this.lblPropertyName, 0, 1);
            this.tlpDetails.Controls.Add(this.tbPropertyName, 1, 1);
            this.tlpDetails.Controls.Add(this.lblDisplayName, 0, 2);
            this.tlpDetails.Controls.Add(this.tbDisplayName, 1, 2);
            this.tlpDetails.Controls.Add(this.lblValueType, 0, 3);
            this.tlpDetails.Controls.Add(this.valueTypeEnumRadioBox1, 1, 3);
            this.tlpDetails.Controls.Add(this.lblValues, 0, 4);
            this.tlpDetails.Controls.Add(this.tbValues, 1, 4);
            this.tlpDetails.Controls.Add(this.lblReadOnly, 0, 5);
            this.tlpDetails.Controls.Add(this.cbReadOnly, 1, 5);
            this.tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 6;
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDetails.TabIndex = 2;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.tlpGeneral);
            this.gbGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.TabIndex = 3;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.ColumnCount = 2;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.Controls.Add(this.lblDialogTitle, 0, 0);
            this.tlpGeneral.Controls.Add(this.tbDialogTitle, 1, 0);
            this.tlpGeneral.Controls.Add(this.lblBorderSize, 0, 1);
            this.tlpGeneral.Controls.Add(this.nudBorderSize, 1, 1);
            this.tlpGeneral.Controls.Add(this.lblLineSpacing, 0, 2);
            this.tlpGeneral.Controls.Add(this.nudLineSpacing, 1, 2);
            this.tlpGeneral.Controls.Add(this.lblLabelWidth, 0, 3);
            this.tlpGeneral.Controls.Add(this.nudLabelWidth, 1, 3);
            this.tlpGeneral.Controls.Add(this.lblCreateButtonInQAT, 0, 4);
            this.tlpGeneral.Controls.Add(this.cbCreateButtonInQAT, 1, 4);
            this.tlpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 5;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.TabIndex = 2;
            // 
            // lblPropertySet
            // 
            this.lblPropertySet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPropertySet.AutoSize = true;
            this.lblPropertySet.Name = "lblPropertySet";
            this.lblPropertySet.TabIndex = 0;
            this.lblPropertySet.Text = "Property set";
            // 
            // tbPropertySet
            // 
            this.tbPropertySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPropertySet.TextChanged += new System.EventHandler(this.Details_Changed);
            this.tbPropertySet.Name = "tbPropertySet";
            this.tbPropertySet.TabIndex = 1;
            // 
            // lblPropertyName
            // 
            this.lblPropertyName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPropertyName.AutoSize = true;
            this.lblPropertyName.Name = "lblPropertyName";
            this.lblPropertyName.TabIndex = 0;
            this.lblPropertyName.Text = "Property name";
            // 
            // tbPropertyName
            // 
            this.tbPropertyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPropertyName.TextChanged += new System.EventHandler(this.Details_Changed);
            this.tbPropertyName.Name = "tbPropertyName";
            this.tbPropertyName.TabIndex = 1;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "Display name";
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDisplayName.TextChanged += new System.EventHandler(this.Details_Changed);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.TabIndex = 1;
            // 
            // lblValueType
            // 
            this.lblValueType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValueType.AutoSize = true;
            this.lblValueType.Name = "lblValueType";
            this.lblValueType.TabIndex = 0;
            this.lblValueType.Text = "Value type";
            // 
            // valueTypeEnumRadioBox1
            // 
            this.valueTypeEnumRadioBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTypeEnumRadioBox1.OnSelectedEnumValueChanged += new Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl.OnSelectedEnumValueChangedHandler(this.valueTypeEnumRadioBox1_OnSelectedEnumValueChanged);
            this.valueTypeEnumRadioBox1.Name = "valueTypeEnumRadioBox1";
            this.valueTypeEnumRadioBox1.TabIndex = 1;
            // 
            // lblValues
            // 
            this.lblValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValues.AutoSize = true;
            this.lblValues.Name = "lblValues";
            this.lblValues.TabIndex = 0;
            this.lblValues.Text = "Values";
            // 
            // tbValues
            // 
            this.tbValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbValues.TextChanged += new System.EventHandler(this.Details_Changed);
            this.tbValues.Name = "tbValues";
            this.tbValues.TabIndex = 1;
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReadOnly.AutoSize = true;
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.TabIndex = 0;
            this.lblReadOnly.Text = "Read only";
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.CheckedChanged += new System.EventHandler(this.Details_Changed);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.TabIndex = 1;
            // 
            // lblDialogTitle
            // 
            this.lblDialogTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDialogTitle.AutoSize = true;
            this.lblDialogTitle.Name = "lblDialogTitle";
            this.lblDialogTitle.TabIndex = 0;
            this.lblDialogTitle.Text = "Dialog title";
            // 
            // tbDialogTitle
            // 
            this.tbDialogTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDialogTitle.Name = "tbDialogTitle";
            this.tbDialogTitle.TabIndex = 1;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.TabIndex = 0;
            this.lblBorderSize.Text = "Border size";
            // 
            // nudBorderSize
            // 
            this.nudBorderSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudBorderSize.Name = "nudBorderSize";
            this.nudBorderSize.TabIndex = 1;
            // 
            // lblLineSpacing
            // 
            this.lblLineSpacing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLineSpacing.AutoSize = true;
            this.lblLineSpacing.Name = "lblLineSpacing";
            this.lblLineSpacing.TabIndex = 0;
            this.lblLineSpacing.Text = "Line spacing";
            // 
            // nudLineSpacing
            // 
            this.nudLineSpacing.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudLineSpacing.Name = "nudLineSpacing";
            this.nudLineSpacing.TabIndex = 1;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.TabIndex = 0;
            this.lblLabelWidth.Text = "Label width";
            // 
            // nudLabelWidth
            // 
            this.nudLabelWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudLabelWidth.Name = "nudLabelWidth";
            this.nudLabelWidth.TabIndex = 1;
            // 
            // lblCreateButtonInQAT
            // 
            this.lblCreateButtonInQAT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreateButtonInQAT.AutoSize = true;
            this.lblCreateButtonInQAT.Name = "lblCreateButtonInQAT";
            this.lblCreateButtonInQAT.TabIndex = 0;
            this.lblCreateButtonInQAT.Text = "Create button in QAT";
            // 
            // cbCreateButtonInQAT
            // 
            this.cbCreateButtonInQAT.AutoSize = true;
            this.cbCreateButtonInQAT.Name = "cbCreateButtonInQAT";
            this.cbCreateButtonInQAT.TabIndex = 1;
            // 
            // PropertiesEditorConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpMain);
            this.Name = "PropertiesEditorConfigCtrl";
            this.Size = new System.Drawing.Size(700, 560);
            this.Load += new System.EventHandler(this.PropertiesEditorConfigCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).EndInit();
            this.tlpGeneral.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.tlpDetails.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.tlpSelected.ResumeLayout(false);
            this.gbSlectedProperties.ResumeLayout(false);
            this.gbProperties.ResumeLayout(false);
            this.gbDocumentTypes.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
