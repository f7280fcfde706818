/*
 * Builds a dialog that shows one editor row per property description and writes all rows back to
 * the document when OK is pressed. The constructor asks the field factory for a field per
 * `iPropertyInfo`, in input order. `AddControls` then stacks those fields in a one-column table
 * that grows inside a scrolling panel. `btnOK_Click` calls `Save` on every field inside a single
 * Inventor transaction. If any save throws, it aborts the transaction, shows the exception
 * message, and then closes the dialog either way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PropertiesEditor.Configuration;
using Valrizo.T4I.PropertiesEditor.PropertyFields;
using System.Linq;

namespace Valrizo.T4I.PropertiesEditor
{
    public class EditPropertiesDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Configuration that supplies the border size and the label width given to every field.
        /// </summary>
        private PropertiesEditorConfig c;

        public EditPropertiesDlg(Inventor.Document doc, iPropertyInfo[] properties, PropertiesEditorConfig config)
        {
            // This must run first, because it creates `tlpProperties`, which `AddControls` fills
            // below.
            InitializeComponent();
            
            iApp = doc.Parent as Inventor.Application;
            oDoc = doc;
            c = config;

            verticalPosition = c.BorderSize;
            horizontalPosition = c.BorderSize;
            
            ShowInTaskbar = false;

            // Fields are added to `iPropFields` in the order of `properties`, so rows appear and
            // are saved in that same order.
            foreach(iPropertyInfo propInfo in properties)
            {
                buildiPropField(doc, propInfo);
            }

            AddControls(iPropFields.ToArray());
        }

        private int verticalPosition;
        private int horizontalPosition;
        private List<PropertyFieldBase> iPropFields = new List<PropertyFieldBase>();
        private Inventor.Application iApp;
        private Inventor.Document oDoc;
        private List<Inventor.Property> iProps = new List<Inventor.Property>();

        /// <summary>
        /// Table height plus a DPI-scaled allowance for the rest of the form. For example, a 160 px
        /// table at 96 DPI gives 160 + 93 = 253.
        /// </summary>
        public int RecomendedHeight
        {
            get
            {
                return tlpProperties.Size.Height + FormMinHeight;
            }
        }

        private int FormMinHeight
        {
            get
            {
                const int MinHeightAt96Dpi = 93;
                const int ComparableMinHeightChange = 96;

                // https://stackoverflow.com/questions/14888015/c-sharp-why-does-autoscalemode-font-cause-improper-auto-resizing

                // multiply by the factor of difference
                float factor = CurrentAutoScaleDimensions.Height / ComparableMinHeightChange;
                // `CurrentAutoScaleDimensions` tracks the screen DPI because `AutoScaleMode` is
                // Dpi. At 144 DPI the factor is 1.5, and 93 × 1.5 = 139.5 is truncated to 139.
                return (int)(MinHeightAt96Dpi * factor);
            }
        }

        /// <summary>
        /// With a single column, each control added goes into the next cell and so onto its own
        /// row, docked to fill it.
        /// </summary>
        private void AddControls(Control[] controls)
        {
            int count = 0;
            double yAxisOfset = 0;
            float factor = 1f;

            double moveByX = 1f / factor;

            foreach(Control c in controls)
            {
                if(c != null)
                {
                    c.Dock = DockStyle.Fill;
                }
                
                tlpProperties.Controls.Add(c);
                count++;
                yAxisOfset += moveByX;
            }

            try
            {
                // Row style 0 is the 32 px absolute style from `InitializeComponent`. Each style
                // already in `RowStyles` is copied to that height. If there is no row style, the
                // exception is swallowed and the rows keep their sizing.
                var referenceStyle = tlpProperties.RowStyles[0];
                foreach(RowStyle rs in tlpProperties.RowStyles)
                {
                    rs.SizeType = SizeType.Absolute;
                    rs.Height = referenceStyle.Height;
                }
            }
            catch 
            {
                // Not so important to make look even better 
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // One transaction wraps all field saves, so `Abort` also rolls back writes made by
            // fields that were saved before the failing one.
            Inventor.Transaction t = iApp.TransactionManager.StartTransaction(oDoc as Inventor._Document, "Update iProperties");
            try
            {
                foreach(PropertyFieldBase iField in iPropFields)
                {
                    iField.Save();
                }
                t.End();
            }
            catch(Exception ex)
            {
                t.Abort();
                // The exception message is passed in the argument array that goes with the "%s" in
                // the text.
                PromptBox.Show(iApp, "Save iProperties to file failed\r\n%s", "Be.Smart T4I", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0, new string[] { ex.Message });
            }
            // Reached after both success and failure, so a failed save does not leave the dialog
            // open for a retry.
            Close();
        }

        /// <summary>
        /// The field type comes from the factory. A read-only entry gets its editor disabled, which
        /// also keeps the boolean and date fields from writing in `Save`. `Label` replaces whatever
        /// label text the field's constructor set with the configured display name.
        /// </summary>
        private void buildiPropField(Inventor.Document document, iPropertyInfo propInfo)
        {
            PropertyFieldBase iPropF;

            iPropF = Valrizo.T4I.PropertiesEditor.PropertyFields.PropertyFieldFactory.instance.GetiPropertyField(document, propInfo);

            if(propInfo.ReadOnly)
            {
                iPropF.ControlEnabled = false;
            }

            iPropF.Label = propInfo.DisplayName;
            iPropF.LabelWidth = c.LabelWidth;

            iPropFields.Add(iPropF);
        }

        /// <summary>
        /// Replaces the designer's fixed button captions with localized resource strings once the
        /// form loads.
        /// </summary>
        private void CPEForm_Load(object sender, EventArgs e)
        {
            LocalizeControl();
        }

        private void LocalizeControl()
        {
            this.btnOK.Text = Properties.Resources.OK;
            this.btnCancel.Text = Properties.Resources.Cancel;
        }

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlMain;
        private TableLayoutPanel tlpProperties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// `tlpProperties` is docked top and auto-sized inside the auto-scrolling `pnlMain`, so
        /// extra rows make the panel scroll. `AcceptButton` maps Enter to OK, and `CancelButton`
        /// maps Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlMain = new Panel();
            this.tlpProperties = new TableLayoutPanel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(116, 127);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.tlpProperties);
            this.pnlMain.Location = new System.Drawing.Point(12, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(260, 109);
            this.pnlMain.TabIndex = 1;
            // 
            // tlpProperties
            // 
            this.tlpProperties.AutoSize = true;
            this.tlpProperties.ColumnCount = 1;
            this.tlpProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpProperties.Dock = DockStyle.Top;
            this.tlpProperties.Location = new System.Drawing.Point(0, 0);
            this.tlpProperties.Name = "tlpProperties";
            this.tlpProperties.RowCount = 1;
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpProperties.Size = new System.Drawing.Size(260, 32);
            this.tlpProperties.TabIndex = 0;
            // 
            // EditPropertiesDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 162);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "EditPropertiesDlg";
            this.Text = "iVlastnosti";
            this.Load += new EventHandler(this.CPEForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
