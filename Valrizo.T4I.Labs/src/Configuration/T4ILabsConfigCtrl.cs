using System.Windows.Forms;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Labs.Configuration
{
    /// <summary>
    /// Settings page of T4I Labs: a check box for its setting. OK of the settings dialog copies them
    /// into the configuration and saves it; Cancel shows the configuration's values again.
    /// </summary>
    public class T4ILabsConfigCtrl : ConfigControl
    {
        private readonly PrileLinConfig config;
        private CheckBox cbEnablePropertySyncOnNewDrawing;

        public T4ILabsConfigCtrl(PrileLinConfig config) : base(config)
        {
            this.config = config;
            InitializeComponent();
            SetValuesFromConfigItemsToControls();
        }

        public override void SetValuesFromConfigItemsToControls()
        {
            cbEnablePropertySyncOnNewDrawing.Checked = config.EnablePropertySyncOnNewDrawing;
        }

        public override void SetValuesFromControlsToConfigItems()
        {
            config.EnablePropertySyncOnNewDrawing = cbEnablePropertySyncOnNewDrawing.Checked;
        }

        private void InitializeComponent()
        {
            cbEnablePropertySyncOnNewDrawing = new CheckBox
            {
                Name = "cbEnablePropertySyncOnNewDrawing",
                Text = "Copy the model's properties into a new drawing (from the next start)",
                AutoSize = true,
                Location = new System.Drawing.Point(12, 12)
            };
            Name = "T4ILabsConfigCtrl";
            Controls.Add(cbEnablePropertySyncOnNewDrawing);
        }
    }
}
