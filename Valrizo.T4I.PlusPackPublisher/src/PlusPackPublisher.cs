/*
 * Acts as a module that, once an IModuleServer activates it, builds one shared configuration and
 * one Publisher, and hands the same server and Publisher to each of nine export commands. Activate
 * must run before CreateRibbonUi and OnSaveDocument, because those read the command fields and the
 * publisher that Activate fills, and they are null until then. CreateRibbonUi places the commands
 * on the drawing, part and assembly tabs twice, once as separate buttons and once as dropdowns.
 * Document saves reach the Publisher through OnSaveDocument, so save handling and the ribbon
 * commands share the one Publisher and configuration.
 */
using System;
using System.Reflection;
using System.Drawing;
using Inventor;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.PlusPackPublisher.Commands;
using Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl;
using Valrizo.T4I.PlusPackPublisher.Configuration;
using Valrizo.T4I.PlusPackPublisher.Properties;
using Valrizo.T4I.PlusPackPublisher.Tools;
using Valrizo.T4I.Types.Interfaces;
using log4net;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.InventorCommon.InventorUI;

namespace Valrizo.T4I.PlusPackPublisher
{
    /// <summary>
    /// Keeps one instance of each export command in a field so the ribbon methods can reach each
    /// command's ButtonDefinition after Activate has built them.
    /// </summary>
    public class PlusPackPublisher : IModule
    {
        #region Fields

        /// <summary>
        /// The logger is named after the declaring type, which reflection finds when the type is
        /// initialised, so the log name follows the class without a string literal.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ExportPdfCmd exportPdfCmd;
        private ExportDwgCmd exportDwgCmd;
        private ExportDxfDrawingCmd exportDxfDrawingCmd;
        private ExportDxfFlatpatternCmd exportDxfFlatpatternCmd;

        private ExportStepCmd exportStepCmd;
        private ExportFlatpatternsFromAssemblyCmd exportFlatpatternsFromAssemblyCmd;
        private ExportSatCmd exportSatCmd;
        private ExportIgesCmd exportIgesCmd;
        private ExportStlCmd exportStlCmd;
        private Publisher publisher;

        /// <summary>
        /// The config object created in Activate; Config, the config control and the Publisher are
        /// all built from this same instance.
        /// </summary>
        private PlusPackPublisherConfig c;
        private IModuleServer moduleServer;
        private Inventor.Application inventor;
        #endregion

        #region Properties

        /// <summary>
        /// Holds null until Activate runs or the host assigns it; Activate sets it to the same
        /// object as c.
        /// </summary>
        public IConfiguration Config { get; set; }

        public IConfigControl ConfigCtrl { get; set; }
        public string DisplayName
        {
            // Read from Resources on each access, so after Activate the text follows the culture
            // taken from the module server.
            get { return Resources.PlusPackPublisher_DisplayName; }
        }

        #endregion

        #region Methods
        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");

            moduleServer = mServer;
            inventor = mServer.ThisApplication;

            // Set before any resource is read, here or in the ribbon methods, so display names,
            // descriptions and tooltips come out in the server's culture.
            Resources.Culture = mServer.Culture;

            // Built from the server's configuration manager; this same object becomes Config,
            // backs the config control and goes to the Publisher.
            c = new PlusPackPublisherConfig(moduleServer.ConfigurationManager);
            Config = c;
            ConfigCtrl = new PlusPackPublisherConfigCtrl(c);
            log.Debug("Config initialized");


            // Must exist before CreateCommands, since every command is constructed with this
            // publisher.
            publisher = new Publisher(mServer.ThisApplication, c);

            CreateCommands();
            log.Debug("Commands created");


            log.Info("Successful");
        }

        /// <summary>
        /// Constructs the nine commands, each with the same module server and publisher; no button
        /// or ribbon control is made here.
        /// </summary>
        private void CreateCommands()
        {
            exportPdfCmd = new ExportPdfCmd(moduleServer, publisher);
            exportDwgCmd = new ExportDwgCmd(moduleServer, publisher);
            exportDxfDrawingCmd = new ExportDxfDrawingCmd(moduleServer, publisher);
            exportDxfFlatpatternCmd = new ExportDxfFlatpatternCmd(moduleServer, publisher);

            exportStepCmd = new ExportStepCmd(moduleServer, publisher);
            exportFlatpatternsFromAssemblyCmd = new ExportFlatpatternsFromAssemblyCmd(moduleServer, publisher);
            exportSatCmd = new ExportSatCmd(moduleServer, publisher);
            exportIgesCmd = new ExportIgesCmd(moduleServer, publisher);
            exportStlCmd = new ExportStlCmd(moduleServer, publisher);
        }

