/*
 * Shared constants for the quantity commands: file extensions matched against paths, and the
 * format IDs of the standard property sets, used as PropertySets keys.
 */
using Inventor;

namespace Valrizo.T4I.PlusPackQuantities.Tools
{
    /// <summary>
    /// Each value includes the leading dot, matching what Path.GetExtension returns.
    /// </summary>
    public static class FileExtensions
    {
        public const string Assembly = ".iam";
        /// <summary>
        /// Both commands compare against this value to decide whether a BOM file is a part or an
        /// assembly.
        /// </summary>
        public const string Part = ".ipt";

        public const string Drawing = ".idw";
        public const string Presentation = ".ipn";
        public const string DrawingDwg = ".dwg";
        public const string DrawingDxf = ".dxf";
        public const string DrawingDwf = ".dwf";
        public const string PartStep = ".stp";
        public const string PartSat = ".sat";
        public const string PartIges = ".igs";
        public const string PortableDocumentFormat = ".pdf";
        public const string TextFile = ".txt";
        public const string ConfigurationFileIni = ".ini";
        public const string Csv = ".csv";
    }


    /// <summary>
    /// Each string is a property set's format ID in braces, passed as the key to a document's
    /// PropertySets. DesignTracking supplies the "Project" prefix, and UserDefined receives the
    /// pushed quantity.
    /// </summary>
    public static class PropertySetGuids
    {
        public const string ContentLibrary =   "{B9600981-DEE8-4547-8D7C-E525B3A1727A}"; // Content center library properties
        public const string Summary =          "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}"; // Summary info properties
        public const string DocumentSummary =  "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}"; // Document summary info properties
        public const string DesignTracking =   "{32853F0F-3444-11D1-9E93-0060B03C1CA6}"; // Design tracking properties
        public const string UserDefined =      "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}"; // User-defined properties
    }
}
