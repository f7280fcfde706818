/*
 * Implements IModule to add a helpdesk module to Inventor. Activate stores the module server and
 * its application, sets the resource culture, and builds the HelpdeskConfig and the twelve command
 * objects that the ribbon code reads. CreateRibbonUi registers a button for each command and
 * builds a classic and a compact Helpdesk panel on each of the default assembly, part and drawing
 * tabs. It then creates the quick-start and feedback dockable windows. Most commands share one
 * HelpdeskTools built over the same config, and Deactivate removes the two windows.
 */
using System.IO;
using System.Reflection;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Inventor;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Helpdesk.Commands;
using Valrizo.T4I.Helpdesk.Configuration;
using Valrizo.T4I.Helpdesk.Tools;
using log4net;

namespace Valrizo.T4I.Helpdesk
{
    public class Helpdesk : IModule
    {
        /// <summary>
        /// The logger is named after Helpdesk: inside this static initializer GetCurrentMethod
        /// returns the type initializer, and its DeclaringType is this class.
        /// </summary>
        private static readonly ILog log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const string MimeNo_Helpdesk_PrtPanel = "MimeNo_PrtPanel_Helpdesk";
        private const string MimeNo_Helpdesk_DrwPanel = "MimeNo_DrwPanel_Helpdesk";
        private const string MimeNo_Helpdesk_AsmPanel = "MimeNo_AsmPanel_Helpdesk";

        /// <summary>
        /// The single HelpdeskConfig built in Activate is also exposed as Config, wrapped by
        /// ConfigCtrl, handed to HelpdeskTools and passed directly to StartTeamViewerCmd.
        /// </summary>
        private HelpdeskConfig c;
        /// <summary>
        /// Every command field stays null until Activate assigns it. CreateRibbonUi and both panel
        /// builders dereference these fields, so calling them before Activate throws
        /// NullReferenceException.
        /// </summary>
        private CaptureInventorWindowCmd captureInventorWindowCmd;
        private CaptureScreenCmd captureScreenCmd;
        private DeleteHelpdeskFolderCmd deleteHelpdeskFolderCmd;
        private Inventor.Application inventor;
        private IModuleServer moduleServer;
        private OpenHelpdeskFolderCmd openHelpdeskFolderCmd;
        private OpenHelpdeskWebCmd openHelpdeskWebCmd;
        private OpenHelpWebpageCmd openHelpWebpageCmd;
        private OpenWeTransferCmd openWeTransferCmd;
        private SaveSystemInfoCmd saveSystemInfoCmd;
        private StartTeamViewerCmd startTeamViewerCmd;
        private ZipHelpdeskFolderCmd zipHelpdeskFolderCmd;
        private ShowQsgWindowCmd showQsgWindowCmd;
        private ShowFeedbackWindowCmd showFeedbackWindowCmd;

