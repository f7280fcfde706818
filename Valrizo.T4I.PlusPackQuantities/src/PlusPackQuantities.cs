/*
 * Connects the quantity tools to the host module framework. Activate stores the module server and
 * Inventor application, then builds the configuration and its settings control. It then creates
 * the push and extract commands, which share that one configuration object. CreateRibbonUi reads
 * those command objects, so it must run after Activate. It registers each command's button, then
 * places the same buttons in a classic and a compact assembly ribbon panel. Deactivate and the
 * save hook do no work.
 */
using System;
using System.Reflection;
using System.Text;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.PlusPackQuantities.Commands;
using Valrizo.T4I.PlusPackQuantities.Configuration;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using log4net;

namespace Valrizo.T4I.PlusPackQuantities
{
    public class PlusPackQuantities : IModule
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        private Inventor.Application inventor;
        /// <summary>
        /// The command fields are set in Activate and read by the ribbon methods, so they stay null
        /// until Activate has run.
        /// </summary>
        private ExtractQuantitiesCmd extractQuantitiesCmd;
        private IModuleServer moduleServer;
        /// <summary>
        /// This is the same object that Config exposes, kept with its concrete type so it can be
        /// handed to the commands and the settings control.
        /// </summary>
        private PlusPackQuantitiesConfig config;
        private PushQuantitiesCmd pushQuantitiesCmd;

        public IConfiguration Config { get; set; }

        public IConfigControl ConfigCtrl { get; set; }

        public string DisplayName => null;

        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");

            moduleServer = mServer;
            inventor = mServer.ThisApplication;

            // Set before any resource lookup, so the ribbon labels, descriptions and tooltips read
            // later come in the server's culture.
            Resources.Culture = mServer.Culture;

            config = new PlusPackQuantitiesConfig(moduleServer.ConfigurationManager);
            Config = config;
            // The control edits the same config instance the commands receive, and its
            // export-quantity sub-control gets a provider that reads document property info
            // through the running Inventor application.
            var configCtrl = new PlusPackQuantitiesConfigCtrl(config);
            configCtrl.exportQuantityConfigCtrl1.PropertyInfoCollectionsProvider =
                new DocumentPropertyInfoCollectionsProvider(inventor);
            ConfigCtrl = configCtrl;
            log.Debug("Config initialized");

            // Registers the code-page encodings so Encoding.GetEncoding can return legacy code
            // pages, which .NET Core and later do not expose by default.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // The commands take moduleServer and config, so this call must come after both are
            // assigned.
            CreateCommands();

            log.Debug("Commands created");

            log.Info("Successful");
        }

        /// <summary>
        /// Buttons are registered first so that both panel layouts can add the same
        /// ButtonDefinition objects; the command fields must already exist from Activate.
        /// </summary>
        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            //Create command buttons in ribbon
            CreateCommandButtons(ribbonUi);

            // Create customized ribbon
            CreateRibbonUiClassic(ribbonUi);
            CreateRibbonUiCompact(ribbonUi);
        }


        /// <summary>
        /// Nothing is released here; commands and panels stay as created.
        /// </summary>
        public void Deactivate()
        {
        }

        /*------------------------------------------------------------------------------------------------------------*/

        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context,
            out HandlingCodeEnum handlingCode)
        {
            // Reports the save event as handled and does nothing else with the document.
            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {
            // Each registration supplies light and dark theme icons plus a display name,
            // description and tooltip from the culture-set resources.
            ribbonUi.CreateCommandButton(pushQuantitiesCmd, Resources.PushQuantitiesCmd_DisplayName,
                Resources.PushQuantitiesCmd_Ico_Light, Resources.PushQuantitiesCmd_Ico_Dark,
                Resources.PushQuantitiesCmd_Description, Resources.PushQuantitiesCmd_ToolTip);

            ribbonUi.CreateCommandButton(extractQuantitiesCmd, Resources.ExtractQuantitiesCmd_DisplayName,
                Resources.ExtractQuantitiesCmd_Ico_Light, Resources.ExtractQuantitiesCmd_Ico_Dark,
                Resources.ExtractQuantitiesCmd_Description, Resources.ExtractQuantitiesCmd_ToolTip);
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private void CreateCommands()
        {
            // Both commands receive the same module server and config instance, so a settings
            // change is seen by both.
            pushQuantitiesCmd = new PushQuantitiesCmd(moduleServer, config);
            extractQuantitiesCmd = new ExtractQuantitiesCmd(moduleServer, config);
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private void CreateRibbonUiClassic(T4IRibbonUi ribbonUi)
        {
            /* Create Ribbon User Interface */
            log.Info("Start");
            try
            {
                // The classic panel gets a title with a trailing dash and its own internal id, so
                // it does not clash with the compact panel on the same assembly tab.
                var asmPanelBom = ribbonUi.CreateRibbonPanel(
                    ribbonUi.DefaultAsmRibbonTab, $"{Resources.AsmBomPanel_DisplayName} -",
                    "MimeNo_AsmPanel_BOM_v1", "");

                asmPanelBom.CommandControls.AddButton(pushQuantitiesCmd.ButtonDefinition);
                asmPanelBom.CommandControls.AddButton(extractQuantitiesCmd.ButtonDefinition);

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed classic panel does not stop the
                // compact panel from being built.
                log.Error("Failed", ex);
            }
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private void CreateRibbonUiCompact(T4IRibbonUi ribbonUi)
        {
            /* Create Ribbon User Interface */
            log.Info("Start");
            try
            {
                var asmPanelBom = ribbonUi.CreateRibbonPanel(
                    ribbonUi.DefaultAsmRibbonTab, Resources.AsmBomPanel_DisplayName,
                    "MimeNo_AsmPanel_BOM_v2", "");

                // The true argument is the Inventor AddButton large-icon flag.
                asmPanelBom.CommandControls.AddButton(pushQuantitiesCmd.ButtonDefinition, true);
                asmPanelBom.CommandControls.AddButton(extractQuantitiesCmd.ButtonDefinition, true);

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }
    }
}
