namespace Valrizo.T4I.QRCodeTools.UI
{
    partial class CreateQRSymbolDlg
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
            this.tbContent = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.lblErrCorrecion = new System.Windows.Forms.Label();
            this.cmbEncoding = new Valrizo.T4I.QRCodeTools.UI.EncodeModeEnumComboBox();
            this.cmbErrorCorrection = new Valrizo.T4I.QRCodeTools.UI.ErrCorrectionComboBox();
            this.lnkQRCodeCom = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbContent
            // 
            this.tbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.tbContent, 3);
            this.tbContent.Location = new System.Drawing.Point(3, 3);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(294, 99);
            this.tbContent.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(78, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbSize
            // 
            this.cmbSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Location = new System.Drawing.Point(3, 128);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(93, 21);
            this.cmbSize.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.cmbSize, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbContent, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSize, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEncoding, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblErrCorrecion, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbEncoding, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbErrorCorrection, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lnkQRCodeCom, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 185);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnOK, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(150, 155);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(150, 30);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSize.Location = new System.Drawing.Point(3, 108);
            this.lblSize.Margin = new System.Windows.Forms.Padding(3);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 13);
            this.lblSize.TabIndex = 6;
            this.lblSize.Text = "Verze (Velikost)";
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEncoding.Location = new System.Drawing.Point(102, 108);
            this.lblEncoding.Margin = new System.Windows.Forms.Padding(3);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(54, 13);
            this.lblEncoding.TabIndex = 6;
            this.lblEncoding.Text = "Kódování";
            // 
            // lblErrCorrecion
            // 
            this.lblErrCorrecion.AutoSize = true;
            this.lblErrCorrecion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErrCorrecion.Location = new System.Drawing.Point(202, 108);
            this.lblErrCorrecion.Margin = new System.Windows.Forms.Padding(3);
            this.lblErrCorrecion.Name = "lblErrCorrecion";
            this.lblErrCorrecion.Size = new System.Drawing.Size(73, 13);
            this.lblErrCorrecion.TabIndex = 6;
            this.lblErrCorrecion.Text = "Korekce chyb";
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Location = new System.Drawing.Point(102, 128);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.SelectedEnumValue = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
            this.cmbEncoding.Size = new System.Drawing.Size(94, 21);
            this.cmbEncoding.TabIndex = 7;
            // 
            // cmbErrorCorrection
            // 
            this.cmbErrorCorrection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbErrorCorrection.FormattingEnabled = true;
            this.cmbErrorCorrection.Location = new System.Drawing.Point(202, 128);
            this.cmbErrorCorrection.Name = "cmbErrorCorrection";
            this.cmbErrorCorrection.SelectedEnumValue = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L;
            this.cmbErrorCorrection.Size = new System.Drawing.Size(95, 21);
            this.cmbErrorCorrection.TabIndex = 8;
            // 
            // lnkQRCodeCom
            // 
            this.lnkQRCodeCom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkQRCodeCom.AutoSize = true;
            this.lnkQRCodeCom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkQRCodeCom.Location = new System.Drawing.Point(3, 158);
            this.lnkQRCodeCom.Margin = new System.Windows.Forms.Padding(3);
            this.lnkQRCodeCom.Name = "lnkQRCodeCom";
            this.lnkQRCodeCom.Size = new System.Drawing.Size(71, 24);
            this.lnkQRCodeCom.TabIndex = 9;
            this.lnkQRCodeCom.TabStop = true;
            this.lnkQRCodeCom.Text = "QRCode.com";
            this.lnkQRCodeCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkQRCodeCom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkQRCodeCom_LinkClicked);
            // 
            // CreateQRSymbolDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 185);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateQRSymbolDlg";
            this.Text = "Vytvořit značku";
            this.Load += new System.EventHandler(this.CreateQRSymbolDlg_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.Label lblErrCorrecion;
        private EncodeModeEnumComboBox cmbEncoding;
        private ErrCorrectionComboBox cmbErrorCorrection;
        private System.Windows.Forms.LinkLabel lnkQRCodeCom;
    }
}
