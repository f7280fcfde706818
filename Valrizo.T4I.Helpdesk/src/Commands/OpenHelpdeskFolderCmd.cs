/*
 * Opens the helpdesk folder through the injected HelpdeskTools instance. Nothing is shown
 * afterwards, and the base constructor is given true, like the capture and delete commands.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class OpenHelpdeskFolderCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskMethods;

      public OpenHelpdeskFolderCmd(IModuleServer moduleServer, HelpdeskTools helpdeskMethods) 
         : base(moduleServer, true)
      {
         this.helpdeskMethods = helpdeskMethods;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         helpdeskMethods.OpenHelpdeskFolder();
      }
   }
}
