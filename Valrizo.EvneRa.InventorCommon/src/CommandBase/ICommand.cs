using Inventor;
using stdole;

namespace Valrizo.EvneRa.InventorCommon.CommandBase
{
    /// <summary>
    /// A command behind one ribbon button: the button is created and removed through the command.
    /// </summary>
    public interface ICommand
    {
        ButtonDefinition ButtonDefinition { get; }

        void CreateButton(string displayName, string internalName, CommandTypesEnum commandType, string clientId, string description, string toolTip, IPictureDisp smallIcon, IPictureDisp largeIcon);

        void RemoveButton();
    }
}
