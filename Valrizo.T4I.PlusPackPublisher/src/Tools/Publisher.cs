/*
 * Exports a copy of an Inventor document after it is saved: drawings to PDF, DWG and DXF, and
 * parts to STEP, SAT, IGES, STL and a sheet-metal flat-pattern DXF, each switched on by a
 * configuration flag. The save handler picks the exports from the document type, and each export
 * goes through the same steps: look up the translator add-in, resolve an output folder, fill a
 * translator option map, then call SaveCopyAs. OutputFolder is shared by every export and decides
 * between a folder beside the document, a relative subfolder and an absolute configured folder. A
 * single publishing flag blocks re-entry while exports run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Valrizo.T4I.PlusPackPublisher.Configuration;
using Valrizo.T4I.PlusPackPublisher.Properties;

using Inventor;
using Valrizo.EvneRa.InventorCommon.InventorUI;

using log4net;

using File = System.IO.File;


namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    internal class Publisher
    {
        #region fields

        /// <summary>
        /// One logger per class, named after the declaring type; export failures are logged here
        /// instead of being shown to the user.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Re-entry guard set for the length of one after-save export pass and cleared in its
        /// finally block. It is not synchronized, so it assumes save events arrive on one thread.
        /// </summary>
        private bool publishing;

        #endregion

        #region properties

        /// <summary>
        /// Read on every export call, not cached, so configuration changes apply at the next save.
        /// </summary>
        internal readonly IPlusPackPublisherConfig settings;

        /// <summary>
        /// The running Inventor application; it supplies the translator add-ins and the transient
        /// objects (context, option map, data medium) each export needs.
        /// </summary>
        private readonly Inventor.Application inventor;

        #endregion


        #region constructor

        /// <summary>
        /// Only stores the references; no add-in lookup or folder check happens until an export
        /// runs.
        /// </summary>
        public Publisher(Inventor.Application inventor, IPlusPackPublisherConfig settings)
        {
            this.inventor = inventor;
            this.settings = settings;
        }

        #endregion

        /// <summary>
        /// Handles the document save event. Only the after-save call exports. Drawing exports (PDF,
        /// DWG, DXF) apply only to DrawingDocument, and model exports (flat-pattern DXF, STEP, SAT,
        /// IGES, STL) only to PartDocument. Any other document type passes through untouched.
        /// handlingCode is always kEventNotHandled, so the save itself always goes on.
        /// </summary>
        public void PublishOnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // set the default handling code
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            // avoid recursive calls to publisher by save operation itselffrom publisher
            if (this.publishing) { return; }

            // The flags are copied before the timing check, so both the before-save and the
            // after-save call read the configuration; only the after-save call acts on it.
            bool autoPdf = this.settings.AutoPDF;
            bool autoDxf3d = this.settings.AutoDXF3D;
            bool autoDxf2d = this.settings.AutoDXF2D;
            bool autoDwg = this.settings.AutoDWG;
            bool autoStep = this.settings.AutoSTEP;
            bool autoSat = this.settings.AutoSAT;
            bool autoIges = this.settings.AutoIGES;
            bool autoStl = this.settings.AutoSTL;

            // Publishing after the save means the exported copies come from the file content that
            // was just written to disk.
            if (beforeOrAfter != EventTimingEnum.kAfter) return;

            try
            {
                // we are now publishing
                this.publishing = true;

                // The export order is fixed: PDF, DWG and DXF for drawings, then flat pattern,
                // STEP, SAT, IGES and STL for parts. A drawing and a part never match the same
                // cast, so at most one of the two groups runs per save.
                if (autoPdf)
                {
                    var drawingDocument = documentObject as DrawingDocument;
                    if (drawingDocument != null) this.PublishPdf(drawingDocument);
                }
                if (autoDwg)
                {
                    var drawingDocument = documentObject as DrawingDocument;
                    if (drawingDocument != null) this.PublishDwg(drawingDocument);
                }
                if (autoDxf2d)
                {
                    var drawingDocument = documentObject as DrawingDocument;
                    if (drawingDocument != null) this.PublishDxf(drawingDocument);
                }
                if (autoDxf3d)
                {
                    var partDoc = documentObject as PartDocument;
                    if (partDoc != null) this.PublishFlatpatternDxf(partDoc);
                }
                if (autoStep)
                {
                    var partDoc = documentObject as PartDocument;
                    if (partDoc != null) this.PublishStep(partDoc);
                }
                if (autoSat)
                {
                    var partDoc = documentObject as PartDocument;
                    if (partDoc != null) this.PublishSat(partDoc);
                }
                if (autoIges)
                {
                    var partDoc = documentObject as PartDocument;
                    if (partDoc != null) this.PublishIges(partDoc);
                }
                if (autoStl)
                {
                    var partDoc = documentObject as PartDocument;
                    if (partDoc != null) this.PublishStl(partDoc);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by one export skips every export after it in this pass;
                // PublishPdf and PublishFlatpatternDxf catch and log their own errors, so those
                // two never stop the chain.
                Logger.Error("Failed", ex);
            }
            finally
            {
                // we have completed publishing
                this.publishing = false;
            }
        }

        /// <summary>
        /// The STL, IGES, SAT and STEP exports all follow the same steps. If the translator add-in
        /// is missing or the output folder can't be resolved, nothing is exported and the method
        /// just returns. The output file is named after the document with the format's extension,
        /// for example Bracket.ipt becomes Bracket.stl.
        /// </summary>
        public void PublishStl(Document modelDocument)
        {
            TranslatorAddIn stlAddIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.STL] as TranslatorAddIn;
            if (stlAddIn == null) return;

            // When no folder is configured, the default is an "STL" subfolder beside the part,
            // which is created if it is missing.
            string fileworkFolder = OutputFolder(this.settings.ExportFolderSTL, "STL", modelDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            // The file-browse mechanism makes the translator act like an interactive Save Copy As,
            // but with the options filled in here.
            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            // The options are written only after HasSaveCopyAsOptions has filled the map with the
            // translator's defaults; if it returns false, no file is written at all.
            if (stlAddIn.HasSaveCopyAsOptions[modelDocument, oContext, oOptions])
            {
                // The setting values are passed to the STL translator unchanged, so they must
                // already use the translator's own encoding for each option.
                oOptions.Value["OutputFileType"] = this.settings.StlOutputFileType;
                oOptions.Value["ExportUnits"] = this.settings.StlExportUnits;
                oOptions.Value["ExportFileStructure"] = this.settings.StlExportFileStructure;
                oOptions.Value["Resolution"] = this.settings.StlResolution;
                oOptions.Value["SurfaceDeviation"] = this.settings.StlSurfaceDeviation;
                oOptions.Value["NormalDeviation"] = this.settings.StlNormalDeviation;
                oOptions.Value["MaxEdgeLength"] = this.settings.StlMaxEdgeLength;
                oOptions.Value["AspectRatio"] = this.settings.StlAspectRatio;
                oOptions.Value["AllowMoveMeshNode"] = this.settings.StlAllowMoveMeshNode;
                oOptions.Value["ExportColor"] = this.settings.StlExportColor;
                // An existing file with the same name in the folder is overwritten by the
                // translator, so the export always reflects the last save.
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(modelDocument.FullFileName)}.stl");
                stlAddIn.SaveCopyAs(modelDocument, oContext, oOptions, oData);
            }
        }

        public void PublishIges(Document modelDocument)
        {
            TranslatorAddIn igesAddIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.IGES] as TranslatorAddIn;
            if (igesAddIn == null) return;

            string fileworkFolder = OutputFolder(this.settings.ExportFolderIGES, "IGES", modelDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            if (igesAddIn.HasSaveCopyAsOptions[modelDocument, oContext, oOptions])
            {
                oOptions.Value["IncludeSketches"] = this.settings.IncludeSketchesIGES;
                oOptions.Value["GeometryType"] = this.settings.IgesOutputSolids;
                oOptions.Value["SurfaceType"] = this.settings.IgesSurfaceType;
                oOptions.Value["SolidFaceType"] = this.settings.IgesFaceType;
                // The configured spline-fit accuracy is divided by ten before it is handed over,
                // for example a setting of 5 is sent as 0.5.
                oOptions.Value["export_fit_tolerance"] = this.settings.IgesSplineFitAccuracy / 10.0;
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(modelDocument.FullFileName)}.igs");
                igesAddIn.SaveCopyAs(modelDocument, oContext, oOptions, oData);
            }
        }

        /// <summary>
        /// Only the sketch-inclusion option is set; every other SAT option keeps the translator
        /// default.
        /// </summary>
        public void PublishSat(Document modelDocument)
        {
            TranslatorAddIn satAddIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.SAT] as TranslatorAddIn;
            if (satAddIn == null) return;

            string fileworkFolder = OutputFolder(this.settings.ExportFolderSAT, "SAT", modelDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            if (satAddIn.HasSaveCopyAsOptions[modelDocument, oContext, oOptions])
            {
                oOptions.Value["IncludeSketches"] = this.settings.IncludeSketchesSAT;
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(modelDocument.FullFileName)}.sat");
                satAddIn.SaveCopyAs(modelDocument, oContext, oOptions, oData);
            }
        }

        /// <summary>
        /// The five header fields come straight from the settings; empty settings produce empty
        /// header values.
        /// </summary>
        public void PublishStep(Document modelDocument)
        {
            TranslatorAddIn addIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.STEP] as TranslatorAddIn;
            if (addIn == null) return;

            string fileworkFolder = OutputFolder(this.settings.ExportFolderSTEP, "STEP", modelDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            if (addIn.HasSaveCopyAsOptions[modelDocument, oContext, oOptions])
            {
                oOptions.Value["ApplicationProtocolType"] = this.settings.ApplicationProtocolType;
                oOptions.Value["Author"] = this.settings.Author;
                oOptions.Value["Authorization"] = this.settings.Authorization;
                oOptions.Value["Description"] = this.settings.Description;
                oOptions.Value["Organization"] = this.settings.Organization;
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(modelDocument.FullFileName)}.stp");
                addIn.SaveCopyAs(modelDocument, oContext, oOptions, oData);
            }
        }

        /// <summary>
        /// Decides whether a flat-pattern DXF can be written and returns a reason when it can't. A
        /// side effect is that for the default or a relative folder, the output folder is already
        /// created here.
        /// </summary>
        public bool PublishFlatpatternDxfPrecheck(PartDocument partDoc, out string reason)
        {
            // The sub-type check runs first so that a plain part is rejected before its component
            // definition is cast.
            if (partDoc.SubType != SubTypeGuids.SheetMetalPart)
            {
                reason = Resources.Msg_Publisher_PublishFlatpatternDxfPrecheck_This_is_not_a_sheet_metal_part;
                return false;
            }

            SheetMetalComponentDefinition compDef = partDoc.ComponentDefinition as SheetMetalComponentDefinition;
            if (compDef == null)
            {
                reason = "This is not a sheet metal part";
                return false;
            }

            // A missing flat pattern is acceptable only when AutoCreateFlatPattern lets
            // PublishFlatpatternDxf unfold the part itself.
            if (compDef.HasFlatPattern == false && this.settings.AutoCreateFlatPattern == false)
            {
                reason = "Flat pattern is missing";
                return false;
            }

            // A sheet-metal part with no features has nothing to unfold.
            if (compDef.Features.Count == 0)
            {
                reason = "This is not a sheet metal part";
                return false;
            }

            // For a configured absolute folder that doesn't exist, this call already shows the
            // prompt to the user, so the caller gets false with no second message.
            string workFolder = OutputFolder(this.settings.ExportFolderDXF3D, "DXF", partDoc.FullFileName);
            if (workFolder == null)
            {
                reason = "Output folder is not available";
                return false;
            }

            // The reason is left empty only on success, so callers can tell the two outcomes apart
            // by the return value alone.
            reason = String.Empty;
            return true;
        }

        /// <summary>
        /// Writes the flat pattern through DataIO rather than a translator add-in. Every failure is
        /// caught and logged, so the save-event chain always carries on after it.
        /// </summary>
        public void PublishFlatpatternDxf(PartDocument partDoc)
        {
            try
            {
                Logger.Info("Start");

                // The reason is thrown away here; a failed precheck gives a silent return with no
                // log entry beyond "Start".
                if (!this.PublishFlatpatternDxfPrecheck(partDoc, out string _)) return;

                // The precheck lets a part without a flat pattern through only when
                // AutoCreateFlatPattern is on: the flat pattern is created here.
                var sheetMetal = (SheetMetalComponentDefinition)partDoc.ComponentDefinition;
                if (!sheetMetal.HasFlatPattern) sheetMetal.Unfold();

                // Resolved a second time because the precheck keeps its folder to itself; by this
                // point the folder exists, so this call doesn't prompt.
                string workFolder = OutputFolder(this.settings.ExportFolderDXF3D, "DXF", partDoc.FullFileName);
                if (workFolder == null) return;

                var pathDXF = Path.Combine(workFolder, Path.GetFileNameWithoutExtension(partDoc.FullFileName) + ".dxf");

                DataIO itm = partDoc.ComponentDefinition.DataIO;
                DXFARGSINIfile decodedIni;
                // When no INI path is configured, a default-constructed argument object is used,
                // so its ToString output becomes the full export argument string.
                if (!string.IsNullOrEmpty(this.settings.PathIniFileDXF3D))
                {
                    decodedIni = ConvertIniDxf2.ReadIniFile(this.settings.PathIniFileDXF3D);
                }
                else
                {
                    decodedIni = new DXFARGSINIfile();
                }

                // The serialized arguments string is what WriteDataToFile gets as its format
                // specification, so its syntax decides the layers and options of the DXF.
                var decodedIniString = decodedIni.ToString();

                // The inner catch logs the exact arguments string and path beside the exception,
                // so a bad argument string can be told apart from a folder problem.
                try
                {
                    Logger.Debug("Exporting...");
                    Logger.Debug(pathDXF);
                    Logger.Debug(decodedIniString);
                    itm.WriteDataToFile(decodedIniString, pathDXF);
                    Logger.Info("Successful");
                }
                catch (Exception wEx)
                {
                    Logger.Error(decodedIniString);
                    Logger.Error(pathDXF);
                    Logger.Error("WriteDataToFile failed", wEx);
                }

            }
            catch (Exception _Ex)
            {
                Logger.Error("Export SaveAs DXF failed for: " + partDoc.FullFileName, _Ex);
            }
        }

        /// <summary>
        /// Drawing DXF goes through the same AutoCAD translator add-in as DWG; the extension of the
        /// data medium file name and the INI file tell the two outputs apart.
        /// </summary>
        public void PublishDxf(DrawingDocument drawingDocument)
        {
            TranslatorAddIn addIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.AutocadDWG] as TranslatorAddIn;
            if (addIn == null) return;

            string fileworkFolder = OutputFolder(this.settings.ExportFolderDXF2D, "DXF-drawing", drawingDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
            // The INI file beside the add-in assembly is used when no path is configured; its
            // existence isn't checked here.
            string iniFile = !string.IsNullOrEmpty(this.settings.PathIniFileDXF2D)
                ? this.settings.PathIniFileDXF2D
                : Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    "PlusPackPublisherConfigs",
                    "AutoCAD-DXF.ini"
                );

            // The INI path is the only option set, so all layer, version and mapping choices come
            // from that file.
            if (addIn.HasSaveCopyAsOptions[drawingDocument, oContext, oOptions])
            {
                oOptions.Value["Export_Acad_IniFile"] = iniFile;
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(drawingDocument.FullFileName)}.dxf");
                addIn.SaveCopyAs(drawingDocument, oContext, oOptions, oData);
            }
        }

        /// <summary>
        /// Same flow as PublishDxf, with its own settings, a "DWG" default subfolder, its own
        /// default INI file and a .dwg extension.
        /// </summary>
        public void PublishDwg(DrawingDocument drawingDocument)
        {
            TranslatorAddIn addIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.AutocadDWG] as TranslatorAddIn;
            if (addIn == null) return;

            string fileworkFolder = OutputFolder(this.settings.DwgExportFolder, "DWG", drawingDocument.FullFileName);
            if (fileworkFolder == null) return;

            TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
            NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
            DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
            // A configured INI path wins; otherwise AutoCAD-DWG.ini in the
            // PlusPackPublisherConfigs folder beside the add-in assembly is used.
            string iniFile;
            if (!string.IsNullOrEmpty(this.settings.DwgPathIniFile))
            {
                iniFile = this.settings.DwgPathIniFile;
            }
            else
            {
                iniFile = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    "PlusPackPublisherConfigs",
                    "AutoCAD-DWG.ini"
                );
            }

            if (addIn.HasSaveCopyAsOptions[drawingDocument, oContext, oOptions])
            {
                oOptions.Value["Export_Acad_IniFile"] = iniFile;
                oData.FileName = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(drawingDocument.FullFileName)}.dwg");
                addIn.SaveCopyAs(drawingDocument, oContext, oOptions, oData);
            }
        }

        /// <summary>
        /// Returns the paths of the PDFs written, in the order they were written. On failure it
        /// logs the error and returns the paths finished so far, which can be an empty array.
        /// </summary>
        public string[] PublishPdf(DrawingDocument drawingDocument)
        {
            var generatedFiles = new List<string>();
            try
            {
                TranslatorAddIn addIn = this.inventor.ApplicationAddIns.ItemById[TranslatorAddInItemIds.PDF] as TranslatorAddIn;
                // Early exits return an empty array rather than null, so callers can always
                // iterate the result.
                if (addIn == null) return generatedFiles.ToArray();

                string fileworkFolder = OutputFolder(this.settings.ExportFolderPDF, "PDF", drawingDocument.FullFileName);
                if (fileworkFolder == null) return generatedFiles.ToArray();

                TranslationContext oContext = this.inventor.TransientObjects.CreateTranslationContext();
                NameValueMap oOptions = this.inventor.TransientObjects.CreateNameValueMap();
                DataMedium oData = this.inventor.TransientObjects.CreateDataMedium();

                oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                // The colour, line-weight and resolution options are set only when the translator
                // reports that it has options; the sheet range below is written in either case.
                if (addIn.HasSaveCopyAsOptions[drawingDocument, oContext, oOptions])
                {
                    // The translator expects these flags as integers, so true becomes 1 and false
                    // becomes 0.
                    oOptions.Value["All_Color_AS_Black"] = Convert.ToInt32(this.settings.AllColorsBlackPDF);
                    oOptions.Value["Remove_Line_Weights"] = Convert.ToInt32(this.settings.RemoveObjectLineWeights);
                    oOptions.Value["Vector_Resolution"] = this.settings.VectorResolution;
                }

                // With SinglePdf, all sheets go into one file named after the drawing; any other
                // setting gives one file per sheet.
                if (this.settings.PdfSheetsExport == PdfSheetsExport.SinglePdf)
                {
                    oOptions.Value["Sheet_Range"] = PrintRangeEnum.kPrintAllSheets;
                    var pathPDF = Path.Combine(fileworkFolder, $"{Path.GetFileNameWithoutExtension(drawingDocument.FullFileName)}.pdf");
                    oData.FileName = pathPDF;
                    addIn.SaveCopyAs(drawingDocument, oContext, oOptions, oData);
                    generatedFiles.Add(pathPDF);
                }
                else
                {
                    // Each sheet is made active because the current-sheet range exports whichever
                    // sheet is active; when the loop ends, the last sheet is left active in the
                    // document.
                    foreach (Inventor.Sheet sheetItm in drawingDocument.Sheets)
                    {
                        sheetItm.Activate();
                        oOptions.Value["Sheet_Range"] = PrintRangeEnum.kPrintCurrentSheet;
                        // Colons are not allowed in file names
                        string sheetName = sheetItm.Name.Replace(":", string.Empty);
                        // A sheet named "Sheet:1" in Frame.idw gives Frame_Sheet1.pdf; two sheets
                        // whose names differ only by colons would write to the same path.
                        var pathPDF = Path.Combine
                            (fileworkFolder, $"{Path.GetFileNameWithoutExtension(drawingDocument.FullFileName)}_{sheetName}.pdf");
                        oData.FileName = pathPDF;
                        addIn.SaveCopyAs(drawingDocument, oContext, oOptions, oData);
                        generatedFiles.Add(pathPDF);
                    }
                }
            }
            catch (Exception _Ex)
            {
                // The document name is included in the log entry because this catch covers both
                // the folder lookup and the per-sheet loop.
                Logger.Error("Export SaveAs PDF failed for: " + drawingDocument.FullFileName, _Ex);
            }

            // Paths are added only after SaveCopyAs returns, so the list holds only exports that
            // completed.
            return generatedFiles.ToArray();
        }

        /// <summary>
        /// Resolves the export folder in three ways and returns null only after telling the user.
        /// An empty setting gives defaultSubDir beside the document; a relative path is combined
        /// with the document folder; anything else has to be an existing directory.
        /// </summary>
        private string OutputFolder(string fromConfig, string defaultSubDir, string documentFullFileName)
        {
            // For example, an empty PDF setting for C:\Work\Frame.idw gives C:\Work\PDF.
            if (string.IsNullOrWhiteSpace(fromConfig))
            {
                var workFolder = Path.Combine(Path.GetDirectoryName(documentFullFileName), defaultSubDir);
                EnsureWorkFolder(workFolder);
                return workFolder;
            }

            // A relative setting such as ..\Exports for C:\Work\Frame.idw gives
            // C:\Work\..\Exports, created if missing.
            if (IsSubDirPath(fromConfig))
            {
                var subdir = fromConfig;
                var workFolder = Path.Combine(Path.GetDirectoryName(documentFullFileName), subdir);
                EnsureWorkFolder(workFolder);
                return workFolder;
            }

            // An absolute configured folder is never created here; it must already exist.
            if (Directory.Exists(fromConfig))
            {
                return fromConfig;
            }

            // defaultSubDir doubles as the format label in the dialog title, for example "STEP
            // Publisher".
            PromptBox.Show(
                inventor,
                string.Format(Resources.Msg_PublisherOutputFolderNotAvailable, fromConfig),
                $"{defaultSubDir} Publisher",
                MessageBoxButtons.OK,
                MessageBoxIcon.None,
                MessageBoxDefaultButton.Button1,
                PromptMessageRestrictionsEnum.kNone);

            // Null tells each export to skip writing; callers don't log this case.
            return null;
        }

        /// <summary>
        /// Treats the setting as relative when it contains one or more dots followed by one or more
        /// directory separators, such as .\out or ..\out. The match isn't anchored, so the pattern
        /// may occur anywhere in the string.
        /// </summary>
        private static bool IsSubDirPath(string fromConfig)
        {
            // Both the primary and the alternative separator are escaped so they can sit together
            // inside the character class.
            var directorySeparatorPattern = Regex.Escape($"{Path.DirectorySeparatorChar}{Path.AltDirectorySeparatorChar}");
            var pathPattern = @"\.+[" + directorySeparatorPattern + "]+(.*)";
            return Regex.IsMatch(fromConfig, pathPattern);
        }

        /// <summary>
        /// CreateDirectory also creates any missing parent directories, so a nested relative path
        /// is built in one call.
        /// </summary>
        private static void EnsureWorkFolder(string workFolder)
        {
            if (!Directory.Exists(workFolder))
            {
                Directory.CreateDirectory(workFolder);
            }
        }
    }
}
