/*
 * Drives the command-extension module inside a test host. Each test opens a sample document, sets
 * up a selection, queued picks or dialog answers and module settings, fires a command, and then
 * checks the result in the live object model, in the document XML written to disk, or in the
 * host's output log. Module finds the module on the main add-in's automation object. Command finds
 * a command among the module's private fields and checks that its button is gated. Run invokes the
 * base class's private execute handler by reflection, because the disabled button cannot run it.
 * Saved saves the active document and reads one named element back from the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Inventor;
using Microsoft.Win32;
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.Types.Impl;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// 001 CommandsExtension as the main add-in joins it: its commands are licensed, so each one is
    /// found behind its disabled button and run through its execute path.
    /// </summary>
    public class CommandsExtensionTests
    {
        /// <summary>
        /// Casts the automation object of the add-in registered under the main add-in id to
        /// StandardAddInServer and takes its one CommandsExtension module. Single throws if there
        /// is none or more than one.
        /// </summary>
        private static CommandsExtension.CommandsExtension Module(TestHost host) =>
            ((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<CommandsExtension.CommandsExtension>().Single();

        /// <summary>
        /// The cast assumes the module's Config is a CommandExtensionsConfig. Setting its
        /// properties changes what later commands read within the same host.
        /// </summary>
        private static CommandExtensionsConfig Config(TestHost host) => (CommandExtensionsConfig)Module(host).Config;

        /// <summary>The module's command of that class, whose button the host shows disabled.</summary>
        private static T4ICommand Command(TestHost host, string className)
        {
            var module = Module(host);
            // Reads every non-public instance field of the module and keeps the one T4ICommand
            // whose runtime class name matches. A class name held by no field, or by two, makes
            // Single throw.
            var command = module.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(module)).OfType<T4ICommand>().Single(c => c.GetType().Name == className);
            // The licence gate leaves the button disabled, and running it through the host by
            // internal name returns false. Both are checked on every lookup, including every Run.
            Assert.False(command.ButtonDefinition.Enabled);
            Assert.False(host.Host.Run(command.ButtonDefinition.InternalName));
            return command;
        }

        /// <summary>Clicks the command behind the licence gate: its execute path, dialogs driven as queued.</summary>
        private static void Run(TestHost host, string className)
        {
            var command = Command(host, className);
            // The handler is looked up on the common Command base class because it is declared
            // there as a non-public instance method. An empty NameValueMap stands as the execution
            // context.
            typeof(Valrizo.EvneRa.InventorCommon.CommandBase.Command).GetMethod("ButtonDefinition_OnExecute", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(command, new object[] { new NameValueMap() });
        }

        private static XElement Saved(TestHost host, string sample, string element, string name)
        {
            // Saving first makes the file on disk hold the in-memory changes. The file is then
            // parsed afresh, and exactly one element with that tag and name attribute must exist,
            // or Single throws.
            host.App.ActiveDocument.Save();
            return XDocument.Load(host.PathOf(sample)).Descendants(element).Single(e => (string)e.Attribute("name") == name);
        }

        /// <summary>
        /// The cast throws if the object found by that name is not a general dimension.
        /// </summary>
        private static GeneralDimension Dimension(TestHost host, string name) => (GeneralDimension)host.App.ActiveDocument.FindObject(name);

        [Fact]
        public void AllProjectedEntitiesAsConstructionMarksTheReferenceEntitiesOfTheEditedSketch()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                host.Host.Edit("Sketch1");
                Run(host, "AllProjectedEntitiesAsConstructionCmd");
                // Line2 and Point1 must carry construction="true" after the run, while Line1 must
                // have no construction attribute at all.
                Assert.Equal("true", (string)Saved(host, "Cmd-Part.ipt", "SketchEntity", "Line2").Attribute("construction"));
                Assert.Equal("true", (string)Saved(host, "Cmd-Part.ipt", "SketchEntity", "Point1").Attribute("construction"));
                Assert.Null(Saved(host, "Cmd-Part.ipt", "SketchEntity", "Line1").Attribute("construction"));
            }
        }

        [Fact]
        public void ProjectOriginProjectsTheOriginPointIntoTheEditedSketchAndNothingWithoutOne()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                // No sketch is in edit yet, so the run is expected to leave the first sketch with
                // three entities.
                Run(host, "ProjectOriginCmd");
                Assert.Equal(3, ((PartDocument)host.App.ActiveDocument).ComponentDefinition.Sketches[1].SketchEntities.Count);

                host.Host.Edit("Sketch1");
                Run(host, "ProjectOriginCmd");
                // Once Sketch1 is in edit, the projected origin is expected as SketchPoint4 in the
                // saved file, marked as projected from the center point and as a reference.
                var projected = Saved(host, "Cmd-Part.ipt", "SketchEntity", "SketchPoint4");
                Assert.Equal("Center Point", (string)projected.Attribute("projected"));
                Assert.Equal("true", (string)projected.Attribute("reference"));
            }
        }

        /// <summary>
        /// Each row pairs a command with the dimension it edits and the full formatted text
        /// expected afterwards. The StyleOverride spans are compared literally as they are stored
        /// in the saved XML. The parentheses row uses d3, whose text begins with R.
        /// </summary>
        [Theory]
        [InlineData("EDimAddDiameterCmd", "d1", "<StyleOverride Font='AIGDT'>n</StyleOverride><DimensionValue/>")]
        [InlineData("EDimAddChamferCmd", "d1", "<DimensionValue/>x45<StyleOverride Font='AIGDT'>~</StyleOverride>")]
        [InlineData("EDimAddParenthesesCmd", "d3", "(R<DimensionValue/>)")]
        [InlineData("EDimMetricThreadCmd", "d1", "M<DimensionValue/>")]
        [InlineData("EDimSetToHalfCmd", "d1", "<DimensionValue/> <StyleOverride>½</StyleOverride>")]
        public void DimensionTextEditsRewriteTheSelectedDimension(string command, string dimension, string formattedText)
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.Select(dimension);
                Run(host, command);
                Assert.Equal(formattedText, (string)Saved(host, "Cmd-Drawing.idw", "GeneralDimension", dimension).Attribute("formattedText"));
                // Only the set-to-half row is expected to hide the measured value. Every other row
                // leaves HideValue false.
                Assert.Equal(command == "EDimSetToHalfCmd", Dimension(host, dimension).HideValue);
            }
        }

        [Fact]
        public void DiameterPrefixKeepsPrefixedTextsAndPicksWhenNothingIsSelected()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                // Two picks are queued and nothing is selected, so the first run takes d4 and the
                // second takes d3.
                host.Host.QueuePick("d4");
                host.Host.QueuePick("d3");
                Run(host, "EDimAddDiameterCmd");
                Run(host, "EDimAddDiameterCmd");
                // d4 gains the prefix, while d3, whose text already starts with R, keeps R5
                // unchanged.
                Assert.Equal("n40", Dimension(host, "d4").Text.Text);
                Assert.Equal("R5", Dimension(host, "d3").Text.Text);
                Assert.Contains("[pick] Please select a dimension.", host.Output);

                // With no pick left in the queue, the third run ends with a "Nothing is selected."
                // message instead of editing anything.
                Run(host, "EDimAddDiameterCmd");
                Assert.Contains(host.Output, l => l.Contains("Nothing is selected."));
            }
        }

        [Fact]
        public void DimensionEditsDoNothingOutsideADrawing()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                Run(host, "EDimAddDiameterCmd");
                // In a part document the command stops before prompting, so no [pick] line is
                // written.
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[pick]"));
            }
        }

        [Fact]
        public void ResetTextToDefaultClearsTextToleranceAndHiddenValue()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                // HideValue is set first so the reset can be seen clearing it along with the text
                // and the tolerance.
                Dimension(host, "d4").HideValue = true;
                host.Host.Select("d4");
                Run(host, "EDimResetTextToDefaultCmd");
                var d4 = Dimension(host, "d4");
                Assert.Equal("<DimensionValue/>", d4.Text.FormattedText);
                Assert.Equal(ToleranceTypeEnum.kDefaultTolerance, d4.Tolerance.ToleranceType);
                Assert.False(d4.HideValue);
            }
        }

        [Fact]
        public void HoleDiameterWithToleranceTakesTheFitsOfTheSettingsAndKeepsThePrefixWhenAFitIsUnknown()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                // Hole fit H7 with an empty shaft fit. d2 should get the diameter prefix (n12) and
                // a limits/fits tolerance that carries H7 as its hole tolerance.
                Config(host).DefaultHoleTolerance = "H7";
                Config(host).DefaultShaftTolerance = "";
                host.Host.Select("d2");
                Run(host, "EDimHoleDiamAndToleranceCmd");
                var d2 = Dimension(host, "d2");
                Assert.Equal("n12", d2.Text.Text);
                Assert.Equal(ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, d2.Tolerance.ToleranceType);
                Assert.Equal("H7", d2.Tolerance.HoleTolerance);

                // 7H is expected not to be accepted as a fit. d1 still gets its prefix (n25), but
                // its tolerance stays at the default. The selection is cleared first so that only
                // d1 is edited.
                Config(host).DefaultHoleTolerance = "7H";
                host.App.ActiveDocument.SelectSet.Clear();
                host.Host.Select("d1");
                Run(host, "EDimHoleDiamAndToleranceCmd");
                Assert.Equal("n25", Dimension(host, "d1").Text.Text);
                Assert.Equal(ToleranceTypeEnum.kDefaultTolerance, Dimension(host, "d1").Tolerance.ToleranceType);
            }
        }

        /// <summary>
        /// The expected values are one tenth of the settings, matching a millimetre-to-centimetre
        /// conversion: +0.02/-0.02 gives ±0.002. Equal and opposite settings give a symmetric
        /// tolerance. 0.05 with 0 gives a deviation tolerance.
        /// </summary>
        [Theory]
        [InlineData(0.02, -0.02, ToleranceTypeEnum.kSymmetricTolerance, 0.002, -0.002)]
        [InlineData(0.05, 0, ToleranceTypeEnum.kDeviationTolerance, 0.005, 0)]
        public void DefaultToleranceIsSymmetricOnlyForOppositeSettings(double upper, double lower, ToleranceTypeEnum type, double upperCm, double lowerCm)
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                Config(host).DefaultUpperTolerance = upper;
                Config(host).DefaultLowerTolerance = lower;
                host.Host.Select("d1");
                Run(host, "EDimDefaultToleranceCmd");
                var tolerance = Dimension(host, "d1").Tolerance;
                Assert.Equal(type, tolerance.ToleranceType);
                // The values are compared to nine decimal places to absorb floating-point error
                // from the conversion.
                Assert.Equal(upperCm, tolerance.Upper, 9);
                Assert.Equal(lowerCm, tolerance.Lower, 9);
            }
        }

        [Fact]
        public void CenterDimensionTextCentersLinearAndDiameterTextsAndLeavesRadiusText()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                // All three dimensions are selected together, so one run handles linear, diameter
                // and radius dimensions.
                foreach (var name in new[] { "d1", "d2", "d3" }) host.Host.Select(name);
                Run(host, "CenterDimensionTextCmd");
                // d1 and d2 move their text origins to the expected centred points. d3, the radius
                // dimension, keeps (20, 20). Points are compared through their ToString form.
                Assert.Equal("(5, 2)", Dimension(host, "d1").Text.Origin.ToString());
                Assert.Equal("(2, 7)", Dimension(host, "d2").Text.Origin.ToString());
                Assert.Equal("(20, 20)", Dimension(host, "d3").Text.Origin.ToString());
            }
        }

        [Fact]
        public void AlignWeldmentHatchesSetsEachWeldmentGroupFromTheDialog()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                // The view is picked first. The script then sets Frame:1 to 30 degrees and scale
                // 3, sets Stand:1 to 0 degrees, and confirms with OK.
                host.Host.QueuePick("VIEW1");
                host.Host.QueueDialog("cbComponent=Frame:1;nudAngle=30;nudScale=3;cbComponent=Stand:1;nudAngle=0;btnOK");
                Run(host, "AlignWeldmentHatchesCmd");

                host.App.ActiveDocument.Save();
                var regions = XDocument.Load(host.PathOf("Cmd-Drawing.idw")).Descendants("HatchRegion").ToList();
                // For one body, reads the saved angle and scale of its single hatch region, rounds
                // each to four places, and joins them with a space. Single throws if that body
                // does not have exactly one region.
                string Region(string body) => string.Join(" ", new[] { "angle", "scale" }.Select(a => Math.Round((double)regions.Single(r => (string)r.Attribute("body") == body).Attribute(a), 4)));
                // Angles are saved in radians, so 30 degrees is π/6, which rounds to 0.5236. Both
                // Frame tubes share the group's settings.
                Assert.Equal("0.5236 3", Region("Frame:1/Tube:1"));
                Assert.Equal("0.5236 3", Region("Frame:1/Tube:2"));
                Assert.Equal("0 1.5", Region("Stand:1/Tube:1"));
                // Bodies outside the edited groups stay at π/4 (0.7854) and scale 1. No highlight
                // line mentions the shaft.
                Assert.Equal("0.7854 1", Region("Gearbox:1/Shaft:1"));
                Assert.Equal("0.7854 1", Region("Bolt:1"));
                Assert.Contains("[highlight] Frame tube 2 outline", host.Output);
                Assert.Contains("[highlight] Stand tube outline", host.Output);
                Assert.DoesNotContain(host.Output, l => l.Contains("Shaft"));
            }
        }

        [Fact]
        public void AlignWeldmentHatchesCanceledChangesNothing()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.QueuePick("VIEW1");
                // The angle is edited in the dialog but Cancel is pressed, so the first view's
                // first hatch region must still be at π/4.
                host.Host.QueueDialog("cbComponent=Frame:1;nudAngle=30;btnCancel");
                Run(host, "AlignWeldmentHatchesCmd");
                Assert.Equal(Math.PI / 4, ((DrawingDocument)host.App.ActiveDocument).Sheets[1].DrawingViews[1].HatchRegions[1].Angle, 9);
            }
        }

        [Fact]
        public void SettingsShowInThePropertyGridAndSave()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                var before = config.DefaultHoleTolerance;
                try
                {
                    // Settings runs by name through the host and returns true, unlike the gated
                    // commands. The script sets two rows of the property grid and presses OK. The
                    // output shows the hole tolerance row under its Tolerances category.
                    host.Host.QueueDialog("DefaultHoleTolerance=H8;EnableSaveAndReturnToSketch=true;btnOK");
                    Assert.True(host.Host.Run("Settings"));
                    Assert.Contains("[dialog] Tolerances: DefaultHoleTolerance = H8", host.Output);

                    // A new config built from the same manager and name reads the stored values,
                    // which shows the dialog saved them rather than only changing the object in
                    // memory.
                    var saved = new CommandExtensionsConfig(config.ConfigurationManager, config.Name);
                    Assert.Equal("H8", saved.DefaultHoleTolerance);
                    Assert.True(saved.EnableSaveAndReturnToSketch);
                }
                finally
                {
                    // Restores the hole tolerance, turns the flag off and saves, so the stored
                    // settings return to their earlier hole tolerance and a disabled flag.
                    config.DefaultHoleTolerance = before;
                    config.EnableSaveAndReturnToSketch = false;
                    config.Save();
                }
            }
        }
            /// <summary>
            /// Flattens a BOM view depth first into item numbers, each parent before its children,
            /// in row order.
            /// </summary>
            private static string[] Rows(BOMView view) => view.BOMRows.Cast<BOMRow>().SelectMany(Flatten).ToArray();

        /// <summary>
        /// Leaf rows may have null ChildRows; the null-conditional turns that into an empty
        /// sequence.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Flatten(BOMRow row) =>
            new[] { row.ItemNumber }.Concat(row.ChildRows?.Cast<BOMRow>().SelectMany(Flatten) ?? Enumerable.Empty<string>());

        private static BOMView View(TestHost host, string assembly, BOMViewTypeEnum type)
        {
            // Opens the assembly with the second argument false, so it is not shown in a window,
            // and works on its BOM.
            var bom = ((AssemblyDocument)host.App.Documents.Open(host.PathOf(assembly), false)).ComponentDefinition.BOM;
            // Both views are enabled, and the structured view is set to all levels. That is what
            // lets nested numbers such as 3.2.1 appear.
            bom.StructuredViewEnabled = bom.PartsOnlyViewEnabled = true;
            bom.StructuredViewFirstLevelOnly = false;
            return bom.BOMViews.Cast<BOMView>().Single(v => v.ViewType == type);
        }

        /// <summary>Lets the host's timers run (camera sync, player) until the condition holds.</summary>
        private static bool PumpUntil(Func<bool> condition)
        {
            // Up to 300 rounds of DoEvents and a 10 ms sleep, about three seconds, then one last
            // check. It returns false if the condition never held, which is what the negative
            // camera check relies on.
            for (var i = 0; i < 300 && !condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        [Fact]
        public void MoveComponentToOriginResetsTheSelectedOrPickedOccurrence()
        {
            using (var host = new TestHost())
            {
                // A freshly constructed Matrix's text is used as the identity reference for both
                // cases.
                var identity = new Matrix().ToString();
                host.Open("Cmd-Machine.iam");
                // First case: the occurrence is already selected, so no pick is needed. Its saved
                // transformation must equal the reference.
                host.Host.Select("Bolt:2");
                Run(host, "MoveComponentToOriginCmd");
                Assert.Equal(identity, (string)Saved(host, "Cmd-Machine.iam", "Occurrence", "Bolt:2").Attribute("transformation"));

                host.App.ActiveDocument.SelectSet.Clear();
                var frame = (ComponentOccurrence)host.App.ActiveDocument.FindObject("Frame:1");
                // Second case: the selection is cleared, and Frame:1 is given a translation of 7
                // in cell (1,4). The pick queue then supplies the occurrence after the command
                // prompts.
                var moved = host.App.TransientGeometry.CreateMatrix();
                moved.set_Cell(1, 4, 7);
                frame.Transformation = moved;
                host.Host.QueuePick("Frame:1");
                Run(host, "MoveComponentToOriginCmd");
                Assert.Equal(identity, frame.Transformation.ToString());
                Assert.Contains("[pick] Select occurrence.", host.Output);
            }
        }

        [Fact]
        public void SynchronizeItemNumbersGivesTheMainNumbersToEveryNestedSubassembly()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                var main = View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kStructuredBOMViewType);
                Assert.Equal(new[] { "1", "2", "3", "3.1", "3.2", "3.2.1", "3.3", "4" }, Rows(main));
                // Inventor collections are one-based, so row 3 is the subassembly numbered 3. Its
                // first child is renumbered 3.7, and the first child of its second child is
                // renumbered 9.
                var gearbox = main.BOMRows[3].ChildRows;
                gearbox[1].ItemNumber = "3.7";
                gearbox[2].ChildRows[1].ItemNumber = "9";
                Run(host, "SyncStructuredItemNumbersCmd");

                // Each subassembly keeps only the part of the main number below its own row. In
                // Gearbox's own view, 3.7 becomes 7, and the nested row appears as 2.9. In Cover's
                // view it appears as 9.
                Assert.Equal(new[] { "7", "2", "2.9", "3" }, Rows(View(host, "Cmd-Gearbox.iam", BOMViewTypeEnum.kStructuredBOMViewType)));
                Assert.Equal(new[] { "9" }, Rows(View(host, "Cmd-Cover.iam", BOMViewTypeEnum.kStructuredBOMViewType)));
                Assert.Contains("[balloon] Be.Smart T4I: Done", host.Output);
            }
        }

        [Fact]
        public void SavingTheTopAssemblyWritesTheChangedItemNumbersAndHiddenWorkFeaturesOfItsSubassemblies()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                // Work features are hidden and only the top assembly is saved through the host.
                // The Gearbox file on disk must still show its first work plane as invisible.
                Run(host, "HideAllWorkFeturesCmd");
                host.Host.Save();
                Assert.Equal("false", (string)XDocument.Load(host.PathOf("Cmd-Gearbox.iam")).Descendants("WorkPlane").First().Attribute("visible"));

                // A renumbering in the top BOM, followed by a sync and one save of the top
                // assembly, must put item number 7 into the Gearbox file.
                View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kStructuredBOMViewType).BOMRows[3].ChildRows[1].ItemNumber = "3.7";
                Run(host, "SyncStructuredItemNumbersCmd");
                host.Host.Save();
                Assert.Contains(XDocument.Load(host.PathOf("Cmd-Gearbox.iam")).Descendants("ItemNumber"), e => (string)e.Attribute("value") == "7");
            }
        }

        [Fact]
        public void UpdateItemNumbersCopiesTheFirstStructuredNumberOfEachPartToThePartsOnlyBom()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                Run(host, "UpdateStructuredItemNumbersCmd");
                // Each parts-only row is expected to take the structured number where its part
                // appears first, giving the four rows listed.
                Assert.Equal(new[] { "1", "2", "3.1", "3.2.1" }, Rows(View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType)));
            }
        }

        [Fact]
        public void CopyPartsOnlyNumbersToStructuredNumbersAssembliesFromTheHighestPartNumberUp()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                // The fourth parts-only row is set to 10, the highest part number. Parts keep
                // their parts-only numbers, and subassemblies are numbered on from 10. The gearbox
                // becomes 11, its nested assembly becomes 12, and this gives paths such as
                // 11.12.10.
                View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType).BOMRows[4].ItemNumber = "10";
                Run(host, "CopyItemNumbersFromPartsOnlyToStructuredViewCmd");
                Assert.Equal(new[] { "1", "2", "11", "11.3", "11.12", "11.12.10", "11.10", "10" }, Rows(View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kStructuredBOMViewType)));
            }
        }

        [Fact]
        public void CopyPartsOnlyNumbersGivesTheTopNumbersToEverySubassemblysPartsOnlyBom()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                var top = View(host, "Cmd-Machine.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType);
                // Rows 3 and 4 of the top parts-only view are set to 20 and 10. Each subassembly's
                // parts-only view must then use the top's numbers for the parts it contains.
                top.BOMRows[3].ItemNumber = "20";
                top.BOMRows[4].ItemNumber = "10";
                Run(host, "CopyPartsOnlyItemNumbersCmd");
                Assert.Equal(new[] { "20", "10" }, Rows(View(host, "Cmd-Gearbox.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType)));
                Assert.Equal(new[] { "10" }, Rows(View(host, "Cmd-Cover.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType)));
                Assert.Equal(new[] { "1" }, Rows(View(host, "Cmd-Frame.iam", BOMViewTypeEnum.kPartsOnlyBOMViewType)));
            }
        }

        [Fact]
        public void ItemNumberCommandsStopWithAMessageWhenTheBomCannotBeBuilt()
        {
            using (var host = new TestHost())
            {
                // Deleting a referenced part file before opening leaves the BOM unbuildable. The
                // sync must prompt that a file is not available and must never report Done.
                System.IO.File.Delete(host.PathOf("Cmd-Bolt.ipt"));
                host.Open("Cmd-Machine.iam");
                Run(host, "SyncStructuredItemNumbersCmd");
                Assert.Contains(host.Output, l => l.StartsWith("[prompt]") && l.Contains("is not available"));
                Assert.DoesNotContain(host.Output, l => l.Contains("Done"));
            }
        }

        [Fact]
        public void PushParametersGivesTheAssemblysUserParametersToComponentsOfTheSameNameAndUnits()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                Run(host, "PushParametersCmd");
                var shaft = ((PartDocument)host.App.Documents.Open(host.PathOf("Cmd-Shaft.ipt"), false)).ComponentDefinition.Parameters;
                var gearbox = ((AssemblyDocument)host.App.Documents.Open(host.PathOf("Cmd-Gearbox.iam"), false)).ComponentDefinition.Parameters;
                // The value is held in centimetres, so 250 mm reads back as 25. The second shaft
                // parameter is expected to stay at 20 mm. The nested Gearbox assembly receives the
                // same value as the shaft.
                Assert.Equal("250 mm", shaft[1].Expression);
                Assert.Equal(25, shaft[1].Value);
                Assert.Equal("20 mm", shaft[2].Expression);
                Assert.Equal("250 mm", gearbox[1].Expression);
            }
        }

        [Fact]
        public void PublishMatesPublishesTheiMatesOfTheChosenMiddleComponent()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Gearbox.iam");
                // The dialog script picks Shaft:1 from the component list and confirms.
                host.Host.QueueDialog("lbComponents=Shaft:1;btnOK");
                Run(host, "PublishiMatesCmd");
                var iMates = Saved(host, "Cmd-Gearbox.iam", "iMateDefinition", "iInsert:1");
                // iInsert:1 must be saved as a composite whose Member element carries Shaft:1 and
                // iInsert:1. iMate:1 must have no Member element.
                Assert.Equal("Composite", (string)iMates.Attribute("type"));
                Assert.Equal("Shaft:1 iInsert:1", string.Join(" ", iMates.Element("Member").Attributes().Select(a => a.Value)));
                Assert.Null(Saved(host, "Cmd-Gearbox.iam", "iMateDefinition", "iMate:1").Element("Member"));
            }
        }

        [Fact]
        public void HideAllWorkFeaturesHidesWhatTheSettingsSayInEveryDocumentAndReportsReadOnlyOnes()
        {
            using (var host = new TestHost())
            {
                // Cover is made read-only before the assembly opens, and user coordinate systems
                // are excluded by the setting.
                new FileInfo(host.PathOf("Cmd-Cover.iam")).IsReadOnly = true;
                Config(host).HideAllUSS = false;
                var machine = (AssemblyDocument)host.Open("Cmd-Machine.iam");
                Run(host, "HideAllWorkFeturesCmd");
                var definition = machine.ComponentDefinition;
                // Every work plane, axis and point of the top assembly must be hidden, while its
                // first UCS stays visible because HideAllUSS is off.
                Assert.All(definition.WorkPlanes.Cast<WorkPlane>().Select(f => f.Visible).Concat(definition.WorkAxes.Select(f => f.Visible)).Concat(definition.WorkPoints.Select(f => f.Visible)), Assert.False);
                Assert.True(definition.UserCoordinateSystems[1].Visible);
                Assert.False(((AssemblyDocument)host.App.Documents.Open(host.PathOf("Cmd-Gearbox.iam"), false)).ComponentDefinition.WorkPlanes[1].Visible);
                // The read-only Cover is reported through the error manager instead of being
                // changed.
                Assert.Contains(host.Output, l => l.StartsWith("[error manager]") && l.Contains("Cmd-Cover.iam - Only Assembly documents"));
                // The read-only flag is cleared again before the host is disposed.
                new FileInfo(host.PathOf("Cmd-Cover.iam")).IsReadOnly = false;
            }
        }

        [Fact]
        public void UssVisibilityTogglesTheSelectedUcsAndShowsItWithTheAxesPlanesAndOriginOfTheSettings()
        {
            using (var host = new TestHost())
            {
                var part = (PartDocument)host.Open("Cmd-Part.ipt");
                // With only axes enabled, showing the UCS is expected to make its Z axis visible
                // and leave its XY plane and origin hidden.
                Config(host).UssVisibilityShowAxes = true;
                Config(host).UssVisibilityShowPlanes = false;
                Config(host).UssVisibilityShowOrigin = false;
                host.Host.Select("UCS1");
                Run(host, "UssVisibilityCmd");
                var ucs = part.ComponentDefinition.UserCoordinateSystems[1];
                Assert.Equal("True True False False", string.Join(" ", ucs.Visible, ucs.ZAxis.Visible, ucs.XYPlane.Visible, ucs.Origin.Visible));
                // A second run on the same selection hides the UCS again, while its X axis stays
                // visible.
                Run(host, "UssVisibilityCmd");
                Assert.False(ucs.Visible);
                Assert.True(ucs.XAxis.Visible);
            }
        }

        [Fact]
        public void ContextMenuGetsBothEntriesWhenTheSettingsEnableThem()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Machine.iam");
                host.Host.Select("UCS1");
                host.Host.Select("Bolt:1");
                // Menu lines read "[menu] Name (id)". Substring(7, …) drops the seven-character
                // "[menu] " prefix and cuts before " (", so only the entry names are compared.
                Assert.Equal(new[] { "Visibility", "USS Visibility", "iProperties", "Open Containing Folder" },
                    host.Host.ContextMenu().Select(l => l.Substring(7, l.IndexOf(" (") - 7)));

                Config(host).EnableOpenLocationCommand = false;
                Config(host).UssVisibilityEnableContextCommand = false;
                // With both settings off, the two extension entries disappear and two entries
                // remain.
                Assert.Equal(2, host.Host.ContextMenu().Count());

                Config(host).EnableOpenLocationCommand = true;
                host.App.ActiveDocument.SelectSet.Clear();
                // With nothing selected, the menu holds Zoom All and the folder entry, which then
                // targets the document itself.
                Assert.Equal(new[] { "[menu] Zoom All (AppZoomallCmd)", "[menu] Open Containing Folder (Valrizo.T4I.CommandsExtension.Commands.OpenContainingFolderCmd)" }, host.Host.ContextMenu());
            }
        }

        [Fact]
        public void OpenContainingFolderShowsTheSelectedComponentsFileElseTheDocumentsInTheShell()
        {
            // The current value is kept so it can be put back. The variable is pointed at a file
            // in the host's folder, and the shell lines written there are read back.
            var shellLog = System.Environment.GetEnvironmentVariable("T4I_SHELL_LOG");
            using (var host = new TestHost())
            {
                var log = host.PathOf("shell.log");
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", log);
                host.Open("Cmd-Machine.iam");
                host.Host.Select("Bolt:1");
                Run(host, "OpenContainingFolderCmd");
                // The launch finishes asynchronously, so the test pumps events until the log
                // exists. The second run's line is then awaited the same way.
                Assert.True(PumpUntil(() => System.IO.File.Exists(log)));
                host.App.ActiveDocument.SelectSet.Clear();
                Run(host, "OpenContainingFolderCmd");
                Assert.True(PumpUntil(() => System.IO.File.ReadAllLines(log).Length == 2));
                // With Bolt:1 selected, the log shows the bolt's file. With nothing selected, it
                // shows the open assembly's file.
                Assert.Equal(new[] { $"[shell] explorer /select,{host.PathOf("Cmd-Bolt.ipt")}", $"[shell] explorer /select,{host.PathOf("Cmd-Machine.iam")}" }, System.IO.File.ReadAllLines(log));
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", shellLog);
            }
        }

        [Fact]
        public void CameraSyncMovesEitherViewWithTheOtherUntilPressedAgain()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                host.Open("Cmd-Shaft.ipt");
                var views = host.App.Views;
                // Both combo boxes name the same view. The script presses OK and then Cancel, and
                // the button must stay unpressed.
                host.Host.QueueDialog("cbView1=Cmd-Part.ipt:1;cbView2=Cmd-Part.ipt:1;btnOK;btnCancel");
                Run(host, "CameraSyncCmd");
                var button = Command(host, "CameraSyncCmd").ButtonDefinition;
                Assert.False(button.Pressed);

                // Two different views are confirmed, so syncing starts and the button shows as
                // pressed.
                host.Host.QueueDialog("cbView1=Cmd-Part.ipt:1;cbView2=Cmd-Shaft.ipt:1;btnOK");
                Run(host, "CameraSyncCmd");
                Assert.True(button.Pressed);
                // Moves a view's eye to the given X with Z at 50 and applies the camera, so that
                // syncing has a change to copy.
                void Move(Inventor.View view, double x)
                {
                    var camera = view.Camera;
                    camera.Eye = new Inventor.Point { X = x, Z = 50 };
                    camera.Apply();
                }
                Move(views[1], 10);
                // Syncing runs on the host's timers, so events are pumped until the other view
                // follows. It works in both directions: 10 one way, -4 the other.
                Assert.True(PumpUntil(() => views[2].Camera.Eye.X == 10));
                Move(views[2], -4);
                Assert.True(PumpUntil(() => views[1].Camera.Eye.X == -4));

                // A third run turns syncing off. The false result comes only after PumpUntil's
                // full wait, showing the second view never followed.
                Run(host, "CameraSyncCmd");
                Assert.False(button.Pressed);
                Move(views[1], 33);
                Assert.False(PumpUntil(() => views[2].Camera.Eye.X == 33));
            }
        }

        [Fact]
        public void PlayModelHistoryStepsAndPlaysTheEndOfPartAndStopsAtBothEnds()
        {
            using (var host = new TestHost())
            {
                var part = (PartDocument)host.Open("Cmd-Part.ipt");
                Run(host, "PlayModelHistoryCmd");
                // The player opens in a dockable window that holds exactly one child control.
                var window = host.App.UserInterfaceManager.DockableWindows["MimeNo:ModelPlayer"];
                Assert.True(window.Visible);
                Assert.Single(window.Children);

                var command = Command(host, "PlayModelHistoryCmd");
                var control = (UserControl)command.GetType().GetField("playerCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(command);
                // Reads endOfPart from the part's Features XML. A missing attribute counts as 3,
                // the end of this sample's history.
                int EndOfPart() => int.Parse((string)part.Xml.Element("Features").Attribute("endOfPart") ?? "3");
                // Calls the protected OnClick by reflection to raise a button's Click event
                // without a visible form.
                void Click(string name) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control.Controls.Find(name, true).Single(), new object[] { EventArgs.Empty });

                // Stepping back from the end gives 2. Beginning followed by another step back
                // stays at 0, and End followed by another step forward stays at 3, so both ends
                // clamp.
                Click("btnStepBackward");
                Assert.Equal(2, EndOfPart());
                Click("btnBeginning");
                Click("btnStepBackward");
                Assert.Equal(0, EndOfPart());
                Click("btnEnd");
                Click("btnStepForward");
                Assert.Equal(3, EndOfPart());

                ((NumericUpDown)control.Controls.Find("nudInterval", true).Single()).Value = 20;
                Click("btnPlayBackward");
                Assert.True(PumpUntil(() => EndOfPart() == 0));
                Click("btnPlayForward");
                Assert.True(PumpUntil(() => EndOfPart() == 3));

                // Switching to another document hides the window and empties it.
                host.Open("Cmd-Shaft.ipt");
                Assert.False(window.Visible);
                Assert.Empty(window.Children);

                // A sheet metal part without a flat pattern has its features under the top node.
                var cover = (PartDocument)host.Open("Publisher-Cover.ipt");
                cover.Xml.Element("FlatPattern").Remove();
                Run(host, "PlayModelHistoryCmd");
                // The control is read again after the new run, so the clicks reach the player now
                // in use.
                control = (UserControl)command.GetType().GetField("playerCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(command);
                Click("btnStepBackward");
                Assert.Equal("1", (string)cover.Xml.Element("Features").Attribute("endOfPart"));
            }
        }

        [Fact]
        public void SavingWhileASketchIsEditedReturnsToTheSketchWithItsCameraWhenTheSettingIsOn()
        {
            // The stored value is kept, and the setting is turned on in the registry before the
            // host is created. finally puts the old value back, or "False" if there was none.
            const string key = @"SOFTWARE\Valrizo\T4I\CommandExtensions";
            var before = Registry.CurrentUser.CreateSubKey(key).GetValue("EnableSaveAndReturnToSketch");
            Registry.CurrentUser.CreateSubKey(key).SetValue("EnableSaveAndReturnToSketch", "True");
            try
            {
                using (var host = new TestHost())
                {
                    var part = (PartDocument)host.Open("Cmd-Part.ipt");
                    var sketch = part.ComponentDefinition.Sketches[1];
                    sketch.Edit();
                    var eye = host.App.ActiveView.Camera.Eye.ToString();
                    // The save handler moves the camera to X 99 during the save. The later checks
                    // then show that the saved camera is put back afterwards.
                    part.DocumentEvents.OnSave += (EventTimingEnum timing, NameValueMap context, out HandlingCodeEnum code) =>
                    {
                        code = HandlingCodeEnum.kEventNotHandled;
                        var camera = host.App.ActiveView.Camera;
                        camera.Eye = new Inventor.Point { X = 99 };
                        camera.Apply();
                    };
                    host.Host.Save();
                    // After the host's save, the sketch is in edit again and the eye matches its
                    // value from before the save.
                    Assert.Same(sketch, host.App.ActiveEditObject);
                    Assert.Equal(eye, host.App.ActiveView.Camera.Eye.ToString());
                    // Skip(1) drops the [sketch] line from the sketch.Edit() call, leaving the
                    // exit and re-entry made around the save.
                    Assert.Equal(new[] { "[sketch] exit Sketch1", "[sketch] edit Sketch1" }, host.Output.Where(l => l.StartsWith("[sketch]")).Skip(1));

                    sketch.ExitEdit();
                    host.Host.Save();
                    // With the sketch no longer in edit, saving must not enter any edit.
                    Assert.Null(host.App.ActiveEditObject);
                }
            }
            finally
            {
                Registry.CurrentUser.CreateSubKey(key).SetValue("EnableSaveAndReturnToSketch", before ?? "False");
            }
        }
    }
}
