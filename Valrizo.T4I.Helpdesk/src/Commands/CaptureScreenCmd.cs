/*
 * Asks the shared HelpdeskTools instance for a screen capture and, once that returns, confirms
 * with a done bubble tip in Inventor.
 */
using Valrizo.T4I.Helpdesk.Properties;
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class CaptureScreenCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskMethods;

      public CaptureScreenCmd(IModuleServer moduleServer, HelpdeskTools helpdeskMethods) : base(moduleServer, true)
      {
         this.helpdeskMethods = helpdeskMethods;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         // Unlike the window capture command, no application object is passed to the helper here.
         helpdeskMethods.ScreenCapture();
         ThisApplication.ShowBubbleTip(Resources.Msg_Done);
      }
   }
}
