/*
 * Tests for the QR code and Data Matrix tools: two licensed commands that place sketched symbols
 * on a drawing sheet, the updators that turn a source user property into a text-art target
 * property, and the module's settings. The commands run as in the properties tests: a dialog
 * script is queued, the host's dialog driver is started by reflection, and the private OnExecute
 * delegate is called. The block-character output is drawn back into a grayscale bitmap and read
 * with ZXing, so the tests assert that the code can be scanned, not its exact layout. The updator
 * tests use a temporary XML-file configuration rather than the registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DataMatrix.net;
using Inventor;
using Microsoft.Win32;
using ThoughtWorks.QRCode.Codec;
using Valrizo.EvneRa.InventorCommon;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.QRCodeTools;
using Valrizo.T4I.QRCodeTools.Configuration;
using Valrizo.T4I.QRCodeTools.Tools;
using Xunit;
using ZXing;
using ZXing.Common;

namespace Valrizo.T4I.Tests
{
    public class QRCodeToolsTests
    {
        /// <summary>
        /// Full internal names, used to index ControlDefinitions directly rather than matching a
        /// suffix.
        /// </summary>
        private const string QrCmd = "Valrizo.T4I.QRCodeTools.Commands.CreateQRCodeSketchedSymbolCmd";
        private const string DmCmd = "Valrizo.T4I.QRCodeTools.Commands.CreateDMSketchedSymbolCmd";

        private static QRCodeConfig ConfigOf(TestHost host) =>
            (QRCodeConfig)((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation)
                .Modules.OfType<QRCodeTools.QRCodeTools>().Single().Config;

        /// <summary>The licensed command's button is disabled in the host; its execute path runs behind the gate.</summary>
        private static void Execute(TestHost host, string internalName, string dialog)
        {
            var button = (ButtonDefinition)host.App.CommandManager.ControlDefinitions[internalName];
            Assert.False(button.Enabled);
            host.Host.QueueDialog(dialog);
            typeof(InventorHost.Host).GetMethod("StartDialogDriver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Host, null);
            // The private delegate is cast to its typed handler and called directly, with a map
            // from the host's transient objects as its context.
            var onExecute = (ButtonDefinitionSink_OnExecuteEventHandler)typeof(ButtonDefinitionObject).GetField("OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
            onExecute(host.App.TransientObjects.CreateNameValueMap());
        }

        /// <summary>Reads the block-character modules back with ZXing's reader (quiet zone added).</summary>
        private static string Decode(string modules, BarcodeFormat format)
        {
            // Trimming '\r' handles CRLF text, and empty rows are dropped so that a trailing
            // newline adds no row; the width is taken from the first row.
            var rows = modules.Split('\n').Select(r => r.TrimEnd('\r')).Where(r => r.Length > 0).ToArray();
            // Each module becomes a 4×4 pixel square, with a four-module white border on every
            // side for the reader.
            const int scale = 4, quiet = 4;
            // For a 21-module QR code this gives (21 + 8) × 4 = 116 pixels on each side.
            int w = (rows[0].Length + 2 * quiet) * scale, h = (rows.Length + 2 * quiet) * scale;
            var pixels = new byte[w * h];
            for (var y = 0; y < h; y++)
                for (var x = 0; x < w; x++)
                {
                    // Pixel to module. Negative indices or indices past a row's end fall in the
                    // border and are painted white.
                    int r = y / scale - quiet, c = x / scale - quiet;
                    // Only '█' counts as a dark module; any other character is white.
                    pixels[y * w + x] = (byte)(r >= 0 && r < rows.Length && c >= 0 && c < rows[r].Length && rows[r][c] == '█' ? 0 : 255);
                }
            // PURE_BARCODE tells the reader that the image holds only the code, and the format
            // list limits decoding to the expected symbology.
            var hints = new Dictionary<DecodeHintType, object> { { DecodeHintType.PURE_BARCODE, true }, { DecodeHintType.POSSIBLE_FORMATS, new List<BarcodeFormat> { format } } };
            return new MultiFormatReader().decode(new BinaryBitmap(new HybridBinarizer(new RGBLuminanceSource(pixels, w, h, RGBLuminanceSource.BitmapFormat.Gray8))), hints)?.Text;
        }

        /// <summary>
        /// ToDictionary throws if the attribute set holds two attributes with the same name.
        /// </summary>
        private static Dictionary<string, object> Attributes(SketchedSymbol symbol, string set) =>
            symbol.AttributeSets[set].ToDictionary(a => a.Name, a => a.Value);

        [Fact]
        public void QrCommandBuildsTheDefinitionAndPlacesASymbolThatDecodesBack()
        {
            using (var host = new TestHost())
            {
                var drawing = (DrawingDocument)host.Open("Qr-Sheet.idw");
                Execute(host, QrCmd, "tbContent=Bracket BR-100;cmbSize=2;cmbEncoding=BYTE;cmbErrorCorrection=M;btnOK");

                var symbol = drawing.ActiveSheet.SketchedSymbols.Single();
                Assert.Equal("QRcode", symbol.Name);
                // Splitting gives one more piece than there are newlines, so this counts 25 rows,
                // which is the 17 + 4 × 2 modules of QR version 2.
                Assert.Equal(25, symbol.PromptStrings[0].Split('\n').Length - 1);
                Assert.Equal("Bracket BR-100", Decode(symbol.PromptStrings[0], BarcodeFormat.QR_CODE));
                // The dialog choices are stored as integers next to the text, so a symbol can be
                // rebuilt from its attributes.
                Assert.Equal(new Dictionary<string, object> { ["TextValue"] = "Bracket BR-100", ["ErrorCorrection"] = 1, ["EncodeMode"] = 2, ["Level"] = 2 }, Attributes(symbol, "Valrizo.T4I.QRCode"));
                // The definition's first text box carries the font and width scale that make the
                // block characters form square modules.
                var box = drawing.Xml.Element("SketchedSymbolDefinitions").Element("SketchedSymbolDefinition").Element("TextBoxes").Element("TextBox");
                Assert.Contains("Font='Courier New' FontSize='0.05'", box.Value);
                Assert.Equal("1.8", box.Attr("widthScale"));
            }
        }

        [Fact]
        public void YesAfterAFailedEncodingShowsTheDialogAgainForTheNextEntries()
        {
            using (var host = new TestHost())
            {
                var drawing = (DrawingDocument)host.Open("Qr-Sheet.idw");
                // Yes answers the encoding-failure prompt, which reopens the dialog. The first
                // script fails at size 1 with H, and the script queued by Execute then changes
                // only the size.
                host.App.PromptAnswers.Enqueue(DialogResult.Yes);
                host.Host.QueueDialog("tbContent=Bracket BR-100 with a text too long for the smallest size;cmbSize=1;cmbEncoding=BYTE;cmbErrorCorrection=H;btnOK");
                Execute(host, QrCmd, "cmbSize=10;btnOK");

                // Two dialog lines show that the dialog appeared twice, and the decode below shows
                // that the first entries were kept.
                Assert.Equal(2, host.Output.Count(l => l == "[dialog] press OK"));
                Assert.Equal("Bracket BR-100 with a text too long for the smallest size", Decode(drawing.ActiveSheet.SketchedSymbols.Single().PromptStrings[0], BarcodeFormat.QR_CODE));
            }
        }

        [Fact]
        public void DmCommandPlacesASymbolWithItsSchemeThatDecodesBack()
        {
            using (var host = new TestHost())
            {
                var drawing = (DrawingDocument)host.Open("Qr-Sheet.idw");
                Execute(host, DmCmd, "tbContent=BR-100 REV A;cmbScheme=DmtxSchemeC40;btnOK");
                Execute(host, DmCmd, "tbContent=2nd;cmbScheme=DmtxSchemeBase256;btnOK");

                // Both placements share one definition instead of adding a second.
                Assert.Single(drawing.SketchedSymbolDefinitions);
                var symbols = drawing.ActiveSheet.SketchedSymbols.ToList();
                Assert.Equal(new[] { "BR-100 REV A", "2nd" }, symbols.Select(s => Decode(s.PromptStrings[0], BarcodeFormat.DATA_MATRIX)));
                Assert.Equal(new Dictionary<string, object> { ["TextValue"] = "BR-100 REV A", ["DmtxScheme"] = 1 }, Attributes(symbols[0], "Valrizo.T4I.DataMatrix"));
                // Each symbol stores its own scheme as an integer, here different from the first
                // symbol's.
                Assert.Equal(5, Attributes(symbols[1], "Valrizo.T4I.DataMatrix")["DmtxScheme"]);
            }
        }

        [Fact]
        public void SaveConvertsTheSourcePropertiesIntoTheirCreatedTargets()
        {
            using (var host = new TestHost())
            {
                var config = ConfigOf(host);
                // The chained assignments switch on both the conversion and the creation of a
                // missing target property.
                config.UseQRCodeConversion = config.QRCreateDstProperty = true;
                config.DataMatrixUpdateTgtPropertyOnSave = config.DataMatrixCreateMissingTgtProperty = true;
                config.QRCodeLevel = 1;
                config.QREncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
                config.QRErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.L;
                host.Open("Qr-Sheet.idw");
                // Saving runs the updators, which fill the target properties in the saved file.
                host.Host.Save();

                var saved = XDocument.Load(host.PathOf("Qr-Sheet.idw")).Descendants("Property").ToDictionary(p => p.Attr("name"), p => p.Value);
                // The expected text is all uppercase, as alphanumeric mode has no lowercase
                // letters.
                Assert.Equal("HTTPS://VALRIZO.EXAMPLE/P/BR-100", Decode(saved["QRCodeAsText"], BarcodeFormat.QR_CODE));
                Assert.Equal("BR-100 REV A", Decode(saved["DataMatrixAsText"], BarcodeFormat.DATA_MATRIX));
            }
        }

        [Fact]
        public void SettingsShowInTheSettingsGridAndAreSaved()
        {
            // This class has no constructor cleanup, so finally removes the module's stored
            // settings even when an assertion fails.
            try
            {
                using (var host = new TestHost())
                {
                    host.Host.QueueDialog("QRCodeLevel=3;DataMatrixScheme=DmtxSchemeText;btnOK");
                    Assert.True(host.Host.Run("Settings"));
                    Assert.Contains("[dialog] QR code: QRCodeLevel = 3", host.Output);
                }
                // A new configuration read from the registry after the host is disposed proves
                // that OK persisted the grid values.
                var stored = new QRCodeConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
                Assert.Equal(3, stored.QRCodeLevel);
                Assert.Equal(DmtxScheme.DmtxSchemeText, stored.DataMatrixScheme);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Valrizo\T4I\QRCode", false);
            }
        }

        [Fact]
        public void TooLongTextForTheVersionIsRefusedWithTheCapacityMessage()
        {
            using (var host = new TestHost())
            {
                var drawing = (DrawingDocument)host.Open("Qr-Sheet.idw");
                // No declines the retry, so the command ends without placing anything.
                host.App.PromptAnswers.Enqueue(DialogResult.No);
                // The 26 letters exceed the 25-character alphanumeric capacity of version 1 at
                // level L.
                Execute(host, QrCmd, "tbContent=ABCDEFGHIJKLMNOPQRSTUVWXYZ;cmbSize=1;cmbEncoding=ALPHA_NUMERIC;cmbErrorCorrection=L;btnOK");

                Assert.Contains(host.Output, l => l.StartsWith("[prompt] : Text is too long for current configuration") && l.EndsWith("-> No"));
                Assert.Empty(drawing.ActiveSheet.SketchedSymbols);
            }
        }

        private static QRCodeConfig FileConfig()
        {
            // Each call gets its own temporary file, started with an empty Settings root so the
            // manager has a document to load.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            System.IO.File.WriteAllText(file, "<Settings />");
            return new QRCodeConfig(new XmlFileConfiguraionManager(file))
            {
                UseQRCodeConversion = true, QRCreateDstProperty = true, DataMatrixUpdateTgtPropertyOnSave = true, DataMatrixCreateMissingTgtProperty = true,
                QREncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC, QRErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.H,
            };
        }

        [Fact]
        public void QrUpdatorTakesTheFirstVersionThatFitsTheCapacityTable()
        {
            using (var host = new TestHost())
            {
                var document = host.Open("Qr-Sheet.idw");
                var properties = new ComponentProperties(document).UserDefinedProperties;
                var config = FileConfig();
                // Counts newlines, one for each module row of the stored text.
                int Lines() => properties.GetProperty("QRCodeAsText").Value.ToString().Count(ch => ch == '\n');
                // Writes the source property and the level, then runs a fresh updator against the
                // document.
                void Update(string text, int level) { properties.GetProperty("QRCodeSourceData").Value = text; config.QRCodeLevel = level; new QRCodeUpdator(config).UpdateQrCode(document); }

                Update("ABCDEFGHIJ", 0);            // version 0 is outside the table: version 1 takes it
                // 21 rows is version 1.
                Assert.Equal(21, Lines());
                Update("ABCDEFGHIJK", 1);           // 11 > 10 at 1-H: version 2
                // 25 rows is version 2.
                Assert.Equal(25, Lines());
                Update(new string('A', 175), 1);    // 175 > 174 at 10-H: nothing fits, the target stays
                // Still 25 rows, left over from the previous update.
                Assert.Equal(25, Lines());
                config.QREncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                Update("éééééé", 1);               // 6 chars fit 7 at 1-H, their 12 bytes do not: version 2
                Assert.Equal(25, Lines());
                config.QREncodeMode = QRCodeEncoder.ENCODE_MODE.NUMERIC;
                // Text that NUMERIC mode cannot encode makes the updator throw ArgumentException
                // to the caller.
                Assert.Throws<ArgumentException>(() => Update("12A", 1));
            }
        }

        [Fact]
        public void UpdatorsLeaveTheDocumentAloneWhenOffOrAPropertyIsMissing()
        {
            using (var host = new TestHost())
            {
                var document = host.Open("Qr-Sheet.idw");
                var properties = new ComponentProperties(document).UserDefinedProperties;
                var config = FileConfig();
                void Update() { new QRCodeUpdator(config).UpdateQrCode(document); new DataMatrixUpdator(config).UpdateDataMatrix(document); }

                // With both conversions switched off, the updators do nothing.
                config.UseQRCodeConversion = config.DataMatrixUpdateTgtPropertyOnSave = false;
                Update();
                config.UseQRCodeConversion = config.DataMatrixUpdateTgtPropertyOnSave = true;
                // With conversion on but creation off, a missing target stays missing.
                config.QRCreateDstProperty = config.DataMatrixCreateMissingTgtProperty = false;
                Update();
                Assert.Null(properties.GetProperty("QRCodeAsText"));
                Assert.Null(properties.GetProperty("DataMatrixAsText"));

                config.QRCreateDstProperty = config.DataMatrixCreateMissingTgtProperty = true;
                // A source property name the document lacks means no target is created, even with
                // creation allowed.
                config.QRSrcProperyName = config.DataMatrixSrcPropertyName = "Missing";
                Update();
                Assert.Null(properties.GetProperty("QRCodeAsText"));
                Assert.Null(properties.GetProperty("DataMatrixAsText"));
            }
        }
    }
}
