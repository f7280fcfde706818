/*
 * Tests for shared library pieces, mostly without loading the add-in: typed settings over an XML
 * file and the registry, the list serializer, property info providers, the Command lifecycle,
 * RibbonUI cleanup, T4IRibbonUi licence gating, DataFilter strings and PromptBox. The assembly
 * attribute turns off parallel runs for every test class in this test assembly. That matters
 * because tests share registry keys, the current directory and the static HostOutput.Write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Inventor;
using Microsoft.Win32;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.EvneRa.MfgCommon.Forms.ExtendedDataGridView;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// Enum used to check that enum settings survive a save and a reload.
    /// </summary>
    public enum Shade { Light, Dark }

    /// <summary>
    /// Each property reads its value through GetSetting, with a default, and writes it through
    /// SetSetting under its own name, in the section named "SampleConfig".
    /// </summary>
    public class SampleConfig : ConfigurationBase
    {
        public SampleConfig(IConfigManager manager) : base(manager, "SampleConfig") { }

        /// <summary>
        /// Tolerance and Shade infer the generic type from their default, while the others name it
        /// explicitly, so both call forms are covered.
        /// </summary>
        public double Tolerance { get => GetSetting(nameof(Tolerance), 0.1); set => SetSetting(nameof(Tolerance), value); }
        public double Scale { get => GetSetting<double>(nameof(Scale), 1.0); set => SetSetting(nameof(Scale), value); }
        public string Prefix { get => GetSetting<string>(nameof(Prefix), "P"); set => SetSetting(nameof(Prefix), value); }
        public bool Enabled { get => GetSetting<bool>(nameof(Enabled), false); set => SetSetting(nameof(Enabled), value); }
        public Shade Shade { get => GetSetting(nameof(Shade), Shade.Light); set => SetSetting(nameof(Shade), value); }
    }

    public class LibraryTests
    {
        [Fact]
        public void XmlConfigurationRoundTripKeepsTypedSettings()
        {
            // A unique temp file starts with an empty Settings root for the manager to write into.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            System.IO.File.WriteAllText(file, "<Settings />");
            // The initializer writes each value through SetSetting, and Save then persists them.
            var config = new SampleConfig(new XmlFileConfiguraionManager(file)) { Tolerance = 0.25, Scale = 2, Prefix = "X-", Enabled = true, Shade = Shade.Dark };
            config.Save();

            // A new manager over the same file makes the values come from disk and not from the
            // first object.
            var loaded = new SampleConfig(new XmlFileConfiguraionManager(file));
            Assert.Equal(0.25, loaded.Tolerance);
            Assert.Equal(2.0, loaded.Scale);
            Assert.Equal("X-", loaded.Prefix);
            Assert.True(loaded.Enabled);
            Assert.Equal(Shade.Dark, loaded.Shade);
        }

        [Fact]
        public void RegistryConfigurationRoundTripKeepsTypedSettings()
        {
            // Clearing the key first keeps values left from earlier runs from making the round
            // trip pass.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Valrizo\T4ITests", false);
            var manager = new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4ITests");
            // Scale is left unset and is not checked.
            new SampleConfig(manager) { Tolerance = 0.5, Prefix = "R", Enabled = true, Shade = Shade.Dark }.Save();

            var loaded = new SampleConfig(manager);
            Assert.Equal(0.5, loaded.Tolerance);
            Assert.Equal("R", loaded.Prefix);
            Assert.True(loaded.Enabled);
            Assert.Equal(Shade.Dark, loaded.Shade);
        }

        [Fact]
        public void ListSerializerRoundTripsAndRefusesBadText()
        {
            // PropertyInfo here is the T4I property description, not the reflection type.
            var list = new List<PropertyInfo> { new PropertyInfo { PropertyName = "Part Number", PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties } };
            Assert.True(ListSerializer.TrySerialize(list, out var text));
            Assert.True(ListSerializer.TryDeserialize<PropertyInfo>(text, out var back));
            Assert.Equal("Part Number", back.Single().PropertyName);
            // Text that is not base64, and empty text, both return false instead of throwing.
            Assert.False(ListSerializer.TryDeserialize<PropertyInfo>("not base64", out _));
            Assert.False(ListSerializer.TryDeserialize<PropertyInfo>("", out _));
        }

        [Fact]
        public void PropertyInfoProvidersListDefaultsAndTheActiveDocument()
        {
            var defaults = new DefaultPropertyInfoCollectionsProvider("S", "P", "St", "U").PropertySyncCollections;
            Assert.Equal(new[] { "S", "P", "St", "U" }, defaults.Select(c => c.Name));
            // The fourth collection has no property syncs.
            Assert.Empty(defaults[3].PropertySyncs);

            using (var host = new TestHost())
            {
                var provider = new DocumentPropertyInfoCollectionsProvider(host.App);
                // With no document open, the provider has no collections.
                Assert.Null(provider.PropertySyncCollections);
                host.Open("Bracket.ipt");
                var collections = provider.PropertySyncCollections;
                Assert.Equal(4, collections.Length);
                Assert.Contains(collections[2].PropertySyncs, p => p.PropertyName == "Part Number");
            }
        }

        /// <summary>
        /// Records each lifecycle hook in call order. Setting Failure makes ExecuteCommand throw
        /// it.
        /// </summary>
        private class ProbeCommand : Command
        {
            public readonly List<string> Calls = new List<string>();
            public Exception Failure;

            public ProbeCommand(Inventor.Application app) : base(app) { }

            public override void CommandStarted() => Calls.Add("started");
            protected override void CommandSucessful() => Calls.Add("successful");
            protected override void CommandFailed(Exception ex) => Calls.Add("failed:" + ex.Message);

            protected override void ExecuteCommand(NameValueMap context)
            {
                Calls.Add("execute");
                if (Failure != null) throw Failure;
            }
        }

        [Fact]
        public void CommandRunsStartedThenSuccessfulOrFailed()
        {
            var app = new Inventor.Application();
            var command = new ProbeCommand(app);
            // CreateButton registers a button definition, and executing it runs the hooks.
            command.CreateButton("Probe", "Tests.Probe", CommandTypesEnum.kQueryOnlyCmdType, "{id}", "", "", null, null);

            command.ButtonDefinition.Execute();
            Assert.Equal(new[] { "started", "execute", "successful" }, command.Calls);

            command.Calls.Clear();
            command.Failure = new InvalidOperationException("boom");
            command.ButtonDefinition.Execute();
            // The exception's message reaches CommandFailed and is not rethrown, because Execute
            // returned normally.
            Assert.Equal(new[] { "started", "execute", "failed:boom" }, command.Calls);

            // RemoveButton clears ButtonDefinition and deletes the control definition from the
            // command manager.
            command.RemoveButton();
            Assert.Null(command.ButtonDefinition);
            Assert.Empty(app.CommandManager.ControlDefinitions);
        }

        [Fact]
        public void RibbonUiRemovesWhatItCreatedAndKeepsWhatItReused()
        {
            var app = new Inventor.Application();
            var ribbonUi = new RibbonUI(app, "{client}");
            var command = new ProbeCommand(app);
            ribbonUi.CreateCommandButton(command, "Probe");
            var tab = ribbonUi.CreateRibbonTab("Part", "Mine", "Tests.Tab");
            var panel = ribbonUi.CreateRibbonPanel(tab, "Mine", "Tests.Panel");
            panel.CommandControls.AddButton(command.ButtonDefinition);
            // The built-in Tools panel is reused, not created, so Dispose must leave the panel
            // itself in place.
            var builtIn = ribbonUi.CreateRibbonPanel(ribbonUi.Ribbons.Part.TabTools, "Tools", "id_PanelP_ToolsOptions");
            builtIn.CommandControls.AddButton(command.ButtonDefinition);

            // Asking again for the same internal name returns the existing tab.
            Assert.Same(tab, ribbonUi.CreateRibbonTab("Part", "Mine", "Tests.Tab"));
            // An unknown ribbon name throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => ribbonUi.CreateRibbonTab("Nowhere", "x", "y"));

            // Dispose deletes the tab it created, empties the reused panel and removes the control
            // definitions.
            ribbonUi.Dispose();
            var part = app.UserInterfaceManager.Ribbons["Part"];
            Assert.DoesNotContain(part.RibbonTabs, t => t.InternalName == "Tests.Tab");
            // The reused panel still resolves by its id, but its command controls are gone.
            Assert.Empty(part.RibbonTabs["id_TabTools"].RibbonPanels["id_PanelP_ToolsOptions"].CommandControls);
            Assert.Empty(app.CommandManager.ControlDefinitions);
        }

        /// <summary>
        /// requireLicense is passed on to T4ICommand. FreeProbe always passes false.
        /// </summary>
        private class LicensedProbe : T4ICommand
        {
            public LicensedProbe(Types.Interfaces.IModuleServer server, bool requireLicense) : base(server, requireLicense) { }

            protected override void ExecuteCommand(NameValueMap context) { }
        }

        private class FreeProbe : LicensedProbe
        {
            public FreeProbe(Types.Interfaces.IModuleServer server) : base(server, false) { }
        }

        [Fact]
        public void T4IRibbonGatesLicensedCommandsOnly()
        {
            using (var host = new TestHost())
            {
                // The main add-in's automation object serves as the module server.
                var server = (Types.Interfaces.IModuleServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation;
                var ribbonUi = new T4IRibbonUi(host.App, "{client}");
                var licensed = new LicensedProbe(server, true);
                var free = new FreeProbe(server);
                // With no dark icon given, the command uses the light icon for both, as the
                // asserts below check.
                ribbonUi.CreateCommandButton(licensed, "Licensed", System.Drawing.SystemIcons.Application, null, "", "");
                ribbonUi.CreateCommandButton(free, "Free", System.Drawing.SystemIcons.Application, System.Drawing.SystemIcons.Information, "", "", CommandTypesEnum.kQueryOnlyCmdType);
                Assert.Same(licensed.LightIcon, licensed.DarkIcon);
                Assert.NotSame(free.LightIcon, free.DarkIcon);

                // Disabling affects only the commands built with requireLicense true.
                ribbonUi.SetLicensedCommandsEnabled(false);
                Assert.False(licensed.ButtonDefinition.Enabled);
                Assert.True(free.ButtonDefinition.Enabled);
                ribbonUi.SetLicensedCommandsEnabled(true);
                Assert.True(licensed.ButtonDefinition.Enabled);
                ribbonUi.Dispose();
            }
        }

        [Fact]
        public void DataFilterBuildsItsFilterStrings()
        {
            var filter = new DataFilter();
            // ";" separates alternatives that are OR-ed, and "!=" negates a LIKE. The bounds 10
            // and 2 give the outside range "Qty<=2 OR Qty>=10".
            filter.Add("Name", "ab;!=cd");
            filter.Add("Qty", 10, 2);
            Assert.Equal("((Name LIKE '%ab%') OR ( NOT (Name LIKE '%cd%'))) AND (Qty<=2 OR Qty>=10)", filter.FilterString);

            // Adding a column again replaces its condition. "!!" means not null and not empty, and
            // NaN bounds drop the Qty condition.
            filter.Add("Name", "!!");
            filter.Add("Qty", double.NaN, double.NaN);
            Assert.Equal("((Name IS NOT NULL AND Name <> ''))", filter.FilterString);

            // "*" removes the Name condition, so the filter string becomes empty.
            filter.Add("Name", "*");
            Assert.Equal("", filter.FilterString);
        }

        [Fact]
        public void PromptBoxFillsPlaceholdersAndAnswersWithTheDefault()
        {
            var app = new Inventor.Application();
            var lines = new List<string>();
            // HostOutput.Write is static, so the prompt text is captured here and the writer is
            // restored in finally for later tests.
            HostOutput.Write = lines.Add;
            try
            {
                // Each %s is filled in order from the trailing arguments "3" and "out".
                var answer = PromptBox.Show(app, "Open %s files from %s?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, default(PromptMessageRestrictionsEnum), "3", "out");
                // The host answers with the default button, Button2, which is No for YesNo.
                Assert.Equal(System.Windows.Forms.DialogResult.No, answer);
                Assert.Contains("Open 3 files from out?", lines.Single());
            }
            finally
            {
                HostOutput.Write = Console.WriteLine;
            }
        }
    }
}
