/*
 * Writes Inventor's hardware diagnostics text to SystemInfo.txt in the helpdesk directory and
 * confirms with a bubble tip. It refuses to run without an active document. Any failure is
 * reported in a prompt box with the exception text as detail.
 */
using System;
using Inventor;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.Helpdesk.Tools;
using System.Windows.Forms;
using System.IO;
using Valrizo.T4I.Helpdesk.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class SaveSystemInfoCmd : T4ICommand
   {
      public SaveSystemInfoCmd(IModuleServer moduleServer) : base(moduleServer, true)
      {
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         // With no document open, a prompt asks for a graphics window and the command stops before
         // touching any file.
         if (ThisApplication.ActiveDocument == null)
         {
            PromptBox.Show(ThisApplication, Resources.MustBeOpenGraphicsWindow, "", MessageBoxButtons.OK,
               MessageBoxIcon.None, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNonSpecific, null);
            return;
         }

         try
         {
            // CreateDirectory does nothing if the folder already exists, so a missing folder
            // cannot make the write fail. An existing SystemInfo.txt is overwritten.
            Directory.CreateDirectory(HelpdeskTools.HelpdeskDirectory);
            File.WriteAllText(Path.Combine(HelpdeskTools.HelpdeskDirectory, "SystemInfo.txt"),
               ThisApplication.HardwareOptions.Diagnostics);
            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
         }
         catch (Exception ex)
         {
            PromptBox.Show(ThisApplication, Resources.WriteDiagnosticInfoFailed, "",
               MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
               PromptMessageRestrictionsEnum.kNonSpecific, ex.ToString());
         }
      }
   }
}
