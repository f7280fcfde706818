/*
 * Deletes the helpdesk folder through the injected HelpdeskTools, then shows a done bubble tip in
 * Inventor.
 */
using Inventor;
using Valrizo.T4I.Helpdesk.Tools;
using Valrizo.T4I.Helpdesk.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class DeleteHelpdeskFolderCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskTools;

      public DeleteHelpdeskFolderCmd(IModuleServer moduleServer, HelpdeskTools helpdeskTools) : base(moduleServer, true)
      {
         this.helpdeskTools = helpdeskTools;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         // Any exception thrown here propagates out of ExecuteCommand, so the done tip is skipped.
         helpdeskTools.DeleteHelpdeskFolder();
         ThisApplication.ShowBubbleTip(Resources.Msg_Done);
      }
   }
}
