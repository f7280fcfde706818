/*
 * Command that shows the feedback window and then navigates it to its URL. If Show returns true, a
 * bubble tip built from a resource message is displayed before navigating.
 */
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;



namespace Valrizo.T4I.Helpdesk.Commands
{
    class ShowFeedbackWindowCmd : T4ICommand
    {
        private readonly Tools.FeedbackWindow feedbackWindow;

        public ShowFeedbackWindowCmd(IModuleServer moduleServer, Tools.FeedbackWindow feedbackWindow) : base(moduleServer, true)
        {
            this.feedbackWindow = feedbackWindow;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            if (feedbackWindow.Show())
            {
                ThisApplication.ShowBubbleTip(Properties.Resources.Msg_QsgAllreadyVisible);
            }
            // Navigation happens whether Show returned true or false.
            feedbackWindow.NavigateToUrl();
        }
    }
}
