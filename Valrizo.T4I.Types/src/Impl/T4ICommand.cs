/*
 * Base class for the add-in's commands. When the module server also handles commands, it forwards
 * the start, success and failure notifications to it. It carries the light and dark ribbon icons
 * and the licence flag that T4IRibbonUi uses. When asked for help, it opens the command's help
 * page in the browser.
 */
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using stdole;
using System.Diagnostics;
using System.Linq;

namespace Valrizo.T4I.Types.Impl
{
    public abstract class T4ICommand : Command
    {
        public ICommandIcon LightIcon { get; set; }
        public ICommandIcon DarkIcon { get; set; }
        readonly ICommandHandler commandHandler;
        public bool RequireLicense { get; } = false;
        protected readonly IModuleServer ModuleServer;

        protected T4ICommand(IModuleServer moduleServer, bool requireLicense = true) : base(moduleServer.ThisApplication)
        {
            ModuleServer = moduleServer;
            // This is null when the module server does not implement ICommandHandler, and the ?.
            // calls below then skip the notification.
            commandHandler = moduleServer as ICommandHandler;
            RequireLicense = requireLicense;
        }

        public override void CommandStarted()
        {
            base.CommandStarted();
            commandHandler?.CommandStarted(this);
        }

        protected override void CommandFailed(System.Exception ex)
        {
            commandHandler?.CommandFailed(this, ex);
            base.CommandFailed(ex);
        }

        protected override void CommandSucessful()
        {
            base.CommandSucessful();
            commandHandler?.CommandSuccessful(this);
        }

        public void OnHelp(NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            try
            {
                var culture = ModuleServer.Culture;
                // The help topic is the part after the last dot of the button's internal name; for
                // example "Tools.Export" gives "Export", and a name with no dot is used whole.
                var lastDotPartOfInternalName = ((ButtonDefinitionObject)ButtonDefinition).InternalName.Split('.').LastOrDefault();

                ShellTools.ShellStart(new ProcessStartInfo(HelpNavigator.HelpUrl(lastDotPartOfInternalName, culture)) { UseShellExecute = true });

                handlingCode = HandlingCodeEnum.kEventHandled;
            }
            catch (System.Exception)
            {
                // Any exception while building the address or starting the shell cancels the help
                // event instead of propagating into Inventor.
                handlingCode = HandlingCodeEnum.kEventCanceled;
            }
        }
    }
}
