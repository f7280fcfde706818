/*
 * Tests for the Labs extension drive a TestHost: they open sample documents, queue dialog answers
 * or picks, run a ribbon button by its caption, save, and then check the saved XML or the host's
 * output lines. RunOnAssembly bundles the open, queue, run and save steps for the sample assembly.
 * Appearances and Legend read back what a colour command left: Appearances reads the saved file
 * and Legend reads the last window the host printed. The settings tests write a per-user registry
 * key and delete it again in finally blocks. Licensed commands are reached through private fields
 * and the command's execute handler, because their button run returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Inventor;
using Microsoft.Win32;
using Valrizo.T4I.Labs;
using Valrizo.T4I.Labs.Colorizer;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// These tests share the registry key below and the process current directory, so they rely on
    /// the assembly-wide attribute that turns off parallel test runs.
    /// </summary>
    public class LabsTests
    {
        /// <summary>
        /// Per-user registry subkey that holds the Labs settings. The tests delete it before and
        /// after use, so one test's stored value cannot decide another's result.
        /// </summary>
        private const string LabsKey = @"SOFTWARE\Valrizo\T4I\T4ILabs";

        /// <summary>
        /// Loads the sample from the host folder and returns its root element. It only shows a
        /// command's effect after host.Host.Save() has written the document.
        /// </summary>
        private static XElement Saved(TestHost host, string sample) => XDocument.Load(host.PathOf(sample)).Root;

        /// <summary>Each occurrence of the saved assembly and the appearance it is overridden with.</summary>
        private static Dictionary<string, string> Appearances(TestHost host) =>
            Saved(host, "Labs-Frame.iam").Element("Occurrences").Elements("Occurrence").ToDictionary(o => o.Attr("name"), o => o.Attr("appearance"));

        /// <summary>The entries of the last legend the host showed.</summary>
        private static List<string> Legend(TestHost host) =>
            host.Output.Skip(host.Output.FindLastIndex(l => l.StartsWith("[window] ") && !l.StartsWith("[window]   ")) + 1).TakeWhile(l => l.StartsWith("[window]   ")).Select(l => l.Substring(11)).ToList();

        /// <summary>Runs a button on the sample assembly, its dialog filled, and saves the assembly.</summary>
        private static TestHost RunOnAssembly(string button, string dialog = null, Action<InventorHost.Host> beforeStart = null)
        {
            // beforeStart lets a test set host options, such as LabsStandalone, before the add-ins
            // start.
            var host = new TestHost(beforeStart);
            host.Open("Labs-Frame.iam");
            // The answers are queued before Run, so the command finds them when it opens its
            // dialog. A null dialog is for commands that show none.
            if (dialog != null) host.Host.QueueDialog(dialog);
            // Run returns false for a gated or missing button, and this assert fails on it.
            Assert.True(host.Host.Run(button));
            // Saving writes the overrides and assets to disk, where Appearances and Saved read
            // them.
            host.Host.Save();
            return host;
        }

        [Fact]
        public void LabsLoadsIntoTheMainAddInWithItsButtonsEnabledAndUsageStatisticsOff()
        {
            using (var host = new TestHost())
            {
                var ribbon = host.Host.ListRibbon().ToList();
                // The line must match the ribbon listing exactly, including its indentation and
                // the command class in parentheses.
                Assert.Contains("      [enabled] Highlight by Volume (Valrizo.T4I.Labs.Commands.ComponentsHeatmapColorByVolumeCmd)", ribbon);
                // The feedback button is expected on three separate ribbon lines.
                Assert.Equal(3, ribbon.Count(l => l.Contains("[enabled] Send feedback")));
                var main = (StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation;
                Assert.Single(main.Modules.OfType<T4ILabsExtension>());
                // The private static events logger field is read by reflection. Null means no
                // usage-statistics logger was created.
                Assert.Null(typeof(T4ILabsExtension).GetField("ga4EventsLogger", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            }
        }

        [Fact]
        public void StandaloneServerRunsLabsOnARibbonOfItsOwn()
        {
            // LabsStandalone makes the host start the Labs server as its own add-in instead of as
            // a module of the main add-in.
            using (var host = RunOnAssembly("Random colors", beforeStart: h => h.LabsStandalone = true))
            {
                // Among activated add-ins named "T4I Labs", only the standalone client id may
                // appear.
                Assert.Equal(new[] { InventorHost.Host.LabsStandaloneAddInId }, host.App.ApplicationAddIns.Where(a => a.Activated && a.DisplayName == "T4I Labs").Select(a => a.ClientId));
                // An unknown id throws ArgumentException, which shows that the main add-in is not
                // registered in this mode.
                Assert.Throws<ArgumentException>(() => host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId));
                Assert.Contains("  Tab Be.Smart Labs (Valrizo.T4I.AsmTab)", host.Host.ListRibbon());
                // Random colors still worked: four occurrences got an appearance, and the
                // suppressed rod stays null as in the Random colors test.
                Assert.Equal(4, Appearances(host).Values.Count(a => a != null));
            }
        }

        [Fact]
        public void StandardServerWithoutTheMainAddInShowsItsMessageAndFailsToLoad()
        {
            using (var host = new TestHost(h => h.WithoutMainAddIn = true))
            {
                const string message = "T4I Labs is an extension for T4I. This addin can't be loaded independently.";
                // The host answers the load message with OK, and then records that the add-in
                // failed to load with the same text.
                Assert.Contains($"[prompt] : {message} -> OK", host.Output);
                Assert.Contains($"[addin] T4I Labs failed to load: {message}", host.Output);
                // No Labs button exists, so Run reports false.
                Assert.False(host.Host.Run("Random colors"));
            }
        }

        [Fact]
        public void FixedWorkpointIsMadeAtTheEnteredCoordinatesInAPartAndAnAssembly()
        {
            using (var host = new TestHost())
            {
                host.Open("Labs-Block.ipt");
                // Values without a unit are taken as mm, and the file stores cm. X=10 becomes 1,
                // Y=20 mm becomes 2 and Z=-0.5 cm stays -0.5, giving Work Point2 at 1,2,-0.5 with
                // grounded false. Work Point1 at 1,2,3 is already in the sample.
                host.Host.QueueDialog("X=10;Y=20 mm;Z=-0.5 cm;Fixed=false;OK");
                Assert.True(host.Host.Run("Fixed Workpoint"));
                host.Host.Save();
                host.Open("Labs-Frame.iam");
                // Apply creates a point and keeps the dialog open with its fields. X=1 in gives
                // 2.54 cm for both points, and Y=5 (mm) then gives 0.5 for the second point. Fixed
                // is left at its default, so both points are grounded.
                host.Host.QueueDialog("X=1 in;Apply;Y=5;OK");
                Assert.True(host.Host.Run("Fixed Workpoint"));
                host.Host.Save();

                // Formats each saved work point as name:x,y,z,grounded, in file order and
                // separated by spaces.
                string Points(string sample) => string.Join(" ", Saved(host, sample).Element("WorkPoints").Elements().Select(p => $"{p.Attr("name")}:{p.Attr("x")},{p.Attr("y")},{p.Attr("z")},{p.Attr("grounded")}"));
                Assert.Equal("Work Point1:1,2,3,true Work Point2:1,2,-0.5,false", Points("Labs-Block.ipt"));
                Assert.Equal("Work Point1:2.54,0,0,true Work Point2:2.54,0.5,0,true", Points("Labs-Frame.iam"));
                // No mini toolbar may stay open after OK.
                Assert.Empty(host.App.CommandManager.MiniToolbars);
            }
        }

        [Fact]
        public void EditWorkpointMovesTheSelectedOneElseThePickedOne()
        {
            using (var host = new TestHost())
            {
                host.Open("Labs-Block.ipt");
                // A selected point is edited without a pick. The toolbar opens with its current
                // values in mm, and X=50 mm is stored as x=5 cm.
                host.Host.Select("Work Point1");
                host.Host.QueueDialog("X=50;OK");
                Assert.True(host.Host.Run("Edit Workpoint"));
                Assert.Contains("[toolbar] Fixed=True, X=10 mm, Y=20 mm, Z=30 mm", host.Output);

                // Clearing the selection makes the next runs fall back to a pick.
                host.App.ActiveDocument.SelectSet.Clear();
                Assert.True(host.Host.Run("Edit Workpoint"));           // nothing selected, nothing picked: no toolbar
                Assert.DoesNotContain("[toolbar] no input given: canceled", host.Output);
                // The queued pick supplies the point. Cancel then throws away the Z and Fixed
                // changes, so the point keeps 5,2,3,true.
                host.Host.QueuePick("Work Point1");
                host.Host.QueueDialog("Z=7 mm;Fixed=false;Cancel");
                Assert.True(host.Host.Run("Edit Workpoint"));
                host.Host.Save();

                var point = Saved(host, "Labs-Block.ipt").Element("WorkPoints").Element("WorkPoint");
                Assert.Equal(new[] { "5", "2", "3", "true" }, new[] { "x", "y", "z", "grounded" }.Select(a => point.Attr(a)));
            }
        }

        [Fact]
        public void AlignHatchesRunsTheCommandsExtensionCommandOnTheWeldmentsOfAView()
        {
            using (var host = new TestHost())
            {
                host.Open("Labs-Hatches.idw");
                host.Host.QueuePick("SECTION A");
                // The dialog sets component Frame:1, an angle of 30 degrees and a scale of 3.
                host.Host.QueueDialog("cbComponent=Frame:1;nudAngle=30;nudScale=3;btnOK");
                // 001's command requires a licence: the Labs button is gated too, so the command
                // runs behind the gate, through its execute path.
                Assert.False(host.Host.Run("Align hatches"));
                // The Labs module is found among the modules of the main add-in's automation
                // object.
                var labs = ((Valrizo.T4I.StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<T4ILabsExtension>().Single();
                var command = typeof(T4ILabsExtension).GetField("alignWeldmentHatchesCmd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(labs);
                // Calling the non-public ButtonDefinition_OnExecute with an empty context runs the
                // command as a click would, past the licence gate.
                typeof(Valrizo.EvneRa.InventorCommon.CommandBase.Command).GetMethod("ButtonDefinition_OnExecute", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(command, new object[] { new NameValueMap() });
                host.Host.Save();
                // Angles are stored in radians and rounded to four places: 30° gives 0.5236 and
                // 45° gives 0.7854.
                var regions = Saved(host, "Labs-Hatches.idw").Descendants("HatchRegion").Select(r => $"{r.Attr("body")} {Math.Round(r.AttrDouble("angle"), 4)} {r.Attr("scale")}");
                // Only Frame:1's tubes take the dialog's 0.5236 and 3. The other regions keep
                // values that did not come from the dialog.
                Assert.Equal(new[] { "Frame:1/Tube:1 0.5236 3", "Frame:1/Tube:2 0.5236 3", "Stand:1/Tube:1 0.7854 1", "Bolt:1 0 1" }, regions);
            }
        }

        [Fact]
        public void RandomColorsGiveEachShownComponentAColourOfItsOwn()
        {
            using (var host = RunOnAssembly("Random colors"))
            {
                var appearances = Appearances(host);
                Assert.Null(appearances["Labs-Rod:2"]);                 // suppressed
                var shown = appearances.Values.Where(a => a != null).ToList();
                // Every shown occurrence gets a different appearance.
                Assert.Equal(4, shown.Distinct().Count());
                var assets = Saved(host, "Labs-Frame.iam").Element("Assets").Elements().ToDictionary(a => a.Attr("name"), a => a.Attr("color"));
                // An appearance name such as "T4ILabs #FF0000" holds its hex colour from index 9.
                // Each pair is turned into a decimal, "255,0,0", which must equal the asset's
                // color attribute.
                Assert.All(shown, a => Assert.Equal(string.Join(",", Enumerable.Range(0, 3).Select(i => Convert.ToInt32(a.Substring(9 + 2 * i, 2), 16))), assets[a]));
            }
        }

        [Fact]
        public void SetColorsByAPropertyGiveEachValueOneColourAndShowTheLegend()
        {
            // The legend groups occurrences by the Supplier property.
            using (var host = RunOnAssembly("Set colors", "cmbProperty=Supplier;btnOK"))
            {
                var appearances = Appearances(host);
                // The legend text before the last " (" is the property value, and entries come in
                // sorted order.
                Assert.Equal(new[] { "ACME", "Bolt Co" }, Legend(host).Select(l => l.Substring(0, l.LastIndexOf(" ("))));
                // Equal appearances mean that both occurrences fall into the same legend group.
                Assert.Equal(appearances["Labs-Plate:1"], appearances["Labs-Rod:1"]);
                Assert.NotEqual(appearances["Labs-Plate:1"], appearances["Labs-Block:1"]);
                // Substring(8) turns "T4ILabs #RRGGBB" into "#RRGGBB". The second legend entry
                // must show the Block's colour in parentheses.
                Assert.EndsWith($"({appearances["Labs-Block:1"].Substring(8)})", Legend(host)[1]);
            }
        }

        [Fact]
        public void SetColorsByMaterialGiveEachMaterialOneColour()
        {
            using (var host = RunOnAssembly("Set colors by Material"))
            {
                var appearances = Appearances(host);
                Assert.Equal(new[] { "Aluminum", "Steel" }, Legend(host).Select(l => l.Substring(0, l.LastIndexOf(" ("))));
                // Three occurrences share the Plate:1 appearance, which makes one material group.
                Assert.Equal(3, new[] { "Labs-Plate:1", "Labs-Plate:2", "Labs-Rod:1" }.Count(o => appearances[o] == appearances["Labs-Plate:1"]));
                Assert.NotEqual(appearances["Labs-Plate:1"], appearances["Labs-Block:1"]);
            }
        }

        [Fact]
        public void HighlightByVolumeAndByMassColourOnABlueToRedScale()
        {
            using (var host = RunOnAssembly("Highlight by Mass"))
            {
                var appearances = Appearances(host);
                Assert.Equal("T4ILabs #0000FF", appearances["Labs-Block:1"]);   // 0.5 kg, the lightest
                Assert.Equal("T4ILabs #00FF00", appearances["Labs-Rod:1"]);     // 1.5 kg, halfway
                Assert.Equal("T4ILabs #FF0000", appearances["Labs-Plate:2"]);   // 2.5 kg, the heaviest
                // The scale has five even steps from the lightest to the heaviest mass: 0.5 kg
                // blue, 1 kg cyan, 1.5 kg green, 2 kg yellow and 2.5 kg red.
                Assert.Equal(new[] { "0.5 kg (#0000FF)", "1 kg (#00FFFF)", "1.5 kg (#00FF00)", "2 kg (#FFFF00)", "2.5 kg (#FF0000)" }, Legend(host));
            }
            using (var host = RunOnAssembly("Highlight by Volume"))
            {
                Assert.Equal("T4ILabs #FF0000", Appearances(host)["Labs-Plate:1"]);
                // Indexes 0 and 4 are kept. Exactly two results means the legend has five to eight
                // entries, with 185 cm³ blue at one end and 320 cm³ red at the other.
                Assert.Equal(new[] { "185 cm³ (#0000FF)", "320 cm³ (#FF0000)" }, Legend(host).Where((l, i) => i % 4 == 0));
            }
        }

        [Fact]
        public void HeatMapOfEqualValuesIsOneBlueStepAndDistinctColoursDiffer()
        {
            using (var host = new TestHost())
            {
                var assembly = (AssemblyDocument)host.Open("Labs-Frame.iam");
                // The first two components are used, and both weigh 2.5 kg.
                var plates = ComponentColorizer.Components(assembly).Take(2).ToList();
                var legend = ComponentColorizer.HeatMap(assembly, plates, o => o.MassProperties.Mass, "kg");
                // When all values are equal, the legend collapses to a single entry coloured pure
                // blue.
                Assert.Equal("2.5 kg", legend.Single().Text);
                Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 255).ToArgb(), legend.Single().Color.ToArgb());
                // With a fixed seed the result repeats from run to run, and all 200 ARGB values
                // must still be distinct.
                Assert.Equal(200, ComponentColorizer.DistinctColors(200, new Random(1)).Select(c => c.ToArgb()).Distinct().Count());
            }
        }

        [Fact]
        public void CleanupColorsRemovesTheOverridesAndTheirAppearances()
        {
            using (var host = RunOnAssembly("Highlight by Volume"))
            {
                Assert.True(host.Host.Run("Cleanup colors"));
                host.Host.Save();
                // Every occurrence's appearance override is gone.
                Assert.All(Appearances(host).Values, Assert.Null);
                // The assets the colour command added are deleted too.
                Assert.Empty(Saved(host, "Labs-Frame.iam").Element("Assets").Elements());
            }
        }

        [Fact]
        public void ColourCommandsOutsideAnAssemblyTellTheUser()
        {
            using (var host = new TestHost())
            {
                host.Open("Labs-Block.ipt");
                // The command runs and returns true, but only shows a prompt because the active
                // document is a part.
                Assert.True(host.Host.Run("Highlight by Mass"));
                Assert.Contains("[prompt] T4I Labs: Open an assembly to colour its components. -> OK", host.Output);
            }
        }

        [Fact]
        public void EditSettingsSavesOnOkAndRestoresOnCancel()
        {
            try
            {
                // Passing false means a missing key does not throw, so the test starts with no
                // stored value.
                Registry.CurrentUser.DeleteSubKeyTree(LabsKey, false);
                using (var host = new TestHost())
                {
                    host.Host.QueueDialog("cbEnablePropertySyncOnNewDrawing=true;btnCancel");
                    Assert.True(host.Host.Run("Edit Settings"));
                    // Cancel must not store anything. The ?. handles the case where the key does
                    // not exist at all.
                    Assert.Null(Registry.CurrentUser.OpenSubKey(LabsKey)?.GetValue("EnablePropertySyncOnNewDrawing"));
                    host.Host.QueueDialog("cbEnablePropertySyncOnNewDrawing=true;btnOK");
                    Assert.True(host.Host.Run("Edit Settings"));
                    // The last three output lines are the dialog title, the field change and the
                    // OK press.
                    Assert.Equal(new[] { "[dialog] T4I Labs Settings", "[dialog] cbEnablePropertySyncOnNewDrawing = true", "[dialog] press OK" }, host.Output.Skip(host.Output.Count - 3));
                }
                // The flag is stored as the string "True" and is read after the host has been
                // disposed.
                Assert.Equal("True", Registry.CurrentUser.OpenSubKey(LabsKey).GetValue("EnablePropertySyncOnNewDrawing"));
            }
            finally
            {
                // Removes the key even when an assert failed.
                Registry.CurrentUser.DeleteSubKeyTree(LabsKey, false);
            }
        }

        [Fact]
        public void NewDrawingOfAModelGetsItsPropertiesOnlyWhenSyncOnNewDrawingsIsOn()
        {
            // The starting directory is remembered so it can be restored after the host switch and
            // in finally.
            var folder = System.Environment.CurrentDirectory;
            try
            {
                // Both settings are checked in one test. Each pass writes its value before it
                // creates the host.
                foreach (var on in new[] { false, true })
                {
                    // The value is written as "False" or "True", the same form that Edit Settings
                    // stores.
                    Registry.CurrentUser.CreateSubKey(LabsKey).SetValue("EnablePropertySyncOnNewDrawing", on.ToString());
                    using (var host = new TestHost())
                    {
                        // A new document finds its views' files in the current folder.
                        System.Environment.CurrentDirectory = host.Folder;
                        var properties = host.Host.New(host.PathOf("Labs-Drawing-Template.idw")).PropertySets["Inventor User Defined Properties"];
                        // The directory is restored at once, so later asserts and tests do not run
                        // in the host folder.
                        System.Environment.CurrentDirectory = folder;
                        // With sync on, Customer and Supplier come from the model as "ACME/Bolt
                        // Co". With sync off, both stay empty and give "/".
                        Assert.Equal(on ? "ACME/Bolt Co" : "/", $"{properties["Customer"].Value}/{properties["Supplier"].Value}");
                    }
                }
            }
            finally
            {
                System.Environment.CurrentDirectory = folder;
                Registry.CurrentUser.DeleteSubKeyTree(LabsKey, false);
            }
        }

        [Fact]
        public void SendFeedbackOpensTheFeedbackPage()
        {
            using (var host = new TestHost())
            {
                // The button opens the feedback page in the host's browser dialog, which the
                // output line records.
                Assert.True(host.Host.Run("Send feedback"));
                Assert.Contains("[browser] Valrizo_T4ILabs_FeedbackWebBrowserDialog: https://download.vendor.example/help/?id=valrizo-t4i&lang=en-US&cmdid=feedback-url", host.Output);
            }
        }
    }
}
