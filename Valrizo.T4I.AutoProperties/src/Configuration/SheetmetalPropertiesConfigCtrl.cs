/*
 * Binds one sheet-metal properties config object to the controls of a WinForms control:
 * checkboxes, text boxes and a numeric up-down. Setting Config stores the object in c and copies
 * its values into the controls. Reading Config copies the controls back into that same object
 * before returning it. On Load the labels are localized and the config is copied in again. The
 * helper methods enable or disable each group's inputs from its "use" checkbox, and the
 * CheckedChanged handlers re-run them whenever a box is toggled.
 */
using System;
using System.Windows.Forms;
using Valrizo.T4I.AutoProperties.Tools;

namespace Valrizo.T4I.AutoProperties.Configuration;

public partial class SheetmetalPropertiesConfigCtrl
{
    public SheetmetalPropertiesConfigCtrl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The getter returns the same instance that was set, after overwriting its fields with the
    /// current control values. If no config has been set, it logs a warning and returns null.
    /// </summary>
    public ISheetmetalPropertiesConfig Config
    {
        get
        {
            ControlsToConfig();
            return c;
        }
        set
        {
            // The setter can run before Load. In that case the controls are filled now and filled
            // again from c when Load runs.
            c = value;
            ConfigToControls();
        }
    }

    private void ConfigToControls()
    {
        Logger.Info("Start");

        if (c == null)
        {
            Logger.Warn("Config is null");
            return;
        }

        cbUseSMExtents.Checked = c.UseSmExtents;
        tbSMExtentsPropertyName.Text = c.SmExtentsPropertyName;
        tbSMExtentsSeparator.Text = c.SmExtensSeparator;
        // The value must lie within the control's Minimum and Maximum. Otherwise NumericUpDown
        // throws ArgumentOutOfRangeException.
        nudSMExtentsPrecision.Value = c.SmExtentsPrecision;

        cbUseSMBendsOnPart.Checked = c.UseSmBendsOnPart;
        cbUseSMBendsOnAssembly.Checked = c.UseSmBendsOnAssembly;
        tbSMBendsPropertyName.Text = c.SmBendsPropertyName;
        cbWriteBendCountAsNumber.Checked = c.WriteBendCountAsNumber;

        cbUseThickness.Checked = c.UseSmThickness;
        tbThicknessPropertyName.Text = c.SmThicknessPropertyName;
        cbWriteThicknessAsNumber.Checked = c.WriteThicknessAsNumber;

        cbUseSMLength.Checked = c.UseSmLength;
        tbSMLengthPropertyName.Text = c.SmLengthPropertyName;
        cbWriteFlatpatternLengthAsNumber.Checked = c.WriteFlatpatternLengthAsNumber;

        cbUseSMWidth.Checked = c.UseSmWidth;
        tbSMWidthPropertyName.Text = c.SmWidthPropertyName;
        cbWriteFlatpatternWidthAsNumber.Checked = c.WriteFlatpatternWidthAsNumber;

        // These calls are needed because assigning Checked raises CheckedChanged only when the
        // value actually changes. Without them, the enabled state could stay out of step with a
        // newly loaded config whose flags equal the old ones.
        FlatpatternExtentsEnabled();
        ThicknessEnabled();
        LengthEnabled();
        WidthEnabled();
        BendsEnabled();

        Logger.Info("Successful");
    }

    private void ControlsToConfig()
    {
        Logger.Info("Start");

        if (c == null)
        {
            Logger.Warn("Config is null");
            return;
        }

        c.UseSmExtents = cbUseSMExtents.Checked;
        c.SmExtentsPropertyName = tbSMExtentsPropertyName.Text;
        c.SmExtensSeparator = tbSMExtentsSeparator.Text;
        // The cast to int drops any fractional part. For example, 3.7 becomes 3.
        c.SmExtentsPrecision = (int)nudSMExtentsPrecision.Value;

        c.UseSmBendsOnPart = cbUseSMBendsOnPart.Checked;
        c.UseSmBendsOnAssembly = cbUseSMBendsOnAssembly.Checked;
        c.SmBendsPropertyName = tbSMBendsPropertyName.Text;
        c.WriteBendCountAsNumber = cbWriteBendCountAsNumber.Checked;

        c.UseSmThickness = cbUseThickness.Checked;
        c.SmThicknessPropertyName = tbThicknessPropertyName.Text;
        c.WriteThicknessAsNumber = cbWriteThicknessAsNumber.Checked;

        c.UseSmLength = cbUseSMLength.Checked;
        c.SmLengthPropertyName = tbSMLengthPropertyName.Text;
        c.WriteFlatpatternLengthAsNumber = cbWriteFlatpatternLengthAsNumber.Checked;

        c.UseSmWidth = cbUseSMWidth.Checked;
        c.SmWidthPropertyName = tbSMWidthPropertyName.Text;
        c.WriteFlatpatternWidthAsNumber = cbWriteFlatpatternWidthAsNumber.Checked;

        Logger.Info("Successful");
    }