        /// <summary>
        /// Each entry pairs a region name with a support web address and a download address, and
        /// the last entry is named "Default". The array is static, so every instance shares it.
        /// </summary>
        internal static SupportCountryInfo[] SupportCountryInfos =
        {
            new SupportCountryInfo("Australia and New Zealand", "https://support-au.example/hc/en-au/requests/new", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Belgium", "https://support.example/be-nl/diensten/support", "https://get.teamviewer.com/example-be"),
            new SupportCountryInfo("Czech Republic and Slovakia", "http://helpdesk-cz.example", "https://helpdesk-cz.example/TeamViewerQS.exe"),
            new SupportCountryInfo("Finland", "https://support-fi.example/hc/fi", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("France", "https://support.example/fr-fr/services/assistance-technique", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Hungary", "https://support.example/hu-hu/szolgaltatasok/tamogatas", "https://get.teamviewer.com/example-hu"),
            new SupportCountryInfo("India", "https://support.example/in-en/services/support", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Netherlands", "https://support-nl.example/hc/nl-nl/", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Poland", "https://service-pl.example", "https://get.teamviewer.com/example-pl"),
            new SupportCountryInfo("Portugal", "https://support.example/pt-pt/servicos/suporte", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Spain", "https://support.example/es-es", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Turkey", "https://support-tr.example", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("United Kingdom", "https://support-uk.example/hc/en-us/requests/new", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
            new SupportCountryInfo("Default", "https://support.example/", "https://download.teamviewer.com/download/TeamViewerQS.exe"),
        };

        /// <summary>
        /// Both windows are constructed in Activate, created in CreateRibbonUi and removed in
        /// Deactivate.
        /// </summary>
        private QuickStartGuideWindow quickStartGuideWindow;
        private FeedbackWindow feedbackWindow;
        
        public EvneRa.MfgCommon.Configuration.IConfiguration Config { get; set; }

        public EvneRa.MfgCommon.Configuration.IConfigControl ConfigCtrl { get; set; }

        /// <summary>
        /// The resource is read on every access, so the name follows the Resources.Culture set in
        /// Activate.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.Module_DisplayName; }
        }

        /// <summary>
        /// Only wires up state and touches no ribbon, so CreateRibbonUi has to run after it.
        /// </summary>
        public void Activate(IModuleServer mServer)
        {
            moduleServer = mServer;
            inventor = mServer.ThisApplication;
            // This is set before HelpdeskConfig is built, because its constructor reads
            // Module_DisplayName from these resources. Setting it later would give that name in
            // the culture that was in effect before this line.
            Properties.Resources.Culture = mServer.Culture;

            c = new HelpdeskConfig(mServer.ConfigurationManager);

            Config = c;
            // Config and ConfigCtrl wrap the same instance c, so edits made through the control
            // reach the object the commands and tools read.
            ConfigCtrl = new Configuration.HelpdeskConfigCtrl(c);

            quickStartGuideWindow = new QuickStartGuideWindow(inventor, mServer);
            feedbackWindow = new FeedbackWindow(inventor, mServer);
            // One HelpdeskTools over c is shared by the capture, folder, web, zip and transfer
            // commands. SaveSystemInfoCmd gets only the server, StartTeamViewerCmd gets the config
            // itself, and the two Show commands get their windows.
            HelpdeskTools helpdeskTools = new HelpdeskTools(c);

            captureInventorWindowCmd = new CaptureInventorWindowCmd(mServer, helpdeskTools);
            captureScreenCmd = new CaptureScreenCmd(mServer, helpdeskTools);
            deleteHelpdeskFolderCmd = new DeleteHelpdeskFolderCmd(mServer, helpdeskTools);
            openHelpdeskFolderCmd = new OpenHelpdeskFolderCmd(mServer, helpdeskTools);
            openHelpdeskWebCmd = new OpenHelpdeskWebCmd(mServer, helpdeskTools);
            saveSystemInfoCmd = new SaveSystemInfoCmd(mServer);
            zipHelpdeskFolderCmd = new ZipHelpdeskFolderCmd(mServer, helpdeskTools);
            startTeamViewerCmd = new StartTeamViewerCmd(mServer, c);
            openWeTransferCmd = new OpenWeTransferCmd(mServer, helpdeskTools);
            openHelpWebpageCmd = new OpenHelpWebpageCmd(mServer, helpdeskTools);
            showQsgWindowCmd = new ShowQsgWindowCmd(mServer, quickStartGuideWindow);
            showFeedbackWindowCmd = new ShowFeedbackWindowCmd(mServer, feedbackWindow);
        }

        /// <summary>
        /// Works in three steps: register each command's button with its texts and icons, fill the
        /// classic panels and then the compact ones, and create the two windows. Six panels result,
        /// one of each layout on each of the assembly, part and drawing tabs.
        /// </summary>
        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            CreateCommandButtons(ribbonUi);
            CreateRibbonUiClassic(ribbonUi);
            CreateRibbonUiCompact(ribbonUi);

            // The quick-start window is created visible, while the feedback window is created
            // hidden.
            quickStartGuideWindow.Create(visible: true);
            feedbackWindow.Create(false);
        }

        /// <summary>
        /// Compact panels are titled "Helpdesk" and their internal names end in _v2. These differ
        /// from the classic _v1 names, so each of the six panels has its own internal name.
        /// </summary>
        private void CreateRibbonUiCompact(T4IRibbonUi ribbonUi)
        {
            var helpdeskPanelAsm = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, "Helpdesk", "MimeNo_AsmPanel_Helpdesk_v2");
            var helpdeskPanelPrt = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, "Helpdesk", "MimeNo_PrtPanel_Helpdesk_v2");
            var helpdeskPanelDrw = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, "Helpdesk", "MimeNo_DrwPanel_Helpdesk_v2");

            AddControlsToHelpdeskPanelCompact(helpdeskPanelAsm);
            AddControlsToHelpdeskPanelCompact(helpdeskPanelPrt);
            AddControlsToHelpdeskPanelCompact(helpdeskPanelDrw);

        }

