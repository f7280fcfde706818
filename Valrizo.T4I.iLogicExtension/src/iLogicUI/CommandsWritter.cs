/*
 * Writes a list of RuleCommandInfo objects back in the XML layout that CommandsLoader reads, after
 * first copying the existing file to a numbered backup. Each command becomes a Command element
 * with its attributes and either a single AutoGUI child or one GUI child per explicit placement;
 * booleans are written as "True" or "False", which bool.TryParse reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    class CommandsWritter
    {
        public void Save(string fileName, List<RuleCommandInfo> ruleCommandInfos)
        {
            // The backup is made before the new document is built, so the previous contents
            // survive even if the later write fails.
            BackupCurrentFile(fileName);
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("iLogicCommands");

            foreach (RuleCommandInfo cmdInfo in ruleCommandInfos)
            {
                XmlNode cmdNode = doc.CreateElement("Command");
                AppendAttribute(cmdNode, "RuleName", cmdInfo.RuleName);
                AppendAttribute(cmdNode, "DisplayName", cmdInfo.DisplayName);
                AppendAttribute(cmdNode, "Description", cmdInfo.Description);
                AppendAttribute(cmdNode, "ToolTip", cmdInfo.ToolTip);
                AppendAttribute(cmdNode, "CommandType", ((int)cmdInfo.CommandType).ToString());
                AppendAttribute(cmdNode, "IconPath", cmdInfo.IconFile);
                // An empty placement list is saved as AutoGUI, so on reload the command gets one
                // automatic CommandGUI instead of none.
                if (cmdInfo.CommandGUIs.Count == 0)
                {
                    var guiNode = doc.CreateElement("AutoGUI");
                    cmdNode.AppendChild(guiNode);
                }
                else
                {
                    // Only the first entry is checked: if it is automatic, the whole command is
                    // saved as AutoGUI and any later entries are not written.
                    if (cmdInfo.CommandGUIs[0].AutoGUI)
                    {
                        var guiNode = doc.CreateElement("AutoGUI");
                        cmdNode.AppendChild(guiNode);
                    }
                    else
                    {
                        foreach (CommandGUI commandGUI in cmdInfo.CommandGUIs)
                        {

                            var guiNode = doc.CreateElement("GUI");
                            AppendAttribute(guiNode, "Ribbon", commandGUI.RibbonName);
                            AppendAttribute(guiNode, "Tab", commandGUI.RibbonTabName);
                            AppendAttribute(guiNode, "Panel", commandGUI.RibbonPanelName);
                            AppendAttribute(guiNode, "CmdInternalName", commandGUI.TargetControlDefinition);
                            AppendAttribute(guiNode, "InsertBefore", commandGUI.InsertBefore.ToString());
                            AppendAttribute(guiNode, "LargeIcon", commandGUI.LargeIcon.ToString());
                            AppendAttribute(guiNode, "ShowText", commandGUI.ShowText.ToString());
                            cmdNode.AppendChild(guiNode);
                        }
                    }
                }
                root.AppendChild(cmdNode);
            }

            // The declaration is appended before the root because an XML declaration has to be the
            // document's first node.
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            doc.AppendChild(declaration);
            doc.AppendChild(root);
            doc.Save(fileName);

        }
        void BackupCurrentFile(string fileName)
        {
            // Picks the first free suffix from 001 to 099: for "cmds.xml" the first backup is
            // "cmds.xml.001", the next "cmds.xml.002". If all 99 exist, no copy is made and Save
            // carries on.
            for (int i = 1; i < 100; i++)
            {
                var file = String.Format("{0}.{1:000}", fileName, i);
                if (!File.Exists(file))
                {
                    File.Copy(fileName, file);
                    return;
                }
            }
        }
        void AppendAttribute(XmlNode commandNode, string name, string value)
        {
            // Without an owner document no attribute can be created, so the call does nothing.
            if (commandNode?.OwnerDocument == null)
                return;
            var att = commandNode.OwnerDocument.CreateAttribute(name);
            att.Value = value;
            commandNode.Attributes.Append(att);
        }
    }
}