    private void SheetmetalPropertiesConfigCtrl_Load(object sender, EventArgs e)
    {
        // Localizing comes before filling values, so that every visible text is set before the
        // config is shown.
        LocalizeControl();
        ConfigToControls();
    }
    
    private void LocalizeControl()
    {
        gbSMExtents.Text = Properties.Resources.ConfigCtrl_gbSMExtents;
        cbUseSMExtents.Text = Properties.Resources.Use;
        lblSMExtentsPropertyName.Text = Properties.Resources.Property;
        lblSMExtentsFormat.Text = Properties.Resources.Format;
        lblSMExtentsPrecision.Text = Properties.Resources.ConfigCtrl_lblSMExtentsPrecision;

        gbSMBends.Text = Properties.Resources.ConfigCtrl_gbSMBends_Text;
        cbUseSMBendsOnPart.Text = Properties.Resources.ConfigCtrl_cbUseSMBendsForPart_Text;
        cbUseSMBendsOnAssembly.Text = Properties.Resources.ConfigCtrl_cbUseSMBendsForAssembly_Text;
        lblSMBendsPropertyName.Text = Properties.Resources.Property;
        cbWriteBendCountAsNumber.Text = Properties.Resources.WriteAsNumber;

        gbThickness.Text = Properties.Resources.ConfigCtrl_gbThickness;
        cbUseThickness.Text = Properties.Resources.Use;
        lblThicknessPropertyName.Text = Properties.Resources.Property;
        cbWriteThicknessAsNumber.Text = Properties.Resources.WriteAsNumber;

        gbSMLength.Text = Properties.Resources.ConfigCtrl_gbSMLength;
        cbUseSMLength.Text = Properties.Resources.Use;
        lblSMLengthPropertyName.Text = Properties.Resources.Property;
        cbWriteFlatpatternLengthAsNumber.Text = Properties.Resources.WriteAsNumber;

        gbSMWidth.Text = Properties.Resources.ConfigCtrl_gbSMWidth;
        cbUseSMWidth.Text = Properties.Resources.Use;
        lblSMWidthPropertyName.Text = Properties.Resources.Property;
        cbWriteFlatpatternWidthAsNumber.Text = Properties.Resources.WriteAsNumber;
    }

    /// <summary>
    /// The "use" checkbox itself stays enabled, so the user can always switch the group back on.
    /// The same holds for the other four enable helpers.
    /// </summary>
    private void FlatpatternExtentsEnabled()
    {
        bool enabled = cbUseSMExtents.Checked;
        tbSMExtentsPropertyName.Enabled = enabled;
        tbSMExtentsSeparator.Enabled = enabled;
        nudSMExtentsPrecision.Enabled = enabled;
    }

    private void ThicknessEnabled()
    {
        bool enabled = cbUseThickness.Checked;
        tbThicknessPropertyName.Enabled = enabled;
        cbWriteThicknessAsNumber.Enabled = enabled;
    }

    private void LengthEnabled()
    {
        bool enabled = cbUseSMLength.Checked;
        tbSMLengthPropertyName.Enabled = enabled;
        cbWriteFlatpatternLengthAsNumber.Enabled = enabled;
    }

    private void WidthEnabled()
    {
        bool enabled = cbUseSMWidth.Checked;
        tbSMWidthPropertyName.Enabled = enabled;
        cbWriteFlatpatternWidthAsNumber.Enabled = enabled;
    }
    
    private void BendsEnabled()
    {
        // Two checkboxes feed one property. For example, with part unchecked and assembly checked,
        // enabled is true, so the property name and number option stay editable while either box
        // is on.
        bool enabled = cbUseSMBendsOnPart.Checked || cbUseSMBendsOnAssembly.Checked;
        tbSMBendsPropertyName.Enabled = enabled;
        cbWriteBendCountAsNumber.Enabled = enabled;
    }
    
    private void cbUseSMExtents_CheckedChanged(object sender, EventArgs e)
    {
        FlatpatternExtentsEnabled();
    }

    private void cbUseThickness_CheckedChanged(object sender, EventArgs e)
    {
        ThicknessEnabled();
    }

    private void cbUseSMLength_CheckedChanged(object sender, EventArgs e)
    {
        LengthEnabled();
    }

    private void cbUseSMWidth_CheckedChanged(object sender, EventArgs e)
    {
        WidthEnabled();
    }
    
    /// <summary>
    /// The part and assembly checkboxes both route to BendsEnabled, so toggling either one
    /// re-evaluates the shared bend inputs.
    /// </summary>
    private void cbUseSMBendsOnPart_CheckedChanged(object sender, EventArgs e)
    {
        BendsEnabled();
    }

    private void cbUseSMBendsOnAssembly_CheckedChanged(object sender, EventArgs e)
    {
        BendsEnabled();
    }
}
