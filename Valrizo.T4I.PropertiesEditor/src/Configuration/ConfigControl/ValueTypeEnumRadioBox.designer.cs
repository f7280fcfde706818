using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl
{
    public partial class ValueTypeEnumRadioBox 
    {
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.rbBoolean = new RadioButton();
            this.rbNumber = new RadioButton();
            this.rbText = new RadioButton();
            this.rbValues = new RadioButton();
            this.rbDate = new RadioButton();
            this.rbMaterial = new RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.rbNumber, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbValues, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbMaterial, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbBoolean, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new Size(351, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbBoolean
            // 
            this.rbBoolean.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbBoolean.AutoSize = true;
            this.rbBoolean.Location = new Point(237, 6);
            this.rbBoolean.Name = "rbBoolean";
            this.rbBoolean.Size = new Size(111, 17);
            this.rbBoolean.TabIndex = 0;
            this.rbBoolean.TabStop = true;
            this.rbBoolean.Text = "Boolean";
            this.rbBoolean.UseVisualStyleBackColor = true;
            this.rbBoolean.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbNumber
            // 
            this.rbNumber.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbNumber.AutoSize = true;
            this.rbNumber.Location = new Point(120, 6);
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Size = new Size(111, 17);
            this.rbNumber.TabIndex = 1;
            this.rbNumber.TabStop = true;
            this.rbNumber.Text = "Number";
            this.rbNumber.UseVisualStyleBackColor = true;
            this.rbNumber.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbText
            // 
            this.rbText.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbText.AutoSize = true;
            this.rbText.Location = new Point(3, 6);
            this.rbText.Name = "rbText";
            this.rbText.Size = new Size(111, 17);
            this.rbText.TabIndex = 2;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbValues
            // 
            this.rbValues.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbValues.AutoSize = true;
            this.rbValues.Location = new Point(3, 35);
            this.rbValues.Name = "rbValues";
            this.rbValues.Size = new Size(111, 17);
            this.rbValues.TabIndex = 3;
            this.rbValues.TabStop = true;
            this.rbValues.Text = "Values";
            this.rbValues.UseVisualStyleBackColor = true;
            this.rbValues.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbDate
            // 
            this.rbDate.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new Point(120, 35);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new Size(111, 17);
            this.rbDate.TabIndex = 4;
            this.rbDate.TabStop = true;
            this.rbDate.Text = "Date";
            this.rbDate.UseVisualStyleBackColor = true;
            this.rbDate.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbMaterial
            // 
            this.rbMaterial.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.rbMaterial.AutoSize = true;
            this.rbMaterial.Enabled = false;
            this.rbMaterial.Location = new Point(237, 35);
            this.rbMaterial.Name = "rbMaterial";
            this.rbMaterial.Size = new Size(111, 17);
            this.rbMaterial.TabIndex = 5;
            this.rbMaterial.TabStop = true;
            this.rbMaterial.Text = "Material";
            this.rbMaterial.UseVisualStyleBackColor = true;
            this.rbMaterial.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // ValueTypeEnumRadioBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ValueTypeEnumRadioBox";
            this.Size = new Size(351, 150);
            this.Load += new System.EventHandler(this.ValueTypeEnumRadioBox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton rbBoolean;
        private RadioButton rbNumber;
        private RadioButton rbText;
        private RadioButton rbValues;
        private RadioButton rbDate;
        private RadioButton rbMaterial;
    }
}
