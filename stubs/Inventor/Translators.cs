// Stand-in for the CAD program's API (namespace Inventor): its translator add-ins (PDF, DWG, DXF,
// STEP, SAT, IGES, STL) and the flat-pattern DataIO. They write no real PDF, CAD or mesh data: each
// writes the file it is asked for as plain text naming the document, the format and every option it
// was given, so that a run shows what the add-ins computed. It is not the CAD program; see README,
// "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Inventor
{
    public enum IOMechanismEnum { kUnspecifiedIOMechanism = 13057, kDataDropIOMechanism = 13058, kFileBrowseIOMechanism = 13059 }

    public enum PrintRangeEnum { kPrintCurrentSheet = 14081, kPrintAllSheets = 14082, kPrintSheetRange = 14083 }

    public partial class TransientObjects
    {
        public TranslationContext CreateTranslationContext() => new TranslationContext();

        public DataMedium CreateDataMedium() => new DataMedium();
    }

    public partial class TranslationContext
    {
        public IOMechanismEnum Type { get; set; } = IOMechanismEnum.kUnspecifiedIOMechanism;
    }

    public partial class DataMedium
    {
        public string FileName { get; set; } = "";
    }

    public partial class ApplicationAddIns
    {
        /// <summary>The host's indexed property ItemById[ClientId]; an unknown id throws.</summary>
        public AddInsById ItemById => new AddInsById(this);

        public class AddInsById
        {
            private readonly ApplicationAddIns addIns;

            internal AddInsById(ApplicationAddIns addIns) { this.addIns = addIns; }

            [System.Runtime.CompilerServices.IndexerName("At")]
            public ApplicationAddIn this[string ClientId] => addIns.get_ItemById(ClientId);
        }

        /// <summary>The translator add-ins the CAD program ships, by their client ids.</summary>
        public void RegisterTranslators()
        {
            foreach (var t in TranslatorAddIn.Standard)
                Items.Add(new TranslatorAddIn(t[2], t[3] == "Drawing") { ClientId = t[0], DisplayName = t[1] });
        }
    }

    /// <summary>
    /// A translator add-in: SaveCopyAs writes the target file as plain text. The DWG translator
    /// writes DXF when its ini file says "DESTINATION DXF=Yes".
    /// </summary>
    public partial class TranslatorAddIn : ApplicationAddIn
    {
        internal static readonly string[][] Standard =
        {
            new[] { "{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}", "Translator: PDF", "PDF", "Drawing" },
            new[] { "{C24E3AC2-122E-11D5-8E91-0010B541CD80}", "Translator: DWG", "DWG", "Drawing" },
            new[] { "{C24E3AC4-122E-11D5-8E91-0010B541CD80}", "Translator: DXF", "DXF", "Drawing" },
            new[] { "{90AF7F40-0C01-11D5-8E83-0010B541CD80}", "Translator: STEP", "STEP", "Model" },
            new[] { "{89162634-02B6-11D5-8E80-0010B541CD80}", "Translator: SAT", "SAT", "Model" },
            new[] { "{90AF7F44-0C01-11D5-8E83-0010B541CD80}", "Translator: IGES", "IGES", "Model" },
            new[] { "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}", "Translator: STL", "STL", "Model" },
        };

        private readonly string format;
        private readonly bool forDrawings;

        internal TranslatorAddIn(string format, bool forDrawings)
        {
            this.format = format;
            this.forDrawings = forDrawings;
            Server = new TranslatorServer();
        }

        /// <summary>The host's indexed property HasSaveCopyAsOptions[SourceObject, Context, Options]: true for the documents it translates.</summary>
        public SaveCopyAsOptionsCheck HasSaveCopyAsOptions => new SaveCopyAsOptionsCheck(this);

        public class SaveCopyAsOptionsCheck
        {
            private readonly TranslatorAddIn addIn;

            internal SaveCopyAsOptionsCheck(TranslatorAddIn addIn) { this.addIn = addIn; }

            [System.Runtime.CompilerServices.IndexerName("At")]
            public bool this[object SourceObject, TranslationContext Context, NameValueMap Options] => addIn.Translates(SourceObject);
        }

        private bool Translates(object source) =>
            forDrawings ? source is DrawingDocument : source is PartDocument || source is AssemblyDocument;

        public void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData)
        {
            if (!Translates(SourceObject)) throw new ArgumentException($"{DisplayName} does not translate {SourceObject}.");
            var document = (Document)SourceObject;
            var text = new StringBuilder();
            var written = format;
            var currentSheet = false;
            text.AppendLine($"Translator: {DisplayName} {ClientId}");
            text.AppendLine($"Context: {Context.Type}");
            for (var i = 1; i <= Options.Count; i++)
            {
                var name = Options.get_Name(i);
                var value = Options.get_Item(i);
                text.AppendLine($"Option {name} = {Describe(value)}");
                if (name == "Sheet_Range") currentSheet = Equals(value, PrintRangeEnum.kPrintCurrentSheet);
                if (!name.EndsWith("IniFile")) continue;
                // The translator reads its ini file as the host does; a missing one fails the export.
                foreach (var line in System.IO.File.ReadAllLines(value.ToString().Replace('\\', '/')))
                {
                    text.AppendLine($"  {line}");
                    if (format == "DWG" && line.Trim().Equals("DESTINATION DXF=Yes", StringComparison.OrdinalIgnoreCase)) written = "DXF";
                }
            }
            if (document is DrawingDocument drawing)
            {
                var range = currentSheet ? new[] { drawing.ActiveSheet } : drawing.Sheets.ToArray();
                text.AppendLine($"Sheets: {string.Join(", ", range.Select(s => s.Name))}");
            }
            // A save copy as fires the save events, with SaveCopyAs in their context, as in the host.
            var context = new NameValueMap();
            context.Add("SaveCopyAs", true);
            if (!document.Parent.ApplicationEvents.FireSave(document, EventTimingEnum.kBefore, context)) throw new InvalidOperationException($"The save copy as of {document} was canceled.");
            WriteStandIn(TargetData.FileName, document, written, text.ToString());
            document.Parent.ApplicationEvents.FireSave(document, EventTimingEnum.kAfter, context);
        }

        private static string Describe(object value) => value is Enum e ? $"{e} ({Convert.ToInt32(e)})" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Writes the stand-in's text file; a missing folder fails as in the host.</summary>
        internal static void WriteStandIn(string fileName, Document document, string format, string body)
        {
            var path = fileName.Replace('\\', '/');
            if (!Directory.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)))) throw new DirectoryNotFoundException($"No folder for '{fileName}'.");
            System.IO.File.WriteAllText(path, $"{format} file written by the CAD host stand-in\nDocument: {document.FullFileName}\nFormat: {format}\n{body}");
            HostOutput.Write($"[export] {format} {path}");
        }

        private class TranslatorServer : ApplicationAddInServer
        {
            public void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime) { }
            public void Deactivate() { }
            public void ExecuteCommand(int CommandID) { }
            public object Automation => null;
        }
    }

    /// <summary>A component definition's data output: "FLAT PATTERN DXF?options" writes its flat pattern.</summary>
    public partial class DataIO
    {
        private readonly PartComponentDefinition definition;

        internal DataIO(PartComponentDefinition definition) { this.definition = definition; }

        public void WriteDataToFile(string Format, string FileName)
        {
            var parts = Format.Split(new[] { '?' }, 2);
            if (parts[0] != "FLAT PATTERN DXF" || !(definition is SheetMetalComponentDefinition sheetMetal) || !sheetMetal.HasFlatPattern)
                throw new ArgumentException($"'{parts[0]}' cannot be written from {(Document)definition.Document}.");
            var body = string.Concat((parts.Length > 1 ? parts[1] : "").Split('&').Select(o => $"Option {o}\n"));
            TranslatorAddIn.WriteStandIn(FileName, (Document)definition.Document, parts[0], body);
        }
    }
}
