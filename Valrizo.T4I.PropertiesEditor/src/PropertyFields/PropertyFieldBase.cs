/*
 * Provides the abstract row control shared by all property fields. Each row has a label, an editor
 * control supplied by the subclass, and a 26 px cell holding either a create-property button or an
 * f(x) marker. The property-based constructor stores the `Property`, its `iPropertyInfo` and the
 * document. It shows the create button when the property is missing, and disables the editor when
 * the property holds an expression. It then calls `SetControlValue`. Subclasses implement `Save`,
 * which the dialog calls on OK.
 */
using System;
using System.Windows.Forms;
using Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl;
using Inventor;

namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public abstract class PropertyFieldBase : UserControl
    {
        #region Abstracts
        /// <summary>
        /// Read from the base constructors, before any subclass constructor body runs, so
        /// subclasses must have the control ready by then (lazily or via a field initializer).
        /// </summary>
        protected abstract Control PropertyControl { get; }
        #endregion

        public abstract void Save();
        protected abstract void SetControlValue(Property prop);

        protected PropertyFieldBase(string propDisplayName, string displayValue, int labelWidth)
        {
            InitializeComponent();
            // Column 1 is the percent-width middle column between the label and the marker panel.
            this.tableLayoutPanel1.Controls.Add(this.PropertyControl, 1,0);
            this.PropertyControl.Dock = DockStyle.Fill;
            this.lblPropertyName.Text = propDisplayName;
            this.LabelWidth = labelWidth;
            this.PropertyControl.Text = displayValue;
            this.PropertyControl.Name = propDisplayName;
            this.lblFx.Visible = false;
        }

        protected PropertyFieldBase(Property prop, int labelWidth, iPropertyInfo propInfo, Document document)
        {
            InitializeComponent();

            propertyInfo = propInfo;

            this.document = document;
            this.oProp = prop;

            this.tableLayoutPanel1.Controls.Add(PropertyControl, 1, 0);
            this.PropertyControl.Dock = DockStyle.Fill;
            this.PropertyControl.Name = propInfo.PropertyName;
            // The label falls back to empty when the property is missing. `EditPropertiesDlg` sets
            // `Label` afterwards anyway.
            this.lblPropertyName.Text = this.oProp != null ? this.oProp.DisplayName : "";
            this.LabelWidth = labelWidth;

            // Shown only for a missing property. The editor stays enabled here, because
            // `isExpression(null)` is false.
            this.btnCreateProperty.Visible = prop == null;
            this.toolTip1.SetToolTip(this.btnCreateProperty, Properties.Resources.CreateMissingProperty);

            // The button and f(x) share one cell but are never both visible. An expression needs a
            // non-null property, which hides the button.
            if (isExpression(this.oProp))
            {   
                this.PropertyControl.Enabled = false;
                this.lblFx.Visible = true;
            }
            else
            {
                this.PropertyControl.Enabled = true;
                this.lblFx.Visible = false;
            }
            
            // Runs last, after `oProp` and the enabled state are set, and before the subclass
            // constructor body.
            SetControlValue(this.oProp);
        }



        #region Fields
        private readonly Document document;
        protected readonly iPropertyInfo propertyInfo;
        #endregion

        #region Properties
        /// <summary>
        /// The boolean and date fields check this in `Save`, so a disabled editor (read-only or
        /// expression) writes nothing.
        /// </summary>
        public bool ControlEnabled
        {
            get { return PropertyControl.Enabled; }
            set { this.PropertyControl.Enabled = value; }
        }

        public string Label
        {
            get { return lblPropertyName.Text; }
            set { this.lblPropertyName.Text = value; }
        }

        public int LabelWidth
        {
            // Width in pixels of the absolute label column. The designer default is 100.
            get { return (int)this.tableLayoutPanel1.ColumnStyles[0].Width; }
            set { this.tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        private Property iprp;
        public Property oProp
        {
            get { return iprp; }
            set { iprp = value; }
        }

        #endregion

        private void btnCreateProperty_Click(object sender, EventArgs e)
        {
            CreateMissingProperty();
        }

        /// <summary>
        /// Adds an empty-valued property named `propertyInfo.PropertyName` to the set named
        /// `propertyInfo.PropertySet`, then enables the editor and hides the button. Any exception
        /// is swallowed and the state stays unchanged. For example, a row built with the simple
        /// constructor has a null document and always ends here. The editor's shown value is not
        /// refreshed.
        /// </summary>
        private void CreateMissingProperty()
        {
            try
            {
                Property MissingProp = document.PropertySets[propertyInfo.PropertySet].Add("", propertyInfo.PropertyName);
                this.oProp = MissingProp;
                this.PropertyControl.Enabled = true;
                this.btnCreateProperty.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True only for a non-null expression beginning with "=". For example, "=&lt;Part
        /// Number&gt;-A" gives true and "ABC" gives false.
        /// </summary>
        protected bool isExpression(Property oProp)
        {
            if (oProp == null)
            {
                return false;
            }
            if(oProp.Expression == null)
            {
                return false;
            }
            if (oProp.Expression.StartsWith("="))
            {
                return true;
            }
            return false;
        }

        private void lblFx_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show(Properties.Resources.ExpressionEditNotImplementedYet);
        }

        private void lblPropertyName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.CreateMissingProperty();
        }

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPropertyName;
        private System.Windows.Forms.Label lblFx;
        private Panel panel1;
        private Button btnCreateProperty;
        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns are a 100 px label, a 100% editor, and a 26 px panel that stacks the
        /// create button and the f(x) label, both docked to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblPropertyName = new System.Windows.Forms.Label();
            this.panel1 = new Panel();
            this.btnCreateProperty = new Button();
            this.lblFx = new System.Windows.Forms.Label();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Controls.Add(this.lblPropertyName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 26);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblPropertyName
            // 
            this.lblPropertyName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPropertyName.Location = new System.Drawing.Point(3, 0);
            this.lblPropertyName.Name = "lblPropertyName";
            this.lblPropertyName.Size = new System.Drawing.Size(94, 26);
            this.lblPropertyName.TabIndex = 0;
            this.lblPropertyName.Text = "label1";
            this.lblPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPropertyName.MouseDoubleClick += new MouseEventHandler(this.lblPropertyName_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCreateProperty);
            this.panel1.Controls.Add(this.lblFx);
            this.panel1.Location = new System.Drawing.Point(274, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(26, 26);
            this.panel1.TabIndex = 2;
            // 
            // btnCreateProperty
            // 
            this.btnCreateProperty.Dock = DockStyle.Fill;
            this.btnCreateProperty.Image = Properties.Resources.CreateProperty;
            this.btnCreateProperty.Location = new System.Drawing.Point(0, 0);
            this.btnCreateProperty.Name = "btnCreateProperty";
            this.btnCreateProperty.Size = new System.Drawing.Size(26, 26);
            this.btnCreateProperty.TabIndex = 2;
            this.btnCreateProperty.UseVisualStyleBackColor = true;
            this.btnCreateProperty.Visible = false;
            this.btnCreateProperty.Click += new EventHandler(this.btnCreateProperty_Click);
            // 
            // lblFx
            // 
            this.lblFx.Dock = DockStyle.Fill;
            this.lblFx.Location = new System.Drawing.Point(0, 0);
            this.lblFx.Margin = new Padding(0);
            this.lblFx.Name = "lblFx";
            this.lblFx.Size = new System.Drawing.Size(26, 26);
            this.lblFx.TabIndex = 1;
            this.lblFx.Text = "f(x)";
            this.lblFx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFx.DoubleClick += new EventHandler(this.lblFx_DoubleClick);
            // 
            // PropertyFieldBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PropertyFieldBase";
            this.Size = new System.Drawing.Size(300, 26);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
