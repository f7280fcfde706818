/*
 * Holds one rule command's settings, filling gaps with defaults: the display name falls back to
 * the rule name, and the description and tooltip to "Run rule <name>".
 */
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Inventor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    class RuleCommandInfo : IRuleCommandInfo
    {
        public RuleCommandInfo(string RuleName, string DisplayName = "", string Description = "", string ToolTip = "", int CommandType = 0, string IconFile = "")
        {
            this.RuleName = RuleName;
            this.DisplayName = String.IsNullOrEmpty(DisplayName) ? RuleName : DisplayName;
            this.Description = String.IsNullOrEmpty(Description) ? String.Format("Run rule {0}", RuleName) : Description;
            this.ToolTip = String.IsNullOrEmpty(ToolTip) ? String.Format("Run rule {0}", RuleName) : ToolTip;
            this.IconFile = IconFile;
            SetCommandType(CommandType);
            CommandGUIs = new List<CommandGUI>();
        }

        public List<CommandGUI> CommandGUIs { get; set; }

        public CommandTypesEnum CommandType { get; set; }

        public string Description { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Loads the icon file on every read and returns null when the path is empty, does not
        /// exist or is not a readable icon.
        /// </summary>
        public ICommandIcon Icon
        {
            get
            {
                if (!File.Exists(IconFile))
                    return null;
                try
                {
                    return new CommandIcon(new System.Drawing.Icon(IconFile));
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string IconFile { get; set; }

        public string RuleName { get; set; }

        public string ToolTip { get; set; }

        public void SetCommandType(int CommandType)
        {
            // Values 1 to 255 are kept as the enum value; anything else, such as 0 from a missing
            // CommandType attribute or 300, becomes kQueryOnlyCmdType.
            this.CommandType = (CommandTypesEnum)(0 < CommandType && CommandType < 256 ? CommandType : (int)CommandTypesEnum.kQueryOnlyCmdType);
        }
    }
}
