using System.ComponentModel;

using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.PropertiesSelector;

namespace Valrizo.T4I.AutoProperties;

partial class AutoPropertiesConfigCtrl
{
    private IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.CheckBox cbAlwaysCreateProperty;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tpLastSave;
    private System.Windows.Forms.TabPage tpPhysical;
    private LastSavePropertiesConfigCtrl lastSavePropertiesConfigCtrl1;
    private PhysicalPropertiesConfigCtrl physicalPropertiesConfigCtrl1;
    private System.Windows.Forms.TabPage tpDrawing;
    private DrawingPropertiesConfigCtrl drawingPropertiesConfigCtrl1;
    private System.Windows.Forms.TabPage tpSheetmetal;
    private SheetmetalPropertiesConfigCtrl sheetmetalPropertiesConfigCtrl1;
    private System.Windows.Forms.TabPage tpPropertiesSync;
    private System.Windows.Forms.TableLayoutPanel tlpPropertiesSync;
    private System.Windows.Forms.GroupBox gbSyncProperties;
    private System.Windows.Forms.CheckBox cbSyncPropsDrawingToModel;
    private System.Windows.Forms.CheckBox cbSyncPropsModelToDrawing;
    private LocalizedPropertyInfoSelectorCtrl propertyInfoSelectorCtrlDrawingToModel;
    private LocalizedPropertyInfoSelectorCtrl propertyInfoSelectorCtrlModelToDrawing;
    private System.Windows.Forms.GroupBox gbSyncDirection;
    private System.Windows.Forms.ComboBox cmbSyncDirection;
    private System.Windows.Forms.GroupBox gbPropertySelection;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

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
        this.cbAlwaysCreateProperty = new System.Windows.Forms.CheckBox();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tpLastSave = new System.Windows.Forms.TabPage();
        this.lastSavePropertiesConfigCtrl1 = new Valrizo.T4I.AutoProperties.Configuration.LastSavePropertiesConfigCtrl();
        this.tpPhysical = new System.Windows.Forms.TabPage();
        this.physicalPropertiesConfigCtrl1 = new Valrizo.T4I.AutoProperties.Configuration.PhysicalPropertiesConfigCtrl();
        this.tpDrawing = new System.Windows.Forms.TabPage();
        this.drawingPropertiesConfigCtrl1 = new Valrizo.T4I.AutoProperties.Configuration.DrawingPropertiesConfigCtrl();
        this.tpSheetmetal = new System.Windows.Forms.TabPage();
        this.sheetmetalPropertiesConfigCtrl1 = new Valrizo.T4I.AutoProperties.Configuration.SheetmetalPropertiesConfigCtrl();
        this.tpPropertiesSync = new System.Windows.Forms.TabPage();
        this.tlpPropertiesSync = new System.Windows.Forms.TableLayoutPanel();
        this.gbSyncProperties = new System.Windows.Forms.GroupBox();
        this.cbSyncPropsModelToDrawing = new System.Windows.Forms.CheckBox();
        this.cbSyncPropsDrawingToModel = new System.Windows.Forms.CheckBox();
        this.gbSyncDirection = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.cmbSyncDirection = new System.Windows.Forms.ComboBox();
        this.gbPropertySelection = new System.Windows.Forms.GroupBox();
        this.propertyInfoSelectorCtrlModelToDrawing = new Valrizo.T4I.AutoProperties.PropertiesSelector.LocalizedPropertyInfoSelectorCtrl();
        this.propertyInfoSelectorCtrlDrawingToModel = new Valrizo.T4I.AutoProperties.PropertiesSelector.LocalizedPropertyInfoSelectorCtrl();
        this.tableLayoutPanel1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tpLastSave.SuspendLayout();
        this.tpPhysical.SuspendLayout();
        this.tpDrawing.SuspendLayout();
        this.tpSheetmetal.SuspendLayout();
        this.tpPropertiesSync.SuspendLayout();
        this.tlpPropertiesSync.SuspendLayout();
        this.gbSyncProperties.SuspendLayout();
        this.gbSyncDirection.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.gbPropertySelection.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.cbAlwaysCreateProperty, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(648, 455);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // cbAlwaysCreateProperty
        // 
        this.cbAlwaysCreateProperty.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbAlwaysCreateProperty.AutoSize = true;
        this.cbAlwaysCreateProperty.Location = new System.Drawing.Point(3, 432);
        this.cbAlwaysCreateProperty.Name = "cbAlwaysCreateProperty";
        this.cbAlwaysCreateProperty.Size = new System.Drawing.Size(80, 17);
        this.cbAlwaysCreateProperty.TabIndex = 0;
        this.cbAlwaysCreateProperty.Text = "checkBox1";
        this.cbAlwaysCreateProperty.UseVisualStyleBackColor = true;
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tpLastSave);
        this.tabControl1.Controls.Add(this.tpPhysical);
        this.tabControl1.Controls.Add(this.tpDrawing);
        this.tabControl1.Controls.Add(this.tpSheetmetal);
        this.tabControl1.Controls.Add(this.tpPropertiesSync);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(3, 3);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(642, 420);
        this.tabControl1.TabIndex = 1;
        // 
        // tpLastSave
        // 
        this.tpLastSave.Controls.Add(this.lastSavePropertiesConfigCtrl1);
        this.tpLastSave.Location = new System.Drawing.Point(4, 22);
        this.tpLastSave.Name = "tpLastSave";
        this.tpLastSave.Padding = new System.Windows.Forms.Padding(3);
        this.tpLastSave.Size = new System.Drawing.Size(634, 394);
        this.tpLastSave.TabIndex = 0;
        this.tpLastSave.Text = "Last save";
        this.tpLastSave.UseVisualStyleBackColor = true;
        // 
        // lastSavePropertiesConfigCtrl1
        // 
        this.lastSavePropertiesConfigCtrl1.Config = null;
        this.lastSavePropertiesConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lastSavePropertiesConfigCtrl1.Location = new System.Drawing.Point(3, 3);
        this.lastSavePropertiesConfigCtrl1.Name = "lastSavePropertiesConfigCtrl1";
        this.lastSavePropertiesConfigCtrl1.Size = new System.Drawing.Size(628, 388);
        this.lastSavePropertiesConfigCtrl1.TabIndex = 0;
        // 
        // tpPhysical
        // 
        this.tpPhysical.Controls.Add(this.physicalPropertiesConfigCtrl1);
        this.tpPhysical.Location = new System.Drawing.Point(4, 22);
        this.tpPhysical.Name = "tpPhysical";
        this.tpPhysical.Padding = new System.Windows.Forms.Padding(3);
        this.tpPhysical.Size = new System.Drawing.Size(634, 394);
        this.tpPhysical.TabIndex = 1;
        this.tpPhysical.Text = "Physical";
        this.tpPhysical.UseVisualStyleBackColor = true;
        // 
        // physicalPropertiesConfigCtrl1
        // 
        this.physicalPropertiesConfigCtrl1.Config = null;
        this.physicalPropertiesConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.physicalPropertiesConfigCtrl1.Location = new System.Drawing.Point(3, 3);
        this.physicalPropertiesConfigCtrl1.Name = "physicalPropertiesConfigCtrl1";
        this.physicalPropertiesConfigCtrl1.Size = new System.Drawing.Size(628, 388);
        this.physicalPropertiesConfigCtrl1.TabIndex = 0;
        // 
        // tpDrawing
        // 
        this.tpDrawing.Controls.Add(this.drawingPropertiesConfigCtrl1);
        this.tpDrawing.Location = new System.Drawing.Point(4, 22);
        this.tpDrawing.Name = "tpDrawing";
        this.tpDrawing.Size = new System.Drawing.Size(634, 394);
        this.tpDrawing.TabIndex = 2;
        this.tpDrawing.Text = "Drawing";
        this.tpDrawing.UseVisualStyleBackColor = true;
        // 
        // drawingPropertiesConfigCtrl1
        // 
        this.drawingPropertiesConfigCtrl1.Config = null;
        this.drawingPropertiesConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.drawingPropertiesConfigCtrl1.Location = new System.Drawing.Point(0, 0);
        this.drawingPropertiesConfigCtrl1.Name = "drawingPropertiesConfigCtrl1";
        this.drawingPropertiesConfigCtrl1.Size = new System.Drawing.Size(634, 394);
        this.drawingPropertiesConfigCtrl1.TabIndex = 0;
        // 
        // tpSheetmetal
        // 
        this.tpSheetmetal.Controls.Add(this.sheetmetalPropertiesConfigCtrl1);
        this.tpSheetmetal.Location = new System.Drawing.Point(4, 22);
        this.tpSheetmetal.Name = "tpSheetmetal";
        this.tpSheetmetal.Size = new System.Drawing.Size(634, 394);
        this.tpSheetmetal.TabIndex = 3;
        this.tpSheetmetal.Text = "Sheetmetal";
        this.tpSheetmetal.UseVisualStyleBackColor = true;
        // 
        // sheetmetalPropertiesConfigCtrl1
        // 
        this.sheetmetalPropertiesConfigCtrl1.Config = null;
        this.sheetmetalPropertiesConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sheetmetalPropertiesConfigCtrl1.Location = new System.Drawing.Point(0, 0);
        this.sheetmetalPropertiesConfigCtrl1.Name = "sheetmetalPropertiesConfigCtrl1";
        this.sheetmetalPropertiesConfigCtrl1.Size = new System.Drawing.Size(634, 394);
        this.sheetmetalPropertiesConfigCtrl1.TabIndex = 0;
        // 
        // tpPropertiesSync
        // 
        this.tpPropertiesSync.Controls.Add(this.tlpPropertiesSync);
        this.tpPropertiesSync.Location = new System.Drawing.Point(4, 22);
        this.tpPropertiesSync.Name = "tpPropertiesSync";
        this.tpPropertiesSync.Size = new System.Drawing.Size(634, 394);
        this.tpPropertiesSync.TabIndex = 4;
        this.tpPropertiesSync.Text = "PropertiesSync";
        this.tpPropertiesSync.UseVisualStyleBackColor = true;
        // 
        // tlpPropertiesSync
        // 
        this.tlpPropertiesSync.ColumnCount = 2;
        this.tlpPropertiesSync.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpPropertiesSync.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpPropertiesSync.Controls.Add(this.gbSyncProperties, 1, 0);
        this.tlpPropertiesSync.Controls.Add(this.gbSyncDirection, 0, 0);
        this.tlpPropertiesSync.Controls.Add(this.gbPropertySelection, 0, 1);
        this.tlpPropertiesSync.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpPropertiesSync.Location = new System.Drawing.Point(0, 0);
        this.tlpPropertiesSync.Name = "tlpPropertiesSync";
        this.tlpPropertiesSync.RowCount = 2;
        this.tlpPropertiesSync.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
        this.tlpPropertiesSync.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpPropertiesSync.Size = new System.Drawing.Size(634, 394);
        this.tlpPropertiesSync.TabIndex = 2;
        // 
        // gbSyncProperties
        // 
        this.gbSyncProperties.Controls.Add(this.cbSyncPropsModelToDrawing);
        this.gbSyncProperties.Controls.Add(this.cbSyncPropsDrawingToModel);
        this.gbSyncProperties.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbSyncProperties.Location = new System.Drawing.Point(320, 3);
        this.gbSyncProperties.Name = "gbSyncProperties";
        this.gbSyncProperties.Size = new System.Drawing.Size(311, 43);
        this.gbSyncProperties.TabIndex = 0;
        this.gbSyncProperties.TabStop = false;
        this.gbSyncProperties.Text = "Automatic synchronization";
        // 
        // cbSyncPropsModelToDrawing
        // 
        this.cbSyncPropsModelToDrawing.AutoSize = true;
        this.cbSyncPropsModelToDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbSyncPropsModelToDrawing.Location = new System.Drawing.Point(3, 16);
        this.cbSyncPropsModelToDrawing.Name = "cbSyncPropsModelToDrawing";
        this.cbSyncPropsModelToDrawing.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this.cbSyncPropsModelToDrawing.Size = new System.Drawing.Size(305, 24);
        this.cbSyncPropsModelToDrawing.TabIndex = 0;
        this.cbSyncPropsModelToDrawing.Text = "Model -> Drawing (On Open)";
        this.cbSyncPropsModelToDrawing.UseVisualStyleBackColor = true;
        this.cbSyncPropsModelToDrawing.Visible = false;
        // 
        // cbSyncPropsDrawingToModel
        // 
        this.cbSyncPropsDrawingToModel.AutoSize = true;
        this.cbSyncPropsDrawingToModel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbSyncPropsDrawingToModel.Location = new System.Drawing.Point(3, 16);
        this.cbSyncPropsDrawingToModel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
        this.cbSyncPropsDrawingToModel.Name = "cbSyncPropsDrawingToModel";
        this.cbSyncPropsDrawingToModel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this.cbSyncPropsDrawingToModel.Size = new System.Drawing.Size(305, 24);
        this.cbSyncPropsDrawingToModel.TabIndex = 1;
        this.cbSyncPropsDrawingToModel.Text = "Drawing -> Model (On Save)";
        this.cbSyncPropsDrawingToModel.UseVisualStyleBackColor = true;
        // 
        // gbSyncDirection
        // 
        this.gbSyncDirection.Controls.Add(this.tableLayoutPanel2);
        this.gbSyncDirection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbSyncDirection.Location = new System.Drawing.Point(3, 3);
        this.gbSyncDirection.Name = "gbSyncDirection";
        this.gbSyncDirection.Size = new System.Drawing.Size(311, 43);
        this.gbSyncDirection.TabIndex = 2;
        this.gbSyncDirection.TabStop = false;
        this.gbSyncDirection.Text = "Sync direction";
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.Controls.Add(this.cmbSyncDirection, 0, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(305, 24);
        this.tableLayoutPanel2.TabIndex = 4;
        // 
        // cmbSyncDirection
        // 
        this.cmbSyncDirection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.cmbSyncDirection.FormattingEnabled = true;
        this.cmbSyncDirection.Items.AddRange(new object[] {
            "Drawing2Model",
            "Model2Drawing"});
        this.cmbSyncDirection.Location = new System.Drawing.Point(0, 1);
        this.cmbSyncDirection.Margin = new System.Windows.Forms.Padding(0);
        this.cmbSyncDirection.Name = "cmbSyncDirection";
        this.cmbSyncDirection.Size = new System.Drawing.Size(152, 21);
        this.cmbSyncDirection.TabIndex = 3;
        this.cmbSyncDirection.SelectedIndexChanged += new System.EventHandler(this.cmbSyncDirection_SelectedIndexChanged);
        // 
        // gbPropertySelection
        // 
        this.tlpPropertiesSync.SetColumnSpan(this.gbPropertySelection, 2);
        this.gbPropertySelection.Controls.Add(this.propertyInfoSelectorCtrlModelToDrawing);
        this.gbPropertySelection.Controls.Add(this.propertyInfoSelectorCtrlDrawingToModel);
        this.gbPropertySelection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbPropertySelection.Location = new System.Drawing.Point(3, 52);
        this.gbPropertySelection.Name = "gbPropertySelection";
        this.gbPropertySelection.Size = new System.Drawing.Size(628, 339);
        this.gbPropertySelection.TabIndex = 3;
        this.gbPropertySelection.TabStop = false;
        this.gbPropertySelection.Text = "Select properties";
        // 
        // propertyInfoSelectorCtrlModelToDrawing
        // 
        this.propertyInfoSelectorCtrlModelToDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
        this.propertyInfoSelectorCtrlModelToDrawing.Location = new System.Drawing.Point(3, 16);
        this.propertyInfoSelectorCtrlModelToDrawing.Name = "propertyInfoSelectorCtrlModelToDrawing";
        this.propertyInfoSelectorCtrlModelToDrawing.NewUserPropertyText = "Add user property";
        this.propertyInfoSelectorCtrlModelToDrawing.PropertyInfoProvider = null;
        this.propertyInfoSelectorCtrlModelToDrawing.Size = new System.Drawing.Size(622, 320);
        this.propertyInfoSelectorCtrlModelToDrawing.SwitchFilterText = "Filter";
        this.propertyInfoSelectorCtrlModelToDrawing.TabIndex = 1;
        this.propertyInfoSelectorCtrlModelToDrawing.Visible = false;
        // 
        // propertyInfoSelectorCtrlDrawingToModel
        // 
        this.propertyInfoSelectorCtrlDrawingToModel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.propertyInfoSelectorCtrlDrawingToModel.Location = new System.Drawing.Point(3, 16);
        this.propertyInfoSelectorCtrlDrawingToModel.Name = "propertyInfoSelectorCtrlDrawingToModel";
        this.propertyInfoSelectorCtrlDrawingToModel.NewUserPropertyText = "Add user property";
        this.propertyInfoSelectorCtrlDrawingToModel.PropertyInfoProvider = null;
        this.propertyInfoSelectorCtrlDrawingToModel.Size = new System.Drawing.Size(622, 320);
        this.propertyInfoSelectorCtrlDrawingToModel.SwitchFilterText = "Filter";
        this.propertyInfoSelectorCtrlDrawingToModel.TabIndex = 0;
        // 
        // AutoPropertiesConfigCtrl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "AutoPropertiesConfigCtrl";
        this.Size = new System.Drawing.Size(648, 455);
        this.Load += new System.EventHandler(this.AutoPropertiesConfigCtrl_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        this.tpLastSave.ResumeLayout(false);
        this.tpPhysical.ResumeLayout(false);
        this.tpDrawing.ResumeLayout(false);
        this.tpSheetmetal.ResumeLayout(false);
        this.tpPropertiesSync.ResumeLayout(false);
        this.tlpPropertiesSync.ResumeLayout(false);
        this.gbSyncProperties.ResumeLayout(false);
        this.gbSyncProperties.PerformLayout();
        this.gbSyncDirection.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.gbPropertySelection.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
