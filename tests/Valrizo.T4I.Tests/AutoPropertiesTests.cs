/*
 * Exercises the auto-properties module end to end through a test host that opens sample documents
 * from disk. Each test starts from a deleted settings key, so the module comes up with its
 * defaults, and then changes the live config object that the module reads. The test then saves
 * documents, runs commands or calls the helper classes directly. Results are read back from the
 * rewritten files as XML or from the in-memory property sets. Commands that the host refuses to
 * run are reached through reflection on the module's private command fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Linq;
using Inventor;
using Microsoft.Win32;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.T4I.AutoProperties.Configuration;
using Valrizo.T4I.AutoProperties.PaperSize;
using Valrizo.T4I.AutoProperties.Tools;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.Types.Interfaces;
using Xunit;
using AutoPropertiesModule = Valrizo.T4I.AutoProperties.AutoProperties;
using PropertyInfo = Valrizo.T4I.Types.Impl.PropertiesSelector.PropertyInfo;

namespace Valrizo.T4I.Tests
{
    public class AutoPropertiesTests
    {
        /// <summary>
        /// Format id of the user-defined property set; Prop(Document, ...) reads this set, and
        /// several tests write into it directly.
        /// </summary>
        private const string UserSet = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        /// <summary>
        /// Registry key under the current user that holds the module's stored settings; deleting it
        /// resets every setting to its default.
        /// </summary>
        private const string ConfigKey = @"SOFTWARE\Valrizo\T4I\iPropertiesConfig";

        /// <summary>The host with the module's settings at their defaults (the stored ones are dropped first).</summary>
        private static TestHost Start(out AutoPropertiesModule module, out AutoPropertiesConfig config)
        {
            // The key is deleted before the host is created, so the module never sees settings
            // left by an earlier test; false makes a missing key a no-op instead of an exception.
            Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);
            var host = new TestHost();
            module = Module(host, out config);
            return host;
        }

        private static AutoPropertiesModule Module(TestHost host, out AutoPropertiesConfig config)
        {
            // The main add-in's Automation is cast to its server object; Single below throws
            // unless its module list holds exactly one auto-properties module.
            var server = (StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation;
            var module = server.Modules.OfType<AutoPropertiesModule>().Single();
            // This is the object the module reads its settings from, so changes a test makes here
            // take effect without restarting the host.
            config = (AutoPropertiesConfig)module.Config;
            return module;
        }

        /// <summary>
        /// Loads the saved file from disk, so it shows only what a save actually wrote, not unsaved
        /// in-memory changes.
        /// </summary>
        private static XElement Saved(TestHost host, string sample) => XDocument.Load(host.PathOf(sample)).Root;

        /// <summary>
        /// Finds the first property set with the given name (First throws if there is none), then
        /// the property; a missing property gives null, which tests use to prove it was not
        /// created.
        /// </summary>
        private static string Prop(XElement root, string name, string set = "Inventor User Defined Properties") =>
            root.Descendants("PropertySet").First(s => (string)s.Attribute("name") == set).Elements("Property").FirstOrDefault(p => (string)p.Attribute("name") == name)?.Value;

        /// <summary>
        /// Gives null when the property is absent; Value.ToString turns typed values into text, so
        /// tests that check a number or a DateTime read Value directly instead.
        /// </summary>
        private static string Prop(Document document, string name) =>
            document.PropertySets[UserSet].FirstOrDefault(p => p.Name == name)?.Value.ToString();

        /// <summary>
        /// Runs a command as if its button were clicked: it takes the module's private command
        /// field by name and calls the base Command's non-public execute handler with an empty
        /// argument map. This bypasses the host's Run, which reports these commands as disabled. A
        /// misspelled field name gives null from GetValue and makes Invoke fail.
        /// </summary>
        private static void Execute(AutoPropertiesModule module, string commandField)
        {
            var command = typeof(AutoPropertiesModule).GetField(commandField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module);
            typeof(Command).GetMethod("ButtonDefinition_OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, new object[] { new NameValueMap() });
        }

        [Fact]
        public void SaveChainWritesWhatTheSettingsSwitchOn()
        {
            using (var host = Start(out _, out var c))
            {
                // This user name is expected back as LastSavedBy.
                host.App.UserName = "tester";
                c.UpdateLastSavedBy = c.UseLastSaveDatePart = c.UseLastSaveDateAssembly = c.UseLastSaveDateDrawing = c.UseLastSaveDatePresentation = true;
                c.UseFileNamePart = c.UseFileNameAssembly = c.UseFileNameDrawing = c.UseFileNamePresentation = c.AlwaysCreateProperty = true;
                c.UseMass = c.UpdateMaxDimensionsForPart = c.UpdateMaxDimensionsForAssembly = c.EnableStructuredBomView = c.UseSmBendsOnAssembly = true;
                c.UseSmThickness = c.UseSmLength = c.UseSmWidth = c.UseSmExtents = c.UseSmStyleName = c.UseSmBool = c.UseSmBendsOnPart = true;
                c.ConvertConstrProfileUnitsToPcs = c.UseFirstViewScaleInProp = c.UseOtherViewScalesInProp = c.UseFormatInProp = true;
                c.UseFirstViewScaleOnSheet = c.UseOtherViewScalesOnSheet = c.UseFormatOnSheet = c.UseCustomPaperSizeTable = c.SyncPropertiesDrawingToModel = true;
                // The format is applied to the save time; "yyyy" keeps only the year.
                c.LastSaveDatePropFormat = "yyyy";
                // One table row in name;width;height form. The 630 by 297 sheet of the drawing
                // comes out as "Wide A3" in the prompt strings checked below.
                c.CustomPaperSizeTable = "Wide A3;630;297";
                // Each sample is opened and then saved through the host, so every save handler
                // runs once per document type.
                foreach (var sample in new[] { "AutoProps-Block.ipt", "AutoProps-Plate.ipt", "AutoProps-Profile.ipt", "AutoProps-Frame.iam", "AutoProps-Frame.ipn", "AutoProps-Frame.idw" })
                {
                    host.Open(sample);
                    host.Host.Save();
                }

                var block = Saved(host, "AutoProps-Block.ipt");
                Assert.Equal("tester", Prop(block, "LastSavedBy"));
                Assert.Equal(DateTime.Now.ToString("yyyy"), Prop(block, "LastSaveDate"));
                Assert.Equal("AutoProps-Block", Prop(block, "FileName"));
                // By default the mass is written as text with its unit; contrast MassAsDouble
                // below, which stores a bare number.
                Assert.Equal("2.5 kg", Prop(block, "Mass"));
                Assert.Equal(new[] { "120", "80", "32", "mm" }, new[] { "X", "Y", "Z", "Units" }.Select(a => Prop(block, "MaxDimension" + a)));
                var plate = Saved(host, "AutoProps-Plate.ipt");
                // SM_Extents joins length and width with an x: 250.5 and 104 give "250.5x104".
                Assert.Equal(new[] { "true", "2", "250.5", "104", "Steel 2 mm", "250.5x104", "4" }, new[] { "SheetMetal", "SM_Thickness", "SM_Length", "SM_Width", "SM_Style", "SM_Extents", "SM_Bends" }.Select(n => Prop(plate, n)));
                // ConvertConstrProfileUnitsToPcs turns the profile's BOM quantity into a per-piece
                // quantity.
                Assert.Equal("kEachBOMQuantity", (string)Saved(host, "AutoProps-Profile.ipt").Element("BOMQuantity").Attribute("type"));
                var frame = Saved(host, "AutoProps-Frame.iam");
                Assert.Equal(new[] { "14.7 kg", "1500", "12" }, new[] { "Mass", "MaxDimensionX", "SM_Bends" }.Select(n => Prop(frame, n)));
                Assert.Equal("true", (string)frame.Element("BOM").Attribute("structuredViewEnabled"));
                Assert.Equal("AutoProps-Frame", Prop(Saved(host, "AutoProps-Frame.ipn"), "FileName"));
                var drawing = Saved(host, "AutoProps-Frame.idw");
                Assert.Equal(new[] { "14.7 kg", "1:10", "1:10(1:5, 1:2, 2:1, 1:1)", "A3" }, new[] { "Mass", "FirstViewScale", "OtherViewScales", "PaperSize" }.Select(n => Prop(drawing, n)));
                // Nine prompt strings, three per sheet in order: first view scale, other view
                // scales, format.
                Assert.Equal(new[] { "1:10", "1:10(1:5)", "A3", "1:2", "1:2(2:1)", "Wide A3", "1:1", "1:1()", "210-148" }, drawing.Descendants("PromptString").Select(t => t.Value));
                // The drawing's user properties went to its model, which was saved with it.
                Assert.Equal("Unknown", Prop(Saved(host, "AutoProps-Frame.iam"), "Customer"));
            }
        }

        /// <summary>
        /// The three checks are switched on; saving the invalid assembly must be cancelled and
        /// leave the file byte for byte unchanged. The error manager lists each problem with the
        /// offending file indented beneath it. A valid assembly saved afterwards must still go
        /// through, so the cancel does not stick.
        /// </summary>
        [Fact]
        public void ValidationCancelsAnInvalidSaveWithTheErrorManagersMessage()
        {
            using (var host = Start(out _, out var c))
            {
                c.CheckAssemblyContainsVirtualComponents = c.CheckPartNumberStartsOrEndsWhitespace = c.CheckInvalidUnitsOfMeasurement = true;
                // Read before opening so the file's unchanged state can be compared after the
                // cancelled save.
                var before = System.IO.File.ReadAllText(host.PathOf("AutoProps-Invalid.iam"));
                host.Open("AutoProps-Invalid.iam");
                host.Host.Save();
                Assert.Equal(before, System.IO.File.ReadAllText(host.PathOf("AutoProps-Invalid.iam")));
                Assert.Contains("[save] canceled: AutoProps-Invalid.iam", host.Output);
                Assert.Contains("[error manager]     The part number starts or ends with a space", host.Output);
                Assert.Contains("[error manager]       AutoProps-Spaced.ipt", host.Output);
                Assert.Contains("[error manager]     The assembly contains virtual components", host.Output);
                Assert.Contains("[error manager]     Invalid units of measurement in the BOM", host.Output);

                host.Open("AutoProps-Frame.iam");
                host.Host.Save();
                Assert.Contains($"[save] {host.PathOf("AutoProps-Frame.iam")}", host.Output);
            }
        }

        [Fact]
        public void ModelToDrawingIsLicensedAndCopiesTheConfiguredProperties()
        {
            using (var host = Start(out var module, out var c))
            {
                var drawing = host.Open("AutoProps-Frame.idw");
                // The host reports the command as disabled and returns false; Execute below runs
                // it anyway.
                Assert.False(host.Host.Run("Model to Drawing"));
                Assert.Contains("[run] 'Model to Drawing' is disabled", host.Output);

                Execute(module, "syncPropertiesModelToDrawingCmd");
                // With no list configured, the drawing receives Customer and Order from the model.
                Assert.Equal(new[] { "ACME", "4711" }, new[] { "Customer", "Order" }.Select(n => Prop(drawing, n)));
                Assert.Contains("[balloon] Be.Smart T4I: Done", host.Output);

                // Setting a list restricts the copy to its entries; here that is Description from
                // the design-tracking set.
                c.SetPropertySyncListModelToDrawing(new List<PropertyInfo> { new PropertyInfo { PropertyName = "Description", PropertySetGuid = DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties } });
                Execute(module, "syncPropertiesModelToDrawingCmd");
                Assert.Equal("Frame", drawing.PropertySets[DocumentPropertyInfoCollectionsProvider.DesignTrackingProperties]["Description"].Value);

                host.Open("AutoProps-Block.ipt");
                Execute(module, "syncPropertiesModelToDrawingCmd");
                // Run on a part, the command does nothing but show a prompt, which the host
                // answers with OK.
                Assert.Contains("[prompt] : Available only in a drawing -> OK", host.Output);
            }
        }

        [Fact]
        public void DrawingToModelIsLicensedAndLeavesAReadOnlyModel()
        {
            using (var host = Start(out var module, out var c))
            {
                var drawing = host.Open("AutoProps-Frame.idw");
                Assert.False(host.Host.Run("Drawing to Model"));
                // Only Customer and Drawn are listed for copying from the drawing to the model.
                c.SetPropertySyncListDrawingToModel(new List<PropertyInfo> { new PropertyInfo { PropertyName = "Customer", PropertySetGuid = UserSet }, new PropertyInfo { PropertyName = "Drawn", PropertySetGuid = UserSet } });
                Execute(module, "syncPropertiesDrawingToModelCmd");
                var model = host.App.Documents.ItemByName(host.PathOf("AutoProps-Frame.iam"));
                Assert.Equal("Unknown", Prop(model, "Customer"));
                // Drawn does not appear on the model even though it is listed.
                Assert.Null(Prop(model, "Drawn"));
                // Order is not on the list, so the model keeps its own value.
                Assert.Equal("4711", Prop(model, "Order"));

                drawing.PropertySets[UserSet]["Customer"].Value = "Other";
                // Marks the model read-only; the next sync must leave it alone, so Customer stays
                // "Unknown" although the drawing now says "Other".
                typeof(Document).GetProperty("ReadOnly").SetValue(model, true);
                Execute(module, "syncPropertiesDrawingToModelCmd");
                Assert.Equal("Unknown", Prop(model, "Customer"));
            }
        }

        [Fact]
        public void OpeningADrawingSyncsTheModelPropertiesWhenSwitchedOn()
        {
            using (var host = Start(out _, out var c))
            {
                // With this switch on, opening the drawing pulls the model's properties in at
                // once, before any command runs.
                c.SyncPropertiesModelToDrawing = true;
                var drawing = host.Open("AutoProps-Frame.idw");
                Assert.Equal("ACME", Prop(drawing, "Customer"));
                host.Host.Save();
                Assert.Equal("4711", Prop(Saved(host, "AutoProps-Frame.idw"), "Order"));

                c.SyncPropertiesModelToDrawing = false;
                drawing.Close();
                // The save above wrote the synced values into the working copy, so the pristine
                // sample is copied back over it (true overwrites) before reopening with the switch
                // off.
                System.IO.File.Copy(System.IO.Path.Combine(TestHost.Samples, "AutoProps-Frame.idw"), host.PathOf("AutoProps-Frame.idw"), true);
                Assert.Equal("Unknown", Prop(host.Open("AutoProps-Frame.idw"), "Customer"));
            }
        }

        [Fact]
        public void SettingsPagesShowSaveAndRestore()
        {
            using (var host = Start(out _, out var c))
            {
                // The dialog spec is a list of control=value pairs separated by semicolons,
                // followed by the button that closes the dialog.
                host.Host.QueueDialog("cbUseMass=true;tbMassPropertyName=Weight;cbLastSaveDatePart=true;cbUseThickness=true;cbUseFormatInProp=true;cbSyncPropsDrawingToModel=true;btnOK");
                Assert.True(host.Host.Run("Settings"));
                Assert.True(c.UseMass && c.UseLastSaveDatePart && c.UseSmThickness && c.UseFormatInProp && c.SyncPropertiesDrawingToModel);
            }

            // The next session reads the saved settings; Cancel keeps them.
            using (var host = new TestHost())
            {
                // A new host reads the settings stored by the first session's OK.
                Module(host, out var c);
                Assert.True(c.UseMass && c.UseSmThickness);
                Assert.Equal("Weight", c.MassPropName);
                host.Host.QueueDialog("cbUseMass=false;tbMassPropertyName=Other;btnCancel");
                host.Host.Run("Settings");
                Assert.True(c.UseMass);
                // A fresh config read from the configuration manager proves that Cancel also left
                // the stored value unchanged, not only the in-memory one.
                Assert.Equal("Weight", new AutoPropertiesConfig(c.ConfigurationManager).MassPropName);
            }
            // Removes the stored settings so they do not reach later tests.
            Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);
        }

        /// <summary>
        /// Minimal editing service for UITypeEditor.EditValue. GetService returns this object for
        /// any requested type. DropDownControl passes the editor's control to the test's Edit
        /// callback instead of showing it. ShowDialog shows nothing and returns Cancel.
        /// </summary>
        private class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            public Action<Control> Edit;
            public object GetService(Type serviceType) => this;
            public void CloseDropDown() { }
            public void DropDownControl(Control control) => Edit(control);
            public DialogResult ShowDialog(Form dialog) => DialogResult.Cancel;
        }

        [Fact]
        public void PaperSizeTableEditorEditsTheRows()
        {
            // The editor a property grid takes for the setting.
            var editor = (System.Drawing.Design.UITypeEditor)System.ComponentModel.TypeDescriptor.GetProperties(typeof(AutoPropertiesConfig))[nameof(AutoPropertiesConfig.CustomPaperSizeTable)].GetEditor(typeof(System.Drawing.Design.UITypeEditor));
            var service = new EditorService
            {
                Edit = control =>
                {
                    var grid = control.Controls.OfType<DataGridView>().Single();
                    grid.Rows.Add("Wide A3", "630", "297");
                    grid.Rows.Add("Bad", "x", null);
                    // Find with true searches nested controls, so btnOK is found at any depth;
                    // clicking it commits the grid.
                    control.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
                }
            };
            // The editor loads the A5 row from the starting value. Rows are joined with '|' and
            // fields with ';'. Non-numeric or empty sizes such as "x" and null come back as "-".
            var value = editor.EditValue(null, service, "A5;210;148");
            Assert.Equal("A5;210;148|Wide A3;630;297|Bad;-;-", value);
        }

        [Fact]
        public void PaperSizesMatchStandardIsoAndTableSizes()
        {
            var selector = new PaperSizeSelector(new[] { new PaperSize("A4", 210, 297), new PaperSize("A4", 297, 210), new PaperSize("Long", 1000, 297) }, "{0}x{1}");
            // Matching ignores orientation: 297 by 1000 matches "Long", which is listed as 1000 by
            // 297. An unmatched 100 by 50 falls back to the format, with width as {0} and height
            // as {1}.
            Assert.Equal(new[] { "A4", "Long", "Long", "100x50" }, new[] { selector.GetPaperSize(297, 210), selector.GetPaperSize(1000, 297), selector.GetPaperSize(297, 1000), selector.GetPaperSize(100, 50) });
            Assert.Equal("100-50", new PaperSizeSelector(new PaperSize[0], "{0}/{2}").GetPaperSize(100, 50));

            using (var host = Start(out _, out _))
            {
                var drawing = (DrawingDocument)host.Open("AutoProps-Frame.idw");
                var info = new DrawingInfo(drawing);
                var sheet = drawing.Xml.Descendants("Sheet").ElementAt(1);
                Assert.Equal("A3", info.Format(drawing.Sheets[1]));
                // Select is lazy, so each width and height is written into sheet 2's XML just
                // before its own Format call while Assert.All enumerates. This checks one sheet
                // against five sizes in turn.
                var sizes = new[] { (63.0, 29.7, "A3x3A4"), (84.1, 29.7, "A3.1"), (21, 14.8, "A5"), (14.8, 10.5, "A6"), (89.1, 42, "A2x4A4") }.Select(s =>
                {
                    sheet.SetAttributeValue("width", s.Item1);
                    sheet.SetAttributeValue("height", s.Item2);
                    return (info.Format(drawing.Sheets[2]), s.Item3);
                });
                Assert.All(sizes, s => Assert.Equal(s.Item2, s.Item1));
            }
        }

        [Fact]
        public void ScalesAreReducedRatiosWithoutRepeats()
        {
            using (var host = Start(out _, out _))
            {
                var info = new DrawingInfo((DrawingDocument)host.Open("AutoProps-Frame.idw")) { ScaleSeparator = " : " };
                // Scales are reduced to whole-number ratios joined by the separator: 0.25 gives 1
                // : 4, 2.5 gives 5 : 2, and "1.5" gives 3 : 2.
                Assert.Equal(new[] { "1 : 4", "5 : 2", "1 : 10", "3 : 2" }, new[] { info.GetStringScale(0.25), info.GetStringScale(2.5), info.GetStringScale("1:10"), info.GetStringScale("1.5") });
                Assert.Equal(new[] { "1 : 10", "1 : 5", "1 : 2", "2 : 1", "1 : 1", null }, info.AllViewScales(true));
                Assert.Null(info.AllViewScales(false)[0]);
            }
        }

        [Fact]
        public void MaxDimensionsTakeTheConfiguredUnitsAndPlaces()
        {
            using (var host = Start(out _, out var c))
            {
                var part = (PartDocument)host.Open("AutoProps-Block.ipt");
                c.UpdateMaxDimensionsForPart = c.AlwaysCreateProperty = true;
                // The block is 120 mm long in X, so 120 / 25.4 = 4.724 rounds to "4.72" at two
                // decimal places.
                c.MaxDimensionUnits = "in";
                c.MaxDimensionDecimalPlaces = 2;
                new PhysicalProperties(c).SetMaxDimensions(part);
                Assert.Equal(new[] { "4.72", "3.15", "1.28", "in" }, new[] { "X", "Y", "Z", "Units" }.Select(a => Prop(part, "MaxDimension" + a)));

                // An unknown unit leaves the previous values in place: X stays 4.72 and Units
                // stays "in".
                c.MaxDimensionUnits = "furlong";
                new PhysicalProperties(c).SetMaxDimensions(part);
                Assert.Equal(new[] { "4.72", "in" }, new[] { "X", "Units" }.Select(a => Prop(part, "MaxDimension" + a)));

                c.UseMass = c.MassAsDouble = true;
                c.MassUnits = "g";
                // With MassAsDouble in grams, the 2.5 kg block is stored as the number 2500, not
                // as text.
                new PhysicalProperties(c).SetMass(part);
                Assert.Equal(2500, part.PropertySets[UserSet]["Mass"].Value);
            }
        }

        [Fact]
        public void SheetMetalInfoFollowsTheDocumentUnitsAndTheNumberSwitches()
        {
            using (var host = Start(out _, out var c))
            {
                var plate = (PartDocument)host.Open("AutoProps-Plate.ipt");
                // With the document length unit set to cm, the 2 mm thickness reads as 0.2 and the
                // 250.5 by 104 mm flat pattern reads as 25.05 by 10.4.
                plate.Xml.SetAttributeValue("lengthUnits", "cm");
                var info = new SheetmetalPartInfo(plate);
                Assert.Equal(new[] { 0.2, 25.05, 10.4 }, new[] { info.Thickness(), info.FlatPatternLength(2), info.FlatPatternWidth(2) });

                c.UseSmThickness = c.WriteThicknessAsNumber = c.UseSmLength = c.AlwaysCreateProperty = true;
                new SheetmetalProperties(c).SetSheetMetalInfo(plate);
                // WriteThicknessAsNumber stores the thickness as a number, while the length below
                // stays text.
                Assert.Equal(0.2, plate.PropertySets[UserSet]["SM_Thickness"].Value);
                Assert.Equal("25.05", Prop(plate, "SM_Length"));

                plate.Xml.Element("FlatPattern").Remove();
                // Without a flat pattern, the length comes back as 0 instead of failing.
                Assert.Equal(0, new SheetmetalPartInfo(plate).FlatPatternLength(2));
                var block = (PartDocument)host.Open("AutoProps-Block.ipt");
                c.UseSmThickness = c.UseSmLength = false;
                c.UseSmBendsOnPart = true;
                new SheetmetalProperties(c).SetSheetMetalInfo(block);
                // The block is not sheet metal, so no bend count is written even with the bends
                // switch on.
                Assert.Null(Prop(block, "SM_Bends"));
            }
        }

        [Fact]
        public void AssemblyBendsCountActiveSheetMetalOccurrencesAtEveryLevel()
        {
            using (var host = Start(out _, out var c))
            {
                var frame = (AssemblyDocument)host.Open("AutoProps-Frame.iam");
                c.UseSmBendsOnAssembly = c.AlwaysCreateProperty = true;
                new SheetmetalProperties(c).UpdateSheetMetalBendsInAssembly(frame);
                Assert.Equal("12", Prop(frame, "SM_Bends"));

                // Marking the sub-assembly as a reference in the BOM drops the total from 12 to 8,
                // so the sub-assembly's occurrences contributed 4 bends.
                host.App.Documents.ItemByName(host.PathOf("AutoProps-Sub.iam")).Xml.SetAttributeValue("bomStructure", "Reference");
                new SheetmetalProperties(c).UpdateSheetMetalBendsInAssembly(frame);
                Assert.Equal("8", Prop(frame, "SM_Bends"));

                c.UseSmBendsOnAssembly = false;
                // With the switch off, an existing value, even a non-number, is left untouched.
                frame.PropertySets[UserSet]["SM_Bends"].Value = "x";
                new SheetmetalProperties(c).UpdateSheetMetalBendsInAssembly(frame);
                Assert.Equal("x", Prop(frame, "SM_Bends"));
            }
        }

        [Fact]
        public void ValidationChecksOnlyWhatIsSwitchedOn()
        {
            using (var host = Start(out _, out _))
            {
                var invalid = host.Open("AutoProps-Invalid.iam");
                // The flags are virtual components, BOM units and part-number spaces, in that
                // order. With all three off, even the invalid assembly passes.
                Assert.True(new ValidateOnSave().CheckDokument(invalid, false, false, false));

                var virtualOnly = new ValidateOnSave();
                // A failed check returns false and fills only the list for that check.
                Assert.False(virtualOnly.CheckDokument(invalid, true, false, false));
                Assert.Equal(new[] { "AutoProps-Invalid.iam" }, virtualOnly.ErrorVirtualComponent);
                Assert.Empty(virtualOnly.InvalidPartNumberDocuments);

                var spaced = new ValidateOnSave();
                Assert.False(spaced.CheckDokument(host.Open("AutoProps-Spaced.ipt"), false, false, true));
                Assert.Equal(new[] { "AutoProps-Spaced.ipt" }, spaced.InvalidPartNumberDocuments);

                var units = new ValidateOnSave();
                Assert.False(units.CheckDokument(invalid, false, true, false));
                // Quantity errors are keyed by document name.
                Assert.Equal(new[] { "2" }, units.ErrorTotalQuantityInBom["AutoProps-Invalid.iam"]);

                // A unit quantity rounded for display no longer multiplies up to the total.
                var frame = (AssemblyDocument)host.Open("AutoProps-Frame.iam");
                frame.ComponentDefinition.BOM.StructuredViewEnabled = true;
                // The frame passes all three checks once the structured BOM view is enabled.
                Assert.True(new ValidateOnSave().CheckDokument(frame, true, true, true));
                host.App.Documents.ItemByName(host.PathOf("AutoProps-Profile.ipt")).Xml.Element("Parameters").Element("Parameter").SetAttributeValue("value", "33.3333");
                Assert.False(new ValidateOnSave().CheckDokument(frame, false, true, false));

                // Three profiles of 0.1 m make 0.3 m, which binary floating point misses.
                host.App.Documents.ItemByName(host.PathOf("AutoProps-Profile.ipt")).Xml.Element("Parameters").Element("Parameter").SetAttributeValue("value", "10");
                // A third occurrence of the same profile makes the total 3 × 0.1; the check
                // passes, so its comparison tolerates floating-point error.
                frame.Xml.Element("Occurrences").Add(new XElement("Occurrence", new XAttribute("name", "AutoProps-Profile:3"), new XAttribute("file", "AutoProps-Profile.ipt")));
                Assert.True(new ValidateOnSave().CheckDokument(frame, false, true, false));
            }
        }

        /// <summary>
        /// Fixed clock at 29 February 2024, 13:05, so the date formats give known text.
        /// </summary>
        private class FixedTime : IDateTimeProvider
        {
            public DateTime Now => new DateTime(2024, 2, 29, 13, 5, 0);
        }

        [Fact]
        public void LastSaveDateAndFileNameFollowTheirFormats()
        {
            using (var host = Start(out _, out var c))
            {
                var part = (PartDocument)host.Open("AutoProps-Block.ipt");
                c.UseLastSaveDatePart = c.UseFileNamePart = c.AlwaysCreateProperty = true;
                c.LastSaveDatePropFormat = "yyyy-MM-dd HH:mm";
                new LastSaveProperties(c, new FixedTime()).SetLastSaveDate(part);
                new LastSaveProperties(c, new FixedTime()).SetFileName(part);
                Assert.Equal(new[] { "2024-02-29 13:05", "AutoProps-Block" }, new[] { Prop(part, "LastSaveDate"), Prop(part, "FileName") });

                // A lone "%" is not a usable format; the expected result is the short date string
                // instead.
                c.LastSaveDatePropFormat = "%";
                c.FileNameIncludeExtension = true;
                new LastSaveProperties(c, new FixedTime()).SetLastSaveDate(part);
                new LastSaveProperties(c, new FixedTime()).SetFileName(part);
                Assert.Equal(new[] { new FixedTime().Now.ToShortDateString(), "AutoProps-Block.ipt" }, new[] { Prop(part, "LastSaveDate"), Prop(part, "FileName") });

                // With this switch on, the DateTime itself is stored rather than formatted text.
                c.LastSaveDateAsDateTime = true;
                new LastSaveProperties(c, new FixedTime()).SetLastSaveDate(part);
                Assert.Equal(new FixedTime().Now, part.PropertySets[UserSet]["LastSaveDate"].Value);

                // A new document has no file yet, so SetFileName writes nothing even with
                // AlwaysCreateProperty on.
                var unsaved = (PartDocument)host.App.Documents.Add(DocumentTypeEnum.kPartDocumentObject);
                new LastSaveProperties(c, new FixedTime()).SetFileName(unsaved);
                Assert.Null(Prop(unsaved, "FileName"));
            }
        }

        [Fact]
        public void SyncListsAreStoredPerDirection()
        {
            using (var host = Start(out _, out var c))
            {
                c.SetPropertySyncListModelToDrawing(new List<PropertyInfo> { new PropertyInfo { PropertyName = "Customer", PropertySetGuid = UserSet } });
                // Unreadable stored text for the drawing-to-model list gives an empty list rather
                // than an error, and the other direction's list is not affected.
                c.PropertySyncListXmlDrawingToModel = "\"not base64\"";
                Assert.Equal("Customer", c.GetPropertySyncListModelToDrawing().Single().PropertyName);
                Assert.Empty(c.GetPropertySyncListDrawingToModel());
                // The list is emptied so the copy below falls back to the default behaviour.
                c.SetPropertySyncListModelToDrawing(new List<PropertyInfo>());

                // With no list, only the user properties present on both sides are copied.
                var drawing = (DrawingDocument)host.Open("AutoProps-Frame.idw");
                new SyncPropertiesModelDrawing(c).ModelToDrawing(drawing);
                Assert.Equal("ACME", Prop(drawing, "Customer"));
                Assert.Null(Prop(drawing, "SM_Bends"));
            }
        }
    }
}
