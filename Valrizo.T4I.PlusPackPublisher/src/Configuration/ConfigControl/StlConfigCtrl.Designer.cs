namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    partial class StlConfigCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbResolution = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpResolutionSet = new System.Windows.Forms.TableLayoutPanel();
            this.rbResolutionHigh = new System.Windows.Forms.RadioButton();
            this.rbResolutionLow = new System.Windows.Forms.RadioButton();
            this.rbResolutionCustom = new System.Windows.Forms.RadioButton();
            this.rbResolutionMedium = new System.Windows.Forms.RadioButton();
            this.rbResolutionBrep = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chbAllowToMoveInternalMesh = new System.Windows.Forms.CheckBox();
            this.chbExportColors = new System.Windows.Forms.CheckBox();
            this.tlpResolutionValues = new System.Windows.Forms.TableLayoutPanel();
            this.nsbStlSurfaceDeviation = new NumericSliderBox();
            this.nsbStlNormalDeviation = new NumericSliderBox();
            this.nsbStlMaxEdgeLength = new NumericSliderBox();
            this.nsbStlAspectRatio = new NumericSliderBox();
            this.gbFormat = new System.Windows.Forms.GroupBox();
            this.tlpFormat = new System.Windows.Forms.TableLayoutPanel();
            this.rbFormatBinary = new System.Windows.Forms.RadioButton();
            this.lblFormatUnits = new System.Windows.Forms.Label();
            this.rbFormatAscii = new System.Windows.Forms.RadioButton();
            this.lblFormatStructure = new System.Windows.Forms.Label();
            this.cbStlExportUnitsEnum = new StlExportUnitsEnumComboBox();
            this.cbStlExportFileStructure = new StlExportFileStructureComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gbOutputFolder = new System.Windows.Forms.GroupBox();
            this.dnbStlOutputFolder = new Valrizo.EvneRa.MfgCommon.Forms.DirectoryNameBox();
            this.cbAutoStl = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            this.gbResolution.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpResolutionSet.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpResolutionValues.SuspendLayout();
            this.gbFormat.SuspendLayout();
            this.tlpFormat.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbOutputFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbResolution, 0, 1);
            this.tlpMain.Controls.Add(this.gbFormat, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(2, 78);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(555, 593);
            this.tlpMain.TabIndex = 8;
            // 
            // gbResolution
            // 
            this.gbResolution.Controls.Add(this.tableLayoutPanel1);
            this.gbResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResolution.Location = new System.Drawing.Point(2, 102);
            this.gbResolution.Margin = new System.Windows.Forms.Padding(2);
            this.gbResolution.Name = "gbResolution";
            this.gbResolution.Padding = new System.Windows.Forms.Padding(2);
            this.gbResolution.Size = new System.Drawing.Size(551, 379);
            this.gbResolution.TabIndex = 1;
            this.gbResolution.TabStop = false;
            this.gbResolution.Text = "Resolution";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tlpResolutionSet, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tlpResolutionValues, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(547, 362);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // tlpResolutionSet
            // 
            this.tlpResolutionSet.ColumnCount = 3;
            this.tlpResolutionSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpResolutionSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpResolutionSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpResolutionSet.Controls.Add(this.rbResolutionHigh, 0, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionLow, 2, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionCustom, 0, 1);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionMedium, 1, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionBrep, 1, 1);
            this.tlpResolutionSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpResolutionSet.Location = new System.Drawing.Point(2, 2);
            this.tlpResolutionSet.Margin = new System.Windows.Forms.Padding(2);
            this.tlpResolutionSet.MinimumSize = new System.Drawing.Size(499, 51);
            this.tlpResolutionSet.Name = "tlpResolutionSet";
            this.tlpResolutionSet.RowCount = 2;
            this.tlpResolutionSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionSet.Size = new System.Drawing.Size(543, 51);
            this.tlpResolutionSet.TabIndex = 5;
            // 
            // rbResolutionHigh
            // 
            this.rbResolutionHigh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rbResolutionHigh.AutoSize = true;
            this.rbResolutionHigh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbResolutionHigh.Location = new System.Drawing.Point(2, 2);
            this.rbResolutionHigh.Margin = new System.Windows.Forms.Padding(2);
            this.rbResolutionHigh.Name = "rbResolutionHigh";
            this.rbResolutionHigh.Size = new System.Drawing.Size(47, 17);
            this.rbResolutionHigh.TabIndex = 0;
            this.rbResolutionHigh.Text = "High";
            this.rbResolutionHigh.UseVisualStyleBackColor = true;
            this.rbResolutionHigh.CheckedChanged += new System.EventHandler(this.rbResolutionHigh_CheckedChanged);
            // 
            // rbResolutionLow
            // 
            this.rbResolutionLow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rbResolutionLow.AutoSize = true;
            this.rbResolutionLow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbResolutionLow.Location = new System.Drawing.Point(364, 2);
            this.rbResolutionLow.Margin = new System.Windows.Forms.Padding(2);
            this.rbResolutionLow.Name = "rbResolutionLow";
            this.rbResolutionLow.Size = new System.Drawing.Size(45, 17);
            this.rbResolutionLow.TabIndex = 4;
            this.rbResolutionLow.Text = "Low";
            this.rbResolutionLow.UseVisualStyleBackColor = true;
            this.rbResolutionLow.CheckedChanged += new System.EventHandler(this.rbResolutionLow_CheckedChanged);
            // 
            // rbResolutionCustom
            // 
            this.rbResolutionCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rbResolutionCustom.AutoSize = true;
            this.rbResolutionCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbResolutionCustom.Location = new System.Drawing.Point(2, 23);
            this.rbResolutionCustom.Margin = new System.Windows.Forms.Padding(2);
            this.rbResolutionCustom.Name = "rbResolutionCustom";
            this.rbResolutionCustom.Size = new System.Drawing.Size(60, 26);
            this.rbResolutionCustom.TabIndex = 1;
            this.rbResolutionCustom.Text = "Custom";
            this.rbResolutionCustom.UseVisualStyleBackColor = true;
            this.rbResolutionCustom.CheckedChanged += new System.EventHandler(this.rbResolutionCustom_CheckedChanged);
            // 
            // rbResolutionMedium
            // 
            this.rbResolutionMedium.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rbResolutionMedium.AutoSize = true;
            this.rbResolutionMedium.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbResolutionMedium.Location = new System.Drawing.Point(183, 2);
            this.rbResolutionMedium.Margin = new System.Windows.Forms.Padding(2);
            this.rbResolutionMedium.Name = "rbResolutionMedium";
            this.rbResolutionMedium.Size = new System.Drawing.Size(62, 17);
            this.rbResolutionMedium.TabIndex = 3;
            this.rbResolutionMedium.Text = "Medium";
            this.rbResolutionMedium.UseVisualStyleBackColor = true;
            this.rbResolutionMedium.CheckedChanged += new System.EventHandler(this.rbResolutionMedium_CheckedChanged);
            // 
            // rbResolutionBrep
            // 
            this.rbResolutionBrep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rbResolutionBrep.AutoSize = true;
            this.rbResolutionBrep.Checked = true;
            this.rbResolutionBrep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbResolutionBrep.Location = new System.Drawing.Point(183, 23);
            this.rbResolutionBrep.Margin = new System.Windows.Forms.Padding(2);
            this.rbResolutionBrep.Name = "rbResolutionBrep";
            this.rbResolutionBrep.Size = new System.Drawing.Size(47, 26);
            this.rbResolutionBrep.TabIndex = 2;
            this.rbResolutionBrep.TabStop = true;
            this.rbResolutionBrep.Text = "Brep";
            this.rbResolutionBrep.UseVisualStyleBackColor = true;
            this.rbResolutionBrep.CheckedChanged += new System.EventHandler(this.rbResolutionBrep_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.Controls.Add(this.chbAllowToMoveInternalMesh, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chbExportColors, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 325);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(541, 36);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // chbAllowToMoveInternalMesh
            // 
            this.chbAllowToMoveInternalMesh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chbAllowToMoveInternalMesh.AutoSize = true;
            this.chbAllowToMoveInternalMesh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbAllowToMoveInternalMesh.Location = new System.Drawing.Point(2, 2);
            this.chbAllowToMoveInternalMesh.Margin = new System.Windows.Forms.Padding(2);
            this.chbAllowToMoveInternalMesh.Name = "chbAllowToMoveInternalMesh";
            this.chbAllowToMoveInternalMesh.Size = new System.Drawing.Size(194, 32);
            this.chbAllowToMoveInternalMesh.TabIndex = 4;
            this.chbAllowToMoveInternalMesh.Text = "Allow to Move Internal Mesh Nodes";
            this.chbAllowToMoveInternalMesh.UseVisualStyleBackColor = true;
            // 
            // chbExportColors
            // 
            this.chbExportColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chbExportColors.AutoSize = true;
            this.chbExportColors.Checked = true;
            this.chbExportColors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbExportColors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbExportColors.Location = new System.Drawing.Point(326, 2);
            this.chbExportColors.Margin = new System.Windows.Forms.Padding(2);
            this.chbExportColors.Name = "chbExportColors";
            this.chbExportColors.Size = new System.Drawing.Size(88, 32);
            this.chbExportColors.TabIndex = 5;
            this.chbExportColors.Text = "Export Colors";
            this.chbExportColors.UseVisualStyleBackColor = true;
            // 
            // tlpResolutionValues
            // 
            this.tlpResolutionValues.ColumnCount = 1;
            this.tlpResolutionValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpResolutionValues.Controls.Add(this.nsbStlSurfaceDeviation, 0, 0);
            this.tlpResolutionValues.Controls.Add(this.nsbStlNormalDeviation, 0, 1);
            this.tlpResolutionValues.Controls.Add(this.nsbStlMaxEdgeLength, 0, 2);
            this.tlpResolutionValues.Controls.Add(this.nsbStlAspectRatio, 0, 3);
            this.tlpResolutionValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpResolutionValues.Location = new System.Drawing.Point(3, 58);
            this.tlpResolutionValues.Name = "tlpResolutionValues";
            this.tlpResolutionValues.RowCount = 4;
            this.tlpResolutionValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpResolutionValues.Size = new System.Drawing.Size(541, 261);
            this.tlpResolutionValues.TabIndex = 8;
            // 
            // nsbStlSurfaceDeviation
            // 
            this.nsbStlSurfaceDeviation.Description = "Surface Deviation";
            this.nsbStlSurfaceDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nsbStlSurfaceDeviation.LargeChange = 0.005D;
            this.nsbStlSurfaceDeviation.Location = new System.Drawing.Point(3, 3);
            this.nsbStlSurfaceDeviation.Maximum = 100D;
            this.nsbStlSurfaceDeviation.MaximumSize = new System.Drawing.Size(0, 55);
            this.nsbStlSurfaceDeviation.Minimum = 0D;
            this.nsbStlSurfaceDeviation.MinimumSize = new System.Drawing.Size(400, 55);
            this.nsbStlSurfaceDeviation.Name = "nsbStlSurfaceDeviation";
            this.nsbStlSurfaceDeviation.Size = new System.Drawing.Size(535, 55);
            this.nsbStlSurfaceDeviation.SmallChange = 0.001D;
            this.nsbStlSurfaceDeviation.TabIndex = 0;
            this.nsbStlSurfaceDeviation.Units = "%";
            this.nsbStlSurfaceDeviation.Value = 0D;
            this.nsbStlSurfaceDeviation.ValueChanged += new System.EventHandler(this.NsbSurfaceDeviation_OnValueChanged);
            // 
            // nsbStlNormalDeviation
            // 
            this.nsbStlNormalDeviation.Description = "Normal Deviation";
            this.nsbStlNormalDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nsbStlNormalDeviation.LargeChange = 0.005D;
            this.nsbStlNormalDeviation.Location = new System.Drawing.Point(3, 64);
            this.nsbStlNormalDeviation.Maximum = 41D;
            this.nsbStlNormalDeviation.MaximumSize = new System.Drawing.Size(0, 55);
            this.nsbStlNormalDeviation.Minimum = 0D;
            this.nsbStlNormalDeviation.MinimumSize = new System.Drawing.Size(400, 55);
            this.nsbStlNormalDeviation.Name = "nsbStlNormalDeviation";
            this.nsbStlNormalDeviation.Size = new System.Drawing.Size(535, 55);
            this.nsbStlNormalDeviation.SmallChange = 0.001D;
            this.nsbStlNormalDeviation.TabIndex = 1;
            this.nsbStlNormalDeviation.Units = "";
            this.nsbStlNormalDeviation.Value = 0D;
            this.nsbStlNormalDeviation.ValueChanged += new System.EventHandler(this.NsbNormalDeviation_OnValueChanged);
            // 
            // nsbStlMaxEdgeLength
            // 
            this.nsbStlMaxEdgeLength.Description = "Max Edge Length";
            this.nsbStlMaxEdgeLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nsbStlMaxEdgeLength.LargeChange = 0.005D;
            this.nsbStlMaxEdgeLength.Location = new System.Drawing.Point(3, 125);
            this.nsbStlMaxEdgeLength.Maximum = 100D;
            this.nsbStlMaxEdgeLength.MaximumSize = new System.Drawing.Size(0, 55);
            this.nsbStlMaxEdgeLength.Minimum = 0D;
            this.nsbStlMaxEdgeLength.MinimumSize = new System.Drawing.Size(400, 55);
            this.nsbStlMaxEdgeLength.Name = "nsbStlMaxEdgeLength";
            this.nsbStlMaxEdgeLength.Size = new System.Drawing.Size(535, 55);
            this.nsbStlMaxEdgeLength.SmallChange = 0.001D;
            this.nsbStlMaxEdgeLength.TabIndex = 2;
            this.nsbStlMaxEdgeLength.Units = "%";
            this.nsbStlMaxEdgeLength.Value = 0D;
            this.nsbStlMaxEdgeLength.ValueChanged += new System.EventHandler(this.NsbMaxEdgeLength_OnValueChanged);
            // 
            // nsbStlAspectRatio
            // 
            this.nsbStlAspectRatio.Description = "Aspect Ratio";
            this.nsbStlAspectRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nsbStlAspectRatio.LargeChange = 0.005D;
            this.nsbStlAspectRatio.Location = new System.Drawing.Point(3, 186);
            this.nsbStlAspectRatio.Maximum = 21.5D;
            this.nsbStlAspectRatio.MaximumSize = new System.Drawing.Size(0, 55);
            this.nsbStlAspectRatio.Minimum = 0D;
            this.nsbStlAspectRatio.MinimumSize = new System.Drawing.Size(400, 55);
            this.nsbStlAspectRatio.Name = "nsbStlAspectRatio";
            this.nsbStlAspectRatio.Size = new System.Drawing.Size(535, 55);
            this.nsbStlAspectRatio.SmallChange = 0.001D;
            this.nsbStlAspectRatio.TabIndex = 3;
            this.nsbStlAspectRatio.Units = "";
            this.nsbStlAspectRatio.Value = 0D;
            this.nsbStlAspectRatio.ValueChanged += new System.EventHandler(this.NsbAspectRatio_OnValueChanged);
            // 
            // gbFormat
            // 
            this.gbFormat.AutoSize = true;
            this.gbFormat.Controls.Add(this.tlpFormat);
            this.gbFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFormat.Location = new System.Drawing.Point(2, 2);
            this.gbFormat.Margin = new System.Windows.Forms.Padding(2);
            this.gbFormat.Name = "gbFormat";
            this.gbFormat.Padding = new System.Windows.Forms.Padding(2);
            this.gbFormat.Size = new System.Drawing.Size(551, 96);
            this.gbFormat.TabIndex = 0;
            this.gbFormat.TabStop = false;
            this.gbFormat.Text = "Format";
            // 
            // tlpFormat
            // 
            this.tlpFormat.ColumnCount = 3;
            this.tlpFormat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tlpFormat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpFormat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tlpFormat.Controls.Add(this.rbFormatBinary, 0, 0);
            this.tlpFormat.Controls.Add(this.lblFormatUnits, 0, 1);
            this.tlpFormat.Controls.Add(this.rbFormatAscii, 2, 0);
            this.tlpFormat.Controls.Add(this.lblFormatStructure, 2, 1);
            this.tlpFormat.Controls.Add(this.cbStlExportUnitsEnum, 0, 2);
            this.tlpFormat.Controls.Add(this.cbStlExportFileStructure, 2, 2);
            this.tlpFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFormat.Location = new System.Drawing.Point(2, 15);
            this.tlpFormat.Margin = new System.Windows.Forms.Padding(2);
            this.tlpFormat.Name = "tlpFormat";
            this.tlpFormat.RowCount = 4;
            this.tlpFormat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFormat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFormat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFormat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFormat.Size = new System.Drawing.Size(547, 79);
            this.tlpFormat.TabIndex = 6;
            // 
            // rbFormatBinary
            // 
            this.rbFormatBinary.AutoSize = true;
            this.rbFormatBinary.Checked = true;
            this.rbFormatBinary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFormatBinary.Location = new System.Drawing.Point(2, 2);
            this.rbFormatBinary.Margin = new System.Windows.Forms.Padding(2);
            this.rbFormatBinary.Name = "rbFormatBinary";
            this.rbFormatBinary.Size = new System.Drawing.Size(54, 16);
            this.rbFormatBinary.TabIndex = 0;
            this.rbFormatBinary.TabStop = true;
            this.rbFormatBinary.Text = "Binary";
            this.rbFormatBinary.UseVisualStyleBackColor = true;
            this.rbFormatBinary.CheckedChanged += new System.EventHandler(this.rbFormatBinary_CheckedChanged);
            // 
            // lblFormatUnits
            // 
            this.lblFormatUnits.AutoSize = true;
            this.lblFormatUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormatUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFormatUnits.Location = new System.Drawing.Point(2, 20);
            this.lblFormatUnits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFormatUnits.Name = "lblFormatUnits";
            this.lblFormatUnits.Size = new System.Drawing.Size(239, 13);
            this.lblFormatUnits.TabIndex = 4;
            this.lblFormatUnits.Text = "Units";
            // 
            // rbFormatAscii
            // 
            this.rbFormatAscii.AutoSize = true;
            this.rbFormatAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFormatAscii.Location = new System.Drawing.Point(305, 2);
            this.rbFormatAscii.Margin = new System.Windows.Forms.Padding(2);
            this.rbFormatAscii.Name = "rbFormatAscii";
            this.rbFormatAscii.Size = new System.Drawing.Size(52, 16);
            this.rbFormatAscii.TabIndex = 1;
            this.rbFormatAscii.Text = "ASCII";
            this.rbFormatAscii.UseVisualStyleBackColor = true;
            this.rbFormatAscii.CheckedChanged += new System.EventHandler(this.rbFormatAscii_CheckedChanged);
            // 
            // lblFormatStructure
            // 
            this.lblFormatStructure.AutoSize = true;
            this.lblFormatStructure.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormatStructure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFormatStructure.Location = new System.Drawing.Point(305, 20);
            this.lblFormatStructure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFormatStructure.Name = "lblFormatStructure";
            this.lblFormatStructure.Size = new System.Drawing.Size(240, 13);
            this.lblFormatStructure.TabIndex = 5;
            this.lblFormatStructure.Text = "Structure";
            // 
            // cbStlExportUnitsEnum
            // 
            this.cbStlExportUnitsEnum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStlExportUnitsEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStlExportUnitsEnum.FormattingEnabled = true;
            this.cbStlExportUnitsEnum.Location = new System.Drawing.Point(3, 43);
            this.cbStlExportUnitsEnum.Name = "cbStlExportUnitsEnum";
            this.cbStlExportUnitsEnum.SelectedEnumValue = StlExportUnits.SOURCE_UNIT;
            this.cbStlExportUnitsEnum.Size = new System.Drawing.Size(237, 21);
            this.cbStlExportUnitsEnum.TabIndex = 6;
            // 
            // cbStlExportFileStructure
            // 
            this.cbStlExportFileStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStlExportFileStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStlExportFileStructure.FormattingEnabled = true;
            this.cbStlExportFileStructure.Location = new System.Drawing.Point(306, 43);
            this.cbStlExportFileStructure.Name = "cbStlExportFileStructure";
            this.cbStlExportFileStructure.SelectedEnumValue = StlExportFileStructure.ONE_FILE;
            this.cbStlExportFileStructure.Size = new System.Drawing.Size(238, 21);
            this.cbStlExportFileStructure.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gbOutputFolder, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tlpMain, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbAutoStl, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(559, 673);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // gbOutputFolder
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.gbOutputFolder, 2);
            this.gbOutputFolder.Controls.Add(this.dnbStlOutputFolder);
            this.gbOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutputFolder.Location = new System.Drawing.Point(3, 32);
            this.gbOutputFolder.Name = "gbOutputFolder";
            this.gbOutputFolder.Size = new System.Drawing.Size(553, 41);
            this.gbOutputFolder.TabIndex = 12;
            this.gbOutputFolder.TabStop = false;
            this.gbOutputFolder.Text = "Output folder";
            // 
            // dnbStlOutputFolder
            // 
            this.dnbStlOutputFolder.DirectoryName = "";
            this.dnbStlOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dnbStlOutputFolder.Location = new System.Drawing.Point(3, 16);
            this.dnbStlOutputFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dnbStlOutputFolder.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dnbStlOutputFolder.MinimumSize = new System.Drawing.Size(50, 20);
            this.dnbStlOutputFolder.Name = "dnbStlOutputFolder";
            this.dnbStlOutputFolder.Size = new System.Drawing.Size(547, 20);
            this.dnbStlOutputFolder.TabIndex = 0;
            // 
            // cbAutoStl
            // 
            this.cbAutoStl.AutoSize = true;
            this.cbAutoStl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoStl.Location = new System.Drawing.Point(3, 3);
            this.cbAutoStl.Name = "cbAutoStl";
            this.cbAutoStl.Size = new System.Drawing.Size(553, 23);
            this.cbAutoStl.TabIndex = 10;
            this.cbAutoStl.Text = "CreateSTL from model on save";
            this.cbAutoStl.UseVisualStyleBackColor = true;
            // 
            // StlConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "StlConfigCtrl";
            this.Size = new System.Drawing.Size(559, 673);
            this.Load += new System.EventHandler(this.StlConfigCtrl_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbResolution.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpResolutionSet.ResumeLayout(false);
            this.tlpResolutionSet.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlpResolutionValues.ResumeLayout(false);
            this.gbFormat.ResumeLayout(false);
            this.tlpFormat.ResumeLayout(false);
            this.tlpFormat.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbOutputFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbResolution;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpResolutionSet;
        private System.Windows.Forms.RadioButton rbResolutionHigh;
        private System.Windows.Forms.RadioButton rbResolutionLow;
        private System.Windows.Forms.RadioButton rbResolutionCustom;
        private System.Windows.Forms.RadioButton rbResolutionMedium;
        private System.Windows.Forms.RadioButton rbResolutionBrep;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chbAllowToMoveInternalMesh;
        private System.Windows.Forms.CheckBox chbExportColors;
        private System.Windows.Forms.TableLayoutPanel tlpResolutionValues;
        private System.Windows.Forms.GroupBox gbFormat;
        private System.Windows.Forms.TableLayoutPanel tlpFormat;
        private System.Windows.Forms.RadioButton rbFormatBinary;
        private System.Windows.Forms.Label lblFormatUnits;
        private System.Windows.Forms.RadioButton rbFormatAscii;
        private System.Windows.Forms.Label lblFormatStructure;
        private NumericSliderBox nsbStlSurfaceDeviation;
        private NumericSliderBox nsbStlNormalDeviation;
        private NumericSliderBox nsbStlMaxEdgeLength;
        private NumericSliderBox nsbStlAspectRatio;
        private StlExportUnitsEnumComboBox cbStlExportUnitsEnum;
        private StlExportFileStructureComboBox cbStlExportFileStructure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbAutoStl;
        private System.Windows.Forms.GroupBox gbOutputFolder;
        private Valrizo.EvneRa.MfgCommon.Forms.DirectoryNameBox dnbStlOutputFolder;
    }
}
