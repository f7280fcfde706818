namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    partial class CommandGuiCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommand = new System.Windows.Forms.Label();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblTab = new System.Windows.Forms.Label();
            this.lblRibbon = new System.Windows.Forms.Label();
            this.lblAutoGui = new System.Windows.Forms.Label();
            this.cbAutoGui = new System.Windows.Forms.CheckBox();
            this.cmbRibbon = new System.Windows.Forms.ComboBox();
            this.cmbTab = new System.Windows.Forms.ComboBox();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.cmbCommand = new System.Windows.Forms.ComboBox();
            this.lblInsertBefore = new System.Windows.Forms.Label();
            this.cbInsertBefore = new System.Windows.Forms.CheckBox();
            this.lblLargeIcon = new System.Windows.Forms.Label();
            this.cbLargeIcon = new System.Windows.Forms.CheckBox();
            this.lblShowText = new System.Windows.Forms.Label();
            this.cbShowText = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblCommand, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPanel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblTab, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRibbon, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoGui, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoGui, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbRibbon, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbTab, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbPanel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbCommand, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInsertBefore, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbInsertBefore, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblLargeIcon, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbLargeIcon, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblShowText, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbShowText, 1, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(427, 351);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCommand
            // 
            this.lblCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(3, 110);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(89, 13);
            this.lblCommand.TabIndex = 8;
            this.lblCommand.Text = "Command control";
            // 
            // lblPanel
            // 
            this.lblPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPanel.AutoSize = true;
            this.lblPanel.Location = new System.Drawing.Point(3, 84);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(34, 13);
            this.lblPanel.TabIndex = 7;
            this.lblPanel.Text = "Panel";
            // 
            // lblTab
            // 
            this.lblTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTab.AutoSize = true;
            this.lblTab.Location = new System.Drawing.Point(3, 58);
            this.lblTab.Name = "lblTab";
            this.lblTab.Size = new System.Drawing.Size(26, 13);
            this.lblTab.TabIndex = 6;
            this.lblTab.Text = "Tab";
            // 
            // lblRibbon
            // 
            this.lblRibbon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRibbon.AutoSize = true;
            this.lblRibbon.Location = new System.Drawing.Point(3, 32);
            this.lblRibbon.Name = "lblRibbon";
            this.lblRibbon.Size = new System.Drawing.Size(41, 13);
            this.lblRibbon.TabIndex = 3;
            this.lblRibbon.Text = "Ribbon";
            // 
            // lblAutoGui
            // 
            this.lblAutoGui.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoGui.AutoSize = true;
            this.lblAutoGui.Location = new System.Drawing.Point(3, 6);
            this.lblAutoGui.Name = "lblAutoGui";
            this.lblAutoGui.Size = new System.Drawing.Size(95, 13);
            this.lblAutoGui.TabIndex = 0;
            this.lblAutoGui.Text = "Insert automaticaly";
            // 
            // cbAutoGui
            // 
            this.cbAutoGui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoGui.Location = new System.Drawing.Point(216, 3);
            this.cbAutoGui.Name = "cbAutoGui";
            this.cbAutoGui.Size = new System.Drawing.Size(208, 20);
            this.cbAutoGui.TabIndex = 1;
            this.cbAutoGui.UseVisualStyleBackColor = true;
            this.cbAutoGui.CheckedChanged += new System.EventHandler(this.cbAutoGui_CheckedChanged);
            // 
            // cmbRibbon
            // 
            this.cmbRibbon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRibbon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRibbon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRibbon.FormattingEnabled = true;
            this.cmbRibbon.Items.AddRange(new object[] {
            "Assembly",
            "Drawing",
            "Part",
            "Presentation",
            "ZeroDoc"});
            this.cmbRibbon.Location = new System.Drawing.Point(216, 29);
            this.cmbRibbon.Name = "cmbRibbon";
            this.cmbRibbon.Size = new System.Drawing.Size(208, 21);
            this.cmbRibbon.TabIndex = 2;
            this.cmbRibbon.SelectedIndexChanged += new System.EventHandler(this.cmbRibbon_SelectedIndexChanged);
            // 
            // cmbTab
            // 
            this.cmbTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTab.FormattingEnabled = true;
            this.cmbTab.Location = new System.Drawing.Point(216, 55);
            this.cmbTab.Name = "cmbTab";
            this.cmbTab.Size = new System.Drawing.Size(208, 21);
            this.cmbTab.TabIndex = 4;
            this.cmbTab.SelectedIndexChanged += new System.EventHandler(this.cmbTab_SelectedIndexChanged);
            // 
            // cmbPanel
            // 
            this.cmbPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(216, 81);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(208, 21);
            this.cmbPanel.TabIndex = 4;
            this.cmbPanel.SelectedIndexChanged += new System.EventHandler(this.cmbPanel_SelectedIndexChanged);
            // 
            // cmbCommand
            // 
            this.cmbCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCommand.FormattingEnabled = true;
            this.cmbCommand.Location = new System.Drawing.Point(216, 107);
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new System.Drawing.Size(208, 21);
            this.cmbCommand.TabIndex = 5;
            this.cmbCommand.SelectedIndexChanged += new System.EventHandler(this.cmbCommand_SelectedIndexChanged);
            // 
            // lblInsertBefore
            // 
            this.lblInsertBefore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInsertBefore.AutoSize = true;
            this.lblInsertBefore.Location = new System.Drawing.Point(3, 136);
            this.lblInsertBefore.Name = "lblInsertBefore";
            this.lblInsertBefore.Size = new System.Drawing.Size(66, 13);
            this.lblInsertBefore.TabIndex = 9;
            this.lblInsertBefore.Text = "Insert before";
            // 
            // cbInsertBefore
            // 
            this.cbInsertBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsertBefore.Location = new System.Drawing.Point(216, 133);
            this.cbInsertBefore.Name = "cbInsertBefore";
            this.cbInsertBefore.Size = new System.Drawing.Size(208, 20);
            this.cbInsertBefore.TabIndex = 10;
            this.cbInsertBefore.UseVisualStyleBackColor = true;
            // 
            // lblLargeIcon
            // 
            this.lblLargeIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLargeIcon.AutoSize = true;
            this.lblLargeIcon.Location = new System.Drawing.Point(3, 162);
            this.lblLargeIcon.Name = "lblLargeIcon";
            this.lblLargeIcon.Size = new System.Drawing.Size(67, 13);
            this.lblLargeIcon.TabIndex = 9;
            this.lblLargeIcon.Text = "Large button";
            // 
            // cbLargeIcon
            // 
            this.cbLargeIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLargeIcon.Location = new System.Drawing.Point(216, 159);
            this.cbLargeIcon.Name = "cbLargeIcon";
            this.cbLargeIcon.Size = new System.Drawing.Size(208, 20);
            this.cbLargeIcon.TabIndex = 10;
            this.cbLargeIcon.UseVisualStyleBackColor = true;
            // 
            // lblShowText
            // 
            this.lblShowText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShowText.AutoSize = true;
            this.lblShowText.Location = new System.Drawing.Point(3, 188);
            this.lblShowText.Name = "lblShowText";
            this.lblShowText.Size = new System.Drawing.Size(54, 13);
            this.lblShowText.TabIndex = 9;
            this.lblShowText.Text = "Show text";
            // 
            // cbShowText
            // 
            this.cbShowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowText.Location = new System.Drawing.Point(216, 185);
            this.cbShowText.Name = "cbShowText";
            this.cbShowText.Size = new System.Drawing.Size(208, 20);
            this.cbShowText.TabIndex = 10;
            this.cbShowText.UseVisualStyleBackColor = true;
            // 
            // CommandGuiCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CommandGuiCtrl";
            this.Size = new System.Drawing.Size(427, 351);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbAutoGui;
        private System.Windows.Forms.ComboBox cmbRibbon;
        private System.Windows.Forms.ComboBox cmbTab;
        private System.Windows.Forms.ComboBox cmbPanel;
        private System.Windows.Forms.ComboBox cmbCommand;
        private System.Windows.Forms.CheckBox cbInsertBefore;
        private System.Windows.Forms.CheckBox cbLargeIcon;
        private System.Windows.Forms.CheckBox cbShowText;
        internal System.Windows.Forms.Label lblAutoGui;
        internal System.Windows.Forms.Label lblCommand;
        internal System.Windows.Forms.Label lblPanel;
        internal System.Windows.Forms.Label lblTab;
        internal System.Windows.Forms.Label lblRibbon;
        internal System.Windows.Forms.Label lblInsertBefore;
        internal System.Windows.Forms.Label lblLargeIcon;
        internal System.Windows.Forms.Label lblShowText;
    }
}
