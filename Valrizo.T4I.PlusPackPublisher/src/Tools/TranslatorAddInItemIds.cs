/*
 * Holds fixed translator add-in item identifiers as braced GUID strings, one named constant per
 * format or translator, so other code can refer to an add-in by name. The class has no state or
 * methods, so no call order applies.
 */
namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    /// <summary>
    /// Every member is const, so each value is copied into any assembly that uses it at compile
    /// time. After a value changes, separately built callers must be recompiled to see it.
    /// </summary>
    public static class TranslatorAddInItemIds
    {
        /// <summary>
        /// Values are written in uppercase with braces. An ordinal string comparison matches only
        /// text in exactly this form.
        /// </summary>
        public const string AutocadDWG = "{C24E3AC2-122E-11D5-8E91-0010B541CD80}";
        public const string PDF = "{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}";
        public const string STEP = "{90AF7F40-0C01-11D5-8E83-0010B541CD80}";
        public const string DWF = "{0AC6FD95-2F4D-42CE-8BE0-8AEA580399E4}";
        public const string DWFx = "{0AC6FD97-2F4D-42CE-8BE0-8AEA580399E4}";
        public const string JT = "{16625A0E-F58C-4488-A969-E7EC4F99CACD}";
        public const string Idrop = "{21DB88B0-BFBF-11D4-8DE6-0010B541CAA8}";
        public const string CATIA_Part = "{2FEE4AE5-36D3-4392-89C7-58A9CD14D305}";
        public const string SolidWorks = "{402BE503-725D-41CB-B746-D557AB83BAF1}";
        public const string ProE = "{46D96B7A-CF8A-49C9-8703-2F40CFBDF547}";
        public const string STL  = "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}";
        public const string DWF_unknown = "{55EBD0FA-EF60-4028-A350-502CA148B499}";
        public const string ProE_Granite = "{66CB2667-73AD-401C-A531-64EC701825A1}";
        public const string IDF = "{6C5BBC04-5D6F-4353-94B1-060CD6554444}";
        public const string SAT = "{89162634-02B6-11D5-8E80-0010B541CD80}";
        public const string CATIA = "{8A88FC01-0C32-4B3E-BE12-DDC8DF6FFF18}";
        public const string ProE_Neutral = "{8CEC09E3-D638-4E8F-A6E1-0D1E1A5FC8E3}";
        public const string CATIA_Import = "{8D1717FA-EB24-473C-8B0F-0F810C4FC5A8}";
        public const string Parasolid_Text = "{8F9D3571-3CB8-42F7-8AFF-2DB2779C8465}";
        public const string IGES = "{90AF7F44-0C01-11D5-8E83-0010B541CD80}";
        public const string UGS_NX = "{93D506C4-8355-4E28-9C4E-C2B5F1EDC6AE}";
        public const string Content_Center = "{A547F528-D239-475F-8FC6-8F97C4DB6746}";
        public const string Parasolid_Binary = "{A8F8F8E5-BBAB-4F74-8B1B-AC011251F8AC}";
        public const string Drag_Drop = "{B95D705C-E915-4A5B-A498-E73AC98923A2}";
        public const string DXF = "{C24E3AC4-122E-11D5-8E91-0010B541CD80}";
        /// <summary>
        /// Every identifier here is distinct. A new entry that reused an existing value would give
        /// one add-in two names.
        /// </summary>
        public const string Alias = "{DC5CD10A-F6D1-4CA3-A6E3-42A6D646B03E}";
    }
}
