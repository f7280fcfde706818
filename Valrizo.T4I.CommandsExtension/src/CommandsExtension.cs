/*
 * Plugs a set of Inventor commands into the host as an IModule. Activate builds the shared
 * configuration, creates each command object once, adds a hidden dockable window, subscribes to
 * context-menu events and, if a setting allows it, starts the save-and-return-to-sketch helper.
 * CreateRibbonUi then creates the button definitions and places those same definitions on three
 * ribbon layouts: classic custom panels, compact custom panels with large icons and slide-outs,
 * and additions to Inventor's built-in panels. Each time a context menu opens, the handler may
 * insert the open-containing-folder and visibility buttons, depending on configuration flags and
 * the current selection. Deactivate disposes the sketch helper and deletes the dockable window.
 * The configuration and the command fields are set in Activate and read by the ribbon and
 * context-menu methods, so Activate has to run before any of them.
 */
using System;
using System.Drawing;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.T4I.CommandsExtension.Commands;
using Valrizo.T4I.CommandsExtension.Commands.Assembly;
using Valrizo.T4I.CommandsExtension.Commands.Drawing;
using Valrizo.T4I.CommandsExtension.Commands.Sketch;
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.CommandsExtension.PublishiMates;
using Valrizo.T4I.CommandsExtension.PushParameters;
using Valrizo.T4I.CommandsExtension.SaveAndReturnToSketch;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using log4net;

namespace Valrizo.T4I.CommandsExtension
{
    /// <summary>
    /// Lifetime runs in this order: Activate sets up state, CreateRibbonUi places buttons, the
    /// context-menu handler runs on every right-click, and Deactivate tears down the sketch helper
    /// and the dockable window.
    /// </summary>
    public class CommandsExtension : IModule
    {
        /// <summary>
        /// One static logger for the class, named after the declaring type, so all instances write
        /// to the same log category.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()
            .DeclaringType);

        /// <summary>
        /// Created in Activate and passed to most command constructors, so it must be assigned
        /// before CreateCommands runs; the context-menu helpers read its flags on every menu.
        /// </summary>
        private CommandExtensionsConfig c;

        /// <summary>
        /// Used as the internal name of the model player dockable window; being public, other code
        /// can refer to the same window by this name.
        /// </summary>
        public const string mimenoModelplayer = "MimeNo:ModelPlayer";

        /// <summary>
        /// Kept from Activate; CreateCommands and IconByTheme read it, so neither can run before
        /// Activate has stored it.
        /// </summary>
        private IModuleServer moduleServer;
        /// <summary>
        /// Stored in a field so the event source that the OnContextMenu handler is attached to
        /// stays referenced by the module while it is active.
        /// </summary>
        private UserInputEvents userInputEvents;
        /// <summary>
        /// Created in Activate and deleted in Deactivate; it stays null if window creation never
        /// ran, which is why Deactivate uses the null-conditional call.
        /// </summary>
        private DockableWindow modelPlayerDockableWindow;
        /// <summary>
        /// Stays null when EnableSaveAndReturnToSketch is off at activation; Deactivate disposes it
        /// only when it exists.
        /// </summary>
        private AfterSaveSketchActivatorWrapper afterSaveSketchActivatorWrapper;

        /// <summary>
        /// Each command field below is created once in CreateCommands, and its ButtonDefinition is
        /// then reused by all three ribbon layouts and, for some, by the context menu.
        /// </summary>
        private AllProjectedEntitiesAsConstructionCmd allProjectedEntitiesAsConstructionCmd;
        private ProjectOriginCmd projectOriginCmd;
        private PlayModelHistoryCmd playModelHistoryCmd;

        /// <summary>
        /// The drawing-annotation commands from here through centerDimensionTextCmd all receive the
        /// configuration object in their constructors.
        /// </summary>
        private EDimAddDiameterCmd eDimAddDiameterCmd;
        private EDimAddChamferCmd eDimAddChamferCmd;
        private EDimAddParenthesesCmd eDimAddParenthesesCmd;
        private EDimHoleDiamAndToleranceCmd eDimHoleDiamAndToleranceCmd;
        private EDimMetricThreadCmd eDimMetricThreadCmd;
        private EDimResetTextToDefaultCmd eDimResetTextToDefaultCmd;
        private EDimSetToHalfCmd eDimSetToHalfCmd;
        private EDimDefaultToleranceCmd eDimDefaultToleranceCmd;
        private AlignWeldmentHatchesCmd alignWeldmentHatchesCmd;
        private CenterDimensionTextCmd centerDimensionTextCmd;

