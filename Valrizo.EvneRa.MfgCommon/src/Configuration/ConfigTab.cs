/*
 * A tab page holding one configuration editor that fills the tab. It either builds a ConfigGrid
 * from an IConfiguration or hosts any IConfigControl given to it.
 */
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    class ConfigTab : TabPage
    {
        ConfigGrid cg = null;
        IConfigControl cc = null;

        /// <summary>
        /// Uses the configuration's DisplayName as the tab title.
        /// </summary>
        private ConfigTab(IConfiguration Config) : this(Config, Config.DisplayName) { }

        public ConfigTab(IConfiguration Config, string title)
        {
            cg = new ConfigGrid(Config);
            cg.Dock = DockStyle.Fill;
            Text = title;
            Controls.Add(cg);
            cc = cg;
        }
        public ConfigTab(IConfigControl cfgCtrl) : this(cfgCtrl, cfgCtrl.Configuration.DisplayName) { }

        public ConfigTab(IConfigControl cfgCtrl, string title)
        {

            cfgCtrl.NativeControl.Dock = DockStyle.Fill;
            Text = title;
            Controls.Add(cfgCtrl.NativeControl);
            cc = cfgCtrl;
        }

        /// <summary>
        /// Set by every constructor, so this is never null after construction.
        /// </summary>
        public IConfigControl configControl { get { return cc; } }
        /// <summary>
        /// Stays null when the tab was built from an IConfigControl, even if that control is itself
        /// a ConfigGrid.
        /// </summary>
        public ConfigGrid configGrid { get { return cg; } }
    }
}
