using System.Windows.Forms;
namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    partial class CommandsEditor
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbRules = new GroupBox();
            lbRules = new ListBox();
            btnAddRule = new Button();
            btnRemoveRule = new Button();
            ruleCommandInfoCtrl1 = new RuleCommandInfoCtrl();
            btnSave = new Button();
            btnClose = new Button();
            gbRules.SuspendLayout();
            SuspendLayout();
            // 
            // gbRules
            // 
            gbRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gbRules.Controls.Add(lbRules);
            gbRules.Controls.Add(btnAddRule);
            gbRules.Controls.Add(btnRemoveRule);
            gbRules.Location = new System.Drawing.Point(12, 12);
            gbRules.Name = "gbRules";
            gbRules.Size = new System.Drawing.Size(260, 423);
            gbRules.TabIndex = 0;
            gbRules.TabStop = false;
            gbRules.Text = "Rules";
            // 
            // lbRules
            // 
            lbRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbRules.DisplayMember = "DisplayName";
            lbRules.IntegralHeight = false;
            lbRules.Location = new System.Drawing.Point(6, 19);
            lbRules.Name = "lbRules";
            lbRules.Size = new System.Drawing.Size(248, 367);
            lbRules.TabIndex = 0;
            lbRules.SelectedIndexChanged += lbRules_SelectedIndexChanged;
            // 
            // btnAddRule
            // 
            btnAddRule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddRule.Location = new System.Drawing.Point(6, 392);
            btnAddRule.Name = "btnAddRule";
            btnAddRule.Size = new System.Drawing.Size(120, 25);
            btnAddRule.TabIndex = 1;
            btnAddRule.Text = "Add rule(s)...";
            btnAddRule.Click += btnAddRule_Click;
            // 
            // btnRemoveRule
            // 
            btnRemoveRule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemoveRule.Location = new System.Drawing.Point(134, 392);
            btnRemoveRule.Name = "btnRemoveRule";
            btnRemoveRule.Size = new System.Drawing.Size(120, 25);
            btnRemoveRule.TabIndex = 2;
            btnRemoveRule.Text = "Remove rule";
            btnRemoveRule.Click += btnRemoveRule_Click;
            // 
            // ruleCommandInfoCtrl1
            // 
            ruleCommandInfoCtrl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ruleCommandInfoCtrl1.Enabled = false;
            ruleCommandInfoCtrl1.Location = new System.Drawing.Point(278, 12);
            ruleCommandInfoCtrl1.Name = "ruleCommandInfoCtrl1";
            ruleCommandInfoCtrl1.Size = new System.Drawing.Size(512, 423);
            ruleCommandInfoCtrl1.TabIndex = 1;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(634, 443);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(715, 443);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 3;
            btnClose.Text = "Cancel";
            // 
            // CommandsEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(802, 478);
            Controls.Add(gbRules);
            Controls.Add(ruleCommandInfoCtrl1);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            Name = "CommandsEditor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "LiveExtensions Rules";
            Load += CommandsEditor_Load;
            gbRules.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private GroupBox gbRules;
        private ListBox lbRules;
        private Button btnAddRule;
        private Button btnRemoveRule;
        private RuleCommandInfoCtrl ruleCommandInfoCtrl1;
        private Button btnSave;
        private Button btnClose;
    }
}
