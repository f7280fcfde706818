using System.ComponentModel;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Labs.Configuration
{
    /// <summary>
    /// Settings of T4I Labs, stored under the section name the extension gives ("T4ILabs").
    /// </summary>
    public class PrileLinConfig : ConfigurationBase
    {
        public PrileLinConfig(IConfigManager configurationManager, string name) : base(configurationManager, name)
        {
            DisplayName = "T4I Labs";
        }

        /// <summary>
        /// Read when the extension activates: the watcher of new drawings starts only when this is on.
        /// </summary>
        [Category("Drawings")]
        [DefaultValue(false)]
        [Description("Copy the model's properties into a new drawing of it")]
        public bool EnablePropertySyncOnNewDrawing
        {
            get { return GetSetting("EnablePropertySyncOnNewDrawing", false); }
            set { SetSetting("EnablePropertySyncOnNewDrawing", value); }
        }
    }
}
