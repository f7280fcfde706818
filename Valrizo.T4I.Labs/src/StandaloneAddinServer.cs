/*
 * Hosts the Labs features inside Inventor as a standalone add-in, and implements the extension
 * that creates the commands, ribbon tabs and usage reporting. StandaloneAddInServer.Activate
 * builds a T4ILabsExtension, calls its Activate with the Inventor application, then passes a
 * T4IRibbonUi to CreateRibbonUi, which places the command buttons on the assembly, part and
 * drawing ribbons. The extension keeps the GA4 logger and its platform and application strings in
 * static fields, so SendEventToGa can be called from any command without an instance reference.
 * Deactivate runs in reverse: the extension sends queued GA4 events and stops its watchers, then
 * the ribbon is disposed. T4IExtensionLicenseInfo reports a license that is always valid.
 */
using System;
using System.Runtime.InteropServices;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.Labs.Configuration;
using Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch;
using Valrizo.T4I.Types.Impl;
using Inventor;
using log4net;
using log4net.Config;

namespace Valrizo.T4I.Labs
{
    /// <summary>
    /// COM class id of this add-in; ClientId below is the same GUID written in braces.
    /// </summary>
    [Guid("93d490e0-9729-40e3-a6a2-7198055f7155")]
    public class StandaloneAddInServer :  ApplicationAddInServer
    {
        // This ClientId is used to listen to the commands of the T4I application
        private const string ClientId = "{93d490e0-9729-40e3-a6a2-7198055f7155}";
        private const string T4IClientId = "{0e77709f-2dfa-4e12-960d-836f654a3f78}";
        // Private fields referencing the Inventor application
        private Application inventor;
        /// <summary>
        /// Created in Activate and used again in Deactivate, so Deactivate assumes Activate has
        /// run.
        /// </summary>
        private T4ILabsExtension labsExtension;
        private T4IRibbonUi ribbonUi;

        public StandaloneAddInServer()
        {
        }

        #region ApplicationAddInServer Members

        /// <summary>
        /// Order matters: the extension's Activate creates the command objects that CreateRibbonUi
        /// reads, so it must run before CreateRibbonUi.
        /// </summary>
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Store a reference to the Inventor application
            inventor = addInSiteObject.Application;

            // Subscribe to Inventor command events
            labsExtension = new T4ILabsExtension();
            labsExtension.Activate(inventor);
            // The ribbon helper is registered under this add-in's ClientId, so the buttons it
            // creates belong to this add-in.
            ribbonUi = new T4IRibbonUi(inventor,
                                            ClientId,
                                            "Be.Smart T4I",
                                            "Be.Smart T4I",
                                            "T4I Extensions",
                                            "T4I Extensions");
            labsExtension.CreateRibbonUi(ribbonUi);
        }

        /// <summary>
        /// The extension is deactivated first, which sends queued GA4 events, and the ribbon is
        /// disposed afterwards.
        /// </summary>
        public void Deactivate()
        {
            labsExtension.Deactivate();
            ribbonUi.Dispose();

            // Release objects.
            inventor = null;

            // Run the garbage collector to make sure the module is released
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void ExecuteCommand(int commandID)
        {
            // Not used here
        }

        public object Automation
        {
            // This property is provided to allow the AddIn to expose an API 
            // of its own to other programs. Typically, this  would be done by
            // implementing the AddIn's API interface in a class and returning 
            // that class object through this property.

            get
            {
                return null;
            }
        }

        #endregion

       
    }

    // Container class for Feature appears in Deployment menu
    class T4IExtensionLicenseInfo : Types.Interfaces.IExtensionLicenseInfo
    {

