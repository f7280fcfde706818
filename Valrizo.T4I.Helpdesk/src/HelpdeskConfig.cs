/*
 * Stores the helpdesk settings through ConfigurationBase under the section name
 * "HelpdeskHelperConfig": a helpdesk web address, a screenshot file prefix and a download address.
 * Each property reads with GetSetting and a fallback default, and writes with SetSetting. Its
 * attributes give the category, default value and localized description used when the settings are
 * edited.
 */
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Helpdesk
{
    public sealed class HelpdeskConfig : ConfigurationBase
    {
        public HelpdeskConfig(IConfigManager configurationManager) : base(configurationManager, "HelpdeskHelperConfig")
        {
            // This is read at construction, so the name uses whatever Resources.Culture holds at
            // that moment.
            base.DisplayName = Properties.Resources.Module_DisplayName;
        }

        /// <summary>
        /// The DefaultValue attribute must stay equal to the getter's defValue. The getter and
        /// setter must also use the same key string, or a stored value will not be read back.
        /// </summary>
        [System.ComponentModel.Category("Helpdesk")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Helpdesk web site URL", "LocDesc_HelpdeskURL")]
        public string HelpdeskUrl
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                var key = "HelpdeskUrl";
                var defValue = "";
                return GetSetting(key, defValue);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                var key = "HelpdeskUrl";
                SetSetting(key, value);
            }
        }

        [System.ComponentModel.Category("Screen Capture")]
        [System.ComponentModel.DefaultValue("Screen_")]
        [LocalizedDescription("Screenshot prefix", "LocDesc_ScreenCapturePrefix")]
        public string ScreenCapturePrefix
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                var key = "ScreenCapturePrefix";
                var defValue = "Screen_";

                // When nothing is stored under the key, the prefix falls back to "Screen_".
                return GetSetting(key, defValue);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                var key = "ScreenCapturePrefix";
                SetSetting(key, value);
            }
        }

        [System.ComponentModel.Category("TeamViewer")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Download URL for TeamViewerQS", "LocDesc_TeamViewerQsUrl")]
        public string TeamViewerQsUrl
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                var key = "TeamViewerQsUrl";
                var defValue = "";
                return GetSetting(key, defValue);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                var key = "TeamViewerQsUrl";
                SetSetting(key, value);
            }
        }

    }
}
