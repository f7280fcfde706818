/*
 * Sets up a web dockable window for feedback by supplying its internal names, its "Feedback" title
 * and a URL. HelpNavigator.HelpUrl builds that URL from the key "feedback-url" and the module
 * server's culture.
 */
using Inventor;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.Helpdesk.Tools
{
    internal class FeedbackWindow : WebDockableWindow
    {
        public FeedbackWindow(Inventor.Application inventor, IModuleServer moduleServer) : base(inventor, moduleServer)
        {
        }

        public override string WebBrowserDialogInternalName => "MimeNo_Helpdesk_FeedbackWebBrowserDialog";

        public override string DockableWindowDisplayName => "Feedback";

        public override string DockableWindowInternalName => "MimeNo_Helpdesk_FeedbackDockableWindow";

        /// <summary>
        /// The URL is rebuilt on every read, so it uses the server's culture at the time of the
        /// read.
        /// </summary>
        public override string Url => HelpNavigator.HelpUrl("feedback-url", ModuleServer.Culture);
    }
}