        /// <summary>
        /// The assembly and BOM commands are built from the module server alone, without the
        /// configuration.
        /// </summary>
        private MoveComponentToOriginCmd moveComponentToOriginCmd;
        private SyncStructuredItemNumbersCmd syncStructuredItemNumbersCmd;
        private UpdateStructuredItemNumbersCmd updateStructuredItemNumbersCmd;
        private CopyItemNumbersFromPartsOnlyToStructuredViewCmd copyItemNumbersFromPartsOnlyToStructuredViewCmd;
        private CopyPartsOnlyItemNumbersCmd copyPartsOnlyItemNumbersCmd;
        private PushParametersCmd pushParametersCmd;
        private PublishiMatesCmd publishiMatesCmd;

        /// <summary>
        /// Not placed on any ribbon panel here; it only appears through the context menu, in
        /// AddOpenContainingFolderCmd.
        /// </summary>
        private OpenContainingFolderCmd openContainingFolderCmd;

        /// <summary>
        /// Shares one button definition across the part and assembly panels of every layout.
        /// </summary>
        private HideAllWorkFeturesCmd hideAllWorkFeturesCmd;
        /// <summary>
        /// Like openContainingFolderCmd, it only reaches the user through the context menu, in
        /// AddUssVisibilityCmd.
        /// </summary>
        private UssVisibilityCmd ussVisibilityCmd;
        private CameraSyncCmd cameraSyncCmd;

        /// <summary>
        /// Set in Activate to the same object as the private field c, so callers of this property
        /// and the commands see one configuration instance.
        /// </summary>
        public Valrizo.EvneRa.MfgCommon.Configuration.IConfiguration Config { get; set; }
        public Valrizo.EvneRa.MfgCommon.Configuration.IConfigControl ConfigCtrl { get; set; }
        /// <summary>
        /// Passed along with the configuration manager when the configuration is created in
        /// Activate.
        /// </summary>
        public string DisplayName => "CommandExtensions";

        /// <summary>
        /// Order matters: the configuration exists before the commands that receive it, and the
        /// commands before CreateRibbonUi reads their button definitions.
        /// </summary>
        public void Activate(IModuleServer mServer)
        {
            log.Info("Start");

            // Must be stored before CreateCommands, which passes this field to every command
            // constructor.
            moduleServer = mServer;
            // Setting the resource culture here, before any strings are read, makes the window
            // title, panel names and button texts follow the host's culture.
            Resources.Culture = mServer.Culture;

            // Built before the commands because most of their constructors take it as an argument.
            c = new CommandExtensionsConfig(mServer.ConfigurationManager, DisplayName);
            Config = c;

            CreateCommands();
            // Needs the resource culture already set, because the window title comes from
            // Resources.
            CreateModelPlayerDockableWindow(mServer);

            // The handler added below runs on every context menu in the session, not only in one
            // document.
            userInputEvents = mServer.ThisApplication.CommandManager.UserInputEvents;
            userInputEvents.OnContextMenu += UserInputEvents_OnContextMenu;

            // Read once here, so a change of the setting takes effect at the next start.
            if (c.EnableSaveAndReturnToSketch)
                afterSaveSketchActivatorWrapper = new AfterSaveSketchActivatorWrapper(mServer.ThisApplication);

            log.Info("Successful");
        }

        /// <summary>
        /// The window is created hidden and its visibility checkbox is turned off, so it can only
        /// be shown by code, not from the user-interface menu. The internal name mimenoModelplayer
        /// must be unique per client id. Creating it twice in one session would fail.
        /// </summary>
        private void CreateModelPlayerDockableWindow(IModuleServer moduleServer)
        {
            // Registers the window under the module's client id with the constant internal name
            // and a localized title.
            modelPlayerDockableWindow = moduleServer.ThisApplication.UserInterfaceManager.DockableWindows.Add(
                moduleServer.ClientId,
                mimenoModelplayer,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PlayModelHistory_DisplayName);
            // Hides the visibility checkbox, and the window starts hidden, so only code can bring
            // it up.
            modelPlayerDockableWindow.ShowVisibilityCheckBox = false;
            modelPlayerDockableWindow.Visible = false;
        }

        /// <summary>
        /// Runs each time Inventor builds a context menu; it can only add buttons to the commandBar
        /// it is given, and each helper catches its own exceptions so a failure in one does not
        /// stop the other.
        /// </summary>
        private void UserInputEvents_OnContextMenu(SelectionDeviceEnum selectionDevice, NameValueMap additionalInfo,
            CommandBar commandBar)
        {
            // The application is taken from the command bar rather than from moduleServer, and
            // both helpers query its active document and selection.
            var inventor = commandBar.Application;

            // Runs first, so when both buttons are added, the folder button is already in
            // commandBar.Controls when the visibility helper scans that collection.
            AddOpenContainingFolderCmd(commandBar, inventor);

            AddUssVisibilityCmd(commandBar, inventor);
        }

