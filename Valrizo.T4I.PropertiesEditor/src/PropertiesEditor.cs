/*
 * Acts as the module entry point that wires the iProperties editor into the host. `Activate`
 * stores the module server, sets the resource culture, builds the configuration and its config
 * control on one shared `PropertiesEditorConfig`, and creates the edit command. `CreateRibbonUi`
 * uses that command and that config, so it has to run after `Activate`. It places the command
 * button in an iProperties panel on the assembly, part and drawing tabs, and optionally in the
 * quick access toolbars. `Deactivate` and `OnSaveDocument` take no action.
 */
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.PropertiesEditor.Commands;
using Valrizo.T4I.PropertiesEditor.Configuration;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using log4net;
using System.Reflection;
using Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.PropertiesEditor
{
    public class PropertiesEditor : IModule
    {
        private EditPropertiesCmd editPropertiesCmd;
        private IModuleServer moduleServer;
        private PropertiesEditorConfig c;
        /// <summary>
        /// Logger named after the declaring type, `PropertiesEditor`.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region IModule Members

        public IConfiguration Config { get; set; }
        public IConfigControl ConfigCtrl { get; set; }
        public string DisplayName { get; }

        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");
            this.moduleServer = mServer;
            // Set before any resource lookup, so command names, icons' text and dialogs built
            // later use the server's culture.
            Properties.Resources.Culture = mServer.Culture;
            // This same `c` instance is handed to the config control and to the command, so all
            // three see the same settings.
            c = new PropertiesEditorConfig(moduleServer.ConfigurationManager);
            Config = c;
            ConfigCtrl = PropertiesEditorConfigCtrl();
            log.Debug("Config initialized");
            CreateCommands();
            log.Debug("Commands created");
            log.Info("Successful");
        }
        
        /// <summary>
        /// Has the same name as the type it returns. It binds a new config control to the shared
        /// config and gives it a property-collection provider built from the host application.
        /// </summary>
        private PropertiesEditorConfigCtrl PropertiesEditorConfigCtrl()
        {
            return new PropertiesEditorConfigCtrl(this.c){ PropertyInfoCollectionsProvider = new DocumentPropertyInfoCollectionsProvider(this.moduleServer.ThisApplication)};
        }
        
        private void CreateCommands()
        {
            editPropertiesCmd = new EditPropertiesCmd(this.moduleServer, this.c);
        }

        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            // The two command type flags are combined with a bitwise OR into one argument.
            ribbonUi.CreateCommandButton(
                editPropertiesCmd, 
                Properties.Resources.oCPECmdDisplayName, 
                Properties.Resources.EditPropertiesCmd_Ico_Light, 
                Properties.Resources.EditPropertiesCmd_Ico_Dark, 
                Properties.Resources.oCPECmdDescription, 
                Properties.Resources.oCPECmdToolTip, 
                CommandTypesEnum.kEditMaskCmdType | CommandTypesEnum.kNonShareableCmdType
            );

            // Only when the configuration asks for it. All four environment ribbons get the
            // button, including presentation, which gets no panel below.
            if (c.CreateButtonInQAT)
            {
                ribbonUi.Ribbons.AssemblyRibbon.QuickAccessControls.AddButton(editPropertiesCmd.ButtonDefinition, false, true);
                ribbonUi.Ribbons.PartRibbon.QuickAccessControls.AddButton(editPropertiesCmd.ButtonDefinition, false, true);
                ribbonUi.Ribbons.DrawingRibbon.QuickAccessControls.AddButton(editPropertiesCmd.ButtonDefinition, false, true);
                ribbonUi.Ribbons.PresentationRibbon.QuickAccessControls.AddButton(editPropertiesCmd.ButtonDefinition, false, true);
            }

            // Each environment gets its own panel with a distinct identifier string. The visible
            // caption "iProperties" is not taken from resources.
            RibbonPanel panelAsm = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, "iProperties", "MimeNo_AsmPanel_iProperties_v2");
            RibbonPanel panelPrt = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, "iProperties", "MimeNo_PrtPanel_iProperties_v2");
            RibbonPanel panelDrw = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, "iProperties", "MimeNo_DrwPanel_iProperties_v2");
            // In the Inventor API, the two `true` arguments request a large icon and shown text.
            panelAsm.CommandControls.AddButton(editPropertiesCmd.ButtonDefinition, true, true);
            panelPrt.CommandControls.AddButton(editPropertiesCmd.ButtonDefinition, true, true);
            panelDrw.CommandControls.AddButton(editPropertiesCmd.ButtonDefinition, true, true);
        }

        public void Deactivate()
        {
        }

        /// <summary>
        /// The out parameter must be assigned. Reporting `kEventNotHandled` leaves the document
        /// save to the host.
        /// </summary>
        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        #endregion
    }
}
