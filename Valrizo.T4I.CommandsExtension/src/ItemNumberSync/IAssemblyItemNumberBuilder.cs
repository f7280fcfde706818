using Inventor;

namespace Valrizo.T4I.CommandsExtension.ItemNumberSync
{
    /// <summary>
    /// Gives the item number of an assembly row; the same definition always gets the same number.
    /// </summary>
    interface IAssemblyItemNumberBuilder
    {
        string GetItemNumber(ComponentDefinition compDef);
    }
}
