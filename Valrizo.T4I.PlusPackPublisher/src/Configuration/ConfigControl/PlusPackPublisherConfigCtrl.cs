namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    using System;
    using System.Windows.Forms;

    using log4net;

    /// <summary>
    /// Represents the D2 Valrizo PlusPackPublisher Configuration Class control.
    /// </summary>
    public sealed partial class PlusPackPublisherConfigCtrl : EvneRa.MfgCommon.Configuration.ConfigControl
    {
        /// <summary>
        /// The Logger.
        /// </summary>
        private static readonly ILog Logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// The Config item list.
        /// </summary>
        private readonly IPlusPackPublisherConfig config;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlusPackPublisherConfigCtrl"/> class.
        /// </summary>
        public PlusPackPublisherConfigCtrl()
        {
            // Here config stays null, so Load only sets the tab captions.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlusPackPublisherConfigCtrl"/> class.
        /// </summary>
        /// <param name="config">Config item list.</param>
        public PlusPackPublisherConfigCtrl(PlusPackPublisherConfig config)
            : base(config)
        {
            this.config = config;
            this.InitializeComponent();
            // This must follow InitializeComponent, because the designer code sets each page's
            // Config to null and would otherwise overwrite the values assigned here.
            this.SetValuesFromConfigItemsToControls();
        }

        /// <inheritdoc />
        public override void SetValuesFromConfigItemsToControls()
        {
            this.ConfigToControls();
        }

        /// <inheritdoc />
        public override void SetValuesFromControlsToConfigItems()
        {
            this.ControlsToConfig();
        }

        /// <summary>
        /// Load Config to Controls.
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");
            // The config is null only when the parameterless constructor was used, since the field
            // is readonly and assigned only in the other constructor.
            if (this.config == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            // All eight pages receive the same config instance, so every format page reads and
            // writes one shared object.
            this.pdfConfigCtrl1.Config = this.config;
            this.dwgConfigCtrl1.Config = this.config;
            this.dxf2dConfigCtrl1.Config = this.config;
            this.dxf3dConfigCtrl1.Config = this.config;
            this.stepConfigCtrl1.Config = this.config;
            this.satConfigCtrl1.Config = this.config;
            this.igesConfigCtrl1.Config = this.config;
            this.stlConfigCtrl1.Config = this.config;
            Logger.Info("Successful");
        }

        /// <summary>
        /// Save Controls data to Config.
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");
            // Each getter result is discarded; this step has no effect beyond what the getters
            // themselves do.
            _ = this.pdfConfigCtrl1.Config;
            _ = this.dwgConfigCtrl1.Config;
            _ = this.dxf2dConfigCtrl1.Config;
            _ = this.dxf3dConfigCtrl1.Config;
            _ = this.stepConfigCtrl1.Config;
            _ = this.satConfigCtrl1.Config;
            _ = this.igesConfigCtrl1.Config;
            _ = this.stlConfigCtrl1.Config;
            Logger.Info("Successful");
        }

        /// <summary>
        /// Localize all controls.
        /// </summary>
        private void LocalizeControl()
        {
            this.tabPdf.Text = "PDF";
            this.tabDwg.Text = "DWG";
            this.tabDxf2d.Text = "DXF 2D";
            this.tabDxf3d.Text = "DXF 3D";
            this.tabStep.Text = "STEP";
            this.tabSat.Text = "SAT";
            this.tabIges.Text = "IGES";
            this.tabStl.Text = "STL";
        }

        /// <summary>
        /// Load the Control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        private void PlusPackPublisherConfigCtrl_Load(object sender, EventArgs e)
        {
            this.LocalizeControl();
            // With the config constructor this is the second run after construction, so the
            // assignments repeat and "Start" is logged twice.
            this.ConfigToControls();
        }
    }
}
