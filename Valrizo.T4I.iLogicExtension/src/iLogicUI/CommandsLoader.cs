/*
 * Reads rule command definitions from an XML file into RuleCommandInfo objects, including where
 * each command's button should appear. Load walks the children of the iLogicCommands root, LoadGUI
 * turns either an AutoGUI child or any GUI children into CommandGUI settings, and the attribute
 * helpers turn missing or unparsable attributes into an empty string, false or 0 rather than
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    class CommandsLoader
    {
        public List<RuleCommandInfo> CommandInfos = new List<RuleCommandInfo>();

        public void Load(string file)
        {
            // CommandInfos is replaced only after every node has been read, so a load that throws,
            // for instance on malformed XML or a missing iLogicCommands root, leaves the previous
            // list in place.
            var doc = new XmlDocument();
            doc.Load(file);
            var ruleCommandInfos = new List<RuleCommandInfo>();
            foreach (XmlNode cmdNode in doc.SelectSingleNode("iLogicCommands").ChildNodes)
            {
                string ruleName = ReadStringAtt(cmdNode, "RuleName");
                // Nodes without a RuleName attribute are skipped; a missing CommandType reads as
                // 0, which RuleCommandInfo turns into kQueryOnlyCmdType.
                if (!String.IsNullOrEmpty(ruleName))
                {
                    RuleCommandInfo rci = new RuleCommandInfo(ruleName,
                        ReadStringAtt(cmdNode, "DisplayName"),
                        ReadStringAtt(cmdNode, "Description"),
                        ReadStringAtt(cmdNode, "ToolTip"),
                        ReadIntAtt(cmdNode, "CommandType"),
                        ReadStringAtt(cmdNode, "IconPath")
                        );

                    LoadGUI(cmdNode, ref rci);

                    ruleCommandInfos.Add(rci);
                }
            }
            CommandInfos = ruleCommandInfos;
        }

        private void LoadGUI(XmlNode cmdNode, ref RuleCommandInfo cmdInfo)
        {
            try
            {
                // An AutoGUI child wins: one automatic CommandGUI is added and any GUI siblings
                // are ignored. With neither kind of child, CommandGUIs stays empty.
                var autoGUINode = cmdNode.SelectSingleNode("AutoGUI");
                if (autoGUINode != null)
                {
                    cmdInfo.CommandGUIs.Add(new CommandGUI());
                    return;
                }

            }
            catch (Exception)
            {
            }

            foreach (XmlNode child in cmdNode.ChildNodes)
            {
                if (child.Name != "GUI")
                    continue;

                string ribbon = ReadStringAtt(child, "Ribbon");
                string tab = ReadStringAtt(child, "Tab");
                string panel = ReadStringAtt(child, "Panel");
                string targetCtrlDef = ReadStringAtt(child, "CmdInternalName");
                bool insertBefore = ReadBoolAtt(child, "InsertBefore");
                bool largeIcon = ReadBoolAtt(child, "LargeIcon");
                // An absent ShowText attribute reads as false, unlike the constructor's default of
                // true.
                bool showText = ReadBoolAtt(child, "ShowText");
                cmdInfo.CommandGUIs.Add(new CommandGUI(ribbon, tab, panel, targetCtrlDef, insertBefore, largeIcon, showText));
            }
        }

        private bool ReadBoolAtt(XmlNode node, string name)
        {
            var txt = ReadStringAtt(node, name);
            bool result = false;
            if (bool.TryParse(txt, out result))
                return result;
            return false;
        }

        private int ReadIntAtt(XmlNode node, string name)
        {
            var txt = ReadStringAtt(node, name);
            int result = 0;
            if (Int32.TryParse(txt, out result))
                return result;
            return 0;
        }

        /// <summary>
        /// A missing attribute makes the indexer return null, whose Value access throws; the catch
        /// maps that to an empty string.
        /// </summary>
        private string ReadStringAtt(XmlNode node, string name)
        {
            try
            {
                return node.Attributes[name].Value;
            }
            catch
            {
                return "";
            }
        }

    }
}
