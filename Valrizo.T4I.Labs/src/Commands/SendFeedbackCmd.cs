using System.Globalization;
using Inventor;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Opens the feedback page of the T4I team in the host's web browser window, in the language of
    /// the host.
    /// </summary>
    public class SendFeedbackCmd : LabsCommand
    {
        private const string WebBrowserDialogInternalName = "Valrizo_T4ILabs_FeedbackWebBrowserDialog";

        public SendFeedbackCmd(Inventor.Application inventor) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // The browser window is reused when it is still open from an earlier click.
            var webBrowserDialog = ThisApplication.WebBrowserDialogs[WebBrowserDialogInternalName]
                ?? ThisApplication.WebBrowserDialogs.Add(WebBrowserDialogInternalName, false);
            webBrowserDialog.Navigate(HelpNavigator.HelpUrl("feedback-url", new CultureInfo(ThisApplication.Locale)));
        }
    }
}
