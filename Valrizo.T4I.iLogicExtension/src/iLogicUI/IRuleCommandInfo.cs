/*
 * Describes one rule-backed command: the rule it runs, its display name, description and tooltip,
 * icon, command type, and a list of ribbon placements.
 */
using System.Collections.Generic;
using Inventor;
using Valrizo.EvneRa.InventorCommon.CommandBase;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    interface IRuleCommandInfo
    {
        List<CommandGUI> CommandGUIs { get; set; }
        CommandTypesEnum CommandType { get; set; }
        string Description { get; set; }
        string DisplayName { get; set; }
        ICommandIcon Icon { get; }
        string IconFile { get; set; }
        string RuleName { get; set; }
        /// <summary>
        /// Takes a plain integer, unlike the enum-typed CommandType property.
        /// </summary>
        void SetCommandType(int CommandType);
        string ToolTip { get; set; }
    }
}
