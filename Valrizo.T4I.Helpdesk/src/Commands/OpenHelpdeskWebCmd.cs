/*
 * Opens the helpdesk website through HelpdeskTools, after first letting it check and update the
 * support country.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Inventor;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Helpdesk.Commands
{
   class OpenHelpdeskWebCmd : T4ICommand
   {
      private readonly HelpdeskTools helpdeskMethods;

      public OpenHelpdeskWebCmd(IModuleServer moduleServer, HelpdeskTools helpdeskMethods) : base(moduleServer, false)
      {
         this.helpdeskMethods = helpdeskMethods;
      }

      protected override void ExecuteCommand(NameValueMap context)
      {
         // Runs before the site is opened, so any country change it makes is already in place when
         // OpenHelpdeskWeb is called.
         helpdeskMethods.CheckAndUpdateSupportCountry();
         helpdeskMethods.OpenHelpdeskWeb();
      }
   }
}
