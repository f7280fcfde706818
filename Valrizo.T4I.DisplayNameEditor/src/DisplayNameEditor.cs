using System.Reflection;
using Inventor;
using log4net;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.DisplayNameEditor.Commands;
using Valrizo.T4I.DisplayNameEditor.Configuration;
using Valrizo.T4I.DisplayNameEditor.Properties;
using Valrizo.T4I.DisplayNameEditor.Tools;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.DisplayNameEditor
{
    /// <summary>
    /// This is the module entry point: the Rename assembly nodes command, and the display name set
    /// from a property before a document is saved. Its settings show in the settings grid.
    /// </summary>
    public class DisplayNameEditor : IModule
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private DisplayNameEditorConfig config;
        private DisplayNameChanger displayNameChanger;
        private RenameAssemblyNodesCmd renameAssemblyNodesCmd;

        public IConfiguration Config => config;

        public IConfigControl ConfigCtrl => null;

        public string DisplayName => Resources.DisplayNameEditor_DisplayName;

        /// <summary>
        /// The resource culture is set first, because the configuration reads its display name from
        /// the resources.
        /// </summary>
        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");
            Resources.Culture = mServer.Culture;
            config = new DisplayNameEditorConfig(mServer.ConfigurationManager);
            displayNameChanger = new DisplayNameChanger(mServer.ThisApplication, config);
            renameAssemblyNodesCmd = new RenameAssemblyNodesCmd(mServer, new AssemblyNodeNameChanger(mServer.ThisApplication), config);
            log.Info("Successful");
        }

        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            ribbonUi.CreateCommandButton(
                renameAssemblyNodesCmd,
                Resources.RenameAssemblyNodesCmd_DisplayName,
                Resources.RenameAssemblyNodesCmd_Ico_Light,
                Resources.RenameAssemblyNodesCmd_Ico_Dark,
                Resources.RenameAssemblyNodesCmd_Description,
                Resources.RenameAssemblyNodesCmd_ToolTip);

            RibbonPanel panelAsm = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, Resources.AsmModelPanel_DisplayName, "MimeNo_AsmPanel_Model_v2");
            panelAsm.CommandControls.AddButton(renameAssemblyNodesCmd.ButtonDefinition, true, true);
        }

        public void Deactivate()
        {
        }

        /// <summary>
        /// Before the save, and only when the setting is on, the document's display name is set from
        /// the configured property, or reset when ResetDisplayName is on.
        /// </summary>
        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            if (beforeOrAfter != EventTimingEnum.kBefore || !config.SetDisplayNameOnSave)
            {
                return;
            }

            displayNameChanger.ApplyDisplayName(documentObject);
            handlingCode = HandlingCodeEnum.kEventHandled;
        }
    }
}
