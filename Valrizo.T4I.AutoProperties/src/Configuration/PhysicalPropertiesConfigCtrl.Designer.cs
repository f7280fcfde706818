namespace Valrizo.T4I.AutoProperties.Configuration
{
    partial class PhysicalPropertiesConfigCtrl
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

        private void InitializeComponent()
        {
            this.gbMass = new System.Windows.Forms.GroupBox();
            this.tlpMass = new System.Windows.Forms.TableLayoutPanel();
            this.cbUseMass = new System.Windows.Forms.CheckBox();
            this.cbMassAsDouble = new System.Windows.Forms.CheckBox();
            this.lblMassPropertyName = new System.Windows.Forms.Label();
            this.cbMassUnitsAppend = new System.Windows.Forms.CheckBox();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblMassUnits = new System.Windows.Forms.Label();
            this.tbMassPropertyName = new System.Windows.Forms.TextBox();
            this.lblMassPrecision = new System.Windows.Forms.Label();
            this.nudMassPrecision = new Valrizo.T4I.Types.Impl.NumericBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbMaxDimensionsUnits = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaxDimensionUnits = new System.Windows.Forms.Label();
            this.lblMaxDimensionDecimalPlaces = new System.Windows.Forms.Label();
            this.cmbMaxDimensionUnits = new System.Windows.Forms.ComboBox();
            this.nudMaxDimensionDecimalPlaces = new Valrizo.T4I.Types.Impl.NumericBox();
            this.cbUpdateMaxDimensionsForAssembly = new System.Windows.Forms.CheckBox();
            this.gbMaxDimensionsProperties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaxDimensionUnitsPropertyName = new System.Windows.Forms.Label();
            this.lblMaxDimensionXPropertyName = new System.Windows.Forms.Label();
            this.lblMaxDimensionYPropertyName = new System.Windows.Forms.Label();
            this.lblMaxDimensionZPropertyName = new System.Windows.Forms.Label();
            this.tbMaxDimensionsUnitsPropertyName = new System.Windows.Forms.TextBox();
            this.tbMaxDimensionXPropertyName = new System.Windows.Forms.TextBox();
            this.tbMaxDimensionYPropertyName = new System.Windows.Forms.TextBox();
            this.tbMaxDimensionZPropertyName = new System.Windows.Forms.TextBox();
            this.cbUpdateMaxDimensionsForPart = new System.Windows.Forms.CheckBox();
            this.gbMaxDimensions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gbMass.SuspendLayout();
            this.tlpMass.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbMaxDimensionsUnits.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbMaxDimensionsProperties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbMaxDimensions.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMass
            // 
            this.gbMass.Controls.Add(this.tlpMass);
            this.gbMass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMass.Location = new System.Drawing.Point(3, 3);
            this.gbMass.Name = "gbMass";
            this.gbMass.Size = new System.Drawing.Size(306, 500);
            this.gbMass.TabIndex = 21;
            this.gbMass.TabStop = false;
            this.gbMass.Text = "Hmotnost";
            // 
            // tlpMass
            // 
            this.tlpMass.AutoScroll = true;
            this.tlpMass.ColumnCount = 2;
            this.tlpMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMass.Controls.Add(this.cbUseMass, 0, 0);
            this.tlpMass.Controls.Add(this.cbMassAsDouble, 0, 6);
            this.tlpMass.Controls.Add(this.lblMassPropertyName, 0, 1);
            this.tlpMass.Controls.Add(this.cbMassUnitsAppend, 0, 5);
            this.tlpMass.Controls.Add(this.cmbUnits, 1, 4);
            this.tlpMass.Controls.Add(this.lblMassUnits, 0, 4);
            this.tlpMass.Controls.Add(this.tbMassPropertyName, 0, 2);
            this.tlpMass.Controls.Add(this.lblMassPrecision, 0, 3);
            this.tlpMass.Controls.Add(this.nudMassPrecision, 1, 3);
            this.tlpMass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMass.Location = new System.Drawing.Point(3, 16);
            this.tlpMass.Name = "tlpMass";
            this.tlpMass.RowCount = 7;
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMass.Size = new System.Drawing.Size(300, 481);
            this.tlpMass.TabIndex = 19;
            // 
            // cbUseMass
            // 
            this.cbUseMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUseMass.AutoSize = true;
            this.tlpMass.SetColumnSpan(this.cbUseMass, 2);
            this.cbUseMass.Location = new System.Drawing.Point(3, 4);
            this.cbUseMass.Name = "cbUseMass";
            this.cbUseMass.Size = new System.Drawing.Size(294, 17);
            this.cbUseMass.TabIndex = 17;
            this.cbUseMass.Text = "Použít";
            this.cbUseMass.UseVisualStyleBackColor = true;
            this.cbUseMass.CheckedChanged += new System.EventHandler(this.cbUseMass_CheckedChanged);
            // 
            // cbMassAsDouble
            // 
            this.cbMassAsDouble.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMass.SetColumnSpan(this.cbMassAsDouble, 2);
            this.cbMassAsDouble.Location = new System.Drawing.Point(3, 159);
            this.cbMassAsDouble.Name = "cbMassAsDouble";
            this.cbMassAsDouble.Size = new System.Drawing.Size(294, 20);
            this.cbMassAsDouble.TabIndex = 18;
            this.cbMassAsDouble.Text = "Zapsat jako číslo";
            this.cbMassAsDouble.UseVisualStyleBackColor = true;
            // 
            // lblMassPropertyName
            // 
            this.lblMassPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMassPropertyName.AutoSize = true;
            this.tlpMass.SetColumnSpan(this.lblMassPropertyName, 2);
            this.lblMassPropertyName.Location = new System.Drawing.Point(3, 32);
            this.lblMassPropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblMassPropertyName.Name = "lblMassPropertyName";
            this.lblMassPropertyName.Size = new System.Drawing.Size(294, 13);
            this.lblMassPropertyName.TabIndex = 9;
            this.lblMassPropertyName.Text = "Vlastnost";
            this.lblMassPropertyName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbMassUnitsAppend
            // 
            this.cbMassUnitsAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMassUnitsAppend.AutoSize = true;
            this.tlpMass.SetColumnSpan(this.cbMassUnitsAppend, 2);
            this.cbMassUnitsAppend.Location = new System.Drawing.Point(3, 134);
            this.cbMassUnitsAppend.Name = "cbMassUnitsAppend";
            this.cbMassUnitsAppend.Size = new System.Drawing.Size(294, 17);
            this.cbMassUnitsAppend.TabIndex = 12;
            this.cbMassUnitsAppend.Text = "Zobrazit jednotky";
            this.cbMassUnitsAppend.UseVisualStyleBackColor = true;
            // 
            // cmbUnits
            // 
            this.cmbUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Items.AddRange(new object[] {
            "kg",
            "g",
            "lb"});
            this.cmbUnits.Location = new System.Drawing.Point(153, 107);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(144, 21);
            this.cmbUnits.TabIndex = 15;
            // 
            // lblMassUnits
            // 
            this.lblMassUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMassUnits.AutoSize = true;
            this.lblMassUnits.Location = new System.Drawing.Point(3, 110);
            this.lblMassUnits.Margin = new System.Windows.Forms.Padding(3);
            this.lblMassUnits.Name = "lblMassUnits";
            this.lblMassUnits.Size = new System.Drawing.Size(144, 13);
            this.lblMassUnits.TabIndex = 16;
            this.lblMassUnits.Text = "Jednotky";
            this.lblMassUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMassPropertyName
            // 
            this.tbMassPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMass.SetColumnSpan(this.tbMassPropertyName, 2);
            this.tbMassPropertyName.Location = new System.Drawing.Point(3, 55);
            this.tbMassPropertyName.Name = "tbMassPropertyName";
            this.tbMassPropertyName.Size = new System.Drawing.Size(294, 20);
            this.tbMassPropertyName.TabIndex = 8;
            // 
            // lblMassPrecision
            // 
            this.lblMassPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMassPrecision.AutoSize = true;
            this.lblMassPrecision.Location = new System.Drawing.Point(3, 84);
            this.lblMassPrecision.Margin = new System.Windows.Forms.Padding(3);
            this.lblMassPrecision.Name = "lblMassPrecision";
            this.lblMassPrecision.Size = new System.Drawing.Size(144, 13);
            this.lblMassPrecision.TabIndex = 14;
            this.lblMassPrecision.Text = "Přesnost";
            this.lblMassPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMassPrecision
            // 
            this.nudMassPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMassPrecision.Location = new System.Drawing.Point(153, 81);
            this.nudMassPrecision.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudMassPrecision.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMassPrecision.Name = "nudMassPrecision";
            this.nudMassPrecision.Size = new System.Drawing.Size(144, 20);
            this.nudMassPrecision.TabIndex = 19;
            this.nudMassPrecision.Text = "0";
            this.nudMassPrecision.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbMaxDimensionsUnits, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbUpdateMaxDimensionsForAssembly, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbMaxDimensionsProperties, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbUpdateMaxDimensionsForPart, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(301, 481);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // gbMaxDimensionsUnits
            // 
            this.gbMaxDimensionsUnits.Controls.Add(this.tableLayoutPanel3);
            this.gbMaxDimensionsUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMaxDimensionsUnits.Location = new System.Drawing.Point(3, 185);
            this.gbMaxDimensionsUnits.Name = "gbMaxDimensionsUnits";
            this.gbMaxDimensionsUnits.Size = new System.Drawing.Size(295, 293);
            this.gbMaxDimensionsUnits.TabIndex = 26;
            this.gbMaxDimensionsUnits.TabStop = false;
            this.gbMaxDimensionsUnits.Text = "Units";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lblMaxDimensionUnits, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblMaxDimensionDecimalPlaces, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbMaxDimensionUnits, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.nudMaxDimensionDecimalPlaces, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(289, 274);
            this.tableLayoutPanel3.TabIndex = 25;
            // 
            // lblMaxDimensionUnits
            // 
            this.lblMaxDimensionUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionUnits.AutoSize = true;
            this.lblMaxDimensionUnits.Location = new System.Drawing.Point(3, 29);
            this.lblMaxDimensionUnits.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionUnits.Name = "lblMaxDimensionUnits";
            this.lblMaxDimensionUnits.Size = new System.Drawing.Size(138, 13);
            this.lblMaxDimensionUnits.TabIndex = 23;
            this.lblMaxDimensionUnits.Text = "Jednotky";
            this.lblMaxDimensionUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxDimensionDecimalPlaces
            // 
            this.lblMaxDimensionDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionDecimalPlaces.AutoSize = true;
            this.lblMaxDimensionDecimalPlaces.Location = new System.Drawing.Point(3, 6);
            this.lblMaxDimensionDecimalPlaces.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionDecimalPlaces.Name = "lblMaxDimensionDecimalPlaces";
            this.lblMaxDimensionDecimalPlaces.Size = new System.Drawing.Size(138, 13);
            this.lblMaxDimensionDecimalPlaces.TabIndex = 23;
            this.lblMaxDimensionDecimalPlaces.Text = "Přesnost";
            this.lblMaxDimensionDecimalPlaces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMaxDimensionUnits
            // 
            this.cmbMaxDimensionUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMaxDimensionUnits.FormattingEnabled = true;
            this.cmbMaxDimensionUnits.Items.AddRange(new object[] {
            "mm",
            "cm",
            "m",
            "in",
            "ft"});
            this.cmbMaxDimensionUnits.Location = new System.Drawing.Point(147, 29);
            this.cmbMaxDimensionUnits.Name = "cmbMaxDimensionUnits";
            this.cmbMaxDimensionUnits.Size = new System.Drawing.Size(139, 21);
            this.cmbMaxDimensionUnits.TabIndex = 15;
            // 
            // nudMaxDimensionDecimalPlaces
            // 
            this.nudMaxDimensionDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxDimensionDecimalPlaces.Location = new System.Drawing.Point(147, 3);
            this.nudMaxDimensionDecimalPlaces.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudMaxDimensionDecimalPlaces.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMaxDimensionDecimalPlaces.Name = "nudMaxDimensionDecimalPlaces";
            this.nudMaxDimensionDecimalPlaces.Size = new System.Drawing.Size(139, 20);
            this.nudMaxDimensionDecimalPlaces.TabIndex = 24;
            this.nudMaxDimensionDecimalPlaces.Text = "0";
            this.nudMaxDimensionDecimalPlaces.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbUpdateMaxDimensionsForAssembly
            // 
            this.cbUpdateMaxDimensionsForAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUpdateMaxDimensionsForAssembly.AutoSize = true;
            this.cbUpdateMaxDimensionsForAssembly.Location = new System.Drawing.Point(3, 4);
            this.cbUpdateMaxDimensionsForAssembly.Name = "cbUpdateMaxDimensionsForAssembly";
            this.cbUpdateMaxDimensionsForAssembly.Size = new System.Drawing.Size(295, 17);
            this.cbUpdateMaxDimensionsForAssembly.TabIndex = 0;
            this.cbUpdateMaxDimensionsForAssembly.Text = "UpdateMaxDimensionsForAssembly";
            this.cbUpdateMaxDimensionsForAssembly.UseVisualStyleBackColor = true;
            this.cbUpdateMaxDimensionsForAssembly.CheckedChanged += new System.EventHandler(this.cbUpdateMaxDimensions_CheckedChanged);
            // 
            // gbMaxDimensionsProperties
            // 
            this.gbMaxDimensionsProperties.Controls.Add(this.tableLayoutPanel2);
            this.gbMaxDimensionsProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMaxDimensionsProperties.Location = new System.Drawing.Point(3, 55);
            this.gbMaxDimensionsProperties.Name = "gbMaxDimensionsProperties";
            this.gbMaxDimensionsProperties.Size = new System.Drawing.Size(295, 124);
            this.gbMaxDimensionsProperties.TabIndex = 24;
            this.gbMaxDimensionsProperties.TabStop = false;
            this.gbMaxDimensionsProperties.Text = "Properties";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblMaxDimensionUnitsPropertyName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxDimensionXPropertyName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxDimensionYPropertyName, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxDimensionZPropertyName, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbMaxDimensionsUnitsPropertyName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbMaxDimensionXPropertyName, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbMaxDimensionYPropertyName, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbMaxDimensionZPropertyName, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(289, 105);
            this.tableLayoutPanel2.TabIndex = 23;
            // 
            // lblMaxDimensionUnitsPropertyName
            // 
            this.lblMaxDimensionUnitsPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionUnitsPropertyName.AutoSize = true;
            this.lblMaxDimensionUnitsPropertyName.Location = new System.Drawing.Point(3, 3);
            this.lblMaxDimensionUnitsPropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionUnitsPropertyName.Name = "lblMaxDimensionUnitsPropertyName";
            this.lblMaxDimensionUnitsPropertyName.Size = new System.Drawing.Size(138, 20);
            this.lblMaxDimensionUnitsPropertyName.TabIndex = 24;
            this.lblMaxDimensionUnitsPropertyName.Text = "MaxDimensionUnitsPropertyName";
            this.lblMaxDimensionUnitsPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxDimensionXPropertyName
            // 
            this.lblMaxDimensionXPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionXPropertyName.AutoSize = true;
            this.lblMaxDimensionXPropertyName.Location = new System.Drawing.Point(3, 29);
            this.lblMaxDimensionXPropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionXPropertyName.Name = "lblMaxDimensionXPropertyName";
            this.lblMaxDimensionXPropertyName.Size = new System.Drawing.Size(138, 20);
            this.lblMaxDimensionXPropertyName.TabIndex = 24;
            this.lblMaxDimensionXPropertyName.Text = "MaxDimensionXPropertyName";
            this.lblMaxDimensionXPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxDimensionYPropertyName
            // 
            this.lblMaxDimensionYPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionYPropertyName.AutoSize = true;
            this.lblMaxDimensionYPropertyName.Location = new System.Drawing.Point(3, 55);
            this.lblMaxDimensionYPropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionYPropertyName.Name = "lblMaxDimensionYPropertyName";
            this.lblMaxDimensionYPropertyName.Size = new System.Drawing.Size(138, 20);
            this.lblMaxDimensionYPropertyName.TabIndex = 24;
            this.lblMaxDimensionYPropertyName.Text = "MaxDimensionYPropertyName";
            this.lblMaxDimensionYPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxDimensionZPropertyName
            // 
            this.lblMaxDimensionZPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxDimensionZPropertyName.AutoSize = true;
            this.lblMaxDimensionZPropertyName.Location = new System.Drawing.Point(3, 81);
            this.lblMaxDimensionZPropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxDimensionZPropertyName.Name = "lblMaxDimensionZPropertyName";
            this.lblMaxDimensionZPropertyName.Size = new System.Drawing.Size(138, 20);
            this.lblMaxDimensionZPropertyName.TabIndex = 24;
            this.lblMaxDimensionZPropertyName.Text = "MaxDimensionZPropertyName";
            this.lblMaxDimensionZPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxDimensionsUnitsPropertyName
            // 
            this.tbMaxDimensionsUnitsPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMaxDimensionsUnitsPropertyName.Location = new System.Drawing.Point(147, 3);
            this.tbMaxDimensionsUnitsPropertyName.Name = "tbMaxDimensionsUnitsPropertyName";
            this.tbMaxDimensionsUnitsPropertyName.Size = new System.Drawing.Size(139, 20);
            this.tbMaxDimensionsUnitsPropertyName.TabIndex = 25;
            // 
            // tbMaxDimensionXPropertyName
            // 
            this.tbMaxDimensionXPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMaxDimensionXPropertyName.Location = new System.Drawing.Point(147, 29);
            this.tbMaxDimensionXPropertyName.Name = "tbMaxDimensionXPropertyName";
            this.tbMaxDimensionXPropertyName.Size = new System.Drawing.Size(139, 20);
            this.tbMaxDimensionXPropertyName.TabIndex = 26;
            // 
            // tbMaxDimensionYPropertyName
            // 
            this.tbMaxDimensionYPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMaxDimensionYPropertyName.Location = new System.Drawing.Point(147, 55);
            this.tbMaxDimensionYPropertyName.Name = "tbMaxDimensionYPropertyName";
            this.tbMaxDimensionYPropertyName.Size = new System.Drawing.Size(139, 20);
            this.tbMaxDimensionYPropertyName.TabIndex = 27;
            // 
            // tbMaxDimensionZPropertyName
            // 
            this.tbMaxDimensionZPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMaxDimensionZPropertyName.Location = new System.Drawing.Point(147, 81);
            this.tbMaxDimensionZPropertyName.Name = "tbMaxDimensionZPropertyName";
            this.tbMaxDimensionZPropertyName.Size = new System.Drawing.Size(139, 20);
            this.tbMaxDimensionZPropertyName.TabIndex = 28;
            // 
            // cbUpdateMaxDimensionsForPart
            // 
            this.cbUpdateMaxDimensionsForPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUpdateMaxDimensionsForPart.AutoSize = true;
            this.cbUpdateMaxDimensionsForPart.Location = new System.Drawing.Point(3, 30);
            this.cbUpdateMaxDimensionsForPart.Name = "cbUpdateMaxDimensionsForPart";
            this.cbUpdateMaxDimensionsForPart.Size = new System.Drawing.Size(295, 17);
            this.cbUpdateMaxDimensionsForPart.TabIndex = 1;
            this.cbUpdateMaxDimensionsForPart.Text = "UpdateMaxDimensionsForPart";
            this.cbUpdateMaxDimensionsForPart.UseVisualStyleBackColor = true;
            this.cbUpdateMaxDimensionsForPart.CheckedChanged += new System.EventHandler(this.cbUpdateMaxDimensions_CheckedChanged);
            // 
            // gbMaxDimensions
            // 
            this.gbMaxDimensions.Controls.Add(this.tableLayoutPanel1);
            this.gbMaxDimensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMaxDimensions.Location = new System.Drawing.Point(315, 3);
            this.gbMaxDimensions.Name = "gbMaxDimensions";
            this.gbMaxDimensions.Size = new System.Drawing.Size(307, 500);
            this.gbMaxDimensions.TabIndex = 23;
            this.gbMaxDimensions.TabStop = false;
            this.gbMaxDimensions.Text = "Max Dimensions";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.gbMass, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gbMaxDimensions, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(625, 506);
            this.tableLayoutPanel4.TabIndex = 24;
            // 
            // PhysicalPropertiesConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "PhysicalPropertiesConfigCtrl";
            this.Size = new System.Drawing.Size(625, 506);
            this.Load += new System.EventHandler(this.PhysicalPropertiesConfigCtrl_Load);
            this.gbMass.ResumeLayout(false);
            this.tlpMass.ResumeLayout(false);
            this.tlpMass.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbMaxDimensionsUnits.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbMaxDimensionsProperties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbMaxDimensions.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbMass;
        private System.Windows.Forms.TableLayoutPanel tlpMass;
        private System.Windows.Forms.CheckBox cbUseMass;
        private System.Windows.Forms.CheckBox cbMassAsDouble;
        internal System.Windows.Forms.Label lblMassPropertyName;
        private System.Windows.Forms.CheckBox cbMassUnitsAppend;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Label lblMassUnits;
        internal System.Windows.Forms.TextBox tbMassPropertyName;
        private System.Windows.Forms.Label lblMassPrecision;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblMaxDimensionUnits;
        private System.Windows.Forms.Label lblMaxDimensionDecimalPlaces;
        private System.Windows.Forms.CheckBox cbUpdateMaxDimensionsForAssembly;
        private System.Windows.Forms.CheckBox cbUpdateMaxDimensionsForPart;
        private System.Windows.Forms.ComboBox cmbMaxDimensionUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblMaxDimensionUnitsPropertyName;
        private System.Windows.Forms.Label lblMaxDimensionXPropertyName;
        private System.Windows.Forms.Label lblMaxDimensionYPropertyName;
        private System.Windows.Forms.Label lblMaxDimensionZPropertyName;
        private System.Windows.Forms.TextBox tbMaxDimensionsUnitsPropertyName;
        private System.Windows.Forms.TextBox tbMaxDimensionXPropertyName;
        private System.Windows.Forms.TextBox tbMaxDimensionYPropertyName;
        private System.Windows.Forms.TextBox tbMaxDimensionZPropertyName;
        private System.Windows.Forms.GroupBox gbMaxDimensionsUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gbMaxDimensionsProperties;
        private System.Windows.Forms.GroupBox gbMaxDimensions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Valrizo.T4I.Types.Impl.NumericBox nudMassPrecision;
        private Valrizo.T4I.Types.Impl.NumericBox nudMaxDimensionDecimalPlaces;
    }
}
