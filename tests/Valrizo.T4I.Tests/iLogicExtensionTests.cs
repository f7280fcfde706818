using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Inventor;
using Microsoft.Win32;
using RuleEngine;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.iLogicExtension.Configuration;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// The user's application data (the commands file) is a temp folder here: under Mono it is
    /// XDG_CONFIG_HOME. The user's rule settings, which the settings page saves, are put back.
    /// </summary>
    public class iLogicExtensionTests : IDisposable
    {
        /// <summary>
        /// A command whose RuleName is this path is removed from the commands file when the module
        /// activates.
        /// </summary>
        private const string Obsolete = @"C:\ProgramData\Autodesk\ApplicationPlugins\Valrizo.Tools4Inventor.bundle\Samples\iLogic\MimeNo_CenterDimensionTextFull.iLogicVb";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder and
        /// starts with no commands file.
        /// </summary>
        private readonly string appData = Path.Combine(Path.GetTempPath(), "t4i-appdata", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The previous value is restored in Dispose; if it was unset it is null, and restoring
        /// null removes the variable again.
        /// </summary>
        private readonly string xdg = System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private const string RulesKey = @"SOFTWARE\Valrizo\T4I\iLogicExtensions";
        /// <summary>
        /// Null when the registry key did not exist before the test; Dispose then leaves the key
        /// deleted.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, object> userRules;

        public iLogicExtensionTests()
        {
            Directory.CreateDirectory(appData);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            // Read before any test body runs, so the snapshot holds the user's values and not
            // those the settings page writes during the test.
            using (var key = Registry.CurrentUser.OpenSubKey(RulesKey))
                userRules = key?.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
        }

        /// <summary>
        /// Order matters: the environment is restored first, then the key is replaced wholesale
        /// with the snapshot, and the temp folder, which holds the commands file, is deleted last.
        /// </summary>
        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            // Passing false makes this a no-op when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(RulesKey, false);
            if (userRules != null)
                using (var key = Registry.CurrentUser.CreateSubKey(RulesKey))
                    foreach (var value in userRules) key.SetValue(value.Key, value.Value);
            Directory.Delete(appData, true);
        }

        /// <summary>Where the module keeps the commands file, computed as it does.</summary>
        private static string CommandsFile => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Valrizo\T4I", "CommandsConfiguration.xml");

        /// <summary>
        /// The Valrizo\T4I folder does not exist yet under the fresh temp folder, so it is created
        /// before writing; any existing file is overwritten.
        /// </summary>
        private static void WriteCommands(string commands)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(CommandsFile));
            System.IO.File.WriteAllText(CommandsFile, $"<iLogicCommands>{commands}</iLogicCommands>");
        }

        /// <summary>
        /// The rule engine's automation keeps a Runs list of every rule call, which Runs formats
        /// and the tests compare.
        /// </summary>
        private static RuleEngineAutomation Engine(TestHost host) =>
            (RuleEngineAutomation)host.App.ApplicationAddIns.get_ItemById(RuleEngineAddInServer.ClientId).Automation;

        /// <summary>
        /// Single throws unless the main add-in holds exactly one iLogic extension module.
        /// </summary>
        private static iLogicExtension.iLogicExtension Module(TestHost host) =>
            ((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<iLogicExtension.iLogicExtension>().Single();

        /// <summary>Switches every event rule on or off, in memory, whatever the user's settings say.</summary>
        private static iLogicExtensionsConfig Rules(TestHost host, bool on)
        {
            // This is the live config object, so the change applies to the running module but is
            // not saved to the registry.
            var config = (iLogicExtensionsConfig)Module(host).Config;
            config.RunRuleAfterOpen = config.RunRuleBeforeSave = config.RunRuleAfterSave = config.RunRuleBeforeClose = config.RunRuleAfterNew = on;
            return config;
        }

        /// <summary>
        /// Formats each run as "method rule document [arguments]", with " failed" appended when it
        /// failed; for example "RunExternalRule C:\x\CheckMass.iLogicVb iLogic-Lever.ipt []".
        /// </summary>
        private static string Runs(TestHost host) =>
            string.Join("\n", Engine(host).Runs.Select(r => $"{r.Method} {r.RuleName} {r.Document?.DisplayName} [{r.Arguments}]{(r.Failed ? " failed" : "")}"));

        /// <summary>Runs a command past the licence gate: its ExecuteCommand, found through its button.</summary>
        private static void Execute(TestHost host, string button)
        {
            var definition = host.App.CommandManager.ControlDefinitions.OfType<ButtonDefinitionObject>().Single(c => c.DisplayName == button);
            // The button is disabled in the test environment, so it cannot be clicked through the
            // host.
            Assert.False(definition.Enabled);
            // Reads the private delegate behind the button's click event; exactly one handler is
            // expected, and its Target is the command object.
            var handler = (Delegate)typeof(ButtonDefinitionObject).GetField("OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(definition);
            var command = handler.GetInvocationList().Single().Target;
            // ExecuteCommand is non-public and receives an empty NameValueMap.
            command.GetType().GetMethod("ExecuteCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, new object[] { new NameValueMap() });
        }

        [Fact]
        public void ManageRulesWritesTheCommandsFileAndPutsTheRuleButtonsOnTheRibbon()
        {
            // A part is opened first, so the Part ribbon is the one the new buttons must appear
            // on.
            using (var host = new TestHost())
            {
                var mass = host.PathOf("iLogic-CheckMass.iLogicVb");
                var renumber = host.PathOf("Renumber.iLogicVb");
                System.IO.File.WriteAllText(renumber, "' renumber");
                host.Open("iLogic-Lever.ipt");

                // The first run closes the dialog without changes, and the commands file then
                // exists with an empty root.
                host.Host.QueueDialog("btnClose");
                Execute(host, "Manage LiveExtensions Rules...");
                Assert.Empty(XDocument.Load(CommandsFile).Root.Elements());

                // The manage dialog script adds rules, selects the mass rule, renames it and gives
                // it a placement; the tab and panel are picked by their shown names.
                host.Host.QueueDialog($"btnAddRule;tbRuleDisplayName=Renumber;lbRules={mass};tbRuleDisplayName=Check mass;btnAddNewGui;" +
                    "cbAutoGui=false;cmbRibbon=Part;cmbTab=Be.Smart T4I;cmbPanel=iLogic commands;btnSave");
                // Answers the file picker that btnAddRule opens, choosing both rule files in this
                // order.
                host.Host.QueueDialog($"File name:=\"{mass}\" \"{renumber}\";Open");
                Execute(host, "Manage LiveExtensions Rules...");

                var commands = XDocument.Load(CommandsFile).Root.Elements("Command").ToList();
                // Commands keep the order in which the files were picked.
                Assert.Equal(new[] { mass, renumber }, commands.Select(c => (string)c.Attribute("RuleName")));
                Assert.Equal("Check mass", (string)commands[0].Attribute("DisplayName"));
                var gui = commands[0].Element("GUI");
                // The shown names chosen in the dialog are stored as the internal tab and panel
                // IDs.
                Assert.Equal("Part/MimeNo_PrtTab/MimeNo_iLogicCommandsPanel", $"{gui.Attribute("Ribbon").Value}/{gui.Attribute("Tab").Value}/{gui.Attribute("Panel").Value}");
                // The renumber rule got no placement, so it keeps automatic placement.
                Assert.NotNull(commands[1].Element("AutoGUI"));
                // Saving over an existing commands file first keeps a numbered copy of it.
                Assert.True(System.IO.File.Exists(CommandsFile + ".001"));

                var part = host.App.UserInterfaceManager.Ribbons["Part"];
                Assert.Equal("Check mass", part.RibbonTabs["MimeNo_PrtTab"].RibbonPanels["MimeNo_iLogicCommandsPanel"].CommandControls.Single().DisplayName);
                // An automatically placed button goes on the single panel of the add-ins tab.
                Assert.Equal("Renumber", part.RibbonTabs["id_AddInsTab"].RibbonPanels.Single().CommandControls.Single().DisplayName);
            }
        }

        [Fact]
        public void RuleButtonRunsItsExternalRuleOnTheActiveDocument()
        {
            var rule = Path.Combine(appData, "CheckMass.iLogicVb");
            System.IO.File.WriteAllText(rule, "' check mass");
            WriteCommands($"<Command RuleName=\"{rule}\" DisplayName=\"Check mass\"><GUI Ribbon=\"Part\" Tab=\"MimeNo_PrtTab\" Panel=\"MimeNo_iLogicCommandsPanel\"/></Command>");
            using (var host = new TestHost())
            {
                // Event rules are switched off so the After Open rule adds no run before the
                // button's run.
                Rules(host, false);
                host.Open("iLogic-Lever.ipt");
                // Run finds the button by its shown name; the rule runs against the active
                // document with no arguments.
                Assert.True(host.Host.Run("Check mass"));
                Assert.Equal($"RunExternalRule {rule} iLogic-Lever.ipt []", Runs(host));
            }
        }

        [Fact]
        public void RulesRunOnTheDocumentEventsAsConfiguredAndAFailingRuleDoesNotStopTheSave()
        {
            using (var host = new TestHost())
            {
                Rules(host, false);
                host.Open("Bracket.ipt");
                host.Host.Save();
                // With every event rule off, open and save record nothing.
                Assert.Empty(Engine(host).Runs);

                var config = Rules(host, true);
                // Names are stored with quotes and surrounding spaces, and the expected runs show
                // that both are stripped before the call.
                config.AfterOpenRuleName = " \"After Open\" ";
                // This path cannot exist, so the before-save run fails; the expected runs and the
                // file contents show that the save still goes ahead.
                config.BeforeSaveRuleName = "\"/no/such/folder/BeforeSave.iLogicVb\"";
                (config.AfterSaveRuleName, config.BeforeCloseRuleName, config.AfterNewRuleName) = ("AfterSave", "BeforeClose", "AfterNew");

                var lever = host.Open("iLogic-Lever.ipt");
                lever.PropertySets["Design Tracking Properties"]["Description"].Value = "Saved";
                host.Host.Save();
                host.Host.Close();
                host.Host.New("Part");

                // Open and close rules receive FullDocumentName, save rules receive
                // SaveCopyAs=False, and the new-document rule receives no arguments.
                Assert.Equal(string.Join("\n",
                    $"RunExternalRuleWithArguments After Open iLogic-Lever.ipt [FullDocumentName={lever.FullFileName}]",
                    "RunExternalRuleWithArguments /no/such/folder/BeforeSave.iLogicVb iLogic-Lever.ipt [SaveCopyAs=False] failed",
                    "RunExternalRuleWithArguments AfterSave iLogic-Lever.ipt [SaveCopyAs=False]",
                    $"RunExternalRuleWithArguments BeforeClose iLogic-Lever.ipt [FullDocumentName={lever.FullFileName}]",
                    "RunExternalRuleWithArguments AfterNew Part1 []"), Runs(host));
                Assert.Contains("Saved", System.IO.File.ReadAllText(host.PathOf("iLogic-Lever.ipt")));
            }
        }

        [Fact]
        public void SettingsPageShowsSavesAndRestoresTheRuleSettings()
        {
            using (var host = new TestHost())
            {
                host.Host.QueueDialog("cbRunRuleBeforeClose=true;fnbBeforeCloseRuleName=Archive;btnOK");
                // OK saves to the registry; the values are read back only after this host is
                // disposed.
                Assert.True(host.Host.Run("Settings"));
            }
            var saved = new iLogicExtensionsConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
            Assert.True(saved.RunRuleBeforeClose);
            Assert.Equal("Archive", saved.BeforeCloseRuleName);

            using (var host = new TestHost())
            {
                // The checkbox is found inside the module's settings control, which the second
                // host loaded from the saved values.
                var check = (CheckBox)((Control)Module(host).ConfigCtrl).Controls.Find("cbRunRuleBeforeClose", true).Single();
                Assert.True(check.Checked);
                // Cancel discards the edits: neither the checkbox nor the in-memory config
                // changes, though Run still reports true.
                host.Host.QueueDialog("cbRunRuleBeforeClose=false;fnbBeforeCloseRuleName=Other;btnCancel");
                Assert.True(host.Host.Run("Settings"));
                Assert.True(check.Checked);
                Assert.Equal("Archive", ((iLogicExtensionsConfig)Module(host).Config).BeforeCloseRuleName);
            }
        }

        [Fact]
        public void ActivationDropsTheObsoleteRuleAndWritesTheDefaultsOfMissingAttributes()
        {
            // Seeds an obsolete rule, a bare command, a command with an unknown CommandType and a
            // command with no RuleName.
            WriteCommands($"<Command RuleName=\"{Obsolete}\"><AutoGUI/></Command><Command RuleName=\"Plain\"/>" +
                "<Command RuleName=\"Placed\" CommandType=\"300\"><GUI Ribbon=\"Drawing\" Tab=\"MimeNo_DrwTab\" Panel=\"MimeNo_iLogicCommandsPanel\"/></Command><Command DisplayName=\"No rule\"/>");
            var original = System.IO.File.ReadAllText(CommandsFile);
            using (new TestHost())
            {
            }
            // The rewrite on activation keeps the file as written in the first backup.
            Assert.Equal(original, System.IO.File.ReadAllText(CommandsFile + ".001"));
            var commands = XDocument.Load(CommandsFile).Root.Elements("Command").ToList();
            // The obsolete command and the command without RuleName are both dropped.
            Assert.Equal(new[] { "Plain", "Placed" }, commands.Select(c => (string)c.Attribute("RuleName")));
            // Missing attributes get defaults derived from the rule name, for example "Plain"
            // gives "Run rule Plain" for both Description and ToolTip, with CommandType 2 and
            // IconPath empty.
            Assert.Equal("Plain|Run rule Plain|Run rule Plain|2|", string.Join("|", new[] { "DisplayName", "Description", "ToolTip", "CommandType", "IconPath" }.Select(a => (string)commands[0].Attribute(a))));
            Assert.NotNull(commands[0].Element("AutoGUI"));
            // The unknown CommandType 300 is replaced by 2.
            Assert.Equal("2", (string)commands[1].Attribute("CommandType"));
            Assert.Equal("|False|False|False", string.Join("|", new[] { "CmdInternalName", "InsertBefore", "LargeIcon", "ShowText" }.Select(a => (string)commands[1].Element("GUI").Attribute(a))));

            using (var host = new TestHost())
            {
                // The file already holds every default, so the second start writes no new backup.
                Assert.False(System.IO.File.Exists(CommandsFile + ".002"));
                var placed = host.App.UserInterfaceManager.Ribbons["Drawing"].RibbonTabs["MimeNo_DrwTab"].RibbonPanels["MimeNo_iLogicCommandsPanel"].CommandControls.Single();
                Assert.Equal("Placed", placed.DisplayName);
                Assert.False(placed.ShowText);
            }
        }

        [Fact]
        public void RuleButtonsArePlacedWhereTheirGuiSaysElseAutomaticallyAndNeverOnTheShowPanelsPanel()
        {
            // Seeds four placements for one rule: before a named control, on the quick access
            // toolbar, on a tab that does not exist, and on the show-panels panel.
            WriteCommands("<Command RuleName=\"Rule\">" +
                "<GUI Ribbon=\"Part\" Tab=\"id_TabTools\" Panel=\"id_PanelP_ToolsOptions\" CmdInternalName=\"Valrizo.T4I.iLogicExtension.Commands.EditCommandsCmd\" InsertBefore=\"True\" LargeIcon=\"True\" ShowText=\"True\"/>" +
                "<GUI Ribbon=\"Assembly\" Tab=\"qat\" Panel=\"ignored\"/>" +
                "<GUI Ribbon=\"Drawing\" Tab=\"NoSuchTab\" Panel=\"NoSuchPanel\"/>" +
                "<GUI Ribbon=\"Part\" Tab=\"id_TabView\" Panel=\"id_PanelP_ShowPanels\"/></Command>");
            using (var host = new TestHost())
            {
                var ribbons = host.App.UserInterfaceManager.Ribbons;
                var tools = ribbons["Part"].RibbonTabs["id_TabTools"].RibbonPanels["id_PanelP_ToolsOptions"].CommandControls;
                // InsertBefore puts the rule ahead of the control named by CmdInternalName.
                Assert.Equal(new[] { "Rule", "Manage LiveExtensions Rules..." }, tools.Select(c => c.DisplayName));
                Assert.True(tools[1].UseLargeIcon && tools[1].ShowText);
                Assert.Contains("Rule", ribbons["Assembly"].QuickAccessControls.Select(c => c.DisplayName));
                // A tab or panel that does not exist falls back to the add-ins tab.
                Assert.Equal("Rule", ribbons["Drawing"].RibbonTabs["id_AddInsTab"].RibbonPanels.Single().CommandControls.Single().DisplayName);
                Assert.Empty(ribbons["Part"].RibbonTabs["id_TabView"].RibbonPanels["id_PanelP_ShowPanels"].CommandControls);
            }
        }

        [Fact]
        public void ARuleOnALaterModulesPanelIsOnThatPanelAfterAStart()
        {
            // This panel belongs to a module that registers after this one, yet the button still
            // lands on it once the host has started.
            WriteCommands("<Command RuleName=\"Rule\"><GUI Ribbon=\"Part\" Tab=\"MimeNo_PrtTab\" Panel=\"MimeNo_PrtPanel_Helpdesk_v2\"/></Command>");
            using (var host = new TestHost())
                Assert.Contains("Rule", host.App.UserInterfaceManager.Ribbons["Part"].RibbonTabs["MimeNo_PrtTab"].RibbonPanels["MimeNo_PrtPanel_Helpdesk_v2"].CommandControls.Select(c => c.DisplayName));
        }
    }
}
