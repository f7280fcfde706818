namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    partial class SatConfigCtrl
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
            this.gbOutputFolder = new System.Windows.Forms.GroupBox();
            this.dnbSatOutputFolder = new Valrizo.EvneRa.MfgCommon.Forms.DirectoryNameBox();
            this.cbAutoSat = new System.Windows.Forms.CheckBox();
            this.gbExportOptions = new System.Windows.Forms.GroupBox();
            this.tlpSatExportOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblSatOutVersion = new System.Windows.Forms.Label();
            this.cbSatIncludeSketches = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbOutputFolder.SuspendLayout();
            this.gbExportOptions.SuspendLayout();
            this.tlpSatExportOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbOutputFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoSat, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbExportOptions, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(478, 187);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // gbOutputFolder
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbOutputFolder, 2);
            this.gbOutputFolder.Controls.Add(this.dnbSatOutputFolder);
            this.gbOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutputFolder.Location = new System.Drawing.Point(3, 32);
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.Size = new System.Drawing.Size(472, 41);
            this.gbOutputFolder.TabIndex = 11;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Output folder";
            // 
            // dnbSatOutputFolder
            // 
            this.dnbSatOutputFolder.DirectoryName = "";
            this.dnbSatOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dnbSatOutputFolder.Location = new System.Drawing.Point(3, 16);
            this.dnbSatOutputFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dnbSatOutputFolder.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dnbSatOutputFolder.MinimumSize = new System.Drawing.Size(50, 20);
            this.dnbSatOutputFolder.Name = "dnbSatOutputFolder";
            this.dnbSatOutputFolder.Size = new System.Drawing.Size(466, 20);
            this.dnbSatOutputFolder.TabIndex = 0;
            // 
            // cbAutoSat
            // 
            this.cbAutoSat.AutoSize = true;
            this.cbAutoSat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoSat.Location = new System.Drawing.Point(3, 3);
            this.cbAutoSat.Name = "cbAutoSat";
            this.cbAutoSat.Size = new System.Drawing.Size(472, 23);
            this.cbAutoSat.TabIndex = 9;
            this.cbAutoSat.Text = "Create SAT from model on save";
            this.cbAutoSat.UseVisualStyleBackColor = true;
            // 
            // gbExportOptions
            // 
            this.gbExportOptions.Controls.Add(this.tlpSatExportOptions);
            this.gbExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportOptions.Location = new System.Drawing.Point(3, 79);
            this.gbExportOptions.Name = "gbExportOptions";
            this.gbExportOptions.Size = new System.Drawing.Size(472, 105);
            this.gbExportOptions.TabIndex = 10;
            this.gbExportOptions.TabStop = false;
            this.gbExportOptions.Text = "Export Options";
            // 
            // tlpSatExportOptions
            // 
            this.tlpSatExportOptions.ColumnCount = 2;
            this.tlpSatExportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSatExportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSatExportOptions.Controls.Add(this.lblSatOutVersion, 0, 0);
            this.tlpSatExportOptions.Controls.Add(this.cbSatIncludeSketches, 0, 1);
            this.tlpSatExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSatExportOptions.Location = new System.Drawing.Point(3, 16);
            this.tlpSatExportOptions.Name = "tlpSatExportOptions";
            this.tlpSatExportOptions.RowCount = 3;
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSatExportOptions.Size = new System.Drawing.Size(466, 86);
            this.tlpSatExportOptions.TabIndex = 0;
            // 
            // lblSatOutVersion
            // 
            this.lblSatOutVersion.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblSatOutVersion.AutoSize = true;
            this.lblSatOutVersion.Location = new System.Drawing.Point(3, 6);
            this.lblSatOutVersion.Name = "lblSatOutVersion";
            this.lblSatOutVersion.Size = new System.Drawing.Size(227, 13);
            this.lblSatOutVersion.TabIndex = 0;
            this.lblSatOutVersion.Text = "SAT Out Version 7.0";
            // 
            // cbSatIncludeSketches
            // 
            this.cbSatIncludeSketches.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cbSatIncludeSketches.AutoSize = true;
            this.cbSatIncludeSketches.Location = new System.Drawing.Point(3, 29);
            this.cbSatIncludeSketches.Name = "cbSatIncludeSketches";
            this.cbSatIncludeSketches.Size = new System.Drawing.Size(227, 17);
            this.cbSatIncludeSketches.TabIndex = 1;
            this.cbSatIncludeSketches.Text = "Include Sketches";
            this.cbSatIncludeSketches.UseVisualStyleBackColor = true;
            // 
            // SatConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SatConfigCtrl";
            this.Size = new System.Drawing.Size(478, 187);
            this.Load += new System.EventHandler(this.SatConfigCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.gbExportOptions.ResumeLayout(false);
            this.tlpSatExportOptions.ResumeLayout(false);
            this.tlpSatExportOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbAutoSat;
        private System.Windows.Forms.GroupBox gbExportOptions;
        private System.Windows.Forms.TableLayoutPanel tlpSatExportOptions;
        private System.Windows.Forms.Label lblSatOutVersion;
        private System.Windows.Forms.CheckBox cbSatIncludeSketches;
        private System.Windows.Forms.GroupBox gbOutputFolder;
        private EvneRa.MfgCommon.Forms.DirectoryNameBox dnbSatOutputFolder;
    }
}
