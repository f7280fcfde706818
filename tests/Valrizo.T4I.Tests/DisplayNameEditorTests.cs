/*
 * Tests for the display name module, driven through a TestHost: they open fixture documents, queue
 * dialog answers, run commands, save, and then read the saved XML back to check occurrence names
 * and the displayName attribute. The constructor and Dispose both delete the module's registry
 * key, so every test reads default settings and leaves none behind. Config returns the module's
 * live settings object, so a test can change a setting in memory without going through the dialog.
 * Licensed commands go through PropertiesEditorTests.RunLicensed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Inventor;
using Microsoft.Win32;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.DisplayNameEditor.Configuration;
using Valrizo.T4I.DisplayNameEditor.Tools;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// 007: renaming assembly nodes (licensed, so run through its execute path), the display name
    /// set on save and the settings. Each test starts and ends with the module's settings removed.
    /// </summary>
    public class DisplayNameEditorTests : IDisposable
    {
        /// <summary>
        /// Property set ids used to index PropertySets. The assertions show that the display name
        /// property is written to the User set.
        /// </summary>
        private const string User = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        private const string Tracking = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
        private const string Summary = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
        private const string ConfigKey = @"SOFTWARE\Valrizo\T4I\DisplayNameEditorConfig";
        /// <summary>
        /// Part Number in the Tracking set is the source property for renaming by property value in
        /// two tests.
        /// </summary>
        private static readonly PropertyInfo PartNumber = new PropertyInfo { PropertyName = "Part Number", PropertySetGuid = Tracking };

        /// <summary>
        /// Passing false to DeleteSubKeyTree makes a missing key no error, so this also works on a
        /// machine that has never stored the settings.
        /// </summary>
        public DisplayNameEditorTests() => Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);

        public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);

        /// <summary>
        /// Goes from the main add-in's Automation object to its module list. Single throws unless
        /// exactly one DisplayNameEditor module is loaded.
        /// </summary>
        private static DisplayNameEditorConfig Config(TestHost host) =>
            (DisplayNameEditorConfig)((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation)
                .Modules.OfType<DisplayNameEditor.DisplayNameEditor>().Single().Config;

        /// <summary>The occurrence names of the frame assembly as saved.</summary>
        private static string[] SavedNames(TestHost host)
        {
            // The save comes first so that the file on disk holds the in-memory names. The names
            // are read in document order, and an Occurrence without a name attribute yields null.
            host.Host.Save();
            return XDocument.Load(host.PathOf("Names-Frame.iam")).Descendants("Occurrence").Select(o => (string)o.Attribute("name")).ToArray();
        }

        [Fact]
        public void RenameAssemblyNodesToTheFileNameTheDefaultOrAPropertyValue()
        {
            using (var host = new TestHost())
            {
                // Limits the property list to Description and Part Number, so the combo box can
                // select "Part Number".
                Config(host).SetAvailableProperties(new List<PropertyInfo> { new PropertyInfo { PropertyName = "Description", PropertySetGuid = Tracking }, PartNumber });
                host.Open("Names-Frame.iam");

                // The file-name option keeps each file's extension and adds a counter per name.
                // The virtual Paint occurrences have no file and keep "Paint".
                PropertiesEditorTests.RunLicensed(host, "RenameAssemblyNodesCmd", "rbFileName=true;btnOK");
                Assert.Equal(new[] { "Names-Bolt.ipt:1", "Names-Plate.ipt:1", "Names-Bolt.ipt:2", "Names-Sub.iam:1", "Paint:1", "Paint:2" }, SavedNames(host));

                // The two occurrences of one virtual component share its value.
                PropertiesEditorTests.RunLicensed(host, "RenameAssemblyNodesCmd", "rbProperty=true;cmbPropertyInfos=Part Number;btnOK");
                // Both bolt occurrences get B-10, so the counter makes them B-10:1 and B-10:2. The
                // two Paint occurrences take their component's RAL5010 and become :1 and :2.
                Assert.Equal(new[] { "B-10:1", "P-20:1", "B-10:2", "S-30:1", "RAL5010:1", "RAL5010:2" }, SavedNames(host));

                // Cancel leaves the property names in place, so the next assertion sees only the
                // effect of the default option.
                PropertiesEditorTests.RunLicensed(host, "RenameAssemblyNodesCmd", "btnCancel");
                PropertiesEditorTests.RunLicensed(host, "RenameAssemblyNodesCmd", "rbDefault=true;btnOK");
                // The default option drops the extension: "Names-Bolt.ipt:1" becomes
                // "Names-Bolt:1". The virtual occurrences go back to "Paint".
                Assert.Equal(new[] { "Names-Bolt:1", "Names-Plate:1", "Names-Bolt:2", "Names-Sub:1", "Paint:1", "Paint:2" }, SavedNames(host));
            }
        }

        [Fact]
        public void OnSaveTheDisplayNameFollowsThePropertyOrGoesBack()
        {
            using (var host = new TestHost())
            {
                var plate = host.Open("Names-Plate.ipt");
                // Switches on set-on-save and creation of the display name property, then confirms
                // with OK.
                host.Host.QueueDialog("SetDisplayNameOnSave=true;CreatePropertyIfNeeded=true;btnOK");
                host.Host.Run("Settings");

                host.Host.Save();
                // The created property holds an expression that joins Title and Description with
                // "-". For this plate that gives "Plate-Steel 10 mm", which the save writes as
                // displayName.
                Assert.Equal("Plate-Steel 10 mm", (string)XDocument.Load(host.PathOf("Names-Plate.ipt")).Root.Attribute("displayName"));
                Assert.Equal("=<Title>-<Description>", plate.PropertySets[User]["DisplayName"].Expression);

                // Replacing the expression with plain text means the next save takes that text as
                // it stands.
                plate.PropertySets[User]["DisplayName"].Value = "Base plate";
                host.Host.Save();
                Assert.Equal("Base plate", (string)XDocument.Load(host.PathOf("Names-Plate.ipt")).Root.Attribute("displayName"));

                // ResetDisplayName removes the override, so the saved file has no displayName
                // attribute at all.
                host.Host.QueueDialog("ResetDisplayName=true;btnOK");
                host.Host.Run("Settings");
                host.Host.Save();
                Assert.Null(XDocument.Load(host.PathOf("Names-Plate.ipt")).Root.Attribute("displayName"));
            }
        }

        [Fact]
        public void SettingsShowInTheGridOkSavesAndCancelRestores()
        {
            using (var host = new TestHost())
            {
                host.Host.QueueDialog("SetDisplayNameOnSave=true;DisplayNamePropName=Name;btnCancel");
                host.Host.Run("Settings");
                // The dialog echo shows that the grid took the new value, while the config itself
                // stays unchanged after Cancel.
                Assert.Contains("[dialog] Display name: SetDisplayNameOnSave = True", host.Output);
                Assert.False(Config(host).SetDisplayNameOnSave);
                Assert.Equal("DisplayName", Config(host).DisplayNamePropName);

                host.Host.QueueDialog("SetDisplayNameOnSave=true;DisplayNamePropName=Name;btnOK");
                host.Host.Run("Settings");
                // A new config read from the registry under Valrizo\T4I proves that OK stored the
                // values, not just changed them in memory.
                var stored = new DisplayNameEditorConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
                Assert.True(stored.SetDisplayNameOnSave);
                Assert.Equal("Name", stored.DisplayNamePropName);
            }
        }

        [Fact]
        public void TheDisplayNameStaysWhenThePropertyIsMissingEmptyOrAlreadyTheName()
        {
            using (var host = new TestHost())
            {
                var plate = host.Open("Names-Plate.ipt");
                var config = Config(host);
                // The changer shares the module's config object, so changes to config further down
                // apply to the next SetDisplayName call.
                var changer = new DisplayNameChanger(host.App, config);

                // With property creation off, the missing property is reported in a balloon and
                // the display name is not overridden.
                changer.SetDisplayName(plate);
                Assert.False(plate.DisplayNameOverridden);
                Assert.Contains($"[balloon] Edit display name: Property {User}/DisplayName not found", host.Output);

                // Both names of the expression empty leave only its own text ("-"), which counts as no name.
                plate.PropertySets[Summary]["Title"].Value = "";
                plate.PropertySets[Tracking]["Description"].Value = "";
                config.CreatePropertyIfNeeded = true;
                changer.SetDisplayName(plate);
                // Once the property is created, its value is "-", and the display name is still
                // not overridden.
                Assert.Equal("-", plate.PropertySets[User]["DisplayName"].Value);
                Assert.False(plate.DisplayNameOverridden);

                plate.DisplayName = "Plate X";
                plate.PropertySets[User]["DisplayName"].Value = "Plate X";
                // The display name and the property already match, so clearing Dirty lets the next
                // assertion show that the call writes nothing.
                plate.Dirty = false;
                changer.SetDisplayName(plate);
                Assert.False(plate.Dirty);

                // A set that is missing cannot take the property.
                config.DisplayNamePropSet = "{00000000-0000-0000-0000-000000000000}";
                // A set id that does not exist gives the not-found balloon, and "Plate X" stays.
                changer.SetDisplayName(plate);
                Assert.Contains("[balloon] Edit display name: Property {00000000-0000-0000-0000-000000000000}/DisplayName not found", host.Output);
                Assert.Equal("Plate X", plate.DisplayName);
            }
        }

        [Fact]
        public void InvalidOccurrencesAreListedAndRenamedOnlyPastTheMessage()
        {
            using (var host = new TestHost())
            {
                // Before opening, the fixture gets three more occurrences: Grease is virtual with
                // Part Number B-10, the same as the bolt; Tape is virtual with no properties;
                // Spare is a suppressed bolt.
                var file = XDocument.Load(host.PathOf("Names-Frame.iam"));
                file.Root.Element("Occurrences").Add(
                    XElement.Parse($"<Occurrence name=\"Grease:1\" virtual=\"true\"><PropertySets><PropertySet name=\"Design Tracking Properties\" id=\"{Tracking}\"><Property name=\"Part Number\" id=\"5\">B-10</Property></PropertySet></PropertySets></Occurrence>"),
                    new XElement("Occurrence", new XAttribute("name", "Tape:1"), new XAttribute("virtual", "true")),
                    new XElement("Occurrence", new XAttribute("name", "Spare:1"), new XAttribute("file", "Names-Bolt.ipt"), new XAttribute("suppressed", "true")));
                file.Save(host.PathOf("Names-Frame.iam"));
                var frame = (AssemblyDocument)host.Open("Names-Frame.iam");
                var changer = new AssemblyNodeNameChanger(host.App);

                // Cancel answers the message that lists invalid occurrences, so no node is renamed
                // and the first bolt keeps "Names-Bolt:1".
                host.App.PromptAnswers.Enqueue(DialogResult.Cancel);
                changer.RenameNodes(frame, PartNumber);
                Assert.Contains("[error manager]     Grease:1 : Duplicate name", host.Output);
                Assert.Contains("[error manager]     Tape:1 : Missing property or value", host.Output);
                Assert.Equal("Names-Bolt:1", frame.ComponentDefinition.Occurrences[1].Name);

                // No answer is queued this time, so the run goes past the message. Grease, Tape
                // and the suppressed Spare keep their names, and the others are renamed.
                changer.RenameNodes(frame, PartNumber);
                Assert.Equal(new[] { "B-10:1", "P-20:1", "B-10:2", "S-30:1", "RAL5010:1", "RAL5010:2", "Grease:1", "Tape:1", "Spare:1" }, SavedNames(host));

                // Only an assembly opens the dialog.
                host.Open("Names-Plate.ipt");
                // The active document is a part, so no "[dialog]" line may appear in the output.
                PropertiesEditorTests.RunLicensed(host, "RenameAssemblyNodesCmd");
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[dialog]"));
            }
        }
    }
}
