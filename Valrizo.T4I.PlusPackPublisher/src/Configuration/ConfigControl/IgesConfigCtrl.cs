/*
 * Edits the IGES export settings held in an IIgesConfiguration object through the controls built
 * in the designer half of this class. Assigning Config keeps the given object and copies its
 * values into the controls. Reading Config first writes the controls back into that same object
 * and then returns it, so the caller gets the object it passed in, updated. On load, the control
 * swaps its designer texts for resource strings and copies the settings in again. While no config
 * is set, both copy directions only log a warning, and the getter returns null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Valrizo.T4I.PlusPackPublisher.Properties;
using log4net;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public partial class IgesConfigCtrl : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()
            .DeclaringType);

        /// <summary>
        /// The single settings object that both copy methods read and write in place; while it is
        /// null they return early.
        /// </summary>
        private IIgesConfiguration c;

        public IgesConfigCtrl()
        {
            InitializeComponent();
        }

        public IIgesConfiguration Config
        {
            get
            {
                // Reading the property has a side effect: current control state overwrites the
                // fields of c before it is returned.
                ControlsToConfig();
                return c;
            }
            set
            {
                c = value;
                // Controls are filled right away, so a config assigned before the control loads
                // still shows its values.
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

            dnbIgesOutputFolder.DirectoryName = c.ExportFolderIGES;
            cbAutoIges.Checked = c.AutoIGES;

            cbIgesIncludeSketches.Checked = c.IncludeSketchesIGES;
            igesOutputSolidsEnumComboBox1.SelectedEnumValue = c.IgesOutputSolids;
            igesFaceTypeEnumComboBox1.SelectedEnumValue = c.IgesFaceType;
            igesSurfaceTypeEnumComboBox1.SelectedEnumValue = c.IgesSurfaceType;
            nbIgesSplineFitAccuracy.Value = c.IgesSplineFitAccuracy;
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

            // Each field written here mirrors one read in ConfigToControls; a new setting needs a
            // line in both methods.
            c.ExportFolderIGES = dnbIgesOutputFolder.DirectoryName;
            c.AutoIGES = cbAutoIges.Checked;

            c.IncludeSketchesIGES = cbIgesIncludeSketches.Checked;
            c.IgesOutputSolids = igesOutputSolidsEnumComboBox1.SelectedEnumValue;
            c.IgesFaceType = igesFaceTypeEnumComboBox1.SelectedEnumValue;
            c.IgesSurfaceType = igesSurfaceTypeEnumComboBox1.SelectedEnumValue;
            c.IgesSplineFitAccuracy = nbIgesSplineFitAccuracy.Value;
            Logger.Info("Successful");
        }

        private void LocalizeControl()
        {
            // Replaces the fixed English texts from the designer with resource strings.
            lblIgesOutputSolidsAs.Text = Resources.ConfigCtrlIges_lblOutputSolidsAs_Text;
            gbOutputFolder.Text = Resources.ConfigCtrlIges_gbOutputFolder_Text;
            gbExportOptions.Text = Resources.ConfigCtrlIges_gbExportOptions_Text;
            lblIgesSurfaceType.Text = Resources.ConfigCtrlIges_lblSurfaceType_Text;
            lblIgesSolidFaceType.Text = Resources.ConfigCtrlIges_lblSolidFaceType_Text;

            lblIgesSplineFitAccuracy.Text = Resources.ConfigCtrlIges_lblSplineFitAccuracy_Text;
            cbIgesIncludeSketches.Text = Resources.ConfigCtrlIges_cbIncludeSketches_Text;

            cbAutoIges.Text = Resources.ConfigCtrlIges_cbAutoIges_Text;

            var toolTip1 = new ToolTip();

            // Only the spline accuracy box gets a tooltip.
            toolTip1.SetToolTip(nbIgesSplineFitAccuracy, Resources.ConfigCtrlIges_nbSplineFitAccuracy_Text);
        }

        private void SetValuesOfSplineFitAccuracy()
        {
            nbIgesSplineFitAccuracy.Minimum = 0.0001;
            nbIgesSplineFitAccuracy.Maximum = 0.01;
            nbIgesSplineFitAccuracy.Value = 0.01;
        }

        private void IgesConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            // Texts are localized first, then values are copied again so the controls show c as it
            // is at load time.
            LocalizeControl();
            ConfigToControls();
            Logger.Info("Successful");
        }
    }
}