        /// <summary>
        /// Every layout method reads ButtonDefinition from the command fields, so the button
        /// creation step must come first; the three layouts are then added side by side, not as
        /// alternatives.
        /// </summary>
        public void CreateRibbonUi(T4IRibbonUi ribbonUi)
        {
            // Gives every command its name, light and dark icons, description and tooltip before
            // any panel refers to its definition.
            CreateCommandButtons(ribbonUi);

            // Each layout method has its own try/catch, so an exception in one is logged and the
            // next layout is still built.
            CreateRibbonUiClassic(ribbonUi);

            CreateRibbonUiCompact(ribbonUi);

            CreateRibbonUiBuiltIn(ribbonUi);
        }

        /// <summary>
        /// Builds five custom panels with the _v2 internal names; the true argument to
        /// CommandControls.AddButton asks for a large icon, and less-used commands go to the
        /// panel's slide-out area instead of its main row.
        /// </summary>
        private void CreateRibbonUiCompact(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");

            try
            {
                // The cast to RibbonUI is needed because CreateRibbonPanel is called on that type,
                // not on T4IRibbonUi; if ribbonUi is some other implementation, the cast throws
                // and the catch below logs it.
                var p = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.PartSketchPanel_DisplayName,
                    "MimeNo_PrtPanel_Sketch_v2");
                // The second argument true requests the large-icon form of the button.
                p.CommandControls.AddButton(allProjectedEntitiesAsConstructionCmd.ButtonDefinition, true);
                p.CommandControls.AddButton(projectOriginCmd.ButtonDefinition, true);

                var p2 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.PartModelPanel_DisplayName,
                    "MimeNo_PrtPanel_Model_v2");
                p2.CommandControls.AddButton(hideAllWorkFeturesCmd.ButtonDefinition, true);
                // Slide-out controls appear only when the user expands the panel, so camera sync
                // and model history stay out of the main row.
                p2.SlideoutControls.AddButton(cameraSyncCmd.ButtonDefinition);
                p2.SlideoutControls.AddButton(playModelHistoryCmd.ButtonDefinition);

