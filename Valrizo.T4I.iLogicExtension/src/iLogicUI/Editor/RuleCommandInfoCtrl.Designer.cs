using System; using System.Diagnostics; using System.IO; using System.Windows.Forms;
namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    partial class RuleCommandInfoCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tbRuleDescription = new TextBox();
            tbRuleIcon = new TextBox();
            tbRuleDisplayName = new TextBox();
            tbRuleName = new TextBox();
            btnRemoveSelectedGui = new Button();
            btnAddNewGui = new Button();
            lbGuis = new ListBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tbToolTip = new TextBox();
            lblRuleName = new Label();
            lblRuleIcon = new Label();
            lblRuleDisplayName = new Label();
            lblRuleDescription = new Label();
            lblToolTip = new Label();
            btnBrowseRuleFile = new Button();
            btnBrowseRuleIcon = new Button();
            errorProvider1 = new ErrorProvider(components);
            gbButtonProperties = new GroupBox();
            gbButtonLocation = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            commandGuiCtrl1 = new CommandGuiCtrl();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( errorProvider1 ) ).BeginInit();
            gbButtonProperties.SuspendLayout();
            gbButtonLocation.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // tbRuleDescription
            // 
            tbRuleDescription.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            tbRuleDescription.Location = new System.Drawing.Point(153, 91);
            tbRuleDescription.Name = "tbRuleDescription";
            tbRuleDescription.Size = new System.Drawing.Size(315, 20);
            tbRuleDescription.TabIndex = 17;
            tbRuleDescription.TextChanged += tbRuleDescription_TextChanged;
            // 
            // tbRuleIcon
            // 
            tbRuleIcon.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            tbRuleIcon.Location = new System.Drawing.Point(153, 33);
            tbRuleIcon.Name = "tbRuleIcon";
            tbRuleIcon.Size = new System.Drawing.Size(315, 20);
            tbRuleIcon.TabIndex = 16;
            tbRuleIcon.TextChanged += tbRuleIcon_TextChanged;
            // 
            // tbRuleDisplayName
            // 
            tbRuleDisplayName.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            tbRuleDisplayName.Location = new System.Drawing.Point(153, 62);
            tbRuleDisplayName.Name = "tbRuleDisplayName";
            tbRuleDisplayName.Size = new System.Drawing.Size(315, 20);
            tbRuleDisplayName.TabIndex = 15;
            tbRuleDisplayName.TextChanged += tbRuleDisplayName_TextChanged;
            // 
            // tbRuleName
            // 
            tbRuleName.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            tbRuleName.Location = new System.Drawing.Point(153, 4);
            tbRuleName.Name = "tbRuleName";
            tbRuleName.Size = new System.Drawing.Size(315, 20);
            tbRuleName.TabIndex = 14;
            tbRuleName.TextChanged += tbRuleName_TextChanged;
            // 
            // btnRemoveSelectedGui
            // 
            btnRemoveSelectedGui.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            btnRemoveSelectedGui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnRemoveSelectedGui.Location = new System.Drawing.Point(128, 197);
            btnRemoveSelectedGui.Name = "btnRemoveSelectedGui";
            btnRemoveSelectedGui.Size = new System.Drawing.Size(119, 23);
            btnRemoveSelectedGui.TabIndex = 13;
            btnRemoveSelectedGui.Text = "Remove";
            btnRemoveSelectedGui.UseVisualStyleBackColor = true;
            btnRemoveSelectedGui.Click += btnRemoveSelectedGui_Click;
            // 
            // btnAddNewGui
            // 
            btnAddNewGui.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            btnAddNewGui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnAddNewGui.Location = new System.Drawing.Point(3, 197);
            btnAddNewGui.Name = "btnAddNewGui";
            btnAddNewGui.Size = new System.Drawing.Size(119, 23);
            btnAddNewGui.TabIndex = 12;
            btnAddNewGui.Text = "Add";
            btnAddNewGui.UseVisualStyleBackColor = true;
            btnAddNewGui.Click += btnAddNewGui_Click;
            // 
            // lbGuis
            // 
            tableLayoutPanel2.SetColumnSpan(lbGuis, 2);
            lbGuis.Dock = System.Windows.Forms.DockStyle.Fill;
            lbGuis.FormattingEnabled = true;
            lbGuis.Location = new System.Drawing.Point(3, 3);
            lbGuis.Name = "lbGuis";
            lbGuis.Size = new System.Drawing.Size(244, 188);
            lbGuis.TabIndex = 11;
            lbGuis.SelectedIndexChanged += lbGuis_SelectedIndexChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(commandGuiCtrl1, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            tableLayoutPanel1.Size = new System.Drawing.Size(500, 223);
            tableLayoutPanel1.TabIndex = 18;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(lbGuis, 0, 0);
            tableLayoutPanel2.Controls.Add(btnRemoveSelectedGui, 1, 1);
            tableLayoutPanel2.Controls.Add(btnAddNewGui, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel2.Size = new System.Drawing.Size(250, 223);
            tableLayoutPanel2.TabIndex = 11;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.Controls.Add(tbRuleName, 1, 0);
            tableLayoutPanel3.Controls.Add(tbRuleDescription, 1, 3);
            tableLayoutPanel3.Controls.Add(tbRuleDisplayName, 1, 2);
            tableLayoutPanel3.Controls.Add(tbRuleIcon, 1, 1);
            tableLayoutPanel3.Controls.Add(tbToolTip, 1, 4);
            tableLayoutPanel3.Controls.Add(lblRuleName, 0, 0);
            tableLayoutPanel3.Controls.Add(lblRuleIcon, 0, 1);
            tableLayoutPanel3.Controls.Add(lblRuleDisplayName, 0, 2);
            tableLayoutPanel3.Controls.Add(lblRuleDescription, 0, 3);
            tableLayoutPanel3.Controls.Add(lblToolTip, 0, 4);
            tableLayoutPanel3.Controls.Add(btnBrowseRuleFile, 2, 0);
            tableLayoutPanel3.Controls.Add(btnBrowseRuleIcon, 2, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(500, 150);
            tableLayoutPanel3.TabIndex = 12;
            // 
            // tbToolTip
            // 
            tbToolTip.Anchor = ( (AnchorStyles)( AnchorStyles.Left | AnchorStyles.Right ) );
            tbToolTip.Location = new System.Drawing.Point(153, 120);
            tbToolTip.Name = "tbToolTip";
            tbToolTip.Size = new System.Drawing.Size(315, 20);
            tbToolTip.TabIndex = 17;
            tbToolTip.TextChanged += tbToolTip_TextChanged;
            // 
            // lblRuleName
            // 
            lblRuleName.Anchor = ( (AnchorStyles)( ( AnchorStyles.Left | AnchorStyles.Right ) ) );
            lblRuleName.AutoSize = true;
            lblRuleName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRuleName.Location = new System.Drawing.Point(3, 8);
            lblRuleName.Name = "lblRuleName";
            lblRuleName.Size = new System.Drawing.Size(144, 13);
            lblRuleName.TabIndex = 18;
            lblRuleName.Text = "Rule/file name";
            // 
            // lblRuleIcon
            // 
            lblRuleIcon.Anchor = ( (AnchorStyles)( ( AnchorStyles.Left | AnchorStyles.Right ) ) );
            lblRuleIcon.AutoSize = true;
            lblRuleIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRuleIcon.Location = new System.Drawing.Point(3, 37);
            lblRuleIcon.Name = "lblRuleIcon";
            lblRuleIcon.Size = new System.Drawing.Size(144, 13);
            lblRuleIcon.TabIndex = 18;
            lblRuleIcon.Text = "Icon file";
            // 
            // lblRuleDisplayName
            // 
            lblRuleDisplayName.Anchor = ( (AnchorStyles)( ( AnchorStyles.Left | AnchorStyles.Right ) ) );
            lblRuleDisplayName.AutoSize = true;
            lblRuleDisplayName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRuleDisplayName.Location = new System.Drawing.Point(3, 66);
            lblRuleDisplayName.Name = "lblRuleDisplayName";
            lblRuleDisplayName.Size = new System.Drawing.Size(144, 13);
            lblRuleDisplayName.TabIndex = 18;
            lblRuleDisplayName.Text = "Display name";
            // 
            // lblRuleDescription
            // 
            lblRuleDescription.Anchor = ( (AnchorStyles)( ( AnchorStyles.Left | AnchorStyles.Right ) ) );
            lblRuleDescription.AutoSize = true;
            lblRuleDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRuleDescription.Location = new System.Drawing.Point(3, 95);
            lblRuleDescription.Name = "lblRuleDescription";
            lblRuleDescription.Size = new System.Drawing.Size(144, 13);
            lblRuleDescription.TabIndex = 18;
            lblRuleDescription.Text = "Description";
            // 
            // lblToolTip
            // 
            lblToolTip.Anchor = ( (AnchorStyles)( ( AnchorStyles.Left | AnchorStyles.Right ) ) );
            lblToolTip.AutoSize = true;
            lblToolTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblToolTip.Location = new System.Drawing.Point(3, 124);
            lblToolTip.Name = "lblToolTip";
            lblToolTip.Size = new System.Drawing.Size(144, 13);
            lblToolTip.TabIndex = 18;
            lblToolTip.Text = "Tool tip";
            // 
            // btnBrowseRuleFile
            // 
            btnBrowseRuleFile.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) 
            | AnchorStyles.Left ) 
            | AnchorStyles.Right ) );
            btnBrowseRuleFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnBrowseRuleFile.Location = new System.Drawing.Point(474, 3);
            btnBrowseRuleFile.Name = "btnBrowseRuleFile";
            btnBrowseRuleFile.Size = new System.Drawing.Size(23, 23);
            btnBrowseRuleFile.TabIndex = 19;
            btnBrowseRuleFile.Text = "...";
            btnBrowseRuleFile.UseVisualStyleBackColor = true;
            btnBrowseRuleFile.Click += btnBrowseRuleFile_Click;
            // 
            // btnBrowseRuleIcon
            // 
            btnBrowseRuleIcon.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) 
            | AnchorStyles.Left ) 
            | AnchorStyles.Right ) );
            btnBrowseRuleIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnBrowseRuleIcon.Location = new System.Drawing.Point(474, 32);
            btnBrowseRuleIcon.Name = "btnBrowseRuleIcon";
            btnBrowseRuleIcon.Size = new System.Drawing.Size(23, 23);
            btnBrowseRuleIcon.TabIndex = 19;
            btnBrowseRuleIcon.Text = "...";
            btnBrowseRuleIcon.UseVisualStyleBackColor = true;
            btnBrowseRuleIcon.Click += btnBrowseRuleIcon_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // gbButtonProperties
            // 
            gbButtonProperties.Controls.Add(tableLayoutPanel3);
            gbButtonProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            gbButtonProperties.Location = new System.Drawing.Point(3, 3);
            gbButtonProperties.Name = "gbButtonProperties";
            gbButtonProperties.Size = new System.Drawing.Size(506, 169);
            gbButtonProperties.TabIndex = 19;
            gbButtonProperties.TabStop = false;
            gbButtonProperties.Text = "ButtonProperties";
            // 
            // gbButtonLocation
            // 
            gbButtonLocation.Controls.Add(tableLayoutPanel1);
            gbButtonLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            gbButtonLocation.Location = new System.Drawing.Point(3, 178);
            gbButtonLocation.Name = "gbButtonLocation";
            gbButtonLocation.Size = new System.Drawing.Size(506, 242);
            gbButtonLocation.TabIndex = 20;
            gbButtonLocation.TabStop = false;
            gbButtonLocation.Text = "ButtonLocation";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(gbButtonProperties, 0, 0);
            tableLayoutPanel4.Controls.Add(gbButtonLocation, 0, 1);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 248F));
            tableLayoutPanel4.Size = new System.Drawing.Size(512, 423);
            tableLayoutPanel4.TabIndex = 21;
            // 
            // commandGuiCtrl1
            // 
            commandGuiCtrl1.CommandGui = null;
            commandGuiCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            commandGuiCtrl1.Enabled = false;
            commandGuiCtrl1.Location = new System.Drawing.Point(253, 3);
            commandGuiCtrl1.Name = "commandGuiCtrl1";
            commandGuiCtrl1.Size = new System.Drawing.Size(244, 217);
            commandGuiCtrl1.TabIndex = 13;
            commandGuiCtrl1.Validating += commandGuiCtrl1_Validating;
            commandGuiCtrl1.Validated += commandGuiCtrl1_Validated;
            // 
            // RuleCommandInfoCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel4);
            Name = "RuleCommandInfoCtrl";
            Size = new System.Drawing.Size(512, 423);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( errorProvider1 ) ).EndInit();
            gbButtonProperties.ResumeLayout(false);
            gbButtonLocation.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TextBox tbRuleDescription;
        private TextBox tbRuleIcon;
        private TextBox tbRuleDisplayName;
        private TextBox tbRuleName;
        private ListBox lbGuis;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox tbToolTip;
        private Button btnBrowseRuleFile;
        private Button btnBrowseRuleIcon;
        private ErrorProvider errorProvider1;
        internal Button btnRemoveSelectedGui;
        internal Button btnAddNewGui;
        internal Label lblRuleName;
        internal Label lblRuleIcon;
        internal Label lblRuleDisplayName;
        internal Label lblRuleDescription;
        internal Label lblToolTip;
        internal CommandGuiCtrl commandGuiCtrl1;
        private TableLayoutPanel tableLayoutPanel4;
        internal GroupBox gbButtonProperties;
        internal GroupBox gbButtonLocation;
    }
}
