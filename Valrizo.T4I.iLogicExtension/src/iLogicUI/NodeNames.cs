/*
 * Holds the element names used in the commands configuration XML, so reader and writer share one
 * spelling for every node.
 */
namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    static class NodeNames
    {
        public const string Ribbon = "Ribbon";
        public const string Tab = "Tab";
        public const string Panel = "Panel";
        public const string CmdInternalName = "CmdInternalName";
        public const string InsertBefore = "InsertBefore";
        public const string LargeIcon = "LargeIcon";
        public const string ShowText = "ShowText";
        /// <summary>
        /// The stored text is "AutoGUI" in capitals, unlike the member name, so files must use the
        /// string value.
        /// </summary>
        public const string AutoGui = "AutoGUI";
        public const string DisplayName = "DisplayName";
        public const string Description = "Description";
        public const string ToolTip = "ToolTip";
        public const string CommandType = "CommandType";
        public const string IconPath = "IconPath";
        public const string RuleName = "RuleName";
        /// <summary>
        /// Must stay equal to the root element that CommandsConfigFileLocator writes when it
        /// creates an empty file.
        /// </summary>
        public const string RootNode = "iLogicCommands";
        public const string Command = "Command";
        public const string Gui = "GUI";
    }
}
