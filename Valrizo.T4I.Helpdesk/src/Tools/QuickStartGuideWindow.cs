/*
 * Shows the quick-start guide as a dockable web window inside Inventor; the base class takes the
 * Inventor application and module server, and this class only overrides the window names and the
 * page address.
 */
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using static Valrizo.T4I.Helpdesk.Properties.Resources;

namespace Valrizo.T4I.Helpdesk.Tools
{
    internal class QuickStartGuideWindow : WebDockableWindow
    {
        public QuickStartGuideWindow(Inventor.Application inventor,
                                     IModuleServer moduleServer)
            : base(inventor, moduleServer)
        {
        }

        public override string WebBrowserDialogInternalName => "MimeNo_Helpdesk_QsgWebBrowserDialog";

        public override string DockableWindowDisplayName => QuickStartGuideDisplayName;

        public override string DockableWindowInternalName => "MimeNo_Helpdesk_QsgDockableWindow";

        /// <summary>
        /// The address is built by HelpNavigator from the topic key and the module server's
        /// culture.
        /// </summary>
        public override string Url => HelpNavigator.HelpUrl("quick-start-guide", ModuleServer.Culture);
    }
}
