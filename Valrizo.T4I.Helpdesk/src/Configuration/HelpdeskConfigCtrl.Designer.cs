namespace Valrizo.T4I.Helpdesk.Configuration
{
    sealed partial class HelpdeskConfigCtrl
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTeamViewerQsUrl = new System.Windows.Forms.Label();
            this.tbTeamViewerQsUrl = new System.Windows.Forms.TextBox();
            this.lblHelpdeskUrl = new System.Windows.Forms.Label();
            this.tbHelpdeskUrl = new System.Windows.Forms.TextBox();
            this.lblScreenCapturePrefix = new System.Windows.Forms.Label();
            this.tbScreenCapturePrefix = new System.Windows.Forms.TextBox();
            this.lblSelectSupportCountry = new System.Windows.Forms.Label();
            this.cmbSelectSupportCountry = new System.Windows.Forms.ComboBox();
            this.gbSetDefaultValues = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbSetDefaultValues.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTeamViewerQsUrl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbTeamViewerQsUrl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblHelpdeskUrl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbHelpdeskUrl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblScreenCapturePrefix, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbScreenCapturePrefix, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbSetDefaultValues, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(479, 304);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTeamViewerQsUrl
            // 
            this.lblTeamViewerQsUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTeamViewerQsUrl.AutoSize = true;
            this.lblTeamViewerQsUrl.Location = new System.Drawing.Point(3, 66);
            this.lblTeamViewerQsUrl.Name = "lblTeamViewerQsUrl";
            this.lblTeamViewerQsUrl.Size = new System.Drawing.Size(194, 13);
            this.lblTeamViewerQsUrl.TabIndex = 1;
            this.lblTeamViewerQsUrl.Text = "TeamViewer URL";
            // 
            // tbTeamViewerQsUrl
            // 
            this.tbTeamViewerQsUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTeamViewerQsUrl.Location = new System.Drawing.Point(203, 62);
            this.tbTeamViewerQsUrl.Name = "tbTeamViewerQsUrl";
            this.tbTeamViewerQsUrl.Size = new System.Drawing.Size(273, 20);
            this.tbTeamViewerQsUrl.TabIndex = 5;
            // 
            // lblHelpdeskUrl
            // 
            this.lblHelpdeskUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelpdeskUrl.AutoSize = true;
            this.lblHelpdeskUrl.Location = new System.Drawing.Point(3, 37);
            this.lblHelpdeskUrl.Name = "lblHelpdeskUrl";
            this.lblHelpdeskUrl.Size = new System.Drawing.Size(194, 13);
            this.lblHelpdeskUrl.TabIndex = 0;
            this.lblHelpdeskUrl.Text = "Helpdesk URL";
            // 
            // tbHelpdeskUrl
            // 
            this.tbHelpdeskUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHelpdeskUrl.Location = new System.Drawing.Point(203, 33);
            this.tbHelpdeskUrl.Name = "tbHelpdeskUrl";
            this.tbHelpdeskUrl.Size = new System.Drawing.Size(273, 20);
            this.tbHelpdeskUrl.TabIndex = 3;
            // 
            // lblScreenCapturePrefix
            // 
            this.lblScreenCapturePrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScreenCapturePrefix.AutoSize = true;
            this.lblScreenCapturePrefix.Location = new System.Drawing.Point(3, 8);
            this.lblScreenCapturePrefix.Name = "lblScreenCapturePrefix";
            this.lblScreenCapturePrefix.Size = new System.Drawing.Size(194, 13);
            this.lblScreenCapturePrefix.TabIndex = 2;
            this.lblScreenCapturePrefix.Text = "Screenshot prefix";
            // 
            // tbScreenCapturePrefix
            // 
            this.tbScreenCapturePrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbScreenCapturePrefix.Location = new System.Drawing.Point(203, 4);
            this.tbScreenCapturePrefix.Name = "tbScreenCapturePrefix";
            this.tbScreenCapturePrefix.Size = new System.Drawing.Size(273, 20);
            this.tbScreenCapturePrefix.TabIndex = 4;
            // 
            // lblSelectSupportCountry
            // 
            this.lblSelectSupportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSupportCountry.AutoSize = true;
            this.lblSelectSupportCountry.Location = new System.Drawing.Point(3, 9);
            this.lblSelectSupportCountry.Name = "lblSelectSupportCountry";
            this.lblSelectSupportCountry.Size = new System.Drawing.Size(188, 13);
            this.lblSelectSupportCountry.TabIndex = 6;
            this.lblSelectSupportCountry.Text = "Select support country";
            // 
            // cmbSelectSupportCountry
            // 
            this.cmbSelectSupportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSelectSupportCountry.FormattingEnabled = true;
            this.cmbSelectSupportCountry.Location = new System.Drawing.Point(197, 5);
            this.cmbSelectSupportCountry.Name = "cmbSelectSupportCountry";
            this.cmbSelectSupportCountry.Size = new System.Drawing.Size(267, 21);
            this.cmbSelectSupportCountry.TabIndex = 7;
            this.cmbSelectSupportCountry.SelectedIndexChanged += new System.EventHandler(this.cmbSelectSupportCountry_SelectedIndexChanged);
            // 
            // gbSetDefaultValues
            // 
            this.gbSetDefaultValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.gbSetDefaultValues, 2);
            this.gbSetDefaultValues.Controls.Add(this.tableLayoutPanel2);
            this.gbSetDefaultValues.Location = new System.Drawing.Point(3, 90);
            this.gbSetDefaultValues.Name = "gbSetDefaultValues";
            this.gbSetDefaultValues.Size = new System.Drawing.Size(473, 50);
            this.gbSetDefaultValues.TabIndex = 8;
            this.gbSetDefaultValues.TabStop = false;
            this.gbSetDefaultValues.Text = "Set default values by support country";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblSelectSupportCountry, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbSelectSupportCountry, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(467, 31);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // HelpdeskConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HelpdeskConfigCtrl";
            this.Size = new System.Drawing.Size(479, 304);
            this.Load += new System.EventHandler(this.HelpdeskConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbSetDefaultValues.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblScreenCapturePrefix;
        private System.Windows.Forms.Label lblHelpdeskUrl;
        private System.Windows.Forms.Label lblTeamViewerQsUrl;
        private System.Windows.Forms.TextBox tbHelpdeskUrl;
        private System.Windows.Forms.TextBox tbScreenCapturePrefix;
        private System.Windows.Forms.TextBox tbTeamViewerQsUrl;
        private System.Windows.Forms.Label lblSelectSupportCountry;
        private System.Windows.Forms.ComboBox cmbSelectSupportCountry;
        private System.Windows.Forms.GroupBox gbSetDefaultValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