        /// <summary>
        /// Only shows an information box; there is no license state to change.
        /// </summary>
        public void ShowLicenseUi()
        {
           System.Windows.Forms.MessageBox.Show("There is no license dialog for T4I Labs",
                                                "T4I Labs",
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        public Types.Interfaces.LicenceState LicenseState
        {
            // Reported as valid regardless of any input.
            get { return Types.Interfaces.LicenceState.Valid; }
        }

        public int FeatureCode
        {
            get { return 0; }
        }

        public DateTime ExpirationDate
        {
            // Always one day after the current date, so the expiry is never reached while the
            // add-in runs.
            get { return DateTime.Today + TimeSpan.FromDays(1); }
        }

        public string Version
        {
            // Full four-part assembly version, unlike the two-part version used for GA4 events.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }

    /// <summary>
    /// Feature module shared by the add-in servers: it owns configuration, the command objects, the
    /// colorizer legend window, the property sync watcher and usage reporting.
    /// </summary>
    public class T4ILabsExtension : Types.Interfaces.IExtension, Types.Interfaces.IModule
    {
        public const string ClientId = "{93d490e0-9729-40e3-a6a2-7198055f7154}";

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static and left null unless GA4 is enabled at Activate; SendEventToGa checks for null,
        /// so events are dropped while reporting is off.
        /// </summary>
        private static GA4.Ga4EventsLogger ga4EventsLogger;

        private readonly PrileLinConfig config;

        private AfterSaveSketchActivatorWrapper afterSaveSketchActivatorWrapper;
        /// <summary>
        /// Static so LegendWindow can hand it out without an extension instance; each Activate
        /// replaces it.
        /// </summary>
        private static Colorizer.LegendWindow legendWindow;
        private AutoProperties.AppEventsWatcher appEventsWatcher;
        // Private fields referencing the Inventor application
        private Application inventor;

        private Commands.CreateFixedWorkPointCmd createFixedWorkPointCmd;
        private Commands.EditFixedWorkPointCmd editFixedWorkPointCmd;
        private Commands.EditSettingsCmd editSettingsCmd;
        private Commands.AlignWeldmentHatchesCmd alignWeldmentHatchesCmd;
        private Commands.ComponentsRandomColorCmd componentsRandomColorCmd;
        private Commands.ColorizerTestCmd colorizerTestCmd;
        private Commands.ComponentsRandomColorByMaterialCmd componentsRandomColorByMaterialCmd;
        private Commands.ComponentsHeatmapColorByVolumeCmd componentsHeatmapColorByVolumeCmd;
        private Commands.ComponentsHeatmapColorByMassCmd componentsHeatmapColorByMassCmd;
        private Commands.CleanupAppearancesCmd cleanupAppearancesCmd;
        private Commands.SendFeedbackCmd sendFeedbackCmd;

        /// <summary>
        /// Filled by SetupGa4 and copied into every event SendEventToGa creates, so they must be
        /// set before events are logged.
        /// </summary>
        private static string platformName;
        private static string platformVersion;
        private static string applicationName;
        private static string applicationVersion;
        /// <summary>
        /// Set in Activate; it stays null until then.
        /// </summary>
        public Types.Interfaces.IExtensionLicenseInfo ExtensionLicenseInfo { get; private set; }

        /// <summary>
        /// Always assigned by the constructor, in the try block or the fallback, so Activate and
        /// Deactivate can read it without a null check.
        /// </summary>
        private readonly Ga4Config ga4Config;
        private const string GA4_MeasurementId = "<GA4_MEASUREMENT_ID>";
        private const string GA4_ApiSecret = "<GA4_API_SECRET>";

        public T4ILabsExtension()
        {
            // Settings are read from the registry under the "T4ILabs" name and also exposed
            // through ConfigCtrl.
            var registryConfigMan = Configuration.ConfigurationHelper.GetRegistryConfigurationManager();
            config = new PrileLinConfig(registryConfigMan, "T4ILabs");
            ConfigCtrl = new T4ILabsConfigCtrl(config);

            try
            {
                var appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                // GA4 settings live in a per-user XML file under the roaming application data
                // folder.
                var logFilePath = System.IO.Path.Combine(appDataPath, @"Valrizo\Usage\T4ILabs", "GA4.xml");
                var ga4ConfigMan = Configuration.ConfigurationHelper.InitializeXmlConfiguration(logFilePath);
                ga4Config = new Ga4Config(ga4ConfigMan);
            }
            catch(Exception ex)
            {
                // If the XML file cannot be set up, an empty configuration is used so the
                // extension still loads, and the error is logged through log4net.
                ga4Config = new Ga4Config(new EmptyConfigurationManager());

                log.Error("Initialization of GA4 config failed.", ex);
            }
        }

        #region IExtension Members

        /// <summary>
        /// Everything the ribbon and Deactivate need is created here; CreateRibbonUi reads the
        /// command fields, so it must run after this method.
        /// </summary>
        internal void Activate(Application inventorApp)
        {
            inventor = inventorApp;

            if (ga4Config.Ga4Enabled)
            {
                var clientId = ga4Config.Ga4UserId;
                // First run with GA4 enabled: a new random GUID becomes the user id and is saved,
                // so later sessions report under the same client id.
                if (string.IsNullOrEmpty(clientId))
                {
                    clientId = Guid.NewGuid().ToString();
                    ga4Config.Ga4UserId = clientId;
                    ga4Config.Save();
                }

                // The platform and version strings are set before the logger exists, so no event
                // is built without them.
                SetupGa4(inventor);
                // Reads Ga4UserId again rather than the local, which holds the same value once
                // saved.
                ga4EventsLogger = new GA4.Ga4EventsLogger(GA4_MeasurementId, GA4_ApiSecret, ga4Config.Ga4UserId);
            }

            ExtensionLicenseInfo = new T4IExtensionLicenseInfo();
            CreateCommands();
            // A new legend window is created on each activation and replaces the static one.
            legendWindow = new Colorizer.LegendWindow(inventor);

            afterSaveSketchActivatorWrapper = new AfterSaveSketchActivatorWrapper(inventor);

            appEventsWatcher = new AutoProperties.AppEventsWatcher(inventor);
            // The watcher is always created, so Deactivate can stop it, but is only started when
            // the setting is on.
            if (config.EnablePropertySyncOnNewDrawing)
            {
                appEventsWatcher.Start();
            }
        }

        /// <summary>
        /// Entry point for the module interface: takes the application from the module server and
        /// runs the same activation.
        /// </summary>
        public void Activate(Types.Interfaces.IModuleServer mServer)
        {
            inventor = mServer.ThisApplication;
            Activate(inventor);
        }

        /// <summary>
        /// Buttons are defined first because CreateGui places each command's ButtonDefinition on
        /// the panels.
        /// </summary>
        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            CreateCommandButtons(ribbonUi);
            CreateGui(ribbonUi);
        }

        /// <summary>
        /// Queued usage events are posted once, synchronously, before the watchers are released;
        /// this blocks until the request returns.
        /// </summary>
        public void Deactivate()
        {
            if (ga4Config.Ga4Enabled)
            {
                ga4EventsLogger?.Send();
            }

            // This cleans up the event activation within its wrapper class.
            afterSaveSketchActivatorWrapper?.Dispose();
            // Null-conditional calls let Deactivate run even if Activate failed before creating
            // these objects.
            appEventsWatcher?.Stop();

            // Release objects.
            inventor = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        /// Event handler for event sink.
        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // Do not cancel
            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        public EvneRa.MfgCommon.Configuration.IConfiguration Config
        {
            get { return config; }
        }

        /// <summary>
        /// Built from the registry configuration in the constructor.
        /// </summary>
        public EvneRa.MfgCommon.Configuration.IConfigControl ConfigCtrl { get; }

        public string DisplayName
        {
            get { return "Be.Smart T4I Labs"; }
        }
        /// <summary>
        /// Gives other Labs code access to the single static legend window created by Activate.
        /// </summary>
        internal static Colorizer.LegendWindow LegendWindow
        {
            get { return legendWindow; }
        }

        /// <summary>
        /// One instance per command; the registry-backed config is only passed to the workpoint and
        /// settings commands.
        /// </summary>
        private void CreateCommands()
        {
            createFixedWorkPointCmd = new Commands.CreateFixedWorkPointCmd(inventor, config);
            editFixedWorkPointCmd = new Commands.EditFixedWorkPointCmd(inventor, config);
            editSettingsCmd = new Commands.EditSettingsCmd(inventor, config);
            alignWeldmentHatchesCmd = new Commands.AlignWeldmentHatchesCmd(inventor);
            componentsRandomColorCmd = new Commands.ComponentsRandomColorCmd(inventor);
            colorizerTestCmd = new Commands.ColorizerTestCmd(inventor);
            componentsRandomColorByMaterialCmd = new Commands.ComponentsRandomColorByMaterialCmd(inventor);
            componentsHeatmapColorByVolumeCmd = new Commands.ComponentsHeatmapColorByVolumeCmd(inventor);
            componentsHeatmapColorByMassCmd = new Commands.ComponentsHeatmapColorByMassCmd(inventor);
            cleanupAppearancesCmd = new Commands.CleanupAppearancesCmd(inventor);
            sendFeedbackCmd = new Commands.SendFeedbackCmd(inventor);
        }

        /// <summary>
        /// Each call registers one command with its label, icon, tooltip texts and Inventor command
        /// type; most take one CommandIcon, while the settings and feedback commands take separate
        /// light and dark theme images.
        /// </summary>
        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {
            // Create create workpoint button definition for T4I UI

            var commandIcon = 
                new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.T4I_Labs);
            // The same workpoint icon set is shared by the button on the Labs panels and the one
            // added to Inventor's work features panel.
            var icon = new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.HxCreateWorkPoint);
            ribbonUi.CreateCommandButton(createFixedWorkPointCmd,
                                            "Fixed Workpoint",
                                            icon,
                                            "Create fixed workpoint",
                                            "Create fixed workpoint",
                                            CommandTypesEnum.kEditMaskCmdType);

            var icon2 = new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.HxEditWorkPoint);
            ribbonUi.CreateCommandButton(editFixedWorkPointCmd,
                                            "Edit Workpoint",
                                            icon2,
                                            "Edit fixed workpoint",
                                            "Edit fixed workpoint",
                                            CommandTypesEnum.kEditMaskCmdType);

            ribbonUi.CreateCommandButton(alignWeldmentHatchesCmd,
                                            "Align hatches",
                                            commandIcon,
                                            "Align weldment hatches to the one direction",
                                            "Align weldment hatches to the one direction",
                                            CommandTypesEnum.kEditMaskCmdType);

            // Registered as a query-only command, unlike the editing and coloring commands.
            ribbonUi.CreateCommandButton(editSettingsCmd,
                                            "Edit Settings",
                                           Properties.Resources.EditSettingsCmd_Ico_Light,
                                           Properties.Resources.EditSettingsCmd_Ico_Dark,
                                            "Edit settings of T4I Labs",
                                            "Edit settings of T4I Labs",
                                            CommandTypesEnum.kQueryOnlyCmdType);

            ribbonUi.CreateCommandButton(componentsRandomColorCmd,
                                            "Random colors",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Random),
                                            "Set random colors to assembly components",
                                            "Set random colors to assembly components",
                                            CommandTypesEnum.kNonShapeEditCmdType);
            ribbonUi.CreateCommandButton(colorizerTestCmd,
                                            "Set colors",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Settings),
                                            "Set colors to assembly components by property value",
                                            "Set colors to assembly components by property value",
                                            CommandTypesEnum.kNonShapeEditCmdType);
            ribbonUi.CreateCommandButton(componentsRandomColorByMaterialCmd,
                                            "Set colors by Material",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Random),
                                            "Set colors to assembly components by material",
                                            "Set colors to assembly components by material",
                                            CommandTypesEnum.kNonShapeEditCmdType);
            ribbonUi.CreateCommandButton(componentsHeatmapColorByVolumeCmd,
                                            "Highlight by Volume",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Heatmap),
                                            "Set colors to assembly components by volume",
                                            "Set colors to assembly components by volume",
                                            CommandTypesEnum.kNonShapeEditCmdType);
            ribbonUi.CreateCommandButton(componentsHeatmapColorByMassCmd,
                                            "Highlight by Mass",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Heatmap),
                                            "Set colors to assembly components by mass",
                                            "Set colors to assembly components by mass",
                                            CommandTypesEnum.kNonShapeEditCmdType);
            ribbonUi.CreateCommandButton(cleanupAppearancesCmd,
                                            "Cleanup colors",
                                            new EvneRa.InventorCommon.CommandBase.CommandIcon(Properties.Resources.SetColor_Cleanup),
                                            "Cleanup appearances and reset occurrences appearance override",
                                            "Cleanup appearances and reset occurrences appearance override",
                                            CommandTypesEnum.kNonShapeEditCmdType);

            ribbonUi.CreateCommandButton(sendFeedbackCmd,
                              "Send feedback",
                              Properties.Resources.Labs_send_feedback_LightUI,
                              Properties.Resources.Labs_send_feedback_DarkUI,
                              "Send feedback or ideas to T4I team.",
                              "Send feedback or ideas to T4I team.",
                              CommandTypesEnum.kNonShapeEditCmdType);
        }

        /// <summary>
        /// Creates a "Be.Smart Labs" tab with one Labs panel in each of the assembly, part and
        /// drawing ribbons, then adds buttons; in AddButton the boolean selects the large icon.
        /// </summary>
        private void CreateGui(T4IRibbonUi ribbonUi)
        {
            var titleOfT4IExtensionsPanel = "Be.Smart T4I Labs";

            // This is the code that inserts the command buttons within the tab area of the ribbon.
            var titleOfT4ITabInRibbon = "Be.Smart Labs";

            // For the individual ribbons, TAB string and RIBBON PANEL do not correspond.  This is the R.P. another level down for the sketched-based features (e.g., Extrude ,...)
            var panelIdAsm = "Valrizo.T4ILabs.AsmPanel";
            // Panel ids identify the panels within their tabs; the drawing id uses the same text
            // as the assembly id.
            var panelIdPrt = "Valrizo.T4ILabs.PrtPanel";
            var panelIdDrw = "Valrizo.T4ILabs.AsmPanel";

            var tabIdAssembly = "Valrizo.T4I.AsmTab";
            var tabIdParts = "Valrizo.T4I.PrtTab";
            var tabIdDrawing = "Valrizo.T4I.DrwTab";

            // Each ribbon type gets its own tab id, so the three tabs are created separately
            // though they share a title.
            RibbonTab t4iTabAssembly = ribbonUi.CreateRibbonTab(ribbonUi.Ribbons.AssemblyRibbon, titleOfT4ITabInRibbon, tabIdAssembly, "");
            RibbonTab t4iTabParts = ribbonUi.CreateRibbonTab(ribbonUi.Ribbons.PartRibbon, titleOfT4ITabInRibbon, tabIdParts, "");
            RibbonTab t4iTabDrawing = ribbonUi.CreateRibbonTab(ribbonUi.Ribbons.DrawingRibbon, titleOfT4ITabInRibbon, tabIdDrawing, "");

            // The RibbonTab and a name for the RibbonPanel go into the following.
            RibbonPanel t4iExtensionsPanelOnAssemblyTab = ribbonUi.CreateRibbonPanel(t4iTabAssembly, titleOfT4IExtensionsPanel, panelIdAsm, "");
            // All three panels share the title "Be.Smart T4I Labs".
            RibbonPanel t4iExtensionsPanelOnPartTab = ribbonUi.CreateRibbonPanel(t4iTabParts, titleOfT4IExtensionsPanel, panelIdPrt, "");
            RibbonPanel t4iExtensionsPanelOnDrawingTab = ribbonUi.CreateRibbonPanel(t4iTabDrawing, titleOfT4IExtensionsPanel, panelIdDrw, "");

            //The ID 'id_PanelA_ModelWorkFeatures' is an internal name of Workpoint RibbonPanel in Inventor
            var workfeaturesPanelInPrtTab = ribbonUi.Ribbons.Part.TabModel.RibbonPanels["id_PanelA_ModelWorkFeatures"];

            // The assembly panel holds the workpoint commands, the coloring commands and then
            // settings and feedback, split by separators.
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(createFixedWorkPointCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(editFixedWorkPointCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddSeparator();
            // The four bulk coloring commands use small icons so they take less room than the
            // other buttons.
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(componentsRandomColorCmd.ButtonDefinition, false);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(componentsRandomColorByMaterialCmd.ButtonDefinition, false);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(componentsHeatmapColorByVolumeCmd.ButtonDefinition, false);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(componentsHeatmapColorByMassCmd.ButtonDefinition, false);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(colorizerTestCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(cleanupAppearancesCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddSeparator();
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(editSettingsCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnAssemblyTab.CommandControls.AddButton(sendFeedbackCmd.ButtonDefinition, true);

            // The part panel gets only the workpoint commands plus settings and feedback.
            t4iExtensionsPanelOnPartTab.CommandControls.AddButton(createFixedWorkPointCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnPartTab.CommandControls.AddButton(editFixedWorkPointCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnPartTab.CommandControls.AddSeparator();
            t4iExtensionsPanelOnPartTab.CommandControls.AddButton(editSettingsCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnPartTab.CommandControls.AddButton(sendFeedbackCmd.ButtonDefinition, true);

            //To add the button into an existing panel in the modeling tab use static variable for that panel. 
            workfeaturesPanelInPrtTab.CommandControls.AddButton(createFixedWorkPointCmd.ButtonDefinition, false); 
            // Both workpoint buttons also go, with small icons, into Inventor's own work features
            // panel on the part model tab.
            workfeaturesPanelInPrtTab.CommandControls.AddButton(editFixedWorkPointCmd.ButtonDefinition, false); 

            // The drawing panel offers hatch alignment plus settings and feedback.
            t4iExtensionsPanelOnDrawingTab.CommandControls.AddButton(alignWeldmentHatchesCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnDrawingTab.CommandControls.AddSeparator();
            t4iExtensionsPanelOnDrawingTab.CommandControls.AddButton(editSettingsCmd.ButtonDefinition, true);
            t4iExtensionsPanelOnDrawingTab.CommandControls.AddButton(sendFeedbackCmd.ButtonDefinition, true);
        }

        /// <summary>
        /// Fills the static strings copied into every GA4 event; called from Activate only when GA4
        /// is enabled.
        /// </summary>
        private static void SetupGa4(Application inventor)
        {
            platformName = "INV";
            // Inventor's major and minor version joined by a dot, for example major 27 and minor 1
            // give "27.1".
            platformVersion = $"{inventor.SoftwareVersion.Major}.{inventor.SoftwareVersion.Minor}";
            applicationName = "T4ILabs";
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            applicationVersion = $"{version.Major}.{version.Minor}";
        }

        /// <summary>
        /// Queues one event with the given name and status; nothing is sent until Deactivate calls
        /// Send, and repeated equal events raise one entry's count.
        /// </summary>
        internal static void SendEventToGa(string eventName, int status)
        {
            if(ga4EventsLogger == null)
            {
                return;
            }

            // The event copies the current static strings, so it carries the values set by the
            // last SetupGa4.
            ga4EventsLogger.AddEvent(new GA4.Ga4EventsLogger.Ga4Event(eventName, platformName, platformVersion, applicationName, applicationVersion, status));
        }
    }
}
