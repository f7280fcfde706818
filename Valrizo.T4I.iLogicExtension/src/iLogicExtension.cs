/*
 * Connects the iLogic extension to the host as a module. Activate builds the configuration, cleans
 * the commands file, creates the rule runner and the edit command, and starts the close, new and
 * open event handling. CreateRibbonUi then adds the edit button and the rule panels, and builds
 * one button per rule command from the commands file. The host passes save events to
 * OnSaveDocument, which runs the before-save and after-save rules. Deactivate stops the events and
 * deletes the rule buttons and their controls. The config object `c` and the `iLogic` runner are
 * shared by the save handling and InventorEventHandler.
 */
using System;
using System.Reflection;

using Inventor;

using Valrizo.T4I.iLogicExtension.Commands;
using Valrizo.T4I.iLogicExtension.Configuration;
using Valrizo.T4I.iLogicExtension.Tools;
using Valrizo.T4I.iLogicExtension.iLogicUI;
using Valrizo.T4I.iLogicExtension.Properties;

namespace Valrizo.T4I.iLogicExtension
{
    public class iLogicExtension : Types.Interfaces.IModule
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Client id given to every RuleCommands instance this module creates.
        /// </summary>
        private readonly string iLogicExtensionsClientId = "{B8D4231A-3400-4EE0-99A3-47FA8080E8DA}";

        private Inventor.Application inventor;

        private EditCommandsCmd editCommandsCmd;

        private iLogicExec iLogic;

        private iLogicExtensionsConfig c;

        private Types.Interfaces.IModuleServer moduleServer;
        private InventorEventHandler inventorEventHandler;
        private RuleCommands rulesCommands;

        #region ModuleInterface

        public EvneRa.MfgCommon.Configuration.IConfiguration Config { get; set; }
        public EvneRa.MfgCommon.Configuration.IConfigControl ConfigCtrl { get; set; }
        public string DisplayName => Resources.DisplayName;

        /// <summary>
        /// The order matters. The config must exist before the event handler that reads it, and
        /// iLogicExec must exist before the handler that calls it. editCommandsCmd must exist
        /// before CreateRibbonUi uses its button definition. Nothing here is caught, so a failure
        /// propagates to the module server.
        /// </summary>
        public void Activate(Types.Interfaces.IModuleServer mServer)
        {
            log.Info("Start");

            moduleServer = mServer;
            inventor = mServer.ThisApplication;
            // Set before any resource string is read, so display names and log-free UI texts
            // follow the host culture.
            Resources.Culture = mServer.Culture;

            c = new iLogicExtensionsConfig(moduleServer.ConfigurationManager);
            Config = c; // casting to interface
            ConfigCtrl = new iLogicExtensionsConfigCtrl(c);

            log.Debug("Config initialized");

            // Runs before any rule command is built, so CreateCommands later loads the
            // already-cleaned commands file.
            RemoveObsoleteRules();
            iLogic = new iLogicExec(inventor);

            inventorEventHandler = new InventorEventHandler(inventor, c, iLogic);
            inventorEventHandler.Start();

            editCommandsCmd = new EditCommandsCmd(mServer, this);

            log.Debug("Commands created");

            log.Info("Successful");
        }

        /// <summary>
        /// Buttons are placed in the classic and built-in locations, then the rule panels are
        /// created. The rule commands come last because their GUI entries target those panels. Each
        /// step catches its own errors, so one failing step does not stop the rest.
        /// </summary>
        public void CreateRibbonUi(Types.Impl.T4IRibbonUi ribbonUi)
        {
            CreateCommandButtons(ribbonUi);
            CreateRibbonUiClassic(ribbonUi);
            CreateRibbonUiBuiltIn(ribbonUi);
            CreatePanelsForRuleCommands(ribbonUi);
            CreateRuleCommands();
        }

        /// <summary>
        /// Only the rule buttons are removed here. The edit command created in Activate is not
        /// touched.
        /// </summary>
        public void Deactivate()
        {
            inventorEventHandler.Stop();
            RemoveCommands();
        }
        #endregion

