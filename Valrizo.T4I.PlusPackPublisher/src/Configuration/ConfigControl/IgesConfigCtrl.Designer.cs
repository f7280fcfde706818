namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    partial class IgesConfigCtrl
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
            this.dnbIgesOutputFolder = new Valrizo.EvneRa.MfgCommon.Forms.DirectoryNameBox();
            this.cbAutoIges = new System.Windows.Forms.CheckBox();
            this.gbExportOptions = new System.Windows.Forms.GroupBox();
            this.tlpSatExportOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblIgesOutputSolidsAs = new System.Windows.Forms.Label();
            this.lblIgesSurfaceType = new System.Windows.Forms.Label();
            this.lblIgesSolidFaceType = new System.Windows.Forms.Label();
            this.lblIgesSplineFitAccuracy = new System.Windows.Forms.Label();
            this.igesFaceTypeEnumComboBox1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.IgesFaceTypeEnumComboBox();
            this.igesOutputSolidsEnumComboBox1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.IgesOutputSolidsEnumComboBox();
            this.igesSurfaceTypeEnumComboBox1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.IgesSurfaceTypeEnumComboBox();
            this.cbIgesIncludeSketches = new System.Windows.Forms.CheckBox();
            this.nbIgesSplineFitAccuracy = new Valrizo.T4I.Types.Impl.NumericDecimalBox();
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
            this.tableLayoutPanel1.Controls.Add(this.cbAutoIges, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbExportOptions, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(591, 441);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // gbOutputFolder
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbOutputFolder, 2);
            this.gbOutputFolder.Controls.Add(this.dnbIgesOutputFolder);
            this.gbOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutputFolder.Location = new System.Drawing.Point(3, 32);
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.Size = new System.Drawing.Size(585, 41);
            this.gbOutputFolder.TabIndex = 11;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Output folder";
            // 
            // dnbIgesOutputFolder
            // 
            this.dnbIgesOutputFolder.DirectoryName = "";
            this.dnbIgesOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dnbIgesOutputFolder.Location = new System.Drawing.Point(3, 16);
            this.dnbIgesOutputFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dnbIgesOutputFolder.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dnbIgesOutputFolder.MinimumSize = new System.Drawing.Size(50, 20);
            this.dnbIgesOutputFolder.Name = "dnbIgesOutputFolder";
            this.dnbIgesOutputFolder.Size = new System.Drawing.Size(579, 20);
            this.dnbIgesOutputFolder.TabIndex = 0;
            // 
            // cbAutoIges
            // 
            this.cbAutoIges.AutoSize = true;
            this.cbAutoIges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoIges.Location = new System.Drawing.Point(3, 3);
            this.cbAutoIges.Name = "cbAutoIges";
            this.cbAutoIges.Size = new System.Drawing.Size(585, 23);
            this.cbAutoIges.TabIndex = 9;
            this.cbAutoIges.Text = "Create IGES from model on save";
            this.cbAutoIges.UseVisualStyleBackColor = true;
            // 
            // gbExportOptions
            // 
            this.gbExportOptions.Controls.Add(this.tlpSatExportOptions);
            this.gbExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportOptions.Location = new System.Drawing.Point(3, 79);
            this.gbExportOptions.Name = "gbExportOptions";
            this.gbExportOptions.Size = new System.Drawing.Size(585, 359);
            this.gbExportOptions.TabIndex = 10;
            this.gbExportOptions.TabStop = false;
            this.gbExportOptions.Text = "Export Options";
            // 
            // tlpSatExportOptions
            // 
            this.tlpSatExportOptions.ColumnCount = 2;
            this.tlpSatExportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSatExportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSatExportOptions.Controls.Add(this.lblIgesOutputSolidsAs, 0, 0);
            this.tlpSatExportOptions.Controls.Add(this.lblIgesSurfaceType, 0, 3);
            this.tlpSatExportOptions.Controls.Add(this.lblIgesSolidFaceType, 0, 6);
            this.tlpSatExportOptions.Controls.Add(this.lblIgesSplineFitAccuracy, 0, 9);
            this.tlpSatExportOptions.Controls.Add(this.igesFaceTypeEnumComboBox1, 0, 7);
            this.tlpSatExportOptions.Controls.Add(this.igesOutputSolidsEnumComboBox1, 0, 1);
            this.tlpSatExportOptions.Controls.Add(this.igesSurfaceTypeEnumComboBox1, 0, 4);
            this.tlpSatExportOptions.Controls.Add(this.cbIgesIncludeSketches, 0, 12);
            this.tlpSatExportOptions.Controls.Add(this.nbIgesSplineFitAccuracy, 0, 10);
            this.tlpSatExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSatExportOptions.Location = new System.Drawing.Point(3, 16);
            this.tlpSatExportOptions.Name = "tlpSatExportOptions";
            this.tlpSatExportOptions.RowCount = 14;
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSatExportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSatExportOptions.Size = new System.Drawing.Size(579, 340);
            this.tlpSatExportOptions.TabIndex = 0;
            // 
            // lblIgesOutputSolidsAs
            // 
            this.lblIgesOutputSolidsAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIgesOutputSolidsAs.AutoSize = true;
            this.lblIgesOutputSolidsAs.Location = new System.Drawing.Point(3, 6);
            this.lblIgesOutputSolidsAs.Name = "lblIgesOutputSolidsAs";
            this.lblIgesOutputSolidsAs.Size = new System.Drawing.Size(283, 13);
            this.lblIgesOutputSolidsAs.TabIndex = 0;
            this.lblIgesOutputSolidsAs.Text = "Output Solids As";
            // 
            // lblIgesSurfaceType
            // 
            this.lblIgesSurfaceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIgesSurfaceType.AutoSize = true;
            this.lblIgesSurfaceType.Location = new System.Drawing.Point(3, 66);
            this.lblIgesSurfaceType.Name = "lblIgesSurfaceType";
            this.lblIgesSurfaceType.Size = new System.Drawing.Size(283, 13);
            this.lblIgesSurfaceType.TabIndex = 3;
            this.lblIgesSurfaceType.Text = "Surface Type";
            // 
            // lblIgesSolidFaceType
            // 
            this.lblIgesSolidFaceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIgesSolidFaceType.AutoSize = true;
            this.lblIgesSolidFaceType.Location = new System.Drawing.Point(3, 126);
            this.lblIgesSolidFaceType.Name = "lblIgesSolidFaceType";
            this.lblIgesSolidFaceType.Size = new System.Drawing.Size(283, 13);
            this.lblIgesSolidFaceType.TabIndex = 4;
            this.lblIgesSolidFaceType.Text = "Solid Face Type";
            // 
            // lblIgesSplineFitAccuracy
            // 
            this.lblIgesSplineFitAccuracy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIgesSplineFitAccuracy.AutoSize = true;
            this.lblIgesSplineFitAccuracy.Location = new System.Drawing.Point(3, 186);
            this.lblIgesSplineFitAccuracy.Name = "lblIgesSplineFitAccuracy";
            this.lblIgesSplineFitAccuracy.Size = new System.Drawing.Size(283, 13);
            this.lblIgesSplineFitAccuracy.TabIndex = 7;
            this.lblIgesSplineFitAccuracy.Text = "Spline Fit Accuracy [mm]";
            // 
            // igesFaceTypeEnumComboBox1
            // 
            this.igesFaceTypeEnumComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igesFaceTypeEnumComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.igesFaceTypeEnumComboBox1.FormattingEnabled = true;
            this.igesFaceTypeEnumComboBox1.Location = new System.Drawing.Point(3, 148);
            this.igesFaceTypeEnumComboBox1.Name = "igesFaceTypeEnumComboBox1";
            this.igesFaceTypeEnumComboBox1.SelectedEnumValue = Valrizo.T4I.PlusPackPublisher.Configuration.IgesFaceType.NURBS;
            this.igesFaceTypeEnumComboBox1.Size = new System.Drawing.Size(283, 21);
            this.igesFaceTypeEnumComboBox1.TabIndex = 9;
            // 
            // igesOutputSolidsEnumComboBox1
            // 
            this.igesOutputSolidsEnumComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igesOutputSolidsEnumComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.igesOutputSolidsEnumComboBox1.FormattingEnabled = true;
            this.igesOutputSolidsEnumComboBox1.Location = new System.Drawing.Point(3, 28);
            this.igesOutputSolidsEnumComboBox1.Name = "igesOutputSolidsEnumComboBox1";
            this.igesOutputSolidsEnumComboBox1.SelectedEnumValue = Valrizo.T4I.PlusPackPublisher.Configuration.IgesOutputSolids.Surfaces;
            this.igesOutputSolidsEnumComboBox1.Size = new System.Drawing.Size(283, 21);
            this.igesOutputSolidsEnumComboBox1.TabIndex = 10;
            // 
            // igesSurfaceTypeEnumComboBox1
            // 
            this.igesSurfaceTypeEnumComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igesSurfaceTypeEnumComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.igesSurfaceTypeEnumComboBox1.FormattingEnabled = true;
            this.igesSurfaceTypeEnumComboBox1.Location = new System.Drawing.Point(3, 88);
            this.igesSurfaceTypeEnumComboBox1.Name = "igesSurfaceTypeEnumComboBox1";
            this.igesSurfaceTypeEnumComboBox1.SelectedEnumValue = Valrizo.T4I.PlusPackPublisher.Configuration.IgesSurfaceType._143_Bounded;
            this.igesSurfaceTypeEnumComboBox1.Size = new System.Drawing.Size(283, 21);
            this.igesSurfaceTypeEnumComboBox1.TabIndex = 11;
            // 
            // cbIgesIncludeSketches
            // 
            this.cbIgesIncludeSketches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIgesIncludeSketches.AutoSize = true;
            this.cbIgesIncludeSketches.Location = new System.Drawing.Point(3, 244);
            this.cbIgesIncludeSketches.Name = "cbIgesIncludeSketches";
            this.cbIgesIncludeSketches.Size = new System.Drawing.Size(283, 17);
            this.cbIgesIncludeSketches.TabIndex = 1;
            this.cbIgesIncludeSketches.Text = "Include Sketches";
            this.cbIgesIncludeSketches.UseVisualStyleBackColor = true;
            // 
            // nbIgesSplineFitAccuracy
            // 
            this.nbIgesSplineFitAccuracy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbIgesSplineFitAccuracy.Location = new System.Drawing.Point(3, 208);
            this.nbIgesSplineFitAccuracy.Maximum = 0.01D;
            this.nbIgesSplineFitAccuracy.Minimum = 0.0001D;
            this.nbIgesSplineFitAccuracy.Name = "nbIgesSplineFitAccuracy";
            this.nbIgesSplineFitAccuracy.Size = new System.Drawing.Size(283, 20);
            this.nbIgesSplineFitAccuracy.TabIndex = 12;
            this.nbIgesSplineFitAccuracy.Text = "0.01";
            this.nbIgesSplineFitAccuracy.Value = 0.01D;
            // 
            // IgesConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IgesConfigCtrl";
            this.Size = new System.Drawing.Size(591, 441);
            this.Load += new System.EventHandler(this.IgesConfigCtrl_Load);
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
        private System.Windows.Forms.GroupBox gbOutputFolder;
        private EvneRa.MfgCommon.Forms.DirectoryNameBox dnbIgesOutputFolder;
        private System.Windows.Forms.CheckBox cbAutoIges;
        private System.Windows.Forms.GroupBox gbExportOptions;
        private System.Windows.Forms.TableLayoutPanel tlpSatExportOptions;
        private System.Windows.Forms.Label lblIgesOutputSolidsAs;
        private System.Windows.Forms.CheckBox cbIgesIncludeSketches;
        private System.Windows.Forms.Label lblIgesSurfaceType;
        private System.Windows.Forms.Label lblIgesSolidFaceType;
        private System.Windows.Forms.Label lblIgesSplineFitAccuracy;
        private IgesFaceTypeEnumComboBox igesFaceTypeEnumComboBox1;
        private IgesOutputSolidsEnumComboBox igesOutputSolidsEnumComboBox1;
        private IgesSurfaceTypeEnumComboBox igesSurfaceTypeEnumComboBox1;
        private Types.Impl.NumericDecimalBox nbIgesSplineFitAccuracy;
    }
}
