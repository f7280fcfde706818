using stdole;

namespace Valrizo.EvneRa.InventorCommon.CommandBase
{
    /// <summary>
    /// The small and large ribbon pictures of a command.
    /// </summary>
    public interface ICommandIcon
    {
        IPictureDisp SmallRibboIcon { get; }

        IPictureDisp LargeRibboIcon { get; }
    }
}