        /// <summary>
        /// Both phases share the same pattern with their own flag and rule name. A call with any
        /// other timing runs nothing. Inventor's context map is passed straight to the rule as its
        /// arguments, and no FullDocumentName is added, unlike close and open. A failing rule is
        /// logged, and the save still proceeds.
        /// </summary>
        public void OnSaveDocument(Inventor.Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventHandled;

            if (beforeOrAfter == EventTimingEnum.kBefore && c.RunRuleBeforeSave)
            {
                string ruleName = c.BeforeSaveRuleName.Trim(InventorEventHandler.CharsToTrim);
                try
                {
                    iLogic.RunExternalRuleWithArguments(documentObject, ruleName, context);
                }
                catch (Exception ex)
                {
                    log.Error($"iLogic rule {ruleName} execution failed BEFORE save document {documentObject.FullDocumentName}", ex);
                }
            }
            if (beforeOrAfter == EventTimingEnum.kAfter && c.RunRuleAfterSave)
            {
                string ruleName = c.AfterSaveRuleName.Trim(InventorEventHandler.CharsToTrim);
                try
                {
                    iLogic.RunExternalRuleWithArguments(documentObject, ruleName, context);
                }
                catch (Exception ex)
                {
                    log.Error($"iLogic rule {ruleName} execution failed AFTER save document {documentObject.FullDocumentName}", ex);
                }
            }
        }

        /// <summary>
        /// Removing first ensures that reloading the commands file does not leave the old buttons
        /// next to the new ones.
        /// </summary>
        public void RecreateCommands()
        {
            RemoveCommands();
            CreateCommands();
        }

        #region iLogic Commands
        internal void CreateCommands()
        {
            CommandsLoader commandInfosLoader = new CommandsLoader();
            string configFile = Commands.CommandsConfigFileLocator.CurrentConfigFile();
            commandInfosLoader.Load(configFile);

            var commandInfos = commandInfosLoader.CommandInfos;
            // A new RuleCommands replaces the previous one, so RemoveCommands afterwards sees only
            // the commands built here.
            rulesCommands = new RuleCommands(inventor, iLogicExtensionsClientId, this);
            foreach (var cInfo in commandInfos)
            {
                iLogicCommand command = rulesCommands.AddCommand(cInfo);

                foreach (var gui in cInfo.CommandGUIs)
                {
                    // A GUI entry that fails validation is skipped with a warning. The command and
                    // its other GUI entries are still added.
                    if (!ValidCommandGui(gui))
                    {
                        log.Warn($"Invalid command GUI for {cInfo.DisplayName}: {gui.RibbonName}/{gui.RibbonTabName}/{gui.RibbonPanelName}");
                        continue;
                    }
                    gui.AddToGUI(command.Button);
                }
            }
        }

        internal void RemoveCommands()
        {
            log.Info("Start");

            // Before the first CreateCommands there is nothing to remove.
            if (rulesCommands is null)
            {
                return;
            }

            foreach (iLogicCommand command in rulesCommands.Commands)
            {
                // Every control referencing the button is deleted on every ribbon first, so no
                // ribbon control is left pointing at a removed definition.
                foreach (CommandControl commandControl in inventor.UserInterfaceManager
                    .AllReferencedControls(command.Button as ControlDefinition))
                {
                    commandControl.Delete();
                }

                // Read before RemoveButton because the log line after the removal reports them.
                string name = command.Button.DisplayName;
                string command_id = command.Button.InternalName;

                command.RemoveButton();

                log.Debug($"Removed: {name} ({command_id})");
            }
        }
        #endregion


        #region Ribbon UI
        private void CreateCommandButtons(Types.Impl.T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                ribbonUi.CreateCommandButton(editCommandsCmd, Resources.EditCommandsCmdDisplayName, Resources.iLogic_Ico_light, Resources.iLogic_Ico_dark, Resources.EditCommandsCmdDescription, Resources.EditCommandsCmdToolTip, CommandTypesEnum.kEditMaskCmdType);

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }

