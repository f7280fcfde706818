using System.ComponentModel;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Labs.Configuration
{
    /// <summary>
    /// Usage statistics settings, kept in the per-user GA4.xml under the "GA4" section. Statistics
    /// are off unless the user turns them on there.
    /// </summary>
    public class Ga4Config : ConfigurationBase
    {
        public Ga4Config(IConfigManager configurationManager) : base(configurationManager, "GA4")
        {
            DisplayName = "Usage statistics";
        }

        [DefaultValue(false)]
        [Description("Send anonymous usage statistics of the Labs commands")]
        public bool Ga4Enabled
        {
            get { return GetSetting("Ga4Enabled", false); }
            set { SetSetting("Ga4Enabled", value); }
        }

        /// <summary>
        /// The anonymous id the statistics are sent under; empty until the first enabled session.
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        public string Ga4UserId
        {
            get { return GetSetting("Ga4UserId", ""); }
            set { SetSetting("Ga4UserId", value); }
        }
    }
}
