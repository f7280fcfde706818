/*
 * Tests for the edit-properties command and its settings, run in a test host. Each test opens a
 * fixture document, queues a scripted dialog string, runs the command or the Settings entry, and
 * then reads the result back from the document's property sets, the saved XML file or the stored
 * configuration. The command's button is disabled in the host, so RunLicensed starts the host's
 * dialog driver by reflection and calls the button's private execute delegate directly. The
 * configuration lives under one current-user registry key, and the constructor and Dispose both
 * delete it. The field tests skip the dialog and build fields through PropertyFieldFactory to
 * check reading, checking and writing for each value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Inventor;
using Microsoft.Win32;
using Valrizo.T4I.PropertiesEditor;
using Valrizo.T4I.PropertiesEditor.Commands;
using Valrizo.T4I.PropertiesEditor.Configuration;
using Valrizo.T4I.PropertiesEditor.PropertyFields;
using Xunit;
using VT = Valrizo.T4I.PropertiesEditor.iPropertyInfo.ValueTypeEnum;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// 005: the edit-properties command (licensed, so run through its execute path) and its settings.
    /// Each test starts and ends with the module's settings removed.
    /// </summary>
    public class PropertiesEditorTests : IDisposable
    {
        /// <summary>
        /// Property set identifiers used by the lookups below. The set named User holds Customer,
        /// Weight, Finish and Approved; Tracking holds Part Number, Creation Time, Stock Number and
        /// Material.
        /// </summary>
        private const string User = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        private const string Tracking = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
        /// <summary>
        /// Path under HKEY_CURRENT_USER. The false argument to DeleteSubKeyTree makes the delete do
        /// nothing when the key is absent, so the first test on a clean machine does not throw.
        /// </summary>
        private const string ConfigKey = @"SOFTWARE\Valrizo\T4I\CustomPropsEditorCfg";

        /// <summary>
        /// xUnit builds a new instance for each test, so deleting the key here gives every test
        /// empty settings, whatever an earlier test left behind.
        /// </summary>
        public PropertiesEditorTests() => Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);

        public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);

        /// <summary>
        /// The values become the choice list that only the values type uses; the other types are
        /// called with none.
        /// </summary>
        private static iPropertyInfo Info(string set, string name, VT type, params string[] values) =>
            new iPropertyInfo(set, name, type, "", false, values);

        /// <summary>
        /// Reaches the live configuration through the main add-in's automation object. Single
        /// throws unless the server holds exactly one PropertiesEditor module, and settings written
        /// here are the ones the next command run reads.
        /// </summary>
        private static PropertiesEditorConfig Config(TestHost host) =>
            (PropertiesEditorConfig)((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation)
                .Modules.OfType<PropertiesEditor.PropertiesEditor>().Single().Config;

        /// <summary>
        /// Clicks a licensed command past its disabled button: the dialog driver runs as for a click
        /// and the command's own execute path is called, as the host's OnExecute would.
        /// </summary>
        internal static void RunLicensed(TestHost host, string commandClass, string dialog = null)
        {
            // Matches on the internal-name suffix; Single fails if no button or more than one ends
            // with the command class name.
            var button = host.App.CommandManager.ControlDefinitions.OfType<ButtonDefinition>().Single(b => b.InternalName.EndsWith("." + commandClass));
            // Confirms the button is still gated, so a pass comes from the execute path and not
            // from an enabled click.
            Assert.False(button.Enabled);
            // The script is queued before the driver starts, so the driver has input ready when
            // the command opens its dialog.
            if (dialog != null) host.Host.QueueDialog(dialog);
            typeof(InventorHost.Host).GetMethod("StartDialogDriver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Host, null);
            // OnExecute is a private delegate field on the host's button object; reading it gives
            // the handler the command registered.
            var command = typeof(ButtonDefinitionObject).GetField("OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button) as Delegate;
            // Checking the method name makes sure the delegate is the command's execute handler
            // before it is invoked with an empty context map.
            Assert.Equal("ButtonDefinition_OnExecute", command.Method.Name);
            command.Method.Invoke(command.Target, new object[] { new NameValueMap() });
        }

        private static void EditProperties(TestHost host, string dialog = null) => RunLicensed(host, "EditPropertiesCmd", dialog);

        /// <summary>
        /// Invariant culture makes a stored double compare as "2.75" whatever the machine's decimal
        /// separator.
        /// </summary>
        private static string Value(Document document, string set, string name) =>
            Convert.ToString(document.PropertySets[set][name].Value, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// The Part list holds one entry of each value type, so a single OK exercises every field
        /// kind and the transaction that groups them.
        /// </summary>
        [Fact]
        public void EditPropertiesWritesEveryFieldInOneTransactionAndCancelWritesNothing()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                config.SetDialogProperties(new DialogProperties
                {
                    Part = new List<iPropertyInfo>
                    {
                        Info(User, "Customer", VT.text),
                        Info(Tracking, "Part Number", VT.text),
                        Info(User, "Weight", VT.number),
                        Info(Tracking, "Creation Time", VT.date),
                        Info(User, "Approved", VT.bln),
                        Info(User, "Finish", VT.values, "Painted", "Galvanized"),
                        new iPropertyInfo("", "Material", VT.material, "", false, new string[0], "Material"),
                    },
                });
                var part = host.Open("Props-Part.ipt");

                // Typing a value and then cancelling must leave the fixture's Part Number
                // untouched.
                EditProperties(host, "Part Number=CHANGED;btnCancel");
                Assert.Equal("PR-200", Value(part, Tracking, "Part Number"));

                // btnCreateProperty comes first so that Customer, which is absent from the
                // fixture, exists before its field is filled. The date is typed as a long date
                // string in the current culture, as a date picker would show it.
                EditProperties(host, $"btnCreateProperty;Customer=ACME;Part Number=PR-201;Weight=2.75;Creation Time={new DateTime(2025, 1, 2).ToLongDateString()};Approved=False;Finish=Galvanized;Material=Aluminum;btnOK");
                host.Host.Save();
                // Exactly one start line and one end line prove that all seven writes share a
                // single transaction.
                Assert.Equal(1, host.Output.Count(l => l == "[transaction] Update iProperties: start"));
                Assert.Equal(1, host.Output.Count(l => l == "[transaction] Update iProperties: end"));

                // Material is read from the saved file's root attribute, and Customer from its
                // Property elements, which shows that the newly created property was also
                // persisted.
                var xml = System.Xml.Linq.XDocument.Load(host.PathOf("Props-Part.ipt")).Root;
                Assert.Equal("ACME", Value(part, User, "Customer"));
                Assert.Equal("PR-201", Value(part, Tracking, "Part Number"));
                Assert.Equal("2.75", Value(part, User, "Weight"));
                // Only the date part is compared, because the picker can carry a time of day.
                Assert.Equal(new DateTime(2025, 1, 2), ((DateTime)part.PropertySets[Tracking]["Creation Time"].Value).Date);
                Assert.Equal("False", Value(part, User, "Approved"));
                Assert.Equal("Galvanized", Value(part, User, "Finish"));
                Assert.Equal("Aluminum", xml.Attribute("material").Value);
                Assert.Contains(xml.Descendants("Property"), p => (string)p.Attribute("name") == "Customer" && p.Value == "ACME");
            }
        }

        /// <summary>
        /// With no Part or Drawing list set, both fall back to Default, while sheet metal and
        /// assembly use their own lists.
        /// </summary>
        [Fact]
        public void EachDocumentTypeGetsItsOwnListAndFallsBackToItsParentsOrDefault()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                config.SetDialogProperties(new DialogProperties
                {
                    Default = new List<iPropertyInfo> { Info(Tracking, "Checked By", VT.text) },
                    SheetMetal = new List<iPropertyInfo> { Info(Tracking, "Stock Number", VT.text) },
                    Assembly = new List<iPropertyInfo> { Info(Tracking, "Description", VT.text) },
                });
                // Each pair names a fixture and the property its resolved list should offer, such
                // as Checked By for the drawing, which comes from Default.
                foreach (var (file, property) in new[] { ("Props-SheetMetal.ipt", "Stock Number"), ("Props-Assembly.iam", "Description"), ("Props-Drawing.idw", "Checked By"), ("Props-Part.ipt", "Checked By") })
                {
                    var document = host.Open(file);
                    EditProperties(host, $"{property}=edited in {file};btnOK");
                    Assert.Equal($"edited in {file}", Value(document, Tracking, property));
                }

                // An empty sheet-metal list leaves sheet metal with the part's list.
                config.SetDialogProperties(new DialogProperties { Part = new List<iPropertyInfo> { Info(Tracking, "Vendor", VT.text) } });
                // The sheet-metal file is opened again after the settings change, so the command
                // picks up the new lists.
                var sheetMetal = host.Open("Props-SheetMetal.ipt");
                EditProperties(host, "Vendor=ACME;btnOK");
                Assert.Equal("ACME", Value(sheetMetal, Tracking, "Vendor"));
            }
        }

        [Fact]
        public void AWrongValueIsRefused()
        {
            using (var host = new TestHost())
            {
                Config(host).SetDialogProperties(new DialogProperties
                {
                    Part = new List<iPropertyInfo> { Info(User, "Weight", VT.number) },
                });
                var part = host.Open("Props-Part.ipt");

                // Text in a number field gives back the field's last valid number.
                EditProperties(host, "Weight=heavy;btnOK");
                // The fixture's Weight is 1.5; the refused "heavy" writes that value back instead
                // of text.
                Assert.Equal("1.5", Value(part, User, "Weight"));
            }
        }

        /// <summary>
        /// The settings script types two user properties, opens the selection, marks Weight as a
        /// number, adds the material entry, moves it up twice and removes Finish.
        /// </summary>
        [Fact]
        public void SettingsAddOrderRemoveAndTypePropertiesAndTheDialogFollows()
        {
            using (var host = new TestHost())
            {
                var part = host.Open("Props-Part.ipt");
                host.Host.QueueDialog("ConfigTabs=InvPropilu custom configuration;tvDocumentTypes=Díl;tbNewUserProperty=Weight;<New user property>;tbNewUserProperty=Finish;<New user property>;btnSelectProperties;"
                    + "lbProperties=Weight;rbNumber=true;btnAddMaterial;btnMoveUp;btnMoveUp;lbProperties=Finish;btnRemoveSelected;tbDialogTitle=Part data;btnOK");
                Assert.True(host.Host.Run("Settings"));

                var part1 = Config(host).GetDialogProperties().Part;
                // Material ends up first: after it is added last, two moves up put it ahead of
                // Weight and Finish, and removing Finish leaves two entries.
                Assert.Equal(new[] { "Material", "Weight" }, part1.Select(p => p.PropertyName));
                Assert.Equal(new[] { VT.material, VT.number }, part1.Select(p => p.ValueType).ToArray());
                Assert.Equal("Part data", Config(host).DialogTitle);

                EditProperties(host, "Weight=4;Material=Aluminum;btnOK");
                // The saved dialog title shows up in the command dialog's output line.
                Assert.Contains("[dialog] Part data", host.Output);
                Assert.Equal("4", Value(part, User, "Weight"));
                Assert.Equal("Aluminum", Value(part, Tracking, "Material"));

                // Cancel puts the page back as it was saved, so a later OK saves it unchanged.
                host.Host.QueueDialog("ConfigTabs=InvPropilu custom configuration;tvDocumentTypes=Díl;btnRemoveSelected;btnCopyFromParent;btnCancel");
                host.Host.Run("Settings");
                host.Host.QueueDialog("btnOK");
                host.Host.Run("Settings");
                // An unchanged list proves that neither the remove nor the copy-from-parent made
                // before Cancel was stored.
                Assert.Equal(new[] { "Material", "Weight" }, Config(host).GetDialogProperties().Part.Select(p => p.PropertyName));
            }
        }

        [Fact]
        public void WithNoDocumentTheCommandSaysSoAndDoesNothing()
        {
            using (var host = new TestHost())
            {
                // No document has been opened, so the command has nothing to edit.
                EditProperties(host);
                Assert.Contains(host.Output, l => l.StartsWith("[prompt]") && l.Contains("Pro editaci vlastností musí být otev?en n?jaký dokument."));
                // No dialog line proves the command stops at the prompt, before any dialog is
                // built.
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[dialog]"));
            }
        }

        [Fact]
        public void TheFactoryPicksTheFieldByValueTypeAndDisablesAMissingProperty()
        {
            using (var host = new TestHost())
            {
                var part = host.Open("Props-Part.ipt");
                // The factory is a shared instance, and every call builds a fresh field for the
                // given document.
                var factory = PropertyFieldFactory.instance;
                Assert.IsType<PropertyFieldBoolean>(factory.GetiPropertyField(part, Info(User, "Approved", VT.bln)));
                Assert.IsType<PropertyFieldDate>(factory.GetiPropertyField(part, Info(Tracking, "Creation Time", VT.date)));
                Assert.IsType<PropertyFieldNumber>(factory.GetiPropertyField(part, Info(User, "Weight", VT.number)));
                Assert.IsType<PropertyFieldText>(factory.GetiPropertyField(part, Info(User, "Finish", VT.text)));
                // The same Finish property gives a text field or a select field depending only on
                // the value type in the description.
                Assert.IsType<PropertyFieldSelect>(factory.GetiPropertyField(part, Info(User, "Finish", VT.values, "Painted")));
                Assert.IsType<MaterialField>(factory.GetiPropertyField(part, Info("", "Material", VT.material)));

                // Customer is absent from the fixture, and the raw zero value type still yields a
                // text field, but one with its control disabled.
                var missing = factory.GetiPropertyField(part, Info(User, "Customer", (VT)0));
                Assert.IsType<PropertyFieldText>(missing);
                Assert.False(missing.ControlEnabled);
                missing.Save();
                // Saving a disabled field must not create the property.
                Assert.Null(part.PropertySets[User].FirstOrDefault(p => p.Name == "Customer"));
            }
        }

        [Fact]
        public void EachFieldReadsChecksAndWritesItsValue()
        {
            using (var host = new TestHost())
            {
                var part = (PartDocument)host.Open("Props-Part.ipt");
                var factory = PropertyFieldFactory.instance;
                // Builds the field and finds its control by the property name. Single asserts that
                // the field holds exactly one control with that name.
                PropertyFieldBase Field(iPropertyInfo info, out Control control)
                {
                    var field = factory.GetiPropertyField(part, info);
                    control = field.Controls.Find(info.PropertyName, true).Single();
                    return field;
                }

                var text = Field(Info(User, "Finish", VT.text), out var box);
                Assert.Equal("Painted", box.Text);
                // A value of this form is kept: after the box is edited, Save leaves the stored
                // text as it was.
                part.PropertySets[User]["Finish"].Value = "=<Title>";
                text = Field(Info(User, "Finish", VT.text), out box);
                box.Text = "plain";
                text.Save();
                Assert.Equal("=<Title>", Value(part, User, "Finish"));

                var number = Field(Info(User, "Weight", VT.number), out box);
                Assert.Equal("1.5", box.Text);
                // Save refuses text in a number field by putting the last valid number back in the
                // box.
                box.Text = "x";
                number.Save();
                Assert.Equal("1.5", box.Text);
                box.Text = "3.5";
                number.Save();
                // The number is stored as a double, not as the typed string.
                Assert.Equal(3.5, part.PropertySets[User]["Weight"].Value);

                var date = Field(Info(Tracking, "Creation Time", VT.date), out var picker);
                Assert.True(((DateTimePicker)picker).Checked);
                ((DateTimePicker)picker).Checked = false;
                // Clearing the picker's check makes Save write the fixed value asserted below,
                // instead of the old date.
                date.Save();
                Assert.Equal(new DateTime(1601, 1, 1), part.PropertySets[Tracking]["Creation Time"].Value);

                var yesNo = Field(Info(User, "Approved", VT.bln), out var combo);
                // The combo holds boolean items, not strings, so SelectedItem is compared with
                // false.
                Assert.Equal(false, ((ComboBox)combo).SelectedItem);
                ((ComboBox)combo).SelectedItem = true;
                yesNo.Save();
                Assert.Equal(true, part.PropertySets[User]["Approved"].Value);

                var select = Field(Info(User, "Finish", VT.values, "Painted", "Galvanized"), out combo);
                Assert.Equal(2, ((ComboBox)combo).Items.Count);
                combo.Text = "Anodized";
                // Text typed outside the two choices is not written, so Finish keeps the value set
                // earlier in this test.
                select.Save();
                Assert.Equal("=<Title>", Value(part, User, "Finish"));

                // The material is listed from the part and set only by Save.
                var material = Field(Info("", "Material", VT.material), out combo);
                // The material list comes from the part in fixture order, Steel then Aluminum.
                Assert.Equal(new[] { "Steel", "Aluminum" }, ((ComboBox)combo).Items.Cast<object>().Select(i => i.ToString()));
                ((ComboBox)combo).SelectedIndex = 1;
                // Picking index 1 alone changes nothing on the part until Save.
                Assert.Equal("Steel", part.ComponentDefinition.Material.Name);
                material.Save();
                Assert.Equal("Aluminum", part.ComponentDefinition.Material.Name);
            }
        }
    }
}