                // Drawing panel: nine dimension-text commands in the main row, with the weldment
                // hatch command moved to the slide-out.
                var p3 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.DrawingAnnotationsPanel_DisplayName,
                    "MimeNo_DrwPanel_Annotations_v2");
                p3.CommandControls.AddButton(eDimAddDiameterCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimHoleDiamAndToleranceCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimMetricThreadCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimAddChamferCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimDefaultToleranceCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimAddParenthesesCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimSetToHalfCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(eDimResetTextToDefaultCmd.ButtonDefinition, true);
                p3.CommandControls.AddButton(centerDimensionTextCmd.ButtonDefinition, true);
                // In the classic layout the same command sits first in the main row, ahead of a
                // separator.
                p3.SlideoutControls.AddButton(alignWeldmentHatchesCmd.ButtonDefinition);


                // The hide-work-features and camera-sync definitions placed here are the same
                // objects already placed on the part panel above.
                var p4 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.AsmModelPanel_DisplayName,
                    "MimeNo_AsmPanel_Model_v2");
                p4.CommandControls.AddButton(moveComponentToOriginCmd.ButtonDefinition, true);
                p4.CommandControls.AddButton(hideAllWorkFeturesCmd.ButtonDefinition, true);
                p4.CommandControls.AddButton(pushParametersCmd.ButtonDefinition, true);
                p4.SlideoutControls.AddButton(cameraSyncCmd.ButtonDefinition);
                p4.SlideoutControls.AddButton(publishiMatesCmd.ButtonDefinition);

                // The BOM panel has no main-row buttons in this layout; all four item-number
                // commands sit in the slide-out.
                var p5 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.AsmBomPanel_DisplayName,
                    "MimeNo_AsmPanel_BOM_v2");
                p5.SlideoutControls.AddButton(syncStructuredItemNumbersCmd.ButtonDefinition);
                p5.SlideoutControls.AddButton(copyItemNumbersFromPartsOnlyToStructuredViewCmd.ButtonDefinition);
                p5.SlideoutControls.AddButton(copyPartsOnlyItemNumbersCmd.ButtonDefinition);
                p5.SlideoutControls.AddButton(updateStructuredItemNumbersCmd.ButtonDefinition);

                log.Info("Successful");
            }
            catch (Exception e)
            {
                // A failure here leaves any panels already created in this call in place; only the
                // remaining steps are skipped.
                log.Error("Failed", e);
            }
        }

        /// <summary>
        /// Adds buttons to Inventor's own ribbon panels, looked up by their internal ids, and
        /// creates one extra panel on the drawing Annotate tab; updateStructuredItemNumbers,
        /// pushParameters, publishiMates, alignWeldmentHatches and playModelHistory are not placed
        /// here.
        /// </summary>
        private void CreateRibbonUiBuiltIn(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");

            // Every RibbonPanels[...] lookup below uses a built-in panel id; if one is not found,
            // the exception skips all later additions in this method.
            try
            {
                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Part.TabSketch.RibbonPanels["id_PanelP_2DSketchDraw"].CommandControls.AddButton(
                    allProjectedEntitiesAsConstructionCmd.ButtonDefinition);
                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Part.TabSketch.RibbonPanels["id_PanelP_2DSketchDraw"].CommandControls.AddButton(
                    projectOriginCmd.ButtonDefinition);

                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Part.TabModel.RibbonPanels["id_PanelA_ModelWorkFeatures"].CommandControls.AddButton(
                    hideAllWorkFeturesCmd.ButtonDefinition, true);

                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Part.TabView.RibbonPanels["id_PanelP_ViewWindow"].CommandControls.AddButton(
                    cameraSyncCmd.ButtonDefinition);

                // The extra drawing panel has a fixed display name and internal name, not
                // localized resources; p1 holds its CommandControls collection, not the panel
                // itself.
                var p1 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Drawing.TabAnnotate, "Be.Smart T4I",
                    "Valrizo:T4I:CommandExtensions:DrawingPanel").CommandControls;

                // These calls pass no large-icon flag, unlike the compact layout, so the same
                // definitions appear here in their default size.
                p1.AddButton(eDimAddDiameterCmd.ButtonDefinition);
                p1.AddButton(eDimHoleDiamAndToleranceCmd.ButtonDefinition);
                p1.AddButton(eDimMetricThreadCmd.ButtonDefinition);
                p1.AddButton(eDimAddChamferCmd.ButtonDefinition);
                p1.AddButton(eDimDefaultToleranceCmd.ButtonDefinition);
                p1.AddButton(eDimAddParenthesesCmd.ButtonDefinition);
                p1.AddButton(eDimSetToHalfCmd.ButtonDefinition);
                p1.AddButton(eDimResetTextToDefaultCmd.ButtonDefinition);
                p1.AddButton(centerDimensionTextCmd.ButtonDefinition);

                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Assembly.TabAssemble.RibbonPanels["id_PanelA_AssemblePosition"].CommandControls.AddButton(
                    moveComponentToOriginCmd.ButtonDefinition, true);

                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Assembly.TabAssemble.RibbonPanels["id_PanelA_ModelWorkFeatures"].CommandControls.AddButton(
                    hideAllWorkFeturesCmd.ButtonDefinition, true);

                ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Assembly.TabView.RibbonPanels["id_PanelP_ViewWindow"].CommandControls.AddButton(
                    cameraSyncCmd.ButtonDefinition);

                // The three item-number commands are added to the main row of the built-in Manage
                // panel; this layout has no slide-out.
                var p2 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).Ribbons.Assembly.TabManage.RibbonPanels["id_PanelA_AssembleManage"];
                p2.CommandControls.AddButton(copyItemNumbersFromPartsOnlyToStructuredViewCmd.ButtonDefinition);
                p2.CommandControls.AddButton(syncStructuredItemNumbersCmd.ButtonDefinition);
                p2.CommandControls.AddButton(copyPartsOnlyItemNumbersCmd.ButtonDefinition);

                log.Info("Successful");
            }
            catch (Exception e)
            {
                // As in the other layouts, the exception is logged and the additions already made
                // stay on the ribbon.
                log.Error("Failed", e);
            }
        }

        /// <summary>
        /// Builds the _v1 set of custom panels; the internal names differ from the compact _v2
        /// ones, so both sets can be created on the same tabs in the same session.
        /// </summary>
        private void CreateRibbonUiClassic(T4IRibbonUi ribbonUi)
        {
            log.Info("Start");

            try
            {
                // The " -" suffix sets these part and drawing panel titles apart from the compact
                // panels with the same resource names; the two assembly panels below have no
                // suffix, so only their internal names tell them apart.
                var p = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab,
                    $"{Valrizo.T4I.CommandsExtension.Properties.Resources.PartSketchPanel_DisplayName} -",
                    "MimeNo_PrtPanel_Sketch_v1");
                p.CommandControls.AddButton(allProjectedEntitiesAsConstructionCmd.ButtonDefinition);
                p.CommandControls.AddButton(projectOriginCmd.ButtonDefinition);

                var p2 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultPrtRibbonTab,
                    $"{Valrizo.T4I.CommandsExtension.Properties.Resources.PartModelPanel_DisplayName} -",
                    "MimeNo_PrtPanel_Model_v1");
                // Without the large-icon argument and without a slide-out, all three part-model
                // commands sit in the panel's main row.
                p2.CommandControls.AddButton(hideAllWorkFeturesCmd.ButtonDefinition);
                p2.CommandControls.AddButton(cameraSyncCmd.ButtonDefinition);
                p2.CommandControls.AddButton(playModelHistoryCmd.ButtonDefinition);

                // The drawing panel here lists the same nine dimension commands as the compact
                // layout, plus the weldment hatch command.
                var p3 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultDrwRibbonTab,
                    $"{Valrizo.T4I.CommandsExtension.Properties.Resources.DrawingAnnotationsPanel_DisplayName} -",
                    "MimeNo_DrwPanel_Annotations_v1");
                // The hatch command comes first, and the separator after it divides it from the
                // dimension-text group.
                p3.CommandControls.AddButton(alignWeldmentHatchesCmd.ButtonDefinition);
                p3.CommandControls.AddSeparator();
                p3.CommandControls.AddButton(eDimAddDiameterCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimHoleDiamAndToleranceCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimMetricThreadCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimAddChamferCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimDefaultToleranceCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimAddParenthesesCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimSetToHalfCmd.ButtonDefinition);
                p3.CommandControls.AddButton(eDimResetTextToDefaultCmd.ButtonDefinition);
                p3.CommandControls.AddButton(centerDimensionTextCmd.ButtonDefinition);

                // Unlike the compact layout, push parameters and iMate publishing are both in the
                // main row here.
                var p4 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.AsmModelPanel_DisplayName,
                    "MimeNo_AsmPanel_Model_v1");
                p4.CommandControls.AddButton(moveComponentToOriginCmd.ButtonDefinition);
                p4.CommandControls.AddButton(hideAllWorkFeturesCmd.ButtonDefinition);
                p4.CommandControls.AddButton(cameraSyncCmd.ButtonDefinition);
                p4.CommandControls.AddButton(pushParametersCmd.ButtonDefinition);
                p4.CommandControls.AddButton(publishiMatesCmd.ButtonDefinition);


                // Only updateStructuredItemNumbersCmd goes to the slide-out, which is the one
                // difference from the main-row order of this panel.
                var p5 = ((Valrizo.EvneRa.InventorCommon.InventorUI.RibbonUI)ribbonUi).CreateRibbonPanel(ribbonUi.DefaultAsmRibbonTab,
                    Valrizo.T4I.CommandsExtension.Properties.Resources.AsmBomPanel_DisplayName,
                    "MimeNo_AsmPanel_BOM_v1");
                p5.CommandControls.AddButton(syncStructuredItemNumbersCmd.ButtonDefinition);
                p5.CommandControls.AddButton(copyItemNumbersFromPartsOnlyToStructuredViewCmd.ButtonDefinition);
                p5.CommandControls.AddButton(copyPartsOnlyItemNumbersCmd.ButtonDefinition);
                p5.SlideoutControls.AddButton(updateStructuredItemNumbersCmd.ButtonDefinition);

                log.Info("Successful");
            }
            catch (Exception e)
            {
                log.Error("Failed", e);
            }
        }

        /// <summary>
        /// Tears down what Activate built, helper first; the dockable window deletion is wrapped
        /// because the host may already have removed it.
        /// </summary>
        public void Deactivate()
        {
            // Null when EnableSaveAndReturnToSketch was off at activation, which the
            // null-conditional call allows for.
            afterSaveSketchActivatorWrapper?.Dispose();

            try
            {
                log.Debug("Try to delete modelPlayerDockableWindow");
                // Delete2(true) deletes the window; on exception, control passes to the catch
                // below instead of this method throwing.
                modelPlayerDockableWindow?.Delete2(true);
                log.Debug("Successfuly deleted");
            }
            catch
            {
                // Any exception from the deletion is caught here and logged only at Debug level,
                // on the reading that the host has already removed the window.
                log.Debug("Deleted by system");
            }
        }

        /// <summary>
        /// Handler with the host's save-event signature; it does no work and only fills the
        /// required out parameter.
        /// </summary>
        public void OnSaveDocument(
            Document documentObject,
            EventTimingEnum beforeOrAfter,
            NameValueMap context,
            out HandlingCodeEnum handlingCode)
        {
            // The out parameter has to be assigned on every path; kEventHandled is reported for
            // both before and after timings without looking at the document.
            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        /// <summary>
        /// Adds the open-containing-folder button at most once per menu: with an empty selection,
        /// or when some selected item is null or resolves to a file name.
        /// </summary>
        private void AddOpenContainingFolderCmd(CommandBar commandBar, Inventor.Application inventor)
        {
            try
            {
                // Read from the configuration on every menu, unlike the save-and-return setting,
                // which Activate reads once.
                if (!c.EnableOpenLocationCommand)
                {
                    return;
                }

                // Without an active edit document there is no selection to inspect, so no button
                // is added.
                if (inventor.ActiveEditDocument == null)
                {
                    return;
                }

                // If nothing is selected add at least the "Open current file folder" command:
                if (inventor.ActiveEditDocument.SelectSet.Count == 0)
                {
                    // The position argument 0 is the same value AddUssVisibilityCmd uses as its
                    // fallback; the return keeps the loop below from adding a second copy.
                    commandBar.Controls.AddButton(openContainingFolderCmd.ButtonDefinition, 0);
                    return;
                }

                // SelectSet is indexed from 1, so the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= inventor.ActiveEditDocument.SelectSet.Count; i++)
                {
                    var documentReference = inventor.ActiveEditDocument.SelectSet[i];
                    // A null item also triggers the button; e.g. with three selected items where
                    // item 1 has an empty file name and item 2 has a path, the button is added at
                    // i = 2 and the loop stops, and if no item qualifies nothing is added.
                    if (documentReference == null
                        || !string.IsNullOrEmpty(OpenContainingFolderCmd.GetFullFileName(documentReference)))
                    {
                        commandBar.Controls.AddButton(openContainingFolderCmd.ButtonDefinition, 0);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Logged only at Debug, so a failure here leaves the context menu as it was
                // without surfacing an error.
                log.Debug("Add context menu command failed", e);
            }
        }

        /// <summary>
        /// Inserts the visibility button directly after the built-in control named
        /// PartVisibilityCtxCmd when that control exists, otherwise at position 0, and only when
        /// the configuration flag and the selection allow it.
        /// </summary>
        private void AddUssVisibilityCmd(CommandBar commandBar, Inventor.Application inventor)
        {
            try
            {
                // Checked on every menu, so a change to this setting affects the next context
                // menu.
                if (!c.UssVisibilityEnableContextCommand)
                {
                    return;
                }

                // This helper reads ActiveDocument, while AddOpenContainingFolderCmd reads
                // ActiveEditDocument, so the two can look at different selections while a
                // subcomponent is being edited.
                if (inventor.ActiveDocument.SelectSet.Count == 0)
                {
                    return;
                }

                // The command itself decides which selections it can handle; the button is shown
                // only for those.
                if (!UssVisibilityCmd.IsValidSelection(inventor.ActiveDocument.SelectSet))
                {
                    return;
                }

                // Controls is indexed from 1, like SelectSet, and the scan stops at the first
                // match.
                for (int i = 1; i <= commandBar.Controls.Count; i++)
                {
                    var current = commandBar.Controls[i];
                    // The null-conditional access lets a null control be skipped instead of
                    // throwing.
                    if (current?.InternalName == "PartVisibilityCtxCmd")
                    {
                        // With five controls and the match at i = 2, insertPosition is 3, the
                        // index just after the match; with the match at i = 5, the last one, there
                        // is no following index, so 0 is used.
                        int insertPosition = (i == commandBar.Controls.Count) ? 0 : i + 1;

                        commandBar.Controls.AddButton(
                            ussVisibilityCmd.ButtonDefinition,
                            insertPosition);
                        return;
                    }
                }

                // Reached only when no control has that internal name; the button is then added at
                // position 0.
                commandBar.Controls.AddButton(
                    ussVisibilityCmd.ButtonDefinition,
                    0);
            }
            catch (Exception e)
            {
                // Like the folder helper, failures are swallowed at Debug level so the rest of the
                // context menu still appears.
                log.Debug("Add context menu command failed", e);
            }
        }

        /// <summary>
        /// Registers every command with the ribbon along with its localized display name, light and
        /// dark icons, description and tooltip; these must exist before any layout method reads the
        /// button definitions.
        /// </summary>
        private void CreateCommandButtons(T4IRibbonUi ribbonUi)
        {
            // Each call follows the same argument order: command, display name, light icon, dark
            // icon, description, tooltip; swapping two strings gives no compile error, only wrong
            // texts.
            ribbonUi.CreateCommandButton(allProjectedEntitiesAsConstructionCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AllProjectedEntitiesAsConstructionCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AllProjectedEntitiesAsConstructionCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.AllProjectedEntitiesAsConstructionCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AllProjectedEntitiesAsConstructionCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AllProjectedEntitiesAsConstructionCmdTooltTip);

            ribbonUi.CreateCommandButton(projectOriginCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .ProjectOriginCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .ProjectOriginCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.ProjectOriginCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .ProjectOriginCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .ProjectOriginCmdToolTip);

            ribbonUi.CreateCommandButton(eDimAddDiameterCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddDiameterCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddDiameterCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddDiameterCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddDiameterCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddDiameterCmdToolTip);

            ribbonUi.CreateCommandButton(eDimAddChamferCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddChamferCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddChamferCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddChamferCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddChamferCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddChamferCmdToolTip);

            ribbonUi.CreateCommandButton(eDimAddParenthesesCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddParenthesesCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddParenthesesCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimAddParenthesesCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddParenthesesCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimAddParenthesesCmdToolTip);

            ribbonUi.CreateCommandButton(eDimHoleDiamAndToleranceCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimHoleDiamAndToleranceCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimHoleDiamAndToleranceCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimHoleDiamAndToleranceCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimHoleDiamAndToleranceCmdDescrition,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimHoleDiamAndToleranceCmdToolTip);

            ribbonUi.CreateCommandButton(eDimMetricThreadCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimMetricThreadCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimMetricThreadCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimMetricThreadCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimMetricThreadCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimMetricThreadCmdToolTip);

            ribbonUi.CreateCommandButton(eDimResetTextToDefaultCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimResetTextToDefaultCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimResetTextToDefaultCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimResetTextToDefaultCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimResetTextToDefaultCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimResetTextToDefaultCmdToolTip);

            ribbonUi.CreateCommandButton(eDimSetToHalfCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimSetToHalfCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimSetToHalfCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimSetToHalfCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimSetToHalfCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimSetToHalfCmdToolTip);

            ribbonUi.CreateCommandButton(eDimDefaultToleranceCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimDefaultToleranceCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimDefaultToleranceCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.EDimDefaultToleranceCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimDefaultToleranceCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .EDimDefaultToleranceCmdToolTip);

            ribbonUi.CreateCommandButton(alignWeldmentHatchesCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AlignWeldmentHatchesCmd_DisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AlignWeldmentHatchesCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AlignWeldmentHatchesCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AlignWeldmentHatchesCmd_Description,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .AlignWeldmentHatchesCmd_ToolTip);

            ribbonUi.CreateCommandButton(centerDimensionTextCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CenterDimensionTextCmd_DisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CenterDimensionTextCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CenterDimensionTextCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CenterDimensionTextCmd_Description,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CenterDimensionTextCmd_ToolTip);

            ribbonUi.CreateCommandButton(moveComponentToOriginCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .MoveComponentToOriginCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .MoveComponentToOriginCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .MoveComponentToOriginCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .MoveComponentToOriginCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .MoveComponentToOriginCmdToolTip);

            ribbonUi.CreateCommandButton(syncStructuredItemNumbersCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .SyncStructuredItemNumbersCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .SyncStructuredItemNumbersCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .SyncStructuredItemNumbersCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .SyncStructuredItemNumbersCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .SyncStructuredItemNumbersCmdToolTip);

            ribbonUi.CreateCommandButton(updateStructuredItemNumbersCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UpdateStructuredItemNumbersCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UpdateStructuredItemNumbersCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.UpdateStructuredItemNumbersCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UpdateStructuredItemNumbersCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UpdateStructuredItemNumbersCmdToolTip);

            ribbonUi.CreateCommandButton(copyItemNumbersFromPartsOnlyToStructuredViewCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyItemNumbersFromPartsOnlyToStructuredViewCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyItemNumbersFromPartsOnlyToStructuredViewCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyItemNumbersFromPartsOnlyToStructuredViewCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyItemNumbersFromPartsOnlyToStructuredViewCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyItemNumbersFromPartsOnlyToStructuredViewCmdToolTip);

            ribbonUi.CreateCommandButton(copyPartsOnlyItemNumbersCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyPartsOnlyItemNumbersCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyPartsOnlyItemNumbersCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyPartsOnlyItemNumbersCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyPartsOnlyItemNumbersCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CopyPartsOnlyItemNumbersCmdToolTip);

            ribbonUi.CreateCommandButton(pushParametersCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PushParametersCmd_DisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PushParametersCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PushParametersCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PushParametersCmd_Description,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PushParametersCmd_ToolTip);

            ribbonUi.CreateCommandButton(publishiMatesCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PublishiMatesCmd_DisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PublishiMatesCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PublishiMatesCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PublishiMatesCmd_Description,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PublishiMatesCmd_ToolTip);

            ribbonUi.CreateCommandButton(openContainingFolderCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .OpenContainingFolderCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .OpenContainingFolderCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .OpenContainingFolderCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .OpenContainingFolderCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .OpenContainingFolderCmdToolTip);

            ribbonUi.CreateCommandButton(hideAllWorkFeturesCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .HideAllWorkFeturesCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .HideAllWorkFeturesCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.HideAllWorkFeturesCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .HideAllWorkFeturesCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .HideAllWorkFeturesCmdToolTip);

            ribbonUi.CreateCommandButton(ussVisibilityCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UssVisibilityCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.UssVisibilityCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.UssVisibilityCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UssVisibilityCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .UssVisibilityCmdToolTip);
            ribbonUi.CreateCommandButton(cameraSyncCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CameraSyncCmdDisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.CameraSyncCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.CameraSyncCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CameraSyncCmdDescription,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .CameraSyncCmdToolTip);
            ribbonUi.CreateCommandButton(playModelHistoryCmd,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PlayModelHistoryCmd_DisplayName,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PlayModelHistoryCmd_Ico_Light,
                Valrizo.T4I.CommandsExtension.Properties.Resources.PlayModelHistoryCmd_Ico_Dark,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PlayModelHistoryCmd_Description,
                Valrizo.T4I.CommandsExtension.Properties.Resources
                    .PlayModelHistoryCmd_ToolTip);
        }

        /// <summary>
        /// Creates all command objects once; the order among them does not matter, but moduleServer
        /// and c must already be set, which Activate does before calling this.
        /// </summary>
        private void CreateCommands()
        {
            // The sketch, assembly, BOM, folder, camera and history commands take only the module
            // server.
            allProjectedEntitiesAsConstructionCmd = new AllProjectedEntitiesAsConstructionCmd(moduleServer);
            projectOriginCmd = new ProjectOriginCmd(moduleServer);

            // The drawing commands and the two visibility commands also receive the shared
            // configuration object c.
            eDimAddDiameterCmd = new EDimAddDiameterCmd(moduleServer, c);
            eDimAddChamferCmd = new EDimAddChamferCmd(moduleServer, c);
            eDimAddParenthesesCmd = new EDimAddParenthesesCmd(moduleServer, c);
            eDimHoleDiamAndToleranceCmd = new EDimHoleDiamAndToleranceCmd(moduleServer, c);
            eDimMetricThreadCmd = new EDimMetricThreadCmd(moduleServer, c);
            eDimResetTextToDefaultCmd = new EDimResetTextToDefaultCmd(moduleServer, c);
            eDimSetToHalfCmd = new EDimSetToHalfCmd(moduleServer, c);
            eDimDefaultToleranceCmd = new EDimDefaultToleranceCmd(moduleServer, c);
            alignWeldmentHatchesCmd = new AlignWeldmentHatchesCmd(moduleServer, c);
            centerDimensionTextCmd = new CenterDimensionTextCmd(moduleServer, c);

            moveComponentToOriginCmd = new MoveComponentToOriginCmd(moduleServer);
            syncStructuredItemNumbersCmd = new SyncStructuredItemNumbersCmd(moduleServer);
            updateStructuredItemNumbersCmd = new UpdateStructuredItemNumbersCmd(moduleServer);
            copyItemNumbersFromPartsOnlyToStructuredViewCmd =
                new CopyItemNumbersFromPartsOnlyToStructuredViewCmd(moduleServer);
            copyPartsOnlyItemNumbersCmd = new CopyPartsOnlyItemNumbersCmd(moduleServer);
            pushParametersCmd = new PushParametersCmd(moduleServer);
            publishiMatesCmd = new PublishiMatesCmd(moduleServer);

            openContainingFolderCmd = new OpenContainingFolderCmd(moduleServer);

            // Both receive the configuration, like the drawing commands.
            hideAllWorkFeturesCmd = new HideAllWorkFeturesCmd(moduleServer, c);
            ussVisibilityCmd = new UssVisibilityCmd(moduleServer, c);

            cameraSyncCmd = new CameraSyncCmd(moduleServer);

            // Created after the dockable window's owner fields are declared; the window itself is
            // built afterwards in Activate.
            playModelHistoryCmd = new PlayModelHistoryCmd(moduleServer);
        }

        /// <summary>
        /// Chooses between the light and dark icon through the host application's IconByTheme and
        /// wraps the result in a CommandIcon; it reads moduleServer, so it needs Activate to have
        /// run.
        /// </summary>
        private ICommandIcon IconByTheme(Icon light, Icon dark)
        {
            return new CommandIcon(moduleServer.ThisApplication.IconByTheme(light, dark));
        }
    }
}
