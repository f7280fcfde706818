/*
 * Tests of the publisher's export commands. They run against fixture drawings, parts and
 * assemblies in a TestHost and read back the files the exporter writes, which hold text lines such
 * as "Option ...", "Sheets: ..." and "Format: ..." that the assertions search for. ModuleOf finds
 * the module inside the main add-in. ConfigOf clears its config items so that a test starts from
 * default settings in memory. Run looks a command up by its button caption and calls its execute
 * handler directly, because the licence gate keeps the button disabled. Tests that confirm the
 * settings dialog with OK write to the registry and delete that key in a finally block.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Inventor;
using Valrizo.EvneRa.InventorCommon.CommandBase;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.PlusPackPublisher.Configuration;
using Valrizo.T4I.PlusPackPublisher.Tools;
using Valrizo.T4I.Types.Impl;
using Xunit;
using PublisherModule = Valrizo.T4I.PlusPackPublisher.PlusPackPublisher;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// The publisher module as the main add-in joins it. Its commands need a licence, so they run
    /// through their execute path behind the gate; the settings start from the defaults in memory.
    /// </summary>
    public class PlusPackPublisherTests
    {
        /// <summary>
        /// Single throws unless the main add-in holds exactly one publisher module.
        /// </summary>
        private static PublisherModule ModuleOf(TestHost host) =>
            ((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<PublisherModule>().Single();

        private static PlusPackPublisherConfig ConfigOf(TestHost host)
        {
            var config = (PlusPackPublisherConfig)ModuleOf(host).Config;
            // The keys are copied with ToList first, because removing entries while enumerating
            // the live key collection would throw.
            foreach (var key in config.ConfigItems.Keys.ToList()) config.ConfigItems.Remove(key);
            return config;
        }

        private static void Run(TestHost host, string displayName)
        {
            var module = ModuleOf(host);
            // Reads every private instance field of the module and keeps the T4ICommand values.
            // Single picks the one whose button caption matches and throws if there is none or
            // more than one.
            var command = typeof(PublisherModule).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(module)).OfType<T4ICommand>().Single(c => c.ButtonDefinition.DisplayName == displayName);
            // The disabled button shows that the licence gate is closed. The private handler is
            // then called by reflection with an empty NameValueMap as its context.
            Assert.False(command.ButtonDefinition.Enabled);
            typeof(Command).GetMethod("ButtonDefinition_OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, new object[] { new NameValueMap() });
        }

        /// <summary>
        /// The path is relative to the host folder, for example "PDF/Publisher-Drawing.pdf".
        /// </summary>
        private static string Written(TestHost host, string path) => System.IO.File.ReadAllText(host.PathOf(path));

        [Fact]
        public void ExportPdfWritesOneFileOrOnePerSheetAndAsksBeforeOpeningSeveral()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                host.Open("Publisher-Drawing.idw");
                Run(host, "Export PDF File");
                // With default settings, both sheets go into one PDF at 400 dpi.
                Assert.Contains("Option Sheet_Range = kPrintAllSheets (14082)", Written(host, "PDF/Publisher-Drawing.pdf"));
                Assert.Contains("Sheets: Sheet:1, Sheet:2", Written(host, "PDF/Publisher-Drawing.pdf"));
                Assert.Contains("Option Vector_Resolution = DPI_400 (400)", Written(host, "PDF/Publisher-Drawing.pdf"));

                // PerSheet writes one file per sheet, named with a "_SheetN" suffix.
                config.PdfSheetsExport = PdfSheetsExport.PerSheet;
                config.OpenPdfAfterExport = true;
                config.AllColorsBlackPDF = false;
                // Several files with open-after-export makes the command ask first, and the queued
                // No means nothing is opened.
                host.App.PromptAnswers.Enqueue(DialogResult.No);
                Run(host, "Export PDF File");
                Assert.Contains("Sheets: Sheet:2", Written(host, "PDF/Publisher-Drawing_Sheet2.pdf"));
                Assert.Contains("Option All_Color_AS_Black = 0", Written(host, "PDF/Publisher-Drawing_Sheet1.pdf"));
                Assert.Contains("[prompt] Export PDF File: Open PDF file(s)? -> No", host.Output);
                // The Done balloon must be the last output line, so nothing is logged after it.
                Assert.Equal("[balloon] Be.Smart T4I: Done", host.Output.Last());
            }
        }

        [Fact]
        public void ExportPdfWithOpenAfterExportOpensTheFileInTheShell()
        {
            // The current value is saved here and put back after the run, so other tests see the
            // variable as before.
            var shellLog = System.Environment.GetEnvironmentVariable("T4I_SHELL_LOG");
            using (var host = new TestHost())
            {
                var log = host.PathOf("shell.log");
                // The shell launched for the PDF appends its "[shell] open" line to this file.
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", log);
                ConfigOf(host).OpenPdfAfterExport = true;
                host.Open("Publisher-Drawing.idw");
                Run(host, "Export PDF File");
                // The variable is put back straight after the run, before waiting on the log file.
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", shellLog);
                // The log line may arrive after Run returns, so this polls up to 100 times at 100
                // ms each, about ten seconds at most, before reading the file.
                for (var i = 0; i < 100 && !System.IO.File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal($"[shell] open {host.PathOf("PDF/Publisher-Drawing.pdf")}", System.IO.File.ReadAllText(log).Trim());
                Assert.Equal("[balloon] Be.Smart T4I: Done", host.Output.Last());
            }
        }

        [Fact]
        public void ExportDwgUsesTheDefaultIniBesideTheAssembly()
        {
            using (var host = new TestHost())
            {
                // Called only to clear the settings, so the default ini is used.
                ConfigOf(host);
                host.Open("Publisher-Drawing.idw");
                Run(host, "Export DWG File");
                var dwg = Written(host, "DWG/Publisher-Drawing.dwg");
                Assert.Contains("Format: DWG", dwg);
                // The written file names the default ini from a PlusPackPublisherConfigs folder,
                // and that ini has DXF output switched off.
                Assert.Contains(Path.Combine("PlusPackPublisherConfigs", "AutoCAD-DWG.ini"), dwg);
                Assert.Contains("DESTINATION DXF=No", dwg);
            }
        }

        [Fact]
        public void ExportDxfDrawingTakesItsIniAndRelativeFolder()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                // A custom ini is written with DXF switched on. The relative folder "./out/dxf"
                // resolves from the drawing's folder.
                System.IO.File.WriteAllText(host.PathOf("Mine.ini"), "AUTOCAD VERSION=AutoCAD 2013\nDESTINATION DXF=Yes\n");
                config.PathIniFileDXF2D = host.PathOf("Mine.ini");
                config.ExportFolderDXF2D = "./out/dxf";
                host.Open("Publisher-Drawing.idw");
                Run(host, "Export DXF Drawing");
                var dxf = Written(host, "out/dxf/Publisher-Drawing.dxf");
                Assert.Contains("Format: DXF", dxf);
                Assert.Contains("AUTOCAD VERSION=AutoCAD 2013", dxf);
            }
        }

        [Fact]
        public void ExportDxfFlatPatternWritesTheFlatPatternAndRefusesPartsWithoutOne()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                host.Open("Publisher-Cover.ipt");
                // Publisher-Cover has a flat pattern, so its layer options come out in the DXF.
                Run(host, "Export DXF FlatPattern");
                var dxf = Written(host, "DXF/Publisher-Cover.dxf");
                Assert.Contains("Format: FLAT PATTERN DXF", dxf);
                Assert.Contains("Option BendUpLayer=IV_BEND", dxf);

                host.Open("Publisher-Blank.ipt");
                Run(host, "Export DXF FlatPattern");
                // The prompts below have no queued answer and show "-> OK". A part without a flat
                // pattern and a part that is not sheet metal are both refused, and no file is
                // written.
                Assert.Contains("[prompt] : Flat pattern is missing -> OK", host.Output);
                host.Open("Bracket.ipt");
                Run(host, "Export DXF FlatPattern");
                Assert.Contains("[prompt] : This is not a sheet metal part -> OK", host.Output);
                Assert.False(System.IO.File.Exists(host.PathOf("DXF/Publisher-Blank.dxf")));

                // With AutoCreateFlatPattern the missing flat pattern is made first.
                config.AutoCreateFlatPattern = true;
                // The same blank part is opened again, now with AutoCreateFlatPattern on.
                host.Open("Publisher-Blank.ipt");
                Run(host, "Export DXF FlatPattern");
                Assert.Contains("Format: FLAT PATTERN DXF", Written(host, "DXF/Publisher-Blank.dxf"));
            }
        }

        /// <summary>
        /// Each row gives a command, its output path relative to the host folder, and an option
        /// line that the assembly's file must contain.
        /// </summary>
        [Theory]
        [InlineData("Export STEP File", "STEP/Publisher-Frame.stp", "Option ApplicationProtocolType = Step_214 (3)")]
        [InlineData("Export SAT File", "SAT/Publisher-Frame.sat", "Option IncludeSketches = True")]
        [InlineData("Export IGES File", "IGES/Publisher-Frame.igs", "Option export_fit_tolerance = 0.001")]
        [InlineData("Export STL File", "STL/Publisher-Frame.stl", "Option ExportUnits = MILLIMETER (5)")]
        public void ModelExportsWriteThePartAndTheAssemblyWithTheirSettings(string command, string file, string option)
        {
            using (var host = new TestHost())
            {
                ConfigOf(host);
                host.Open("Publisher-Cover.ipt");
                Run(host, command);
                host.Open("Publisher-Frame.iam");
                Run(host, command);
                Assert.Contains(option, Written(host, file));
                Assert.Contains("Document: " + host.PathOf("Publisher-Frame.iam"), Written(host, file));
                // Replacing "Frame" with "Cover" in the row's path checks that the part export
                // wrote its file too.
                Assert.True(System.IO.File.Exists(host.PathOf(file.Replace("Frame", "Cover"))));
            }
        }

        [Fact]
        public void ExportAssemblyFlatPatternsAsksThenWritesOneDxfPerSheetMetalPart()
        {
            using (var host = new TestHost())
            {
                ConfigOf(host);
                host.Open("Publisher-Frame.iam");
                // No stops the export before anything is written, so not even the DXF folder
                // exists.
                host.App.PromptAnswers.Enqueue(DialogResult.No);
                Run(host, "Export Assembly Flat-Patterns");
                Assert.False(Directory.Exists(host.PathOf("DXF")));

                host.App.PromptAnswers.Enqueue(DialogResult.Yes);
                Run(host, "Export Assembly Flat-Patterns");
                Assert.Contains("[prompt] Be.Smart T4I: Export all flat patterns from current assembly -> Yes", host.Output);
                // Yes writes one DXF for each sheet metal part in the assembly, here Angle and
                // Cover. The names are sorted so that the order is fixed.
                Assert.Equal(new[] { "Publisher-Angle.dxf", "Publisher-Cover.dxf" }, Directory.GetFiles(host.PathOf("DXF")).Select(Path.GetFileName).OrderBy(f => f));
            }
        }

        [Fact]
        public void AnUnsavedDocumentIsRefused()
        {
            using (var host = new TestHost())
            {
                ConfigOf(host);
                // The new drawing has never been saved and so has no file path. The command
                // refuses it, and no "[export]" line appears.
                host.App.Documents.Add(DocumentTypeEnum.kDrawingDocumentObject);
                Run(host, "Export PDF File");
                Assert.Contains("[prompt] : Please save the document first. -> OK", host.Output);
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[export]"));
            }
        }

        [Fact]
        public void SaveExportsTheFormatsSwitchedOnOnceAndGoesOn()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                // Five automatic formats are switched on. The drawing's save should give PDF, DWG
                // and DXF, and the part's save should give a flat pattern DXF and STEP.
                config.AutoPDF = config.AutoDWG = config.AutoDXF2D = true;
                config.AutoDXF3D = config.AutoSTEP = true;
                host.Open("Publisher-Drawing.idw");
                host.Host.Save();
                host.Open("Publisher-Cover.ipt");
                host.Host.Save();
                host.Open("Publisher-Frame.iam");
                host.Host.Save();

                // Each export's save copy as fires the save events again; the guard stops a second export.
                var exports = host.Output.Where(l => l.StartsWith("[export]")).Select(l => l.Substring(host.Folder.Length + l.IndexOf(host.Folder))).ToList();
                // Each line is cut to the text after the host folder: "[export]
                // <folder>/PDF/x.pdf" becomes "/PDF/x.pdf". The assembly's save adds no export,
                // and no format appears twice.
                Assert.Equal(new[] { "/PDF/Publisher-Drawing.pdf", "/DWG/Publisher-Drawing.dwg", "/DXF-drawing/Publisher-Drawing.dxf", "/DXF/Publisher-Cover.dxf", "/STEP/Publisher-Cover.stp" }, exports);
                // Exactly three save lines means each document was saved once, even though the
                // exports save copies.
                Assert.Equal(3, host.Output.Count(l => l.StartsWith("[save] ")));
            }
        }

        [Fact]
        public void SettingsShowTheEightPagesSaveAndRestore()
        {
            using (var host = new TestHost())
            {
                try
                {
                    var config = ConfigOf(host);
                    // One dialog script sets controls on several pages, such as the PDF, STEP and
                    // STL pages, then presses OK.
                    host.Host.QueueDialog("cbAutoPdf=true;rbPerSheet=true;rbProtocol242=true;tbAuthor=Jane Roe;cbAutoStl=true;btnOK");
                    host.Host.Run("Settings");
                    // The module's config control holds a single TabControl, and its pages must
                    // come in this order.
                    var tabs = ModuleOf(host).ConfigCtrl.NativeControl.Controls.OfType<TabControl>().Single();
                    Assert.Equal(new[] { "PDF", "DWG", "DXF 2D", "DXF 3D", "STEP", "SAT", "IGES", "STL" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    // A config read fresh from the registry proves that OK stored the values.
                    var saved = new PlusPackPublisherConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
                    Assert.True(saved.AutoPDF && saved.AutoSTL);
                    Assert.Equal(PdfSheetsExport.PerSheet, saved.PdfSheetsExport);
                    Assert.Equal(StepAppProtocol.Step_242, saved.ApplicationProtocolType);
                    Assert.Equal("Jane Roe", saved.Author);

                    // Cancel throws away the edits, so the in-memory config keeps the values
                    // confirmed before.
                    host.Host.QueueDialog("cbAutoPdf=false;tbAuthor=Nobody;btnCancel");
                    host.Host.Run("Settings");
                    Assert.True(config.AutoPDF);
                    Assert.Equal("Jane Roe", config.Author);

                    // A binary config with colours, restored over the ASCII page, keeps its colours.
                    config.StlOutputFileType = StlOutputFileType.ASCII;
                    // The first Restore shows the ASCII page. The second Restore, of a binary
                    // config with colours on, must keep StlExportColor true.
                    ModuleOf(host).ConfigCtrl.Restore();
                    (config.StlOutputFileType, config.StlExportColor) = (StlOutputFileType.BINARY, true);
                    ModuleOf(host).ConfigCtrl.Restore();
                    Assert.True(config.StlExportColor);
                }
                finally
                {
                    // Deletes the key written by OK. Passing false makes a key that is already
                    // gone no error.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Valrizo\T4I\PlusPackPublisherConfig", false);
                }
            }
        }

        [Fact]
        public void AStoredCustomStlResolutionSurvivesAStartAndAnOkInTheSettings()
        {
            // Each call reads the settings from the registry again, before and after the host
            // runs.
            PlusPackPublisherConfig Stored() => new PlusPackPublisherConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
            var stored = Stored();
            (stored.StlResolution, stored.StlSurfaceDeviation, stored.StlNormalDeviation, stored.StlMaxEdgeLength, stored.StlAspectRatio) = (StlResolution.CUSTOM, 0.03, 12, 50, 10);
            stored.Save();
            try
            {
                using (var host = new TestHost())
                {
                    host.Open("Publisher-Cover.ipt");
                    Run(host, "Export STL File");
                    // The export uses the stored surface deviation of 0.03.
                    Assert.Contains("Option SurfaceDeviation = 0.03", Written(host, "STL/Publisher-Cover.stl"));
                    // OK stores the settings again.
                    host.Host.QueueDialog("btnOK");
                    host.Host.Run("Settings");
                }
                var saved = Stored();
                // After the host is disposed, the four stored values read back unchanged.
                Assert.Equal(new[] { 0.03, 12, 50, 10 }, new[] { saved.StlSurfaceDeviation, saved.StlNormalDeviation, saved.StlMaxEdgeLength, saved.StlAspectRatio });
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Valrizo\T4I\PlusPackPublisherConfig", false);
            }
        }

        [Fact]
        public void OutputFoldersAreBesideTheDocumentRelativeOrExistingAbsolute()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                host.Open("Publisher-Cover.ipt");
                // An absolute folder that does not exist stops the export with a message, and the
                // folder is not created.
                config.ExportFolderSAT = host.PathOf("missing");
                Run(host, "Export SAT File");
                Assert.Contains($"[prompt] SAT Publisher: Publisher Output Folder not available: Cannot continue. -> OK", host.Output);
                Assert.False(Directory.Exists(host.PathOf("missing")));

                Directory.CreateDirectory(host.PathOf("shared"));
                config.ExportFolderSAT = host.PathOf("shared");
                // "../<host folder name>/steps" leaves the document's folder and comes back into
                // it, so the file lands in host folder/steps.
                config.ExportFolderSTEP = "../" + Path.GetFileName(host.Folder) + "/steps";
                Run(host, "Export SAT File");
                Run(host, "Export STEP File");
                Assert.True(System.IO.File.Exists(host.PathOf("shared/Publisher-Cover.sat")));
                Assert.True(System.IO.File.Exists(host.PathOf("steps/Publisher-Cover.stp")));
            }
        }

        [Fact]
        public void FlatPatternIniIsReadInAnyLanguageAndEncoding()
        {
            // Uses a temporary folder unique to this run, which is deleted in the finally block.
            var folder = Path.Combine(Path.GetTempPath(), "t4i-tests", "ini-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Writes the header options and up to 15 layer lines in the form
                // "name=L<i>:Visibility=...;LinePattern=...;LineWeight=0.1;Color=255,0,0". Layer 1
                // is Off. Layer 0 uses pattern 28104, layer 2 uses 28113, and every other layer
                // uses 99.
                string Ini(string name, string[] layers, Encoding encoding)
                {
                    var lines = new[] { "[EXPORT SELECT OPTIONS]", "AUTOCAD VERSION=AutoCAD 2010", "USE CUSTOMIZE=Yes", "CUSTOMIZE FILE=C:\\flat.xml", "CHORD_TOLERANCE=0.02 mm", "REBASE GEOMETRY=Yes" }
                        .Concat(layers.Take(15).Select((l, i) => $"{l}=L{i}:Visibility={(i == 1 ? "Off" : "On")};LinePattern={(i == 0 ? "28104" : i == 2 ? "28113" : "99")};LineWeight=0.1;Color=255,0,0"));
                    var path = Path.Combine(folder, name);
                    // German is written in code page 1252 and Czech in 1250, so layer names such
                    // as "Außenprofil" are stored as single bytes rather than UTF-8.
                    System.IO.File.WriteAllLines(path, lines, encoding);
                    return path;
                }

                var german = ConvertIniDxf2.ReadIniFile(Ini("de.ini", new[] { "Tangentenlinien", "Biegungslinien (vorne)", "Biegungslinien (hinten)", "Werkzeugmittelpunkte (vorne)", "Werkzeugmittelpunkte (hinten)", "Bogenmittelpunkte", "Außenprofil", "Innenprofil", "Elementprofil (vorne)", "Elementprofil (hinten)", "Alternative Darstellung (vorne)", "Alternative Darstellung (hinten)", "Nicht einbezogene Skizze", "Tangentiale Rolllinien", "Rolllinien" }, Encoding.GetEncoding(1252))).ToString();
                // Layer 0 becomes TangentLayer=L0 with "255,0,0" turned into "255;0;0" and pattern
                // 28104 shown as 37635. The line weight is formatted with N4, the same way as the
                // expected text.
                Assert.StartsWith("FLAT PATTERN DXF?AcadVersion=2010&CustomizeFilename=C:\\flat.xml&TangentLayer=L0&TangentLayerColor=255;0;0&TangentLayerLineType=37635&TangentLayerLineWeight=" + $"{0.1:N4}", german);
                Assert.Contains("&OuterProfileLayer=L6&", german);
                Assert.Contains("&BendDownLayerLineType=37647&", german);
                Assert.Contains("&ToolCenterUpLayerLineType=37633&", german);
                // Layer 1 is Off, so it is listed under InvisibleLayers. "REBASE GEOMETRY=Yes"
                // becomes RebaseGeometry=true.
                Assert.Contains("&InvisibleLayers=L1&RebaseGeometry=true&", german);
                // CHORD_TOLERANCE comes last, as SplineTolerance, with its " mm" kept.
                Assert.EndsWith("&SplineTolerance=" + $"{0.02:N4} mm", german);

                // The Czech layer names come from the reader's own "Cs" table, so all 15 are
                // matched. The eighth layer, at index 7, maps to InteriorProfilesLayer with name
                // L7.
                var czech = ConvertIniDxf2.ReadIniFile(Ini("cs.ini", DxfArgsIniLayerNames("Cs"), Encoding.GetEncoding(1250)));
                Assert.Equal(15, czech.layers.Count);
                Assert.Equal("L7", czech.layers.Single(l => l.dxfName == "InteriorProfilesLayer").name);

                // A UTF-8 file with only two layer lines. The asserted values do not come from the
                // file: the version reads 2004 rather than 2010, and the first layer is IV_TANGENT
                // rather than L0.
                var partial = ConvertIniDxf2.ReadIniFile(Ini("few.ini", new[] { "Tangent Lines", "Arc Centers" }, Encoding.UTF8));
                Assert.Equal("2004", partial.acadVersion);
                Assert.Equal("IV_TANGENT", partial.layers[0].name);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Reads the static field named by the language from the DxfArgsIniLayer type, found by
        /// name in the publisher assembly, as a string array.
        /// </summary>
        private static string[] DxfArgsIniLayerNames(string language) =>
            (string[])typeof(ConvertIniDxf2).Assembly.GetType("Valrizo.T4I.PlusPackPublisher.Tools.DxfArgsIniLayer").GetField(language).GetValue(null);
    }
}
