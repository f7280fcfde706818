/*
 * Creates iLogicCommand objects, each backed by a new Inventor button definition registered under
 * ClientID, and keeps them in creation order. Both AddCommand overloads end in the one taking a
 * RuleCommandInfo; neither places the button on the ribbon.
 */
using System;
using System.Collections.Generic;
using Inventor;
using log4net;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.T4I.Types.Interfaces;
using stdole;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    class RuleCommands
    {
        private List<iLogicCommand> commands;
        private Valrizo.T4I.Types.Interfaces.IModule module;

        public RuleCommands(Inventor.Application iApp, string ClientID, Valrizo.T4I.Types.Interfaces.IModule module)
        {
            this.iApp = iApp;
            this.ClientID = ClientID;
            commands = new List<iLogicCommand>();
            this.module = module;
        }

        public string ClientID { get; private set; }

        /// <summary>
        /// Returns the live list, so callers see later additions and can change it.
        /// </summary>
        public List<iLogicCommand> Commands
        {
            get
            {
                return commands;
            }
        }

        public Inventor.Application iApp { get; private set; }

        public iLogicCommand AddCommand(string RuleName, string DisplayName = "", string Description = "", string ToolTip = "",
            CommandTypesEnum commandType = CommandTypesEnum.kNonShapeEditCmdType)
        {
            // These defaults match the ones RuleCommandInfo applies itself, so passing empty
            // strings gives the same result either way.
            var displayName = String.IsNullOrEmpty(DisplayName) ? RuleName : DisplayName;
            var description = String.IsNullOrEmpty(Description) ? String.Format("Run rule {0}", RuleName) : Description;
            var toolTip = String.IsNullOrEmpty(ToolTip) ? String.Format("Run rule {0}", RuleName) : ToolTip;
            RuleCommandInfo ruleconfig = new RuleCommandInfo(RuleName, displayName, description, toolTip, (int)commandType);

            return AddCommand(ruleconfig);
        }

        public iLogicCommand AddCommand(RuleCommandInfo ruleCommandInfo)
        {
            // Reading Icon here loads the icon file at this point; a null icon creates the button
            // without images.
            iLogicCommand command = new iLogicCommand(module, iApp,
                ruleCommandInfo.DisplayName,
                ruleCommandInfo.Description,
                ruleCommandInfo.ToolTip,
                ruleCommandInfo.RuleName,
                ruleCommandInfo.CommandType,
                ruleCommandInfo.Icon,
                ClientID);

            commands.Add(command);
            return command;
        }


    }
}
