/*
 * Binds an IStlConfiguration object to the STL export settings controls. The Config setter stores
 * the object and pushes its values into the controls, and the getter copies the controls back into
 * that same object before returning it. While the user edits, the radio-button and slider handlers
 * also write straight into the stored object. Choosing High, Medium or Low loads a fixed preset
 * into both the sliders and the object, and moving a slider switches to Custom. The shared
 * internalChange flag lets the slider handlers tell changes made by code from changes made by the
 * user.
 */
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public partial class StlConfigCtrl : UserControl {
        /// <summary>
        /// GetCurrentMethod here is the static initializer, so its declaring type files log entries
        /// under this control's type.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Configuration being edited; it is null until Config is set, and each method that reads
        /// or writes its members returns early while it is null.
        /// </summary>
        private IStlConfiguration? c;
        /// <summary>
        /// Set to true while code, not the user, is assigning slider values;
        /// SetValueChangedOnCustom ignores slider events while it is true.
        /// </summary>
        private bool internalChange = false;
        
        public StlConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reading first flushes the controls into the stored object, so callers get the edited
        /// values. If nothing was ever assigned, the getter returns null despite the non-nullable
        /// type, because the null-forgiving operator only silences the compiler. Assigning replaces
        /// the object and refreshes the controls from it.
        /// </summary>
        public IStlConfiguration Config { 
            get
            {
                ControlsToConfig();
                return c!;
            }
            set
            {
                c = value;
                ConfigToControls();
            }
        }

        /// <summary>
        /// Setting the radio buttons raises their CheckedChanged handlers, which write back into c.
        /// For example, a stored HIGH value checks High; if High was not already checked, its
        /// handler overwrites c's four tolerances with the High preset (0.005, 10, 100, 21.5)
        /// before the sliders below read them.
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");
            
            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }
            
            // The null-forgiving operator does not convert anything; a null folder value reaches
            // the box as it is.
            dnbStlOutputFolder.DirectoryName = c.ExportFolderSTL!;
            cbAutoStl.Checked = c.AutoSTL;

            //Export format
            rbFormatAscii.Checked = (c.StlOutputFileType == StlOutputFileType.ASCII);
            // Both buttons are assigned so that a file type matching neither one leaves both
            // unchecked; ControlsToConfig reads that state back as BINARY.
            rbFormatBinary.Checked = (c.StlOutputFileType == StlOutputFileType.BINARY);
            
            //Resolution
            if (c.StlResolution == StlResolution.BREP) {
                // Only one branch runs. A value outside these five leaves the radio buttons as
                // they were, so on a first load the designer default Brep stays checked.
                rbResolutionBrep.Checked = true;
            } else if (c.StlResolution == StlResolution.CUSTOM) {
                rbResolutionCustom.Checked = true;
            } else if (c.StlResolution == StlResolution.HIGH) {
                rbResolutionHigh.Checked = true;
            } else if (c.StlResolution == StlResolution.LOW) {
                rbResolutionLow.Checked = true;
            } else if (c.StlResolution == StlResolution.MEDIUM) {
                rbResolutionMedium.Checked = true;
            }

            // Loaded as a preset loads them, so SetValueChangedOnCustom does not copy the sliders
            // not yet loaded into c.
            internalChange = true;
            nsbStlMaxEdgeLength.Value = c.StlMaxEdgeLength;
            nsbStlAspectRatio.Value = c.StlAspectRatio;
            nsbStlSurfaceDeviation.Value = c.StlSurfaceDeviation;
            nsbStlNormalDeviation.Value = c.StlNormalDeviation;
            internalChange = false;

            //Export
            if (cbStlExportFileStructure.Items.Count > 0)
            {
                // The selection is pushed only once the combo has items. While it is empty, the
                // combo keeps its current value, and ControlsToConfig later reads that value back
                // into c.
                cbStlExportFileStructure.SelectedEnumValue = c.StlExportFileStructure;
            }
            if (cbStlExportUnitsEnum.Items.Count > 0)
            {
                cbStlExportUnitsEnum.SelectedEnumValue = c.StlExportUnits;
            }

            chbAllowToMoveInternalMesh.Checked = c.StlAllowMoveMeshNode;
            chbExportColors.Checked = c.StlExportColor;
            Logger.Info("Successful");
        }

        /// <summary>
        /// Called by the Config getter, so every read of Config overwrites c with the current
        /// control state.
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");
            
            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }
            
            c.ExportFolderSTL = dnbStlOutputFolder.DirectoryName;
            c.AutoSTL = cbAutoStl.Checked;

            //Export format
            c.StlOutputFileType = rbFormatAscii.Checked
                ? StlOutputFileType.ASCII
                : StlOutputFileType.BINARY;
            
            //Resolution
            if (this.rbResolutionBrep.Checked) {
                // The buttons are tested in a fixed order and the first checked one wins; if none
                // is checked, c.StlResolution keeps its previous value.
                c.StlResolution = StlResolution.BREP;
            } else if (this.rbResolutionCustom.Checked) {
                c.StlResolution = StlResolution.CUSTOM;
            } else if (this.rbResolutionHigh.Checked) {
                c.StlResolution = StlResolution.HIGH;
            } else if (this.rbResolutionLow.Checked) {
                c.StlResolution = StlResolution.LOW;
            } else if (this.rbResolutionMedium.Checked) {
                c.StlResolution = StlResolution.MEDIUM;
            }

            // The sliders are copied whatever the resolution, so under Brep c still receives the
            // values of the disabled sliders.
            c.StlSurfaceDeviation = nsbStlSurfaceDeviation.Value;
            c.StlNormalDeviation = nsbStlNormalDeviation.Value;
            c.StlMaxEdgeLength = nsbStlMaxEdgeLength.Value;
            c.StlAspectRatio = nsbStlAspectRatio.Value;
            c.StlExportFileStructure = cbStlExportFileStructure.SelectedEnumValue;
            c.StlExportUnits = cbStlExportUnitsEnum.SelectedEnumValue;
            
            c.StlAllowMoveMeshNode = chbAllowToMoveInternalMesh.Checked;
            c.StlExportColor = chbExportColors.Checked;
            Logger.Info("Successful");

        }

        private void LocalizeControl()
        {
            // Only these two captions come from resources; every other caption keeps its designer
            // text.
            cbAutoStl.Text = Properties.Resources.ConfigCtrlStl_AutoSTLExport_Text;
            gbOutputFolder.Text = Properties.Resources.ConfigCtrlStl_gbOutputFolder_Text;
        }
        
        /// <summary>
        /// LocalizeControl runs first. Calling ConfigToControls here pushes a config that was
        /// assigned before the control loaded once more; with no config yet, it only logs a
        /// warning.
        /// </summary>
        private void StlConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            LocalizeControl();
            ConfigToControls();
            Logger.Info("Successful");
        
        }

        /// <summary>
        /// One preset: the resolution it stands for and the four tolerance values that are loaded
        /// into both the sliders and c.
        /// </summary>
        private class ConfigurationResolution
        {
            public StlResolution StlResolution { get; set; }
            public double SurfaceDeviation { get; set; }
            public double NormalDeviation { get; set; }
            public double MaxEdgeLength { get; set; }
            public double AspectRatio { get; set; }
        }

        /// <summary>
        /// Sets each slider to four decimal places with a step of 0.0001, given as decimal values.
        /// </summary>
        private void InitializeResolutionNumericControls()
        {
            nsbStlSurfaceDeviation.DecimalPlaces = 4;
            nsbStlSurfaceDeviation.Increment = 0.0001m;

            nsbStlNormalDeviation.DecimalPlaces = 4;
            nsbStlNormalDeviation.Increment = 0.0001m;

            nsbStlMaxEdgeLength.DecimalPlaces = 4;
            nsbStlMaxEdgeLength.Increment = 0.0001m;

            nsbStlAspectRatio.DecimalPlaces = 4;
            nsbStlAspectRatio.Increment = 0.0001m;
        }

        /// <summary>
        /// Puts the control in its Brep state. Checking Brep raises rbResolutionBrep_CheckedChanged
        /// when it was not already checked, and the sliders are disabled here as well.
        /// </summary>
        private void InitializeResolutionType() {
            try {
                rbResolutionBrep.Checked = true;
                nsbStlSurfaceDeviation.Enabled = false;
                nsbStlNormalDeviation.Enabled = false;
                nsbStlMaxEdgeLength.Enabled = false;
                nsbStlAspectRatio.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in InitializeResolutionType", ex);
            }
        }

        /// <summary>
        /// Applies a preset to both the sliders and c. internalChange is raised first so the four
        /// slider ValueChanged events do not run SetValueChangedOnCustom, which would switch to
        /// Custom. Because that copy is skipped, the values are written into c explicitly below.
        /// The sliders are enabled for presets too. If an exception is caught and logged, the flag
        /// is still cleared, because the reset comes after the catch.
        /// </summary>
        private void SetResolutionEnable(ConfigurationResolution config) {
            if (c == null)
            {
                Logger.Warn("Config is null in SetResolutionEnable");
                    return;
            }
            internalChange = true;
            try
            {
                c.StlResolution = config.StlResolution;
                nsbStlSurfaceDeviation.Value = config.SurfaceDeviation;
                nsbStlNormalDeviation.Value = config.NormalDeviation;
                nsbStlMaxEdgeLength.Value = config.MaxEdgeLength;
                nsbStlAspectRatio.Value = config.AspectRatio;
                
                this.c.StlSurfaceDeviation = config.SurfaceDeviation;
                this.c.StlNormalDeviation = config.NormalDeviation;
                this.c.StlMaxEdgeLength = config.MaxEdgeLength;
                this.c.StlAspectRatio = config.AspectRatio;
                
                nsbStlSurfaceDeviation.Enabled = true;
                nsbStlNormalDeviation.Enabled = true;
                nsbStlMaxEdgeLength.Enabled = true;
                nsbStlAspectRatio.Enabled = true;
            } catch (Exception ex) {
                Logger.Error("Error in SetResolutionEnable", ex);
            }
            internalChange = false;
        }

        /// <summary>
        /// The event fires on both check and uncheck, so the guard acts only when High becomes
        /// checked. The preset stays inside the designer ranges: 21.5 and 100 are the aspect-ratio
        /// and edge-length maxima, and 10 is below the normal-deviation maximum of 41.
        /// </summary>
        private void rbResolutionHigh_CheckedChanged(object sender, EventArgs e) {
            if (!rbResolutionHigh.Checked)
                return;
            var conf = new ConfigurationResolution() {
                StlResolution = StlResolution.HIGH,
                SurfaceDeviation = 0.005,
                NormalDeviation = 10,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };
            SetResolutionEnable(conf);
        }

        /// <summary>
        /// Same flow as High, with looser tolerances: 0.016 surface deviation and 15 normal
        /// deviation.
        /// </summary>
        private void rbResolutionMedium_CheckedChanged(object sender, EventArgs e) {
            if (!rbResolutionMedium.Checked)
                return;
            var conf = new ConfigurationResolution() {
                StlResolution = StlResolution.MEDIUM,
                SurfaceDeviation = 0.016,
                NormalDeviation = 15,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };
            SetResolutionEnable(conf);
        }

        /// <summary>
        /// Loosest preset, with 0.04 surface deviation and 30 normal deviation, which is still
        /// under the normal-deviation maximum of 41.
        /// </summary>
        private void rbResolutionLow_CheckedChanged(object sender, EventArgs e) {
            if (!rbResolutionLow.Checked)
                return;
            var conf = new ConfigurationResolution() {
                StlResolution = StlResolution.LOW,
                SurfaceDeviation = 0.04,
                NormalDeviation = 30,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };
            SetResolutionEnable(conf);
        }

        /// <summary>
        /// Leaves the slider values and c's tolerances as they are; it only marks c as CUSTOM and
        /// unlocks the sliders for editing.
        /// </summary>
        private void rbResolutionCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (c == null)
            {
                Logger.Warn("Config is null in rbResolutionCustom_CheckedChanged");
                return;
            }

            internalChange = true;
            try
            {
                c.StlResolution = StlResolution.CUSTOM;
                nsbStlSurfaceDeviation.Enabled = true;
                nsbStlNormalDeviation.Enabled = true;
                nsbStlMaxEdgeLength.Enabled = true;
                nsbStlAspectRatio.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in rbResolutionCustom_CheckedChanged", ex);
            }
            internalChange = false;
        }

        /// <summary>
        /// Marks c as BREP and disables the four sliders without changing their values or c's
        /// tolerances, so switching to Custom afterwards shows the previous numbers.
        /// </summary>
        private void rbResolutionBrep_CheckedChanged(object sender, EventArgs e) {
            if (c == null)
            {
                Logger.Warn("Config is null in rbResolutionBrep_CheckedChanged");
                return;
            }

            try
            {
                c.StlResolution = StlResolution.BREP;
                nsbStlSurfaceDeviation.Enabled = false;
                nsbStlNormalDeviation.Enabled = false;
                nsbStlMaxEdgeLength.Enabled = false;
                nsbStlAspectRatio.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in rbResolutionBrep_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// All four slider handlers go through SetValueChangedOnCustom.
        /// </summary>
        private void NsbSurfaceDeviation_OnValueChanged(object sender, EventArgs e) {
            SetValueChangedOnCustom();
        }

        private void NsbNormalDeviation_OnValueChanged(object sender, EventArgs e) {
            SetValueChangedOnCustom();
        }

        private void NsbMaxEdgeLength_OnValueChanged(object sender, EventArgs e) {
           SetValueChangedOnCustom();
        }

        private void NsbAspectRatio_OnValueChanged(object sender, EventArgs e) {
            SetValueChangedOnCustom();
        }

        /// <summary>
        /// Treats a user edit of any slider as a switch to Custom. All four slider values are
        /// copied into c, not only the one that changed, and Custom is checked; if it was not
        /// already checked, that runs rbResolutionCustom_CheckedChanged, which enables the sliders.
        /// While internalChange is set, the method returns before touching c.
        /// </summary>
        private void SetValueChangedOnCustom()
        {
            if (c == null)
            {
                Logger.Warn("Config is null in SetValueChangedOnCustom");
                return;
            }

            if (internalChange)
                return;

            try
            {
                c.StlResolution = StlResolution.CUSTOM;
                c.StlSurfaceDeviation = nsbStlSurfaceDeviation.Value;
                c.StlNormalDeviation = nsbStlNormalDeviation.Value;
                c.StlMaxEdgeLength = nsbStlMaxEdgeLength.Value;
                c.StlAspectRatio = nsbStlAspectRatio.Value;
                rbResolutionCustom.Checked = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in SetValueChangedOnCustom", ex);
            }
        }
        
        /// <summary>
        /// Shows the colour option again and ticks it, so returning from ASCII to binary always
        /// turns colour export back on in the check box. c.StlExportColor itself only changes when
        /// the controls are read back.
        /// </summary>
        private void rbFormatBinary_CheckedChanged(object sender, EventArgs e)
        {
            if (c == null)
            {
                Logger.Warn("Config is null in rbFormatBinary_CheckedChanged");
                return;
            }

            try
            {
                c.StlOutputFileType = StlOutputFileType.BINARY;
                chbExportColors.Visible = true;
                chbExportColors.Checked = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in rbFormatBinary_CheckedChanged", ex);
            }
        }

        private void rbFormatAscii_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when ASCII is unchecked, e.g. while a binary config is loaded; only
            // checking ASCII clears the colours.
            if (!rbFormatAscii.Checked)
                return;
            if (c == null)
            {
                Logger.Warn("Config is null in rbFormatAscii_CheckedChanged");
                return;
            }

            try
            {
                // The colour flag is cleared in c directly as well as through the check box, so c
                // is consistent before the controls are read back.
                c.StlOutputFileType = StlOutputFileType.ASCII;
                c.StlExportColor = false;
                chbExportColors.Checked = false;
                chbExportColors.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in rbFormatAscii_CheckedChanged", ex);
            }
        }
    }
}
