/*
 * Declares the option contracts for each export format and the enums those options use. Each
 * interface groups one format's settings: every one holds an Auto flag and an export folder, plus
 * format-specific choices. The enums give those choices fixed values. Several enums carry explicit
 * numbers or Description labels, so their members' order, numbers and labels matter to any code
 * that casts or displays them.
 */
namespace Valrizo.T4I.PlusPackPublisher.Configuration
{
    public interface IDwgConfiguration
    {
        bool AutoDWG { get; set; }
        string DwgExportFolder { get; set; }
        string DwgPathIniFile { get; set; }
    }

    public interface IDxfConfiguration
    {
        bool AutoDXF2D { get; set; }
        string ExportFolderDXF2D { get; set; }
        string PathIniFileDXF2D { get; set; }
    }

    public interface IDxfFlatpatternConfiguration
    {
        bool AutoCreateFlatPattern { get; set; }
        bool AutoDXF3D { get; set; }
        string ExportFolderDXF3D { get; set; }
        string PathIniFileDXF3D { get; set; }
    }

    public interface IIgesConfiguration
    {
        bool AutoIGES { get; set; }
        string ExportFolderIGES { get; set; }

        bool IncludeSketchesIGES { get; set; }
        IgesOutputSolids IgesOutputSolids { get; set; }
        IgesSurfaceType IgesSurfaceType { get; set; }
        IgesFaceType IgesFaceType { get; set; }
        double IgesSplineFitAccuracy { get; set; }
    }

    public interface IPdfConfiguration
    {
        bool AllColorsBlackPDF { get; set; }
        bool AutoPDF { get; set; }
        string ExportFolderPDF { get; set; }
        PdfSheetsExport PdfSheetsExport { get; set; }
        bool RemoveObjectLineWeights { get; set; }
        PdfDpiOptions VectorResolution { get; set; }

        /// <summary>
        /// ExportPdfCmd reads a property with this name from the publisher's settings. When it is
        /// true, one exported PDF is opened directly, and several are opened only after a Yes to a
        /// prompt.
        /// </summary>
        bool OpenPdfAfterExport { get; set; }
    }

    public interface ISatConfiguration
    {
        bool AutoSAT { get; set; }

        bool IncludeSketchesSAT { get; set; }
        string ExportFolderSAT { get; set; }
    }

    public interface IStepConfiguration
    {
        StepAppProtocol ApplicationProtocolType { get; set; }
        string Author { get; set; }
        string Authorization { get; set; }
        bool AutoSTEP { get; set; }
        string Description { get; set; }
        string ExportFolderSTEP { get; set; }
        string Organization { get; set; }
    }

    public interface IStlConfiguration
    {
        bool AutoSTL { get; set; }
        string ExportFolderSTL { get; set; }
        StlOutputFileType StlOutputFileType { get; set; }

        StlExportUnits StlExportUnits { get; set; }
        StlExportFileStructure StlExportFileStructure { get; set; }
        StlResolution StlResolution { get; set; }
        double StlSurfaceDeviation { get; set; }
        double StlNormalDeviation { get; set; }
        double StlMaxEdgeLength { get; set; }
        double StlAspectRatio { get; set; }
        bool StlAllowMoveMeshNode { get; set; }
        bool StlExportColor { get; set; }
    }

    public enum IgesOutputSolids
    {
        Surfaces,
        Solids,
        Wireframe,
    }

    public enum IgesSurfaceType
    {
        /// <summary>
        /// Identifiers cannot start with a digit in C#, so the numbered member names take a leading
        /// underscore; their values stay the implicit 0 and 1.
        /// </summary>
        _143_Bounded,
        _144_Trimmed,
    }

    public enum IgesFaceType
    {
        NURBS,
        Analytics
    }

    public enum PdfSheetsExport
    {
        SinglePdf,
        PerSheet
    }

    /// <summary>
    /// Each member's value equals its DPI, so a cast to int gives the number directly, for example
    /// DPI_300 yields 300.
    /// </summary>
    public enum PdfDpiOptions
    {
        DPI_150 = 150,
        DPI_200 = 200,
        DPI_300 = 300,
        DPI_400 = 400,
        DPI_600 = 600,
        DPI_720 = 720,
        DPI_1200 = 1200,
        DPI_2400 = 2400,
        DPI_4800 = 4800,
    }

    /// <summary>
    /// Values are explicit and not consecutive; a cast to int gives 2, 3 or 5, so renumbering
    /// changes what such a cast produces.
    /// </summary>
    public enum StepAppProtocol
    {
        Step_203 = 2,
        Step_214 = 3,
        Step_242 = 5,
    }

    public enum StlOutputFileType
    {
        /// <summary>
        /// The Description attribute holds a readable label separate from the upper-case
        /// identifier; the member values stay implicit, 0 for BINARY and 1 for ASCII.
        /// </summary>
        [System.ComponentModel.Description("Binary")]
        BINARY,

        [System.ComponentModel.Description("ASCII")]
        ASCII,
    }

    /// <summary>
    /// Numbering starts at 1, so default(StlExportUnits) is 0 and matches no member.
    /// </summary>
    public enum StlExportUnits
    {
        [System.ComponentModel.Description("Source Unit")]
        SOURCE_UNIT = 1,       
        
        [System.ComponentModel.Description("Inch")]
        INCH = 2,                   
        
        [System.ComponentModel.Description("Foot")]
        FOOT = 3,                 
        
        [System.ComponentModel.Description("Centimeter")]
        CENTIMETER = 4,          
        
        [System.ComponentModel.Description("Milimeter")]
        MILLIMETER = 5,          
        
        [System.ComponentModel.Description("Meter")]
        METER = 6,             
        
        [System.ComponentModel.Description("Micron")]
        MICRON = 7, 
    }

    /// <summary>
    /// This enum is the type argument of StlExportFileStructureComboBox; its members take the
    /// implicit values 0 and 1.
    /// </summary>
    public enum StlExportFileStructure
    {
        [System.ComponentModel.Description("One File")]
        ONE_FILE,

        [System.ComponentModel.Description("One File per Part Instance")]
        ONE_FILE_PER_PART_INSTANCE,
    }

    /// <summary>
    /// Explicit values 0 to 4 follow declaration order, so HIGH is also the default value.
    /// </summary>
    public enum StlResolution
    {
        [System.ComponentModel.Description("High")]
        HIGH = 0,

        [System.ComponentModel.Description("Medium")]
        MEDIUM = 1,

        [System.ComponentModel.Description("Low")]
        LOW = 2,

        [System.ComponentModel.Description("Custom")]
        CUSTOM = 3,

        [System.ComponentModel.Description("Brep")]
        BREP = 4,
    }
}
