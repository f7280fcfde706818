/*
 * Binds an ISatConfiguration to a panel of controls for SAT creation on save, sketch inclusion and
 * output folder. Setting Config copies its values into the controls; reading Config copies the
 * controls back into that same object and returns it. On Load, captions are set from resources and
 * the controls are refreshed from the config. If config is null, neither copy runs and a warning
 * is logged.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Valrizo.T4I.PlusPackPublisher.Properties;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public partial class SatConfigCtrl : UserControl
    {
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Shared by both copy directions; the getter writes into this instance rather than
        /// building a new one, so the caller's object sees the edits.
        /// </summary>
        private ISatConfiguration config;

        public SatConfigCtrl()
        {
            InitializeComponent();
        }

        public ISatConfiguration Config
        {
            get
            {
                // Every read first writes the current checkbox and folder values into config.
                ControlsToConfig();

                return config;
            }
            set
            {
                config = value;

                ConfigToControls();
            }
        }

        private void ConfigToControls()
        {
            Logger.Info("Start");
            if (config == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            cbAutoSat.Checked = config.AutoSAT;
            cbSatIncludeSketches.Checked = config.IncludeSketchesSAT;
            dnbSatOutputFolder.DirectoryName = config.ExportFolderSAT;

            Logger.Info("Successful");
        }

        private void ControlsToConfig()
        {
            Logger.Info("Start");
            if (config == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            config.AutoSAT = cbAutoSat.Checked;
            config.IncludeSketchesSAT = cbSatIncludeSketches.Checked;
            config.ExportFolderSAT = dnbSatOutputFolder.DirectoryName;

            Logger.Info("Successful");
        }

        private void LocalizeControl()
        {
            cbAutoSat.Text = Resources.ConfigCtrlSat_cbAutoSat_Text;
            cbSatIncludeSketches.Text = Resources.ConfigCtrlSat_cbIncludeSketches_Text;
            lblSatOutVersion.Text = Resources.ConfigCtrlSat_lblOutVersion_Text;
            gbExportOptions.Text = Resources.ConfigCtrlSat_gbExportOptions_Text;
            gbOutputFolder.Text = Resources.ConfigCtrlSat_gbOutputFolder_Text;
        }

        private void SatConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");

            LocalizeControl();
            // Copies config into the controls again at Load; localization runs first and sets only
            // captions.
            ConfigToControls();

            Logger.Info("Successful");
        }
    }
}
