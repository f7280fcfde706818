/*
 * Passes the help webpage request to the injected HelpdeskTools. Unlike the capture commands, it
 * shows no bubble tip afterwards and passes false to the base constructor.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class OpenHelpWebpageCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskMethods;

      public OpenHelpWebpageCmd(IModuleServer moduleServer, HelpdeskTools helpdeskMethods) : base(moduleServer, false)
      {
         this.helpdeskMethods = helpdeskMethods;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         helpdeskMethods.OpenHelpWebpage();
      }
   }
}
