/*
 * Command that shows the quick start guide window and then navigates it to its URL. If Show
 * returns true, a bubble tip built from a resource message appears first.
 */
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;


namespace Valrizo.T4I.Helpdesk.Commands
{
    class ShowQsgWindowCmd : T4ICommand
    {
        private readonly Tools.QuickStartGuideWindow quickStartGuideWindow;

        public ShowQsgWindowCmd(IModuleServer moduleServer, Tools.QuickStartGuideWindow quickStartGuideWindow) : base(moduleServer, false)
        {
            this.quickStartGuideWindow = quickStartGuideWindow;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            if (quickStartGuideWindow.Show())
            {
                ThisApplication.ShowBubbleTip(Properties.Resources.Msg_QsgAllreadyVisible);
            }
            // This call runs on both outcomes of Show, so the window is navigated every time the
            // command executes.
            quickStartGuideWindow.NavigateToUrl();
        }
    }
}
