/*
 * Command that zips the helpdesk folder through the shared helpdesk tools. It shows a resource
 * "done" bubble tip only after the zip call returns.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;


namespace Valrizo.T4I.Helpdesk.Commands
{
    class ZipHelpdeskFolderCmd : T4ICommand
    {
        private readonly HelpdeskTools helpdeskTools;

        public ZipHelpdeskFolderCmd(IModuleServer moduleServer, HelpdeskTools helpdeskTools) : base(moduleServer, true)
        {
            this.helpdeskTools = helpdeskTools;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // If zipping throws, the next line is skipped and no success tip appears.
            helpdeskTools.ZipHelpdeskFolder();
            ThisApplication.ShowBubbleTip(Properties.Resources.Msg_Done);
        }
    }
}
