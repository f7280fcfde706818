using System.ComponentModel;
using System.Windows.Forms;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    partial class DrawingFormatsDlg
    {
        private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
        SheetSizeValueFormatter sheetSizeValueFormatter = new SheetSizeValueFormatter();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sirka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vyska = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Format,
            this.Sirka,
            this.Vyska});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(343, 145);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // Format
            // 
            this.Format.HeaderText = "Formát";
            this.Format.Name = "Format";
            // 
            // Sirka
            // 
            this.Sirka.HeaderText = "Šířka";
            this.Sirka.Name = "Sirka";
            // 
            // Vyska
            // 
            this.Vyska.HeaderText = "Výška";
            this.Vyska.Name = "Vyska";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(239, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(102, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DrawingFormatsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.Name = "DrawingFormatsDlg";
            this.Size = new System.Drawing.Size(344, 182);
            this.Load += new System.EventHandler(this.DrawingFormatsDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Format;
        private DataGridViewTextBoxColumn Sirka;
        private DataGridViewTextBoxColumn Vyska;
        private Button btnOK;
    }
}
