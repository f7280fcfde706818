namespace Valrizo.T4I.AutoProperties.Configuration
{
    partial class LastSavePropertiesConfigCtrl
    {
        /// <summary>
        /// Kontejner komponent
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gbFileName;
        private System.Windows.Forms.TableLayoutPanel tlpFileName;
        internal System.Windows.Forms.Label lblFileNameUseFor;
        private System.Windows.Forms.CheckBox cbFileNameIncludeExtension;
        internal System.Windows.Forms.CheckBox cbFileNameAssembly;
        internal System.Windows.Forms.TextBox tbFileNamePropName;
        internal System.Windows.Forms.Label lblFileNamePropertyName;
        internal System.Windows.Forms.CheckBox cbFileNamePart;
        internal System.Windows.Forms.CheckBox cbFileNamePresentation;
        internal System.Windows.Forms.CheckBox cbFileNameDrawing;
        private System.Windows.Forms.GroupBox gbLastSaveDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        internal System.Windows.Forms.Label lblLastSaveDateUseFor;
        private System.Windows.Forms.CheckBox cbLastSaveDateAsDateTime;
        internal System.Windows.Forms.TextBox tbLastSaveDateFormat;
        internal System.Windows.Forms.TextBox tbLastSaveDatePropertyName;
        internal System.Windows.Forms.Label lblLastSaveDatePropertyName;
        internal System.Windows.Forms.CheckBox cbLastSaveDateAssembly;
        internal System.Windows.Forms.CheckBox cbLastSaveDatePart;
        internal System.Windows.Forms.Label lblLastSaveDateFormat;
        internal System.Windows.Forms.CheckBox cbLastSaveDateDrawing;
        internal System.Windows.Forms.CheckBox cbLastSaveDatePresentation;
        private System.Windows.Forms.Label lblLastSaveDateSample;
        internal System.Windows.Forms.Label lblLastSaveDatePreview;
        internal System.Windows.Forms.Label lblLastSaveDateResult;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbUpdateLastSavedBy;
        private System.Windows.Forms.Label lblLastSavedByPropName;
        private System.Windows.Forms.TextBox tbLastSavedByPropName;
        private System.Windows.Forms.GroupBox gbLastSavedBy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbFileName = new System.Windows.Forms.GroupBox();
            this.tlpFileName = new System.Windows.Forms.TableLayoutPanel();
            this.lblFileNameUseFor = new System.Windows.Forms.Label();
            this.cbFileNameIncludeExtension = new System.Windows.Forms.CheckBox();
            this.cbFileNameAssembly = new System.Windows.Forms.CheckBox();
            this.tbFileNamePropName = new System.Windows.Forms.TextBox();
            this.lblFileNamePropertyName = new System.Windows.Forms.Label();
            this.cbFileNamePart = new System.Windows.Forms.CheckBox();
            this.cbFileNamePresentation = new System.Windows.Forms.CheckBox();
            this.cbFileNameDrawing = new System.Windows.Forms.CheckBox();
            this.gbLastSaveDate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLastSaveDateUseFor = new System.Windows.Forms.Label();
            this.cbLastSaveDateAsDateTime = new System.Windows.Forms.CheckBox();
            this.tbLastSaveDateFormat = new System.Windows.Forms.TextBox();
            this.tbLastSaveDatePropertyName = new System.Windows.Forms.TextBox();
            this.lblLastSaveDatePropertyName = new System.Windows.Forms.Label();
            this.cbLastSaveDateAssembly = new System.Windows.Forms.CheckBox();
            this.cbLastSaveDatePart = new System.Windows.Forms.CheckBox();
            this.lblLastSaveDateFormat = new System.Windows.Forms.Label();
            this.cbLastSaveDateDrawing = new System.Windows.Forms.CheckBox();
            this.cbLastSaveDatePresentation = new System.Windows.Forms.CheckBox();
            this.lblLastSaveDateSample = new System.Windows.Forms.Label();
            this.lblLastSaveDatePreview = new System.Windows.Forms.Label();
            this.lblLastSaveDateResult = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbUpdateLastSavedBy = new System.Windows.Forms.CheckBox();
            this.lblLastSavedByPropName = new System.Windows.Forms.Label();
            this.tbLastSavedByPropName = new System.Windows.Forms.TextBox();
            this.gbLastSavedBy = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbFileName.SuspendLayout();
            this.tlpFileName.SuspendLayout();
            this.gbLastSaveDate.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbLastSavedBy.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFileName
            // 
            this.gbFileName.Controls.Add(this.tlpFileName);
            this.gbFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFileName.Location = new System.Drawing.Point(225, 3);
            this.gbFileName.Name = "gbFileName";
            this.gbFileName.Size = new System.Drawing.Size(216, 443);
            this.gbFileName.TabIndex = 22;
            this.gbFileName.TabStop = false;
            this.gbFileName.Text = "Název souboru";
            // 
            // tlpFileName
            // 
            this.tlpFileName.AutoScroll = true;
            this.tlpFileName.ColumnCount = 1;
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFileName.Controls.Add(this.lblFileNameUseFor, 0, 0);
            this.tlpFileName.Controls.Add(this.cbFileNameIncludeExtension, 0, 7);
            this.tlpFileName.Controls.Add(this.cbFileNameAssembly, 0, 1);
            this.tlpFileName.Controls.Add(this.tbFileNamePropName, 0, 6);
            this.tlpFileName.Controls.Add(this.lblFileNamePropertyName, 0, 5);
            this.tlpFileName.Controls.Add(this.cbFileNamePart, 0, 2);
            this.tlpFileName.Controls.Add(this.cbFileNamePresentation, 0, 4);
            this.tlpFileName.Controls.Add(this.cbFileNameDrawing, 0, 3);
            this.tlpFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFileName.Location = new System.Drawing.Point(3, 16);
            this.tlpFileName.Name = "tlpFileName";
            this.tlpFileName.RowCount = 8;
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFileName.Size = new System.Drawing.Size(210, 424);
            this.tlpFileName.TabIndex = 27;
            // 
            // lblFileNameUseFor
            // 
            this.lblFileNameUseFor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileNameUseFor.AutoSize = true;
            this.lblFileNameUseFor.Location = new System.Drawing.Point(3, 6);
            this.lblFileNameUseFor.Margin = new System.Windows.Forms.Padding(3);
            this.lblFileNameUseFor.Name = "lblFileNameUseFor";
            this.lblFileNameUseFor.Size = new System.Drawing.Size(204, 13);
            this.lblFileNameUseFor.TabIndex = 23;
            this.lblFileNameUseFor.Text = "Použít pro";
            this.lblFileNameUseFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFileNameIncludeExtension
            // 
            this.cbFileNameIncludeExtension.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbFileNameIncludeExtension.AutoSize = true;
            this.cbFileNameIncludeExtension.Location = new System.Drawing.Point(3, 185);
            this.cbFileNameIncludeExtension.Name = "cbFileNameIncludeExtension";
            this.cbFileNameIncludeExtension.Size = new System.Drawing.Size(204, 17);
            this.cbFileNameIncludeExtension.TabIndex = 26;
            this.cbFileNameIncludeExtension.Text = "Zahrnout příponu";
            this.cbFileNameIncludeExtension.UseVisualStyleBackColor = true;
            // 
            // cbFileNameAssembly
            // 
            this.cbFileNameAssembly.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbFileNameAssembly.AutoSize = true;
            this.cbFileNameAssembly.Location = new System.Drawing.Point(3, 30);
            this.cbFileNameAssembly.Name = "cbFileNameAssembly";
            this.cbFileNameAssembly.Size = new System.Drawing.Size(204, 17);
            this.cbFileNameAssembly.TabIndex = 19;
            this.cbFileNameAssembly.Text = "Sestava";
            this.cbFileNameAssembly.UseVisualStyleBackColor = true;
            this.cbFileNameAssembly.CheckedChanged += new System.EventHandler(this.cbFileName_CheckedChanged);
            // 
            // tbFileNamePropName
            // 
            this.tbFileNamePropName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbFileNamePropName.Location = new System.Drawing.Point(3, 159);
            this.tbFileNamePropName.Name = "tbFileNamePropName";
            this.tbFileNamePropName.Size = new System.Drawing.Size(204, 20);
            this.tbFileNamePropName.TabIndex = 24;
            // 
            // lblFileNamePropertyName
            // 
            this.lblFileNamePropertyName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileNamePropertyName.AutoSize = true;
            this.lblFileNamePropertyName.Location = new System.Drawing.Point(3, 140);
            this.lblFileNamePropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblFileNamePropertyName.Name = "lblFileNamePropertyName";
            this.lblFileNamePropertyName.Size = new System.Drawing.Size(204, 13);
            this.lblFileNamePropertyName.TabIndex = 25;
            this.lblFileNamePropertyName.Text = "Vlastnost";
            this.lblFileNamePropertyName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbFileNamePart
            // 
            this.cbFileNamePart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbFileNamePart.AutoSize = true;
            this.cbFileNamePart.Location = new System.Drawing.Point(3, 56);
            this.cbFileNamePart.Name = "cbFileNamePart";
            this.cbFileNamePart.Size = new System.Drawing.Size(204, 17);
            this.cbFileNamePart.TabIndex = 22;
            this.cbFileNamePart.Text = "Součást";
            this.cbFileNamePart.UseVisualStyleBackColor = true;
            this.cbFileNamePart.CheckedChanged += new System.EventHandler(this.cbFileName_CheckedChanged);
            // 
            // cbFileNamePresentation
            // 
            this.cbFileNamePresentation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbFileNamePresentation.AutoSize = true;
            this.cbFileNamePresentation.Location = new System.Drawing.Point(3, 108);
            this.cbFileNamePresentation.Name = "cbFileNamePresentation";
            this.cbFileNamePresentation.Size = new System.Drawing.Size(204, 17);
            this.cbFileNamePresentation.TabIndex = 21;
            this.cbFileNamePresentation.Text = "Prezentace";
            this.cbFileNamePresentation.UseVisualStyleBackColor = true;
            this.cbFileNamePresentation.CheckedChanged += new System.EventHandler(this.cbFileName_CheckedChanged);
            // 
            // cbFileNameDrawing
            // 
            this.cbFileNameDrawing.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbFileNameDrawing.AutoSize = true;
            this.cbFileNameDrawing.Location = new System.Drawing.Point(3, 82);
            this.cbFileNameDrawing.Name = "cbFileNameDrawing";
            this.cbFileNameDrawing.Size = new System.Drawing.Size(204, 17);
            this.cbFileNameDrawing.TabIndex = 20;
            this.cbFileNameDrawing.Text = "Výkres";
            this.cbFileNameDrawing.UseVisualStyleBackColor = true;
            this.cbFileNameDrawing.CheckedChanged += new System.EventHandler(this.cbFileName_CheckedChanged);
            // 
            // gbLastSaveDate
            // 
            this.gbLastSaveDate.Controls.Add(this.tableLayoutPanel4);
            this.gbLastSaveDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLastSaveDate.Location = new System.Drawing.Point(3, 3);
            this.gbLastSaveDate.Name = "gbLastSaveDate";
            this.gbLastSaveDate.Size = new System.Drawing.Size(216, 443);
            this.gbLastSaveDate.TabIndex = 23;
            this.gbLastSaveDate.TabStop = false;
            this.gbLastSaveDate.Text = "Datum/čas posledního uložení";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoScroll = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDateUseFor, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbLastSaveDateAsDateTime, 0, 12);
            this.tableLayoutPanel4.Controls.Add(this.tbLastSaveDateFormat, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.tbLastSaveDatePropertyName, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDatePropertyName, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.cbLastSaveDateAssembly, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cbLastSaveDatePart, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDateFormat, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.cbLastSaveDateDrawing, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.cbLastSaveDatePresentation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDateSample, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDatePreview, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.lblLastSaveDateResult, 0, 9);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 13;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(210, 424);
            this.tableLayoutPanel4.TabIndex = 21;
            // 
            // lblLastSaveDateUseFor
            // 
            this.lblLastSaveDateUseFor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDateUseFor.AutoSize = true;
            this.lblLastSaveDateUseFor.Location = new System.Drawing.Point(3, 6);
            this.lblLastSaveDateUseFor.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDateUseFor.Name = "lblLastSaveDateUseFor";
            this.lblLastSaveDateUseFor.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDateUseFor.TabIndex = 12;
            this.lblLastSaveDateUseFor.Text = "Použít pro";
            this.lblLastSaveDateUseFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLastSaveDateAsDateTime
            // 
            this.cbLastSaveDateAsDateTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLastSaveDateAsDateTime.AutoSize = true;
            this.cbLastSaveDateAsDateTime.Enabled = false;
            this.cbLastSaveDateAsDateTime.Location = new System.Drawing.Point(3, 315);
            this.cbLastSaveDateAsDateTime.Name = "cbLastSaveDateAsDateTime";
            this.cbLastSaveDateAsDateTime.Size = new System.Drawing.Size(204, 30);
            this.cbLastSaveDateAsDateTime.TabIndex = 19;
            this.cbLastSaveDateAsDateTime.Text = "Zapsat jako \r\niVlastnost typu datum";
            this.cbLastSaveDateAsDateTime.UseVisualStyleBackColor = true;
            // 
            // tbLastSaveDateFormat
            // 
            this.tbLastSaveDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbLastSaveDateFormat.Enabled = false;
            this.tbLastSaveDateFormat.Location = new System.Drawing.Point(3, 185);
            this.tbLastSaveDateFormat.Name = "tbLastSaveDateFormat";
            this.tbLastSaveDateFormat.Size = new System.Drawing.Size(204, 20);
            this.tbLastSaveDateFormat.TabIndex = 14;
            this.tbLastSaveDateFormat.TextChanged += new System.EventHandler(this.tbLastSaveDateFormat_TextChanged);
            // 
            // tbLastSaveDatePropertyName
            // 
            this.tbLastSaveDatePropertyName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbLastSaveDatePropertyName.Enabled = false;
            this.tbLastSaveDatePropertyName.Location = new System.Drawing.Point(3, 289);
            this.tbLastSaveDatePropertyName.Name = "tbLastSaveDatePropertyName";
            this.tbLastSaveDatePropertyName.Size = new System.Drawing.Size(204, 20);
            this.tbLastSaveDatePropertyName.TabIndex = 17;
            // 
            // lblLastSaveDatePropertyName
            // 
            this.lblLastSaveDatePropertyName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDatePropertyName.AutoSize = true;
            this.lblLastSaveDatePropertyName.Location = new System.Drawing.Point(3, 270);
            this.lblLastSaveDatePropertyName.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDatePropertyName.Name = "lblLastSaveDatePropertyName";
            this.lblLastSaveDatePropertyName.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDatePropertyName.TabIndex = 18;
            this.lblLastSaveDatePropertyName.Text = "Vlastnost";
            this.lblLastSaveDatePropertyName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbLastSaveDateAssembly
            // 
            this.cbLastSaveDateAssembly.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLastSaveDateAssembly.AutoSize = true;
            this.cbLastSaveDateAssembly.Location = new System.Drawing.Point(3, 30);
            this.cbLastSaveDateAssembly.Name = "cbLastSaveDateAssembly";
            this.cbLastSaveDateAssembly.Size = new System.Drawing.Size(204, 17);
            this.cbLastSaveDateAssembly.TabIndex = 8;
            this.cbLastSaveDateAssembly.Text = "Sestava";
            this.cbLastSaveDateAssembly.UseVisualStyleBackColor = true;
            this.cbLastSaveDateAssembly.CheckedChanged += new System.EventHandler(this.cbLastSaveDate_CheckedChanged);
            // 
            // cbLastSaveDatePart
            // 
            this.cbLastSaveDatePart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLastSaveDatePart.AutoSize = true;
            this.cbLastSaveDatePart.Location = new System.Drawing.Point(3, 56);
            this.cbLastSaveDatePart.Name = "cbLastSaveDatePart";
            this.cbLastSaveDatePart.Size = new System.Drawing.Size(204, 17);
            this.cbLastSaveDatePart.TabIndex = 11;
            this.cbLastSaveDatePart.Text = "Součást";
            this.cbLastSaveDatePart.UseVisualStyleBackColor = true;
            this.cbLastSaveDatePart.CheckedChanged += new System.EventHandler(this.cbLastSaveDate_CheckedChanged);
            // 
            // lblLastSaveDateFormat
            // 
            this.lblLastSaveDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDateFormat.AutoSize = true;
            this.lblLastSaveDateFormat.Location = new System.Drawing.Point(3, 140);
            this.lblLastSaveDateFormat.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDateFormat.Name = "lblLastSaveDateFormat";
            this.lblLastSaveDateFormat.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDateFormat.TabIndex = 13;
            this.lblLastSaveDateFormat.Text = "Formát";
            this.lblLastSaveDateFormat.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbLastSaveDateDrawing
            // 
            this.cbLastSaveDateDrawing.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLastSaveDateDrawing.AutoSize = true;
            this.cbLastSaveDateDrawing.Location = new System.Drawing.Point(3, 82);
            this.cbLastSaveDateDrawing.Name = "cbLastSaveDateDrawing";
            this.cbLastSaveDateDrawing.Size = new System.Drawing.Size(204, 17);
            this.cbLastSaveDateDrawing.TabIndex = 9;
            this.cbLastSaveDateDrawing.Text = "Výkres";
            this.cbLastSaveDateDrawing.UseVisualStyleBackColor = true;
            this.cbLastSaveDateDrawing.CheckedChanged += new System.EventHandler(this.cbLastSaveDate_CheckedChanged);
            // 
            // cbLastSaveDatePresentation
            // 
            this.cbLastSaveDatePresentation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLastSaveDatePresentation.AutoSize = true;
            this.cbLastSaveDatePresentation.Location = new System.Drawing.Point(3, 108);
            this.cbLastSaveDatePresentation.Name = "cbLastSaveDatePresentation";
            this.cbLastSaveDatePresentation.Size = new System.Drawing.Size(204, 17);
            this.cbLastSaveDatePresentation.TabIndex = 10;
            this.cbLastSaveDatePresentation.Text = "Prezentace";
            this.cbLastSaveDatePresentation.UseVisualStyleBackColor = true;
            this.cbLastSaveDatePresentation.CheckedChanged += new System.EventHandler(this.cbLastSaveDate_CheckedChanged);
            // 
            // lblLastSaveDateSample
            // 
            this.lblLastSaveDateSample.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDateSample.AutoSize = true;
            this.lblLastSaveDateSample.Location = new System.Drawing.Point(3, 162);
            this.lblLastSaveDateSample.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDateSample.Name = "lblLastSaveDateSample";
            this.lblLastSaveDateSample.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDateSample.TabIndex = 20;
            this.lblLastSaveDateSample.Text = "(yyyy-MM-dd HH:mm:ss)\t";
            this.lblLastSaveDateSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastSaveDatePreview
            // 
            this.lblLastSaveDatePreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDatePreview.AutoSize = true;
            this.lblLastSaveDatePreview.Location = new System.Drawing.Point(3, 218);
            this.lblLastSaveDatePreview.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDatePreview.Name = "lblLastSaveDatePreview";
            this.lblLastSaveDatePreview.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDatePreview.TabIndex = 15;
            this.lblLastSaveDatePreview.Text = "Náhled";
            this.lblLastSaveDatePreview.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLastSaveDateResult
            // 
            this.lblLastSaveDateResult.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSaveDateResult.AutoSize = true;
            this.lblLastSaveDateResult.Location = new System.Drawing.Point(3, 240);
            this.lblLastSaveDateResult.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastSaveDateResult.Name = "lblLastSaveDateResult";
            this.lblLastSaveDateResult.Size = new System.Drawing.Size(204, 13);
            this.lblLastSaveDateResult.TabIndex = 16;
            this.lblLastSaveDateResult.Text = "2022-12-06";
            this.lblLastSaveDateResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbUpdateLastSavedBy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLastSavedByPropName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbLastSavedByPropName, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(212, 424);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // cbUpdateLastSavedBy
            // 
            this.cbUpdateLastSavedBy.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbUpdateLastSavedBy.AutoSize = true;
            this.cbUpdateLastSavedBy.Location = new System.Drawing.Point(3, 3);
            this.cbUpdateLastSavedBy.Name = "cbUpdateLastSavedBy";
            this.cbUpdateLastSavedBy.Size = new System.Drawing.Size(206, 17);
            this.cbUpdateLastSavedBy.TabIndex = 0;
            this.cbUpdateLastSavedBy.Text = "UpdateLastSavedBy";
            this.cbUpdateLastSavedBy.UseVisualStyleBackColor = true;
            this.cbUpdateLastSavedBy.CheckedChanged += new System.EventHandler(this.cbUpdateLastSavedBy_CheckedChanged);
            // 
            // lblLastSavedByPropName
            // 
            this.lblLastSavedByPropName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastSavedByPropName.AutoSize = true;
            this.lblLastSavedByPropName.Location = new System.Drawing.Point(3, 33);
            this.lblLastSavedByPropName.Name = "lblLastSavedByPropName";
            this.lblLastSavedByPropName.Size = new System.Drawing.Size(206, 13);
            this.lblLastSavedByPropName.TabIndex = 1;
            this.lblLastSavedByPropName.Text = "Property name";
            // 
            // tbLastSavedByPropName
            // 
            this.tbLastSavedByPropName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbLastSavedByPropName.Location = new System.Drawing.Point(3, 49);
            this.tbLastSavedByPropName.Name = "tbLastSavedByPropName";
            this.tbLastSavedByPropName.Size = new System.Drawing.Size(206, 20);
            this.tbLastSavedByPropName.TabIndex = 2;
            // 
            // gbLastSavedBy
            // 
            this.gbLastSavedBy.Controls.Add(this.tableLayoutPanel1);
            this.gbLastSavedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLastSavedBy.Location = new System.Drawing.Point(447, 3);
            this.gbLastSavedBy.Name = "gbLastSavedBy";
            this.gbLastSavedBy.Size = new System.Drawing.Size(218, 443);
            this.gbLastSavedBy.TabIndex = 25;
            this.gbLastSavedBy.TabStop = false;
            this.gbLastSavedBy.Text = "LastSavedBy";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.gbLastSaveDate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbFileName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbLastSavedBy, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(668, 449);
            this.tableLayoutPanel2.TabIndex = 26;
            // 
            // LastSavePropertiesConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "LastSavePropertiesConfigCtrl";
            this.Size = new System.Drawing.Size(668, 449);
            this.Load += new System.EventHandler(this.LastSavePropertiesConfigCtrl_Load);
            this.gbFileName.ResumeLayout(false);
            this.tlpFileName.ResumeLayout(false);
            this.tlpFileName.PerformLayout();
            this.gbLastSaveDate.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbLastSavedBy.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
