using System;
using System.Reflection;
using Inventor;
using log4net;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.QRCodeTools.Commands;
using Valrizo.T4I.QRCodeTools.Configuration;
using Valrizo.T4I.QRCodeTools.Properties;
using Valrizo.T4I.QRCodeTools.Tools;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.QRCodeTools
{
    /// <summary>
    /// Module of the QR code tools: the QR code and DataMatrix sketched symbol commands on the
    /// drawing tab, and the conversion of the source properties into their code text before a save.
    /// </summary>
    public class QRCodeTools : IModule
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IModuleServer moduleServer;
        private QRCodeConfig config;
        private CreateQRCodeSketchedSymbolCmd createQRCodeSketchedSymbolCmd;
        private CreateDMSketchedSymbolCmd createDMSketchedSymbolCmd;

        public IConfiguration Config { get; set; }

        /// <summary>
        /// The module has no settings page of its own, so the settings dialog shows Config in a
        /// property grid.
        /// </summary>
        public IConfigControl ConfigCtrl { get; set; }

        public string DisplayName => Resources.Module_DisplayName;

        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");

            moduleServer = mServer;
            // Set before the config reads its display name and the buttons their texts.
            Resources.Culture = mServer.Culture;

            config = new QRCodeConfig(moduleServer.ConfigurationManager);
            Config = config;
            log.Debug("Config initialized");

            createQRCodeSketchedSymbolCmd = new CreateQRCodeSketchedSymbolCmd(moduleServer, config, mServer.Culture, this);
            createDMSketchedSymbolCmd = new CreateDMSketchedSymbolCmd(moduleServer, config);
            log.Debug("Commands created");

            log.Info("Successful");
        }

        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            ribbonUi.CreateCommandButton(createQRCodeSketchedSymbolCmd, Resources.CreateQRCodeSketchedSymbolCmd_DisplayName,
                Resources.QRCode_light, Resources.QRCode_dark,
                Resources.CreateQRCodeSketchedSymbolCmd_Description, Resources.CreateQRCodeSketchedSymbolCmd_ToolTip);

            ribbonUi.CreateCommandButton(createDMSketchedSymbolCmd, Resources.CreateDmSketchedSymbolCmd_DisplayName,
                Resources.DataMatrix_light, Resources.DataMatrix_dark,
                Resources.CreateDmSketchedSymbolCmd_Description, Resources.CreateDmSketchedSymbolCmd_ToolTip);

            log.Info("Start");
            try
            {
                // The drawing's Annotations panel, shared with the other modules that place
                // annotation commands there.
                var panel = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab,
                    Resources.DrawingAnnotationsPanel_DisplayName, "MimeNo_DrwPanel_Annotations_v2");
                panel.CommandControls.AddButton(createQRCodeSketchedSymbolCmd.ButtonDefinition, true);
                panel.CommandControls.AddButton(createDMSketchedSymbolCmd.ButtonDefinition, true);

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }

        public void Deactivate()
        {
        }

        /// <summary>
        /// Before the save, the QR code and DataMatrix target properties get the code text of
        /// their source properties (each only when its conversion is on). A failing conversion is
        /// logged and does not stop the other one or the save.
        /// </summary>
        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventHandled;
            if (beforeOrAfter != EventTimingEnum.kBefore) return;

            try
            {
                new QRCodeUpdator(config).UpdateQrCode(documentObject);
            }
            catch (Exception ex)
            {
                log.Error("QR code conversion failed", ex);
            }

            try
            {
                new DataMatrixUpdator(config).UpdateDataMatrix(documentObject);
            }
            catch (Exception ex)
            {
                log.Error("DataMatrix conversion failed", ex);
            }
        }
    }
}
