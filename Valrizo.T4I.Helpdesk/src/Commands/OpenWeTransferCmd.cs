/*
 * Starts the WeTransfer flow through the injected HelpdeskTools instance. It adds no message,
 * check or error handling of its own, so any exception from that call leaves ExecuteCommand.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class OpenWeTransferCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskTools;

      public OpenWeTransferCmd(IModuleServer moduleServer, HelpdeskTools helpdeskTools) : base(moduleServer, true)
      {
         this.helpdeskTools = helpdeskTools;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         helpdeskTools.StartWeTransfer();
      }
   }
}
