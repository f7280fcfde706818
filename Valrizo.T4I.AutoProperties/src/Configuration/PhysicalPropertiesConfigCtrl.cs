/*
 * Edits an IPhysicalPropertiesConfig object through two groups of controls, one for mass settings
 * and one for maximum-dimension settings. Assigning Config stores the object and copies its values
 * into the controls. Reading Config first writes the control values back into that same object, so
 * reading it is what commits the user's edits. The Load handler swaps designer texts for resource
 * strings and copies the config into the controls again. MassEnabled and MaxDimensionsEnabled keep
 * dependent controls enabled or disabled to match the checkboxes, both after the config is loaded
 * and on each CheckedChanged.
 */
using Valrizo.T4I.AutoProperties.Tools;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.AutoProperties.Configuration
{
    public partial class PhysicalPropertiesConfigCtrl : UserControl
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the object shared by ConfigToControls and ControlsToConfig. It stays null until
        /// Config is set, and while it is null both methods only log a warning, so the getter
        /// returns null.
        /// </summary>
        private IPhysicalPropertiesConfig c = null;

        public PhysicalPropertiesConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter returns the object that was assigned, updated in place with the current
        /// control state, so any values the caller changed on it in the meantime are overwritten.
        /// </summary>
        public IPhysicalPropertiesConfig Config
        {
            get
            {
                ControlsToConfig();
                return c;
            }
            set
            {
                this.c = value;
                ConfigToControls();
            }
        }

        /// <summary>
        /// Copies every setting from the stored object into its control, then recomputes which
        /// controls are enabled.
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");

            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            this.cbMassAsDouble.Checked = c.MassAsDouble;
            this.nudMassPrecision.Value = c.MassPrcision;
            this.tbMassPropertyName.Text = c.MassPropName;
            this.cmbUnits.Text = c.MassUnits;
            this.cbMassUnitsAppend.Checked = c.MassUnitsAppend;
            this.cbUseMass.Checked = c.UseMass;
            this.cbUpdateMaxDimensionsForAssembly.Checked = c.UpdateMaxDimensionsForAssembly;
            this.cbUpdateMaxDimensionsForPart.Checked = c.UpdateMaxDimensionsForPart;
            this.nudMaxDimensionDecimalPlaces.Value = c.MaxDimensionDecimalPlaces;
            this.cmbMaxDimensionUnits.Text = c.MaxDimensionUnits;
            this.tbMaxDimensionsUnitsPropertyName.Text = c.MaxDimensionUnitsPropertyName;
            this.tbMaxDimensionXPropertyName.Text = c.MaxDimensionXPropertyName;
            this.tbMaxDimensionYPropertyName.Text = c.MaxDimensionYPropertyName;
            this.tbMaxDimensionZPropertyName.Text = c.MaxDimensionZPropertyName;

            // These calls cannot be left to the CheckedChanged handlers. A handler fires only when
            // Checked actually changes, so a config whose flags match the current checkbox states
            // would otherwise leave the enabled states stale.
            MassEnabled();
            MaxDimensionsEnabled();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Mirrors ConfigToControls field by field. Any setting added to one method must also be
        /// added to the other, or it will not round-trip.
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");

            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            c.MassAsDouble = this.cbMassAsDouble.Checked;
            // The explicit decimal-to-int cast truncates toward zero, so a value of 2.7 is stored
            // as 2. The designer limits both boxes to the range 0 to 100.
            c.MassPrcision = (int)this.nudMassPrecision.Value;
            c.MassPropName = this.tbMassPropertyName.Text;
            // The combo's Text is stored, not a selected item, so a typed unit that is not in the
            // list ("kg", "g", "lb") is saved exactly as typed.
            c.MassUnits = this.cmbUnits.Text;
            c.MassUnitsAppend = this.cbMassUnitsAppend.Checked;
            c.UseMass = this.cbUseMass.Checked;
            c.UpdateMaxDimensionsForAssembly = this.cbUpdateMaxDimensionsForAssembly.Checked;
            c.UpdateMaxDimensionsForPart = this.cbUpdateMaxDimensionsForPart.Checked;
            c.MaxDimensionDecimalPlaces = (int)this.nudMaxDimensionDecimalPlaces.Value;
            c.MaxDimensionUnits = this.cmbMaxDimensionUnits.Text;
            c.MaxDimensionUnitsPropertyName = this.tbMaxDimensionsUnitsPropertyName.Text;
            c.MaxDimensionXPropertyName = this.tbMaxDimensionXPropertyName.Text;
            c.MaxDimensionYPropertyName = this.tbMaxDimensionYPropertyName.Text;
            c.MaxDimensionZPropertyName = this.tbMaxDimensionZPropertyName.Text;

            Logger.Info("Successful");
        }

        /// <summary>
        /// Copies the config into the controls again on load. If Config was never set, the warning
        /// is logged and the controls keep their designer defaults.
        /// </summary>
        private void PhysicalPropertiesConfigCtrl_Load(object sender, System.EventArgs e)
        {
            Logger.Info("Start");

            this.LocalizeControl();
            this.ConfigToControls();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Overwrites the designer's fixed captions with resource strings, so the texts follow the
        /// resources rather than the designer.
        /// </summary>
        private void LocalizeControl()
		{
            gbMass.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_gbMass;
            this.cbUseMass.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.Use;
            this.lblMassPropertyName.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.Property;
            this.lblMassPrecision.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMassPrecision;
            this.lblMassUnits.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMassUnits;
            this.cbMassUnitsAppend.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_cbMassUnitsAppend;
            this.cbMassAsDouble.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_cbMassAsDouble;

            gbMaxDimensions.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_gbMaxDimensions_Text;
            cbUpdateMaxDimensionsForAssembly.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_cbUpdateMaxDimensionsForAssembly_Text;
            cbUpdateMaxDimensionsForPart.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_cbUpdateMaxDimensionsForPart_Text;
            
            gbMaxDimensionsProperties.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_gbMaxDimensionsProperties_Text;
            lblMaxDimensionUnitsPropertyName.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionUnitsPropertyName_Text;
            lblMaxDimensionXPropertyName.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionXPropertyName_Text;
            lblMaxDimensionYPropertyName.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionYPropertyName_Text;
            lblMaxDimensionZPropertyName.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionZPropertyName_Text;

            gbMaxDimensionsUnits.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_gbMaxDimensionsUnits_Text;
            lblMaxDimensionDecimalPlaces.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionDecimalPlaces_Text;
            lblMaxDimensionUnits.Text = global::Valrizo.T4I.AutoProperties.Properties.Resources.ConfigCtrl_lblMaxDimensionUnits_Text;
        }

        /// <summary>
        /// The use-mass checkbox itself is left enabled so the user can turn the mass settings back
        /// on.
        /// </summary>
        private void MassEnabled()
        {
            bool e = cbUseMass.Checked;

            tbMassPropertyName.Enabled = e;
            nudMassPrecision.Enabled = e;
            cmbUnits.Enabled = e;
            cbMassUnitsAppend.Enabled = e;
            cbMassAsDouble.Enabled = e;
        }

        private void MaxDimensionsEnabled()
        {
            // Either flag enables the property-name and units groups. Disabling a GroupBox also
            // disables every control inside it.
            bool e = cbUpdateMaxDimensionsForAssembly.Checked || cbUpdateMaxDimensionsForPart.Checked;
            gbMaxDimensionsProperties.Enabled = e;
            gbMaxDimensionsUnits.Enabled = e;
        }

        private void cbUseMass_CheckedChanged(object sender, System.EventArgs e)
        {
            MassEnabled();
        }

        /// <summary>
        /// Both dimension checkboxes are wired to this one handler, because the enabled state
        /// depends on the two flags together.
        /// </summary>
        private void cbUpdateMaxDimensions_CheckedChanged(object sender, System.EventArgs e)
        {
            MaxDimensionsEnabled();
        }
    }
}