        private void CreatePanelsForRuleCommands(Types.Impl.T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                // The same internal panel name is used on the drawing, part and assembly tabs. A
                // failure on one tab skips the tabs after it, because all three share one try.
                ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, Resources.iLogicCommandsPanel_DisplayName, "MimeNo_iLogicCommandsPanel", "", false);
                ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, Resources.iLogicCommandsPanel_DisplayName, "MimeNo_iLogicCommandsPanel", "", false);
                ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, Resources.iLogicCommandsPanel_DisplayName, "MimeNo_iLogicCommandsPanel", "", false);

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }

        /// <summary>
        /// The rule buttons of the commands file go on the ribbon once their panels exist; without
        /// a commands file there are none.
        /// </summary>
        private void CreateRuleCommands()
        {
            log.Info("Start");
            try
            {
                RecreateCommands();

                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }

        private void CreateRibbonUiBuiltIn(Types.Impl.T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                // The edit button goes into the Tools-tab panel of five ribbons, with a small icon
                // and text, appended since no target control is named. One try covers all five, so
                // the first failure skips the ribbons that follow.
                ribbonUi.Ribbons.ZeroDoc.TabTools.RibbonPanels["id_PanelP_ToolsOptions"].CommandControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                ribbonUi.Ribbons.Part.TabTools.RibbonPanels["id_PanelP_ToolsOptions"].CommandControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                ribbonUi.Ribbons.Assembly.TabTools.RibbonPanels["id_PanelP_ToolsOptions"].CommandControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                ribbonUi.Ribbons.Drawing.TabTools.RibbonPanels["id_PanelP_ToolsOptions"].CommandControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                ribbonUi.Ribbons.Presentation.TabTools.RibbonPanels["id_PanelP_ToolsOptions"].CommandControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);


                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }

        private void CreateRibbonUiClassic(Types.Impl.T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                //Button on Part
                try
                {
                    ribbonUi.DefaultPrtRibbonPanel.SlideoutControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                }
                catch (Exception e)
                {
                    log.Error("Failed Part", e);
                }
                //Button on Assembly
                try
                {
                    ribbonUi.DefaultAsmRibbonPanel.SlideoutControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                }
                catch (Exception e)
                {
                    log.Error("Failed Assembly", e);
                }
                //Button on Drawing
                try
                {
                    ribbonUi.DefaultDrwRibbonPanel.SlideoutControls.AddButton(editCommandsCmd.ButtonDefinition, false, true, "", false);
                }
                catch (Exception e)
                {
                    log.Error("Failed Drawing", e);
                }


                log.Info("Successful");
            }
            catch (Exception ex)
            {
                log.Error("Failed", ex);
            }
        }
        #endregion

        #region Refactoring

        /// <summary>
        /// Remove rule(s) if defined
        /// </summary>
        private void RemoveObsoleteRules()
        {
            try
            {
                string configFile = Commands.CommandsConfigFileLocator.CurrentConfigFile();
                CommandsLoader commandInfosLoader = new CommandsLoader();
                commandInfosLoader.Load(configFile);

                var commandInfos = commandInfosLoader.CommandInfos;

                // run refactoring
                // remove rule if exists with specific name:
                int removeRule = commandInfos.RemoveAll(x => x.RuleName == @"C:\ProgramData\Autodesk\ApplicationPlugins\Valrizo.Tools4Inventor.bundle\Samples\iLogic\MimeNo_CenterDimensionTextFull.iLogicVb");
                // save if required
                if (removeRule == 0)
                {
                    return;
                }

                var commandsWritter = new CommandsWritter();
                commandsWritter.Save(configFile, commandInfos);
                log.WarnFormat("Removed {0} rule(s)", removeRule);
            }
            catch (Exception ex)
            {
                log.Error("Remove obsolete rules failed", ex);
            }
        }
        #endregion


        #region Helpers

        /// <summary>
        /// GUI entries that target the panel id_PanelP_ShowPanels are rejected, and every other
        /// panel is accepted.
        /// </summary>
        private bool ValidCommandGui(ICommandGUI commandGui)
        {
            if (commandGui.RibbonPanelName == "id_PanelP_ShowPanels")
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
