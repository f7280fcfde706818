/*
 * Holds the publisher's export settings for PDF, DWG, 2D and 3D DXF, STEP, SAT, IGES and STL as
 * typed properties over a key-value store kept by ConfigurationBase. Each getter calls GetSetting
 * with a key string equal to the property name plus a default value, and each setter calls
 * SetSetting with that same key, so the persisted data is addressed by those strings and not by
 * the property names. Enum-valued settings are cast to int on the way in and back to the enum on
 * the way out, so what is stored is a number. The class declares no fields of its own, and because
 * it implements one interface per format, a caller that needs only one format's options can take
 * this same object typed as that narrower interface.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.PlusPackPublisher.Configuration
{
    /// <summary>
    /// Configuration settings for PlusPackPublisher plugin
    /// </summary>
    public class PlusPackPublisherConfig : ConfigurationBase, IPlusPackPublisherConfig, IPdfConfiguration, IDwgConfiguration, IDxfConfiguration, IDxfFlatpatternConfiguration, IStepConfiguration, ISatConfiguration, IIgesConfiguration, IStlConfiguration
    {
        /// <summary>
        /// Constructor for default configuration
        /// </summary>
        /// <param name="configurationManager"></param>
        public PlusPackPublisherConfig(IConfigManager configurationManager)
            : base(configurationManager)
        {
            // Both constructors assign the same localized display name after the base constructor
            // has run; the configuration manager and, in the named form, the name go only to the
            // base class.
            DisplayName = Properties.Resources.PlusPackPublisherConfig_DisplayName;
        }
        
        /// <summary>
        /// Constructor for named configuration
        /// </summary>
        /// <param name="configurationManager"></param>
        /// <param name="name"></param>
        public PlusPackPublisherConfig(IConfigManager configurationManager, string name)
            : base(configurationManager, name)
        {
            // Repeated here because chaining to base does not run the other constructor's body;
            // without this line a named configuration would not get the localized display name.
            DisplayName = Properties.Resources.PlusPackPublisherConfig_DisplayName;
        }

        #region PDF

        /// <summary>
        /// Automatically export PDF from drawing on save
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically export PDF from drawing on save", "LocDesc_AutoPdf")]
        public bool AutoPDF
        {
            // The key "AutoPDF" must stay identical to the one in the setter below; if the two
            // strings drift apart, the getter reads a different stored entry from the one the
            // setter writes, and changes made through the property no longer round-trip.
            get { return GetSetting("AutoPDF", false); }
            // Like every Auto flag in this class, this one defaults to false.
            set { SetSetting("AutoPDF", value); }
        }

        /// <summary>
        /// Full path for PDF export
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Full path for PDF export", "LocDesc_ExportFolderPDF")]
        public string ExportFolderPDF
        {
            // The DefaultValue attribute above only tells designers such as a property grid which
            // value counts as the default for display and reset; the value code actually receives
            // comes from the second GetSetting argument, so the two are kept equal by hand.
            get { return GetSetting("ExportFolderPDF", ""); }
            // The setter passes the string through unchecked, so any check that the folder exists
            // or is writable is left to the code that reads it.
            set { SetSetting("ExportFolderPDF", value); }
        }

        /// <summary>
        /// Sheets to Export
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(PdfSheetsExport.SinglePdf)]
        [LocalizedDescription("Pdf print range", "LocDesc_PdfSheetsExport")]
        public PdfSheetsExport PdfSheetsExport
        {
            // Stored as an int: the default enum member is cast to int for the lookup, and the
            // result is cast back. Casting an int with no matching member does not throw in C#, so
            // an out-of-range stored number comes back as an enum value with that number.
            get { return (PdfSheetsExport)GetSetting("PdfSheetsExport",(int) PdfSheetsExport.SinglePdf); }
            // Because the numeric value is what persists, renumbering or reordering
            // PdfSheetsExport members changes the meaning of values already saved; for example, a
            // stored 1 would then read back as whichever member now has the value 1.
            set { SetSetting("PdfSheetsExport", (int)value); }
        }

        /// <summary>
        /// Remove line weights
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Remove line weights", "LocDesc_RemoveObjectLineWeights")]
        public bool RemoveObjectLineWeights
        {
            // Plain boolean setting with a false default; it is read and written under the key
            // "RemoveObjectLineWeights".
            get { return GetSetting("RemoveObjectLineWeights",false); }
            set { SetSetting("RemoveObjectLineWeights",value); }
        }

        /// <summary>
        /// Vector resoluytion
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(400)]
        [LocalizedDescription("Pdf vector resolution", "LocDesc_VectorResolution")]
        public PdfDpiOptions VectorResolution
        {
            // The attribute above states the default as the plain number 400, while the getter
            // uses the DPI_400 member cast to int; if the default changes, both places must be
            // updated together.
            get { return (PdfDpiOptions)GetSetting("VectorResolution", (int)PdfDpiOptions.DPI_400); }
            // Same int round-trip as the other enum settings, so the numeric values of the
            // PdfDpiOptions members are what end up stored.
            set { SetSetting("VectorResolution", (int)value); }
        }

        /// <summary>
        /// set all colors to black
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(true)]
        [LocalizedDescription("Set all colors as black", "LocDesc_AllColorsBlackPDF")]
        public bool AllColorsBlackPDF
        {
            // One of four boolean settings in this class whose default is true; the others are
            // IncludeSketchesSAT, IncludeSketchesIGES and StlExportColor.
            get { return GetSetting("AllColorsBlackPDF", true); }
            set { SetSetting("AllColorsBlackPDF", value); }
        }

        /// <summary>
        /// Open PDF file after export
        /// </summary>
        [LocalizedCategory("PDF", "LocCat_PDF")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Open PDF file after export", "LocDesc_OpenPdfAfterExport")]
        public bool OpenPdfAfterExport
        {
            // Read and written under the key "OpenPdfAfterExport", with false as the value passed
            // to GetSetting.
            get { return GetSetting("OpenPdfAfterExport", false); }
            set { SetSetting("OpenPdfAfterExport", value); }
        }

        #endregion

        #region DWG

        /// <summary>
        /// Automatically export DWG from active drawing on save
        /// </summary>
        [LocalizedCategory("DWG", "LocCat_DWG")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically export DWG from active drawing on save", "LocDesc_AutoDWG")]
        public bool AutoDWG
        {
            // The DWG group mirrors the PDF pattern: an Auto flag, an output folder and a settings
            // file path, each under its own key.
            get { return GetSetting("AutoDWG", false); }
            set { SetSetting("AutoDWG", value); }
        }
        
        /// <summary>
        /// Output folder for DWG files
        /// </summary>
        [LocalizedCategory("DWG", "LocCat_DWG")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dwg output folder", "LocDesc_DwgExportFolder")]
        public string DwgExportFolder
        {
            // The key is "DwgExportFolder", unlike the "ExportFolderXXX" naming used by the other
            // formats; renaming either the property or the key on its own would break the match
            // between property name and key that every other setting keeps.
            get { return GetSetting("DwgExportFolder", ""); }
            set { SetSetting("DwgExportFolder", value); }
        }
        
        /// <summary>
        /// Ini file name
        /// </summary>
        [LocalizedCategory("DWG", "LocCat_DWG")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dwg ini file name", "LocDesc_DwgPathIniFile")]
        public string DwgPathIniFile
        {
            // This holds a file name rather than a folder; the value is stored exactly as the
            // setter receives it, with no extension or existence check applied.
            get { return GetSetting("DwgPathIniFile", ""); }
            set { SetSetting("DwgPathIniFile", value); }
        }

        #endregion

        #region DXF2D

        /// <summary>
        /// Automatically export DXF from active drawing on save
        /// </summary>
        [LocalizedCategory("DXF2D", "LocCat_DXF2D")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically export DXF from active drawing on save", "LocDesc_AutoDXF2D")]
        public bool AutoDXF2D
        {
            // The 2D DXF flag is stored separately from AutoDXF3D, so exporting from the drawing
            // and exporting from the flat pattern are turned on independently.
            get { return GetSetting("AutoDXF2D", false); }
            set { SetSetting("AutoDXF2D", value); }
        }
        
        /// <summary>
        /// Output folder for DXF files
        /// </summary>
        [LocalizedCategory("DXF2D", "LocCat_DXF2D")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dxf output folder", "LocDesc_ExportFolderDXF2D")]
        public string ExportFolderDXF2D
        {
            // The DXF output folder is kept once under a 2D key and again under a 3D key, so the
            // two exports can write to different places.
            get { return GetSetting("ExportFolderDXF2D", ""); }
            set { SetSetting("ExportFolderDXF2D", value); }
        }
        
        /// <summary>
        /// Ini file path
        /// </summary>
        [LocalizedCategory("DXF2D", "LocCat_DXF2D")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dxf ini file name", "LocDesc_PathIniFileDXF2D")]
        public string PathIniFileDXF2D
        {
            // Like DwgPathIniFile, an empty default and no validation here.
            get { return GetSetting("PathIniFileDXF2D", ""); }
            set { SetSetting("PathIniFileDXF2D", value); }
        }

        #endregion

        #region DXF3D

        /// <summary>
        /// Automatically create flatpattern
        /// </summary>
        [LocalizedCategory("DXF3D", "LocCat_DXF3D")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically create flatpattern", "LocDesc_AutoCreateFlatPattern")]
        public bool AutoCreateFlatPattern
        {
            // Stored apart from AutoDXF3D; this class does not tie the two flags together, so any
            // dependency between creating the flat pattern and exporting it belongs to the code
            // that reads them.
            get { return GetSetting("AutoCreateFlatPattern", false); }
            set { SetSetting("AutoCreateFlatPattern", value); }
        }
        /// <summary>
        /// Automatically export DXF from flat pattern on save
        /// </summary>
        [LocalizedCategory("DXF3D", "LocCat_DXF3D")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically export DXF from flat pattern on save", "LocDesc_AutoDXF3D")]
        public bool AutoDXF3D
        {
            // Read under the key "AutoDXF3D"; defaults to false.
            get { return GetSetting("AutoDXF3D", false); }
            set { SetSetting("AutoDXF3D", value); }
        }

        /// <summary>
        /// Output folder for DXF files
        /// </summary>
        [LocalizedCategory("DXF3D", "LocCat_DXF3D")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dxf output folder", "LocDesc_ExportFolderDXF3D")]
        public string ExportFolderDXF3D
        {
            // Distinct key from ExportFolderDXF2D, so changing one folder leaves the other
            // untouched.
            get { return GetSetting("ExportFolderDXF3D", ""); }
            set { SetSetting("ExportFolderDXF3D", value); }
        }

        /// <summary>
        /// Ini file path
        /// </summary>
        [LocalizedCategory("DXF3D", "LocCat_DXF3D")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Dxf 3D ini file name", "LocDesc_PathIniFileDXF3D")]
        public string PathIniFileDXF3D
        {
            // Read and written under "PathIniFileDXF3D", independent of the 2D settings file path.
            get { return GetSetting("PathIniFileDXF3D", ""); }
            set { SetSetting("PathIniFileDXF3D", value); }
        }

        #endregion


        #region STEP

        /// <summary>
        /// Application Protocol Type 
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue(StepAppProtocol.Step_214)]
        [LocalizedDescription("Application Protocol Type", "LocDesc_ApplicationProtocolType")]
        public StepAppProtocol ApplicationProtocolType
        {
            // STEP protocol choice, stored as the int value of the StepAppProtocol member, with
            // Step_214 as the default both here and in the attribute.
            get { return (StepAppProtocol)GetSetting("ApplicationProtocolType", (int)StepAppProtocol.Step_214); }
            // Writing casts the enum to int, matching how the getter reads it back.
            set { SetSetting("ApplicationProtocolType", (int)value); }
        }

        /// <summary>
        /// Author property
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Author", "LocDesc_Author")]
        public string Author
        {
            // The STEP text fields Author, Authorization, Description and Organization use keys
            // with no format prefix; a new setting that reuses one of these names for another
            // format would need a different key, or it would share the same stored entry.
            get { return GetSetting("Author", ""); }
            set { SetSetting("Author", value); }
        }

        /// <summary>
        /// Authorization 
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Authorization", "LocDesc_Authorization")]
        public string Authorization
        {
            // Stored verbatim with an empty default; nothing here limits length or content.
            get { return GetSetting("Authorization", ""); }
            set { SetSetting("Authorization", value); }
        }

        /// <summary>
        /// Automatically create STEP from active model on save
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically create STEP from active model on save", "LocDesc_AutoSTEP")]
        public bool AutoSTEP
        {
            // Same false default as the other Auto flags.
            get { return GetSetting("AutoSTEP", false); }
            set { SetSetting("AutoSTEP", value); }
        }

        /// <summary>
        /// Description
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Description", "LocDesc_Description")]
        public string Description
        {
            // Keyed as plain "Description", so it is one entry for the whole configuration, not
            // per format.
            get { return GetSetting("Description", ""); }
            set { SetSetting("Description", value); }
        }
        
        /// <summary>
        /// Output folder for STEP files
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("STEP output folder", "LocDesc_ExportFolderSTEP")]
        public string ExportFolderSTEP
        {
            // The output folder key follows the "ExportFolder" plus format pattern, as does every
            // format here except DWG.
            get { return GetSetting("ExportFolderSTEP", ""); }
            set { SetSetting("ExportFolderSTEP", value); }
        }
        
        /// <summary>
        /// Organization
        /// </summary>
        [LocalizedCategory("STEP", "LocCat_STEP")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("Organization", "LocDesc_Organization")]
        public string Organization 
        {
             // Organization is another free-text STEP header field; the getter and setter share
             // the key "Organization".
             get { return GetSetting("Organization", ""); }
            set { SetSetting("Organization", value); }
        }
        
        #endregion
        
        #region SAT
    
        /// <summary>
        /// Automatically create SAT from active model on save
        /// </summary>
        [LocalizedCategory("SAT", "LocCat_SAT")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically create SAT from active model on save", "LocDesc_AutoSAT")]
        public bool AutoSAT
        {
            // The SAT group has only three settings: an Auto flag, a sketch option and an output
            // folder.
            get { return GetSetting("AutoSAT", false); }
            set { SetSetting("AutoSAT", value); }
        }

        /// <summary>
        /// Parameter - include sketches
        /// </summary>
        [LocalizedCategory("SAT", "LocCat_SAT")]
        [System.ComponentModel.DefaultValue(true)]
        [LocalizedDescription(" Include sketches in SAT export", "LocDesc_IncludeSketchesSAT")]
        public bool IncludeSketchesSAT
        {
            // Defaults to true, so SAT exports include sketches unless a user switches this off.
            get { return GetSetting("IncludeSketchesSAT", true); }
            set { SetSetting("IncludeSketchesSAT", value); }
        }

        /// <summary>
        /// Output folder for SAT files
        /// </summary>
        [LocalizedCategory("SAT", "LocCat_SAT")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("SAT output folder", "LocDesc_ExportFolderSAT")]
        public string ExportFolderSAT
        {
            // Independent of the IGES and STEP folders even when users point them at the same
            // place.
            get { return GetSetting("ExportFolderSAT", ""); }
            set { SetSetting("ExportFolderSAT", value); }
        }

        #endregion

        #region IGES

        /// <summary>
        /// Automatically create IGES from active model on save
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically create IGES from active model on save", "LocDesc_AutoIGES")]
        public bool AutoIGES
        {
            // Read under "AutoIGES", false by default.
            get { return GetSetting("AutoIGES", false); }
            set { SetSetting("AutoIGES", value); }
        }

        /// <summary>
        /// Parameter - include sketches
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(true)]
        [LocalizedDescription("Include sketches in IGES export", "LocDesc_IncludeSketchesIGES")]
        public bool IncludeSketchesIGES
        {
            // Separate from IncludeSketchesSAT, so the sketch option can differ between the two
            // formats.
            get { return GetSetting("IncludeSketchesIGES", true); }
            set { SetSetting("IncludeSketchesIGES", value); }
        }
        
        /// <summary>
        /// Output folder for IGS files
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("IGES output folder", "LocDesc_ExportFolderIGES")]
        public string ExportFolderIGES
        {
            // Empty by default; stored unchecked like the other folder settings.
            get { return GetSetting("ExportFolderIGES", ""); }
            set { SetSetting("ExportFolderIGES", value); }
        }

        
        /// <summary>
        /// Parameter - Output Solids
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(IgesOutputSolids.Solids)]
        [LocalizedDescription("IGES output solids type", "LocDesc_IgesOutputSolids")]
        public IgesOutputSolids IgesOutputSolids
        {
            // Default is the Solids member, cast to int for storage in the same way as the other
            // enum settings.
            get { return (IgesOutputSolids)GetSetting("IgesOutputSolids", (int)IgesOutputSolids.Solids); }
            // Because the property and its enum type share the name IgesOutputSolids, the cast and
            // the default inside the accessors refer to the enum type.
            set { SetSetting("IgesOutputSolids", (int)value); }
        }

    
        /// <summary>
        /// Parameter - surface Type
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(IgesSurfaceType._143_Bounded)]
        [LocalizedDescription("IGES surface type", "LocDesc_IgesSurfaceType")]
        public IgesSurfaceType IgesSurfaceType
        {
            // The default member _143_Bounded is used both here and in the DefaultValue attribute
            // and is stored by its numeric value.
            get { return
                (IgesSurfaceType)GetSetting("IgesSurfaceType", (int)IgesSurfaceType._143_Bounded); }
            // Written as an int, so the numbering of IgesSurfaceType members is part of the stored
            // format.
            set { SetSetting("IgesSurfaceType", (int)value); }
        }


        /// <summary>
        /// Parameter - Face Type
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(IgesFaceType.NURBS)]
        [LocalizedDescription("IGES face type", "LocDesc_IgesFaceType")]
        public IgesFaceType IgesFaceType
        {
            // Face type defaults to NURBS and follows the same int round-trip as the other IGES
            // enum settings.
            get
            {
                // The layout is spread over several lines, but this is a single GetSetting call
                // whose result is cast back to IgesFaceType.
                return
                                    (IgesFaceType)
                                    GetSetting("IgesFaceType", (int)IgesFaceType.NURBS);
            }
            set { SetSetting("IgesFaceType", (int)value); }
        }

        /// <summary>
        /// Parameter - spline fit accuracy
        /// </summary>
        [LocalizedCategory("IGES", "LocCat_IGES")]
        [System.ComponentModel.DefaultValue(0.01)]
        [LocalizedDescription("IGES spline fit accuracy [mm]", "LocDesc_IgesSplineFitAccuracy")]
        public double IgesSplineFitAccuracy
        {
            // The only double in the IGES group; its description gives the unit as millimetres.
            get {
                // The literal 0.01 is a double, matching the value type the setter passes to
                // SetSetting.
                return
                                    GetSetting("IgesSplineFitAccuracy", 0.01);                                    
            }
            // Written without range checks, so a zero or negative accuracy is stored as given.
            set { SetSetting("IgesSplineFitAccuracy", value); }
        }



        #endregion

        #region STL

        /// <summary>
        /// Automatically create STL from active model on save
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Automatically create STL from active model on save", "LocDesc_AutoSTL")]
        public bool AutoSTL
        {
            // STL export flag, false by default like every other Auto setting.
            get { return GetSetting("AutoSTL", false); }
            set { SetSetting("AutoSTL", value); }
        }
        
        /// <summary>
        /// Output folder for STL files
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedDescription("STL output folder", "LocDesc_ExportFolderSTL")]
        public string ExportFolderSTL
        {
            // Output folder for STL, empty by default and stored unchecked.
            get { return GetSetting("ExportFolderSTL", ""); }
            set { SetSetting("ExportFolderSTL", value); }
        }

        /// <summary>
        /// Parameter - output file type
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(StlOutputFileType.BINARY)]
        [LocalizedDescription("STL output file type", "LocDesc_StlOutputFileType")]
        public StlOutputFileType StlOutputFileType
        {
            // Defaults to the BINARY member; the stored int selects the file type when read back.
            get { return (StlOutputFileType)GetSetting("StlOutputFileType", (int)StlOutputFileType.BINARY); }
            // Changing the numbering of StlOutputFileType members would alter how existing saved
            // values are read.
            set { SetSetting("StlOutputFileType", (int)value); }
        }

        /// <summary>
        /// Parameter - Export units
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(StlExportUnits.MILLIMETER)]
        [LocalizedDescription("STL export units", "LocDesc_StlExportUnits")]
        public StlExportUnits StlExportUnits
        {
            // Unit choice defaults to MILLIMETER and is stored as the member's int value.
            get { return (StlExportUnits)GetSetting("StlExportUnits", (int)StlExportUnits.MILLIMETER); }
            set { SetSetting("StlExportUnits", (int)value); }
        }
             

        /// <summary>
        /// Parameter - StlExportFileStructure
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(StlExportFileStructure.ONE_FILE)]
        [LocalizedDescription("STL export file structure", "LocDesc_StlExportFileStructure")]
        public StlExportFileStructure StlExportFileStructure
        {
            // Defaults to ONE_FILE; read and written under "StlExportFileStructure".
            get { return (StlExportFileStructure)GetSetting("StlExportFileStructure", (int)StlExportFileStructure.ONE_FILE); }
            set { SetSetting("StlExportFileStructure", (int)value); }
        }

        /// <summary>
        /// Parameter - Stl resolution
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(StlResolution.BREP)]
        [LocalizedDescription("STL resolution", "LocDesc_StlResolution")]
        public StlResolution StlResolution
        {
           // The resolution mode defaults to BREP and uses the same enum-to-int storage as the
           // other STL options.
           get 
            {
                return (StlResolution)GetSetting("StlResolution", (int)StlResolution.BREP); 
            }
            // The setter casts to int, matching the getter's cast back to StlResolution.
            set { SetSetting("StlResolution", (int)value); }
        }

        /// <summary>
        /// Parameter - Surface Deviation
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue((double)0)]
        [LocalizedDescription("STL surface deviation", "LocDesc_StlSurfaceDeviation")]
        public double StlSurfaceDeviation
        {
            // The (double) cast keeps the default argument typed as double, matching the double
            // that the setter stores; a bare 0 literal would be an int.
            get { return GetSetting("StlSurfaceDeviation", (double)0); }
            set { SetSetting("StlSurfaceDeviation", value); }
        }

        /// <summary>
        /// Parameter - Normal Deviation
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue((double)0)]
        [LocalizedDescription("STL normal deviation", "LocDesc_StlNormalDeviation")]
        public double StlNormalDeviation
        {
            // Same zero default and double cast as StlSurfaceDeviation.
            get { return GetSetting("StlNormalDeviation", (double)0); }
            set { SetSetting("StlNormalDeviation", value); }
        }

        /// <summary>
        /// Parameter - MaxEdgeLength
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue((double)0)]
        [LocalizedDescription("STL maximum edge length", "LocDesc_StlMaxEdgeLength")]
        public double StlMaxEdgeLength
        {
            // Defaults to zero; the setter stores any double, including negatives, without checks.
            get { return GetSetting("StlMaxEdgeLength", (double)0); }
            set { SetSetting("StlMaxEdgeLength", value); }
        }

        /// <summary>
        /// Parameter - StlAspectRatio
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue((double)0)]
        [LocalizedDescription("STL aspect ratio", "LocDesc_StlAspectRatio")]
        public double StlAspectRatio
        {
            // Another double tolerance setting, stored under "StlAspectRatio" with the same zero
            // default.
            get { return GetSetting("StlAspectRatio", (double)0); }
            set { SetSetting("StlAspectRatio", value); }
        }

        /// <summary>
        /// Parameter - StlAllowMoveMeshNode
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(false)]
        [LocalizedDescription("Allow moving mesh node", "LocDesc_StlAllowMoveMeshNode")]
        public bool StlAllowMoveMeshNode
        {
            // Defaults to false and is read under the key "StlAllowMoveMeshNode".
            get { return GetSetting("StlAllowMoveMeshNode", false); }
            set { SetSetting("StlAllowMoveMeshNode", value); }
        }

        /// <summary>
        /// Parameter - StlExportColor
        /// </summary>
        [LocalizedCategory("STL", "LocCat_STL")]
        [System.ComponentModel.DefaultValue(true)]
        [LocalizedDescription("Export color in STL file", "LocDesc_StlExportColor")]
        public bool StlExportColor
        {
           // The last setting; it defaults to true, so color is written to STL unless turned off.
           get
            {
                return
                GetSetting("StlExportColor", true);
            }
            set { SetSetting("StlExportColor", value); }
        }

        #endregion
    }
}
