using Inventor;
using stdole;
using System;
using System.Windows.Forms;

namespace Valrizo.EvneRa.InventorCommon.CommandBase
{
    /// <summary>
    /// Base of a command: owns its button definition and runs ExecuteCommand between
    /// CommandStarted and CommandSucessful, or CommandFailed when it throws.
    /// </summary>
    public abstract class Command : ICommand
    {
        protected Command(Inventor.Application inventor)
        {
            ThisApplication = inventor;
            this.inventor = inventor;
        }

        /// <summary>
        /// The same application as ThisApplication, under the name some commands use.
        /// </summary>
        protected readonly Inventor.Application inventor;

        public ButtonDefinition ButtonDefinition { get; private set; }

        protected Inventor.Application ThisApplication { get; }

        /// <summary>
        /// The CAD program's main window, as owner of the command's dialogs; null when it has no
        /// window handle.
        /// </summary>
        protected IWin32Window InventorMainWindow => ThisApplication.MainFrameHWND == 0 ? null : new MainWindow(new IntPtr(ThisApplication.MainFrameHWND));

        public void CreateButton(string displayName, string internalName, CommandTypesEnum commandType, string clientId, string description, string toolTip, IPictureDisp smallIcon, IPictureDisp largeIcon)
        {
            ButtonDefinition = ThisApplication.CommandManager.ControlDefinitions.AddButtonDefinition(
                displayName, internalName, commandType, clientId, description, toolTip, smallIcon, largeIcon);
            ButtonDefinition.OnExecute += ButtonDefinition_OnExecute;
        }

        public void RemoveButton()
        {
            if (ButtonDefinition == null) return;
            ButtonDefinition.OnExecute -= ButtonDefinition_OnExecute;
            ButtonDefinition.Delete();
            ButtonDefinition = null;
        }

        public virtual void CommandStarted()
        {
        }

        protected virtual void CommandFailed(Exception ex)
        {
        }

        protected virtual void CommandSucessful()
        {
        }

        protected abstract void ExecuteCommand(NameValueMap context);

        protected virtual void ButtonDefinition_OnExecute(NameValueMap context)
        {
            CommandStarted();
            try
            {
                ExecuteCommand(context);
            }
            catch (Exception ex)
            {
                CommandFailed(ex);
                return;
            }
            CommandSucessful();
        }

        private class MainWindow : IWin32Window
        {
            public MainWindow(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
