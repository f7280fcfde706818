/*
 * Runs a capture of the Inventor window through the shared HelpdeskTools instance. It then
 * confirms with a done bubble tip.
 */
using Valrizo.T4I.Helpdesk.Properties;
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class CaptureInventorWindowCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskMethods;

      public CaptureInventorWindowCmd(IModuleServer moduleServer, HelpdeskTools helpdeskMethods) 
         : base(moduleServer, true)
      {
         this.helpdeskMethods = helpdeskMethods;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         // The done tip on the next line shows only if this call returns without throwing, since
         // nothing here catches errors.
         helpdeskMethods.InventorWindowCapture(ThisApplication);
         ThisApplication.ShowBubbleTip(Resources.Msg_Done);
      }
   }
}