        /// <summary>
        /// Order matters: the command buttons are set up first, and only then do the panel methods
        /// read each command's ButtonDefinition. Both the classic and the compact layout are always
        /// built, so each of the three tabs gets two Publish panels.
        /// </summary>
        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            CreateCommandButtons(ribbonUi);

            CreateRibbonUiClassic(ribbonUi);
            CreateRibbonUiCompact(ribbonUi);

        }

        /// <summary>
        /// Builds three panels with v2 ids, each holding one split button filled from an Inventor
        /// object collection of ButtonDefinitions. The drawing tab gets PDF, DWG and DXF. The part
        /// and assembly tabs both get STEP, SAT, IGES and STL, with the flat pattern DXF command
        /// added on the part tab and the assembly flat pattern command on the assembly tab.
        /// </summary>
        private void CreateRibbonUiCompact(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                var panel = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName, "MimeNo_DrwPanel_Publish_v2");

                // A transient collection is used because AddSplitButtonMRU takes all of its
                // buttons as one collection.
                var drwDropdown = moduleServer.ThisApplication.TransientObjects.CreateObjectCollection();
                drwDropdown.Add(exportPdfCmd.ButtonDefinition);
                drwDropdown.Add(exportDwgCmd.ButtonDefinition);
                drwDropdown.Add(exportDxfDrawingCmd.ButtonDefinition);
                panel.CommandControls.AddSplitButtonMRU(drwDropdown, true, true);



                var panel2 = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName, "MimeNo_PrtPanel_Publish_v2");

                var prtDropdown = moduleServer.ThisApplication.TransientObjects.CreateObjectCollection();
                prtDropdown.Add(exportStepCmd.ButtonDefinition);
                prtDropdown.Add(exportSatCmd.ButtonDefinition);
                prtDropdown.Add(exportIgesCmd.ButtonDefinition);
                prtDropdown.Add(exportStlCmd.ButtonDefinition);
                prtDropdown.Add(exportDxfFlatpatternCmd.ButtonDefinition);
                panel2.CommandControls.AddSplitButtonMRU(prtDropdown, true, true);



                var panel3 = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName, "MimeNo_AsmPanel_Publish_v2");

                var asmDropdown = moduleServer.ThisApplication.TransientObjects.CreateObjectCollection();
                asmDropdown.Add(exportStepCmd.ButtonDefinition);
                asmDropdown.Add(exportSatCmd.ButtonDefinition);
                asmDropdown.Add(exportIgesCmd.ButtonDefinition);
                asmDropdown.Add(exportStlCmd.ButtonDefinition);
                asmDropdown.Add(exportFlatpatternsFromAssemblyCmd.ButtonDefinition);
                panel3.CommandControls.AddSplitButtonMRU(asmDropdown, true, true);
                log.Info("Successful");
            }
            catch (Exception ex)
            {
                // Any failure stops the panels still to be built in this layout; it is logged and
                // not rethrown, so CreateRibbonUi returns normally.
                log.Error("Failed", ex);
            }
        }

        /// <summary>
        /// Builds three panels with v1 ids that hold the same commands as separate buttons instead
        /// of dropdowns, with the flat pattern commands placed first. The display name gets a
        /// trailing " -", so on each tab its title differs from the compact panel's title.
        /// </summary>
        private void CreateRibbonUiClassic(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");
            try
            {
                var panel = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName + " -", "MimeNo_DrwPanel_Publish_v1");

                panel.CommandControls.AddButton(exportPdfCmd.ButtonDefinition,false , true);
                panel.CommandControls.AddButton(exportDwgCmd.ButtonDefinition, false, true);
                panel.CommandControls.AddButton(exportDxfDrawingCmd.ButtonDefinition, false, true);



                var panel2 = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName + " -", "MimeNo_PrtPanel_Publish_v1");

                panel2.CommandControls.AddButton(exportDxfFlatpatternCmd.ButtonDefinition, false, true);
                panel2.CommandControls.AddButton(exportStepCmd.ButtonDefinition, false, true);
                panel2.CommandControls.AddButton(exportSatCmd.ButtonDefinition, false, true);
                panel2.CommandControls.AddButton(exportIgesCmd.ButtonDefinition, false, true);
                panel2.CommandControls.AddButton(exportStlCmd.ButtonDefinition, false, true);



                var panel3 = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, Resources.PlusPackPublisher_PublishPanel_DisplayName + " -", "MimeNo_AsmPanel_Publish_v1");

                panel3.CommandControls.AddButton(exportFlatpatternsFromAssemblyCmd.ButtonDefinition, false, true);
                panel3.CommandControls.AddButton(exportStepCmd.ButtonDefinition, false, true);
                panel3.CommandControls.AddButton(exportSatCmd.ButtonDefinition, false, true);
                panel3.CommandControls.AddButton(exportIgesCmd.ButtonDefinition, false, true);
                panel3.CommandControls.AddButton(exportStlCmd.ButtonDefinition, false, true);
                log.Info("Successful");
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failure in the classic layout still lets
                // CreateRibbonUi go on to build the compact layout.
                log.Error("Failed", ex);
            }
        }

        /// <summary>
        /// Registers every command with its localized name, light and dark icon, description and
        /// tooltip, all with kNonShapeEditCmdType; the texts come from Resources, so they use the
        /// culture set in Activate.
        /// </summary>
        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {

            ribbonUi.CreateCommandButton(exportPdfCmd,
                Resources.ExportPdfCmd_DisplayName,
                Resources.ExportPdfCmd_Ico_Light,
                Resources.ExportPdfCmd_Ico_Dark,
                Resources.ExportPdfCmd_Description,
                Resources.ExportPdfCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(exportDwgCmd,
                Resources.ExportDwgCmd_DisplayName,
                Resources.ExportDwgCmd_Ico_Light,
                Resources.ExportDwgCmd_Ico_Dark,
                Resources.ExportDwgCmd_Description,
                Resources.ExportDwgCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportDxfDrawingCmd,
                Resources.ExportDxfDrawingCmd_DisplayName,
                Resources.ExportDxfDrawingCmd_Ico_Light,
                Resources.ExportDxfDrawingCmd_Ico_Dark,
                Resources.ExportDxfDrawingCmd_Description,
                Resources.ExportDxfDrawingCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportDxfFlatpatternCmd,
                Resources.ExportDxfFlatpatternCmd_DisplayName,
                Resources.ExportDxfFlatpatternCmd_Ico_Light,
                Resources.ExportDxfFlatpatternCmd_Ico_Dark,
                Resources.ExportDxfFlatpatternCmd_Description,
                Resources.ExportDxfFlatpatternCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportStepCmd,
                Resources.ExportStepCmd_DisplayName,
                Resources.ExportStepCmd_Ico_Light,
                Resources.ExportStepCmd_Ico_Dark,
                Resources.ExportStepCmd_Description,
                Resources.ExportStepCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportSatCmd,
                Resources.ExportSatCmd_DisplayName,
                Resources.ExportSatCmd_Ico_Light,
                Resources.ExportSatCmd_Ico_Dark,
                Resources.ExportSatCmd_Description,
                Resources.ExportSatCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportIgesCmd,
                Resources.ExportIgesCmd_DisplayName,
                Resources.ExportIgsCmd_Ico_Light,
                Resources.ExportIgsCmd_Ico_Dark,
                Resources.ExportIgesCmd_Description,
                Resources.ExportIgesCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportStlCmd,
                Resources.ExportStlCmd_DisplayName,
                Resources.ExportStlCmd_Ico_Light,
                Resources.ExportStlCmd_Ico_Dark,
                Resources.ExportStlCmd_Description,
                Resources.ExportStlCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

            ribbonUi.CreateCommandButton(
                exportFlatpatternsFromAssemblyCmd,
                Resources.ExportFlatpatternsFromAssemblyCmd_DisplayName,
                Resources.ExportFlatpatternsFromAssemblyCmd_Ico_Light,
                Resources.ExportFlatpatternsFromAssemblyCmd_Ico_Dark,
                Resources.ExportFlatpatternsFromAssemblyCmd_Description,
                Resources.ExportFlatpatternsFromAssemblyCmd_ToolTip,
                CommandTypesEnum.kNonShapeEditCmdType
            );

        }

        /// <summary>
        /// Empty: the commands, publisher and config stay referenced by this instance after
        /// deactivation.
        /// </summary>
        public void Deactivate()
        {
        }

        /// <summary>
        /// Forwards the save event unchanged, and handlingCode is whatever the publisher sets.
        /// Needs Activate first, because publisher is null until then.
        /// </summary>
        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            publisher.PublishOnSaveDocument(documentObject, beforeOrAfter, context, out handlingCode);
        }
        /// <summary>
        /// Passes the light and dark icon to the application's IconByTheme and wraps the result in
        /// a CommandIcon.
        /// </summary>
        private ICommandIcon IconByTheme(System.Drawing.Icon light, System.Drawing.Icon dark)
        {
            return new CommandIcon(moduleServer.ThisApplication.IconByTheme(light, dark));
        }
        #endregion
    }
}
