/*
 * Hooks property automation into Inventor. Activate builds the configuration, its settings control
 * and the property services, and subscribes to document-open events. OnSaveDocument validates the
 * document, then writes save-time properties chosen by document type. The services and both sync
 * commands are created once and kept in fields, so the open handler, the save handler and the
 * ribbon buttons work through the same instances and the same config. Activate has to run before
 * CreateRibbonUi, because the commands are built from fields it fills. Drawings are synced
 * model-to-drawing after opening and drawing-to-model before saving, each only when its config
 * flag is on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.AutoProperties.Commands;
using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.Properties;
using Valrizo.T4I.AutoProperties.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.Types.Interfaces;
using log4net;
using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Application = Inventor.Application;
using Environment = System.Environment;
using CommandIcon = Valrizo.EvneRa.InventorCommon.CommandBase.CommandIcon;
using ICommand = Valrizo.EvneRa.InventorCommon.CommandBase.ICommand;
using ICommandIcon = Valrizo.EvneRa.InventorCommon.CommandBase.ICommandIcon;

namespace Valrizo.T4I.AutoProperties
{
    public class AutoProperties : IModule
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Compared with DocumentSubType.DocumentSubTypeID in OnSaveDocument; only part documents
        /// with this subtype get the sheet metal flag and info.
        /// </summary>
        private const string SheetmetalSubTypeId = "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}";
        /// <summary>
        /// Appended to the classic panel's display name, so a panel titled "Transfer" is shown as
        /// "Transfer -".
        /// </summary>
        private const string DisplayNameSuffix = " -";
        private Application inventor;
        private AutoPropertiesConfig autoPropertiesConfig;
        private AutoPropertiesObjects autoPropertiesObjects;
        private IContentCenterProfileEditor contentCenterProfileEditor;
        private IDrawingProperties drawingProperties;
        private ILastSaveProperties lastSaveProperties;
        private IModuleServer moduleServer;
        private IPhysicalProperties physicalProperties;
        private ISheetmetalProperties sheetmetalProperties;
        private ISyncPropertiesModelDrawing syncPropertiesModelDrawing;
        private SyncPropertiesDrawingToModelCmd syncPropertiesDrawingToModelCmd;
        private SyncPropertiesModelToDrawingCmd syncPropertiesModelToDrawingCmd;

        /// <summary>
        /// Set in Activate to the same AutoPropertiesConfig instance that the services and commands
        /// receive.
        /// </summary>
        public IConfiguration Config { get; set; }
        /// <summary>
        /// Set in Activate to a control whose two selectors each get their own property info
        /// provider.
        /// </summary>
        public IConfigControl ConfigCtrl { get; set; }

        public string DisplayName => Resources.iProperties_DisplayName;
        /// <summary>
        /// Kept so Deactivate can detach the open handler from the same event source it was
        /// attached to.
        /// </summary>
        private ApplicationEvents applicationEvents;

        /// <summary>
        /// Builds the config, its settings page and the services once; the commands share them
        /// with the save and open handlers.
        /// </summary>
        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");
            moduleServer = mServer;
            inventor = mServer.ThisApplication;
            // Set before anything below reads a resource, so strings looked up later follow the
            // server's culture.
            Resources.Culture = mServer.Culture;

            autoPropertiesConfig = new AutoPropertiesConfig(mServer.ConfigurationManager);
            Config = autoPropertiesConfig;
            var configCtrl = new AutoPropertiesConfigCtrl(autoPropertiesConfig);
            // Each selector gets its own provider instance, both built on the same application
            // object.
            configCtrl.PropertyInfoSelectorCtrlDrawingToModel.PropertyInfoProvider = new DocumentPropertyInfoCollectionsProvider(inventor);
            configCtrl.PropertyInfoSelectorCtrlModelToDrawing.PropertyInfoProvider = new DocumentPropertyInfoCollectionsProvider(inventor);
            ConfigCtrl = configCtrl;
            log.Debug("Config initialized");

            // Each factory property makes a new instance, so every service is read once here.
            autoPropertiesObjects = new AutoPropertiesObjects(autoPropertiesConfig);
            lastSaveProperties = autoPropertiesObjects.LastSaveProperties;
            physicalProperties = autoPropertiesObjects.PhysicalProperties;
            drawingProperties = autoPropertiesObjects.DrawingProperties;
            sheetmetalProperties = autoPropertiesObjects.SheetmetalProperties;
            syncPropertiesModelDrawing = autoPropertiesObjects.SyncPropertiesModelDrawing;
            // Unlike the other services, the profile editor is built from the application rather
            // than the config.
            contentCenterProfileEditor = autoPropertiesObjects.ContentCenterProfileEditor(inventor);

            // Only the open event is subscribed here; OnSaveDocument is public and is not attached
            // in this method.
            applicationEvents = inventor.ApplicationEvents;
            applicationEvents.OnOpenDocument += ApplicationEvents_OnOpenDocument;
            log.Info("Successful");
        }

        public void Deactivate()
        {
            // Nulling the field makes a repeated Deactivate, or one without a prior Activate, do
            // nothing.
            if (applicationEvents != null)
            {
                applicationEvents.OnOpenDocument -= ApplicationEvents_OnOpenDocument;
                applicationEvents = null;
            }
        }

        private void ApplicationEvents_OnOpenDocument(_Document documentObject, string fullDocumentName,
            EventTimingEnum beforeOrAfter,
            NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // Assigned first because it is an out parameter; every path leaves the event not
            // handled, so the open carries on.
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            // Only the kAfter call goes further, so each open triggers at most one sync.
            if (beforeOrAfter != EventTimingEnum.kAfter)
            {
                return;
            }

            // Parts, assemblies and other document types are ignored; only drawings receive model
            // properties.
            if (!(documentObject is DrawingDocument drawingDocument))
            {
                return;
            }

            SynchronizePropertiesFromModelToDrawing(drawingDocument);
        }

        #region SyncProperties UI

        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            // Order matters: CreateCommands fills the command fields, and the button and panel
            // steps dereference them, so running those steps first would fail.
            CreateCommands();
            CreateCommandButtons(ribbonUi);
            CreateRibbonUiClassic(ribbonUi);
            CreateRibbonUiCompact(ribbonUi);
        }

        private void CreateRibbonUiCompact(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                // Compact panel: both commands go into one most-recently-used split button on the
                // default drawing tab.
                RibbonPanel _ribbonPanelAutoProperties = ribbonUi.CreateRibbonPanel(
                    ribbonUi.DefaultDrwRibbonTab,
                    Resources.iPropertiesTransferPanel_DisplayName,
                    "MimeNo_DrwPanel_SyncProps_v2"); //SplitButton style has internally different name then Classic style

                ObjectCollection commandsCollection = moduleServer.ThisApplication.TransientObjects.CreateObjectCollection();
                commandsCollection.Add(syncPropertiesModelToDrawingCmd.ButtonDefinition);
                commandsCollection.Add(syncPropertiesDrawingToModelCmd.ButtonDefinition);
                _ribbonPanelAutoProperties.CommandControls.AddSplitButtonMRU(commandsCollection);
                log.Info("Successful");
            }
            catch (Exception ex)
            {
                // Swallowed after logging, so a failed compact panel does not reach the caller of
                // CreateRibbonUi.
                log.Error("Failed", ex);
            }
        }

        private void CreateRibbonUiClassic(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                // Classic panel: the same two buttons placed separately on the same drawing tab.
                RibbonPanel _ribbonPanelAutoProperties = ribbonUi.CreateRibbonPanel(
                    ribbonUi.DefaultDrwRibbonTab,
                    Resources.iPropertiesTransferPanel_DisplayName + DisplayNameSuffix,
                    "MimeNo_DrwPanel_SyncProps_v1"); //Add suffix to diferenciate from new version - solve crashes when placed side by side in ribbon

                _ribbonPanelAutoProperties.CommandControls.AddButton(syncPropertiesModelToDrawingCmd.ButtonDefinition);
                _ribbonPanelAutoProperties.CommandControls.AddButton(syncPropertiesDrawingToModelCmd.ButtonDefinition);
                log.Info("Successful");
            }
            catch (Exception ex)
            {
                // Swallowed after logging, so a failed classic panel does not stop the compact
                // panel from being built.
                log.Error("Failed", ex);
            }
        }

        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {
            // Registers each command with its caption, light and dark icons, description and
            // tooltip; the panel methods then read these commands' ButtonDefinition.
            ribbonUi.CreateCommandButton(syncPropertiesModelToDrawingCmd,
                Resources.SyncPropertiesModelToDrawingCmd_DisplayName,
                Resources.SyncPropertiesModelToDrawingCmd_Ico_Light,
                Resources.SyncPropertiesModelToDrawingCmd_Ico_Dark,
                Resources.SyncPropertiesModelToDrawingCmd_Description,
                Resources.SyncPropertiesModelToDrawingCmd_ToolTip,
                CommandTypesEnum.kEditMaskCmdType);

            ribbonUi.CreateCommandButton(syncPropertiesDrawingToModelCmd,
                Resources.SyncPropertiesDrawingToModelCmd_DisplayName,
                Resources.SyncPropertiesDrawingToModelCmd_Ico_Light,
                Resources.SyncPropertiesDrawingToModelCmd_Ico_Dark,
                Resources.SyncPropertiesDrawingToModelCmd_Description,
                Resources.SyncPropertiesDrawingToModelCmd_ToolTip,
                CommandTypesEnum.kEditMaskCmdType);
        }

        private void CreateCommands()
        {
            // Both commands get the same config and sync service fields that the open and save
            // handlers use.
            syncPropertiesModelToDrawingCmd =
                new SyncPropertiesModelToDrawingCmd(moduleServer, autoPropertiesConfig, syncPropertiesModelDrawing);
            syncPropertiesDrawingToModelCmd =
                new SyncPropertiesDrawingToModelCmd(moduleServer, autoPropertiesConfig, syncPropertiesModelDrawing);
        }

        #endregion

        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context,
            out HandlingCodeEnum handlingCode)
        {
            log.Info("Start");
            // Logged before validation, so the log names the document even when the save is
            // canceled.
            log.Debug($"document: {documentObject.FullFileName}");

            // Validation runs first; a failed check marks the event canceled and returns before
            // any property is written.
            if (!ValidateDocumentBeforeSave(documentObject, beforeOrAfter))
            {
                log.Warn($"OnSaveDocument canceled for {documentObject.FullDocumentName}");
                handlingCode = HandlingCodeEnum.kEventCanceled;
                return;
            }

            // Only the kBefore timing writes properties; that way the values are stored in the
            // file being saved.
            switch (beforeOrAfter)
            {
                case EventTimingEnum.kAfter:
                    log.Debug("Ignored");
                    break;
                case EventTimingEnum.kBefore:
                    // Runs for every document type, including types that fall to the default case
                    // below.
                    lastSaveProperties.UpdateLastSavedBy(documentObject);

                    switch (documentObject)
                    {
                        case AssemblyDocument assembly:
                            lastSaveProperties.SetLastSaveDate(assembly);
                            lastSaveProperties.SetFileName(assembly);
                            physicalProperties.SetMass(assembly);
                            physicalProperties.SetMaxDimensions(assembly);
                            // EnableStructuredBomView rethrows its errors, so a failure there
                            // skips the bend update and propagates out of this handler.
                            EnableStructuredBomView(assembly);
                            sheetmetalProperties.UpdateSheetMetalBendsInAssembly(assembly);
                            break;

                        case DrawingDocument drawing:
                            lastSaveProperties.SetLastSaveDate(drawing);
                            lastSaveProperties.SetFileName(drawing);
                            physicalProperties.SetMass(drawing);
                            drawingProperties.SetScaleAndFormat(drawing);
                            // Runs last for drawings, after their own properties are set; its
                            // failures are shown to the user and do not stop the save.
                            SynchronizePropertiesFromDrawingToModel(drawing);
                            break;

                        case PartDocument part:
                            lastSaveProperties.SetLastSaveDate(part);
                            lastSaveProperties.SetFileName(part);
                            physicalProperties.SetMass(part);
                            physicalProperties.SetMaxDimensions(part);
                            // This call rethrows its errors, so a failure skips the sheet metal
                            // steps below and leaves the handler.
                            SetBomUnitsForConstructionProfile(part, autoPropertiesConfig.ConvertConstrProfileUnitsToPcs);

                            // Only sheet metal parts, picked by subtype id, get the flag and info;
                            // other parts stop after the BOM units step.
                            if (documentObject.DocumentSubType.DocumentSubTypeID == SheetmetalSubTypeId)
                            {
                                sheetmetalProperties.SetSheetmetalFlag(part);
                                sheetmetalProperties.SetSheetMetalInfo(part);
                            }
                            break;

                        case PresentationDocument presentation:
                            // Presentations get only the save date and file name.
                            lastSaveProperties.SetLastSaveDate(presentation);
                            lastSaveProperties.SetFileName(presentation);
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }

            // Reached for both timings once validation passes, so a save that passes validation is
            // left not handled.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Returns false only when a kBefore check fails. Every other timing passes without
        /// running the checks.
        /// </summary>
        private bool ValidateDocumentBeforeSave(Document documentObject, EventTimingEnum beforeOrAfter)
        {
            log.Info("Start");
            if (beforeOrAfter != EventTimingEnum.kBefore)
            {
                return true;
            }

            // A new validator per save, so its error collections hold only results for this
            // document.
            IValidateOnSave validateOnSave = autoPropertiesObjects.ValidateOnSave();
            // The three config flags are passed through to the check; a false result cancels the
            // save.
            bool doSave = validateOnSave.CheckDokument(documentObject,
                autoPropertiesConfig.CheckAssemblyContainsVirtualComponents,
                autoPropertiesConfig.CheckInvalidUnitsOfMeasurement,
                autoPropertiesConfig.CheckPartNumberStartsOrEndsWhitespace);

            if (doSave)
            {
                return true;
            }

            log.Warn("Save should be canceled");
            // The same validator instance is passed on, so the log lists the offenders it
            // collected.
            LogCancelDetails(documentObject.FullFileName, validateOnSave);

            return false;
        }

        private void EnableStructuredBomView(AssemblyDocument assembly)
        {
            if (assembly == null)
            {
                // A null assembly or a disabled config flag leaves the BOM untouched.
                return;
            }

            if (!autoPropertiesConfig.EnableStructuredBomView)
            {
                return;
            }

            log.Debug("Start");
            try
            {
                // Only written when the view is off, so an assembly that already has it is left
                // untouched.
                if (!assembly.ComponentDefinition.BOM.StructuredViewEnabled)
                {
                    assembly.ComponentDefinition.BOM.StructuredViewEnabled = true;
                }
            }
            catch (Exception e)
            {
                log.Error("Enable BomStructure failed:", e);
                // Rethrown after logging, so the save handler's remaining assembly steps do not
                // run.
                throw;
            }
        }

        private void LogCancelDetails(string documentFullFileName, IValidateOnSave validateOnSave)
        {
            log.Warn($"Documnet is not valid for save - {documentFullFileName}");
            // Each error collection is logged only when it is non-empty, as a header line followed
            // by one entry per line.
            if (validateOnSave.InvalidPartNumberDocuments.Count > 0)
            {
                log.Warn("Invalid part numbers:");
                log.Warn(string.Join(Environment.NewLine, validateOnSave.InvalidPartNumberDocuments.ToArray()));
            }

            if (validateOnSave.ErrorTotalQuantityInBom.Count > 0)
            {
                log.Warn("Invalid total quantity in BOM:");

                List<string> tmpArr = new List<string>();
                foreach (KeyValuePair<string, List<string>> pair in validateOnSave.ErrorTotalQuantityInBom)
                {
                    // Example: key "Asm1" with values "P1" and "P2" becomes the line "Asm1 [P1,
                    // P2]".
                    tmpArr.Add(pair.Key + " [" + string.Join(", ", pair.Value.ToArray()) + "]");
                }

                log.Warn(string.Join(Environment.NewLine, tmpArr.ToArray()));
            }

            if (validateOnSave.ErrorVirtualComponent.Count > 0)
            {
                log.Warn("Assemblies contains virtual components:");
                log.Warn(string.Join(Environment.NewLine, validateOnSave.ErrorVirtualComponent.ToArray()));
            }
        }

        private void SetBomUnitsForConstructionProfile(PartDocument partDocument, bool useIt)
        {
            // useIt comes from ConvertConstrProfileUnitsToPcs; when it is off the BOM units are
            // left as they are.
            if (!useIt)
            {
                return;
            }

            if (contentCenterProfileEditor == null)
            {
                return;
            }

            log.Debug("Start");
            try
            {
                contentCenterProfileEditor.SetBomUnitsForConstructionProfile(partDocument);
            }
            catch (Exception e)
            {
                log.Error($"Failed: {e.Message}\r\n{e}");
                // Rethrown after logging with message and stack, so the save handler stops before
                // its sheet metal steps.
                throw;
            }
        }

        private void SynchronizePropertiesFromDrawingToModel(DrawingDocument drawing)
        {
            // Drawing-to-model sync is skipped unless the config flag is on.
            if (!autoPropertiesConfig.SyncPropertiesDrawingToModel)
            {
                return;
            }

            log.Info("Start");
            try
            {
                syncPropertiesModelDrawing.DrawingToModel(drawing);
                log.Info("Successful");
            }
            catch (Exception e)
            {
                log.Error("Failed", e);
                // Not rethrown: the error is logged and shown with the drawing's name, and the
                // save goes on.
                PromptBox.Show(inventor,
                    string.Format(Resources.Msg_SyncProps_Failed, drawing.DisplayName),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1,
                    PromptMessageRestrictionsEnum.kNoRestriction);
            }
        }

        private void SynchronizePropertiesFromModelToDrawing(DrawingDocument drawingDocument)
        {
            // Called from the open handler; model-to-drawing sync is skipped unless its config
            // flag is on.
            if (!autoPropertiesConfig.SyncPropertiesModelToDrawing)
            {
                return;
            }

            log.Info("Start");
            try
            {
                syncPropertiesModelDrawing.ModelToDrawing(drawingDocument);
                log.Info("Successful");
            }
            catch (Exception e)
            {
                log.Error("Failed", e);
                // Not rethrown: the failure becomes a message naming the drawing, and the open
                // continues.
                PromptBox.Show(inventor,
                    string.Format(Resources.Msg_SyncProps_Failed, drawingDocument.DisplayName),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1,
                    PromptMessageRestrictionsEnum.kNoRestriction);
            }
        }

        private ICommandIcon IconByTheme(System.Drawing.Icon light, System.Drawing.Icon dark)
        {
            return new CommandIcon(moduleServer.ThisApplication.IconByTheme(light, dark));
        }
    }
}