        /// <summary>
        /// Classic panels are titled "Helpdesk -" and their internal names end in _v1; each one
        /// gets every command as a separate control.
        /// </summary>
        private void CreateRibbonUiClassic(T4IRibbonUi ribbonUi)
        {
            var helpdeskPanelAsm = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab, "Helpdesk -", "MimeNo_AsmPanel_Helpdesk_v1");
            var helpdeskPanelPrt = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab, "Helpdesk -", "MimeNo_PrtPanel_Helpdesk_v1");
            var helpdeskPanelDrw = ribbonUi.CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab, "Helpdesk -", "MimeNo_DrwPanel_Helpdesk_v1");

            AddControlsToHelpdeskPanel(helpdeskPanelAsm);
            AddControlsToHelpdeskPanel(helpdeskPanelPrt);
            AddControlsToHelpdeskPanel(helpdeskPanelDrw);
        }
        
        /// <summary>
        /// The null-conditional calls let Deactivate complete even when Activate never got as far
        /// as creating the windows. The command objects are not released here.
        /// </summary>
        public void Deactivate()
        {
            log.Info("Start");

            quickStartGuideWindow?.Remove();
            feedbackWindow?.Remove();

            log.Info("Successful");
        }

        public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context,
            out HandlingCodeEnum handlingCode)
        {
            // The module does nothing on save, so it never cancels one: every save reports
            // kEventNotHandled.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            log.Info("Start");

            log.Info("Successful");
        }

        /// <summary>
        /// The first seven buttons use the default icon size, and the last four pass true for a
        /// large icon, with a separator before the feedback button. The transfer command goes into
        /// the slideout, which Inventor shows only when the panel is expanded.
        /// </summary>
        public void AddControlsToHelpdeskPanel(RibbonPanel helpdeskPanel)
        {
            helpdeskPanel.CommandControls.AddButton(captureInventorWindowCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(captureScreenCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(saveSystemInfoCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(openHelpdeskFolderCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(zipHelpdeskFolderCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(deleteHelpdeskFolderCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(openHelpdeskWebCmd.ButtonDefinition);
            helpdeskPanel.CommandControls.AddButton(startTeamViewerCmd.ButtonDefinition, true);
            helpdeskPanel.CommandControls.AddButton(openHelpWebpageCmd.ButtonDefinition, true);
            helpdeskPanel.CommandControls.AddButton(showQsgWindowCmd.ButtonDefinition, true);
            helpdeskPanel.CommandControls.AddSeparator();
            helpdeskPanel.CommandControls.AddButton(showFeedbackWindowCmd.ButtonDefinition, true);

            helpdeskPanel.SlideoutControls.AddButton(openWeTransferCmd.ButtonDefinition);
        }

        /// <summary>
        /// Groups the first eight commands, from the helpdesk web link to the remote-support start,
        /// into one most-recently-used split button that shows one of them at a time. The help
        /// page, quick-start guide and feedback stay as separate large buttons, and the transfer
        /// command again goes into the slideout.
        /// </summary>
        public void AddControlsToHelpdeskPanelCompact(RibbonPanel helpdeskPanel)
        {
            // Each call builds a new collection from Inventor's TransientObjects, one per panel.
            // The order of the Add calls sets the order of the entries in the split button's list.
            var buttonCollection = moduleServer.ThisApplication.TransientObjects.CreateObjectCollection();

            buttonCollection.Add(openHelpdeskWebCmd.ButtonDefinition);
            buttonCollection.Add(captureInventorWindowCmd.ButtonDefinition);
            buttonCollection.Add(captureScreenCmd.ButtonDefinition);
            buttonCollection.Add(saveSystemInfoCmd.ButtonDefinition);
            buttonCollection.Add(openHelpdeskFolderCmd.ButtonDefinition);
            buttonCollection.Add(zipHelpdeskFolderCmd.ButtonDefinition);
            buttonCollection.Add(deleteHelpdeskFolderCmd.ButtonDefinition);
            buttonCollection.Add(startTeamViewerCmd.ButtonDefinition);

            // Passing true asks for a large icon on the split button, matching the large buttons
            // that follow it.
            helpdeskPanel.CommandControls.AddSplitButtonMRU(buttonCollection, true);
            helpdeskPanel.CommandControls.AddButton(openHelpWebpageCmd.ButtonDefinition, true);
            helpdeskPanel.CommandControls.AddButton(showQsgWindowCmd.ButtonDefinition, true);
            helpdeskPanel.CommandControls.AddSeparator();
            helpdeskPanel.CommandControls.AddButton(showFeedbackWindowCmd.ButtonDefinition, true);

            helpdeskPanel.SlideoutControls.AddButton(openWeTransferCmd.ButtonDefinition);
        }

        /// <summary>
        /// Registers each command with its display name, light and dark icons, description and
        /// tooltip from the module resources. Every command gets the same type flags: query-only
        /// combined with shape-edit.
        /// </summary>
        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {
            ribbonUi.CreateCommandButton(captureInventorWindowCmd, Properties.Resources.oCaptureInventorWindowCmdDisplayName, Properties.Resources.CaptureInventorWindowCmd_Ico_Light, Properties.Resources.CaptureInventorWindowCmd_Ico_Dark, Properties.Resources.oCaptureInventorWindowCmdDescription, Properties.Resources.oCaptureInventorWindowCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(captureScreenCmd, Properties.Resources.oCaptureScreenCmdDisplayName, Properties.Resources.CaptureScreenCmd_Ico_Light, Properties.Resources.CaptureScreenCmd_Ico_Dark, Properties.Resources.oCaptureScreenCmdDescription, Properties.Resources.oCaptureScreenCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(deleteHelpdeskFolderCmd, Properties.Resources.oDeleteHelpdeskFolderCmdDisplayName, Properties.Resources.DeleteHelpdeskFolderCmd_Ico_Light, Properties.Resources.DeleteHelpdeskFolderCmd_Ico_Dark, Properties.Resources.oDeleteHelpdeskFolderCmdDescription, Properties.Resources.oDeleteHelpdeskFolderCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(openHelpdeskFolderCmd, Properties.Resources.oOpenHelpdeskFolderCmdDisplayName, Properties.Resources.OpenHelpdeskFolderCmd_Ico_Light, Properties.Resources.OpenHelpdeskFolderCmd_Ico_Dark, Properties.Resources.oOpenHelpdeskFolderCmdDescription, Properties.Resources.oOpenHelpdeskFolderCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(openHelpdeskWebCmd, Properties.Resources.oOpenHelpdeskWebCmdDisplayName, Properties.Resources.OpenHelpdeskWebCmd_Ico_Light, Properties.Resources.OpenHelpdeskWebCmd_Ico_Dark, Properties.Resources.oOpenHelpdeskWebCmdDescription, Properties.Resources.oOpenHelpdeskWebCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(saveSystemInfoCmd, Properties.Resources.oSaveSystemInfoCmdDisplayName, Properties.Resources.SaveSystemInfoCmd_Ico_Light, Properties.Resources.SaveSystemInfoCmd_Ico_Dark, Properties.Resources.oSaveSystemInfoCmdDescription, Properties.Resources.oSaveSystemInfoCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(zipHelpdeskFolderCmd, Properties.Resources.oZipHelpdeskFolderCmdDisplayName, Properties.Resources.ZipHelpdeskFolderCmd_Ico_Light, Properties.Resources.ZipHelpdeskFolderCmd_Ico_Dark, Properties.Resources.oZipHelpdeskFolderCmdDescription, Properties.Resources.oZipHelpdeskFolderCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(startTeamViewerCmd, Properties.Resources.startTeamViewerCmdDisplayName, Properties.Resources.StartTeamViewerCmd_Ico_Light, Properties.Resources.StartTeamViewerCmd_Ico_Light, Properties.Resources.startTeamViewerCmdDescription, Properties.Resources.startTeamViewerCmdToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(openWeTransferCmd, Properties.Resources.OpenWeTransferCmd_DisplayName, Properties.Resources.OpenWeTransferCmd_Ico_Light, Properties.Resources.OpenWeTransferCmd_Ico_Dark, Properties.Resources.OpenWeTransferCmd_Description, Properties.Resources.OpenWeTransferCmd_ToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(openHelpWebpageCmd, Properties.Resources.OpenHelpWebpageCmd_DisplayName, Properties.Resources.OpenHelpWebpageCmd_Ico_Light, Properties.Resources.OpenHelpWebpageCmd_Ico_Dark, Properties.Resources.OpenHelpWebpageCmd_Description, Properties.Resources.OpenHelpWebpageCmd_ToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(showQsgWindowCmd, Properties.Resources.ShowQsgWindowCmd_DisplayName, Properties.Resources.ShowQsgWindowCmd_Ico_Light, Properties.Resources.ShowQsgWindowCmd_Ico_Dark, Properties.Resources.ShowQsgWindowCmd_Description, Properties.Resources.ShowQsgWindowCmd_ToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
            ribbonUi.CreateCommandButton(showFeedbackWindowCmd, Properties.Resources.ShowFeedbackWindowCmd_DisplayName, Properties.Resources.ShowFeedbackWindowCmd_Ico_Light, Properties.Resources.ShowFeedbackWindowCmd_Ico_Dark, Properties.Resources.ShowFeedbackWindowCmd_Description, Properties.Resources.ShowFeedbackWindowCmd_ToolTip, CommandTypesEnum.kQueryOnlyCmdType | CommandTypesEnum.kShapeEditCmdType);
        }
    }
}
