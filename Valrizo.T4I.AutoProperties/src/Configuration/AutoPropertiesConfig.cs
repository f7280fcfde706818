/*
 * Holds the add-in's user settings as typed properties that a property grid can show, group and
 * describe, and lets other code read them through five settings interfaces. Every property getter
 * calls the base class's GetSetting with the property's own name (via nameof) as the key and a
 * literal default, and every setter passes the new value to SetSetting under the same key. Values
 * are grouped into grid categories by the paired category and resource-id constants declared at
 * the top. The two property-sync lists are kept as XML strings, and the Get/Set methods at the end
 * convert them to and from List<PropertyInfo> through ListSerializer. Both directional sync
 * strings use the hidden legacy combined string as their default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valrizo.T4I.AutoProperties.PaperSize;
using System.Drawing.Design;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.AutoProperties.Tools;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.AutoProperties.Configuration
{
    /// <summary>
    /// Sealed and implementing five settings interfaces, so one instance can be given to code that
    /// needs only last-save, physical, drawing, sheet-metal or sync settings, and all of that code
    /// reads the same object. Each interface member maps to one of the properties below, which
    /// share the GetSetting/SetSetting storage of ConfigurationBase.
    /// </summary>
    public sealed class AutoPropertiesConfig 
        : ConfigurationBase
        , ILastSavePropertiesConfig
        , IPhysicalPropertiesConfig
        , IDrawingPropertiesConfig
        , ISheetmetalPropertiesConfig
        , ISyncPropertiesConfig
    {
        /// <summary>
        /// Category constants come in pairs: the first is the category text and the second is the
        /// resource id, and each LocalizedCategory attribute below takes both together.
        /// LAST_SAVED_BY, LAST_SAVE_DATE, SHEET_METAL and MASS are also the default values of
        /// property-name settings, so editing one of them changes both a grid heading and a default
        /// property name.
        /// </summary>
        private const string LAST_SAVED_BY = "LastSavedBy";
        private const string LAST_SAVED_BY_RESOURCE_ID = "Category_LastSavedBy";
        private const string LAST_SAVE_DATE = "LastSaveDate";
        private const string LAST_SAVE_DATE_RESOURCE_ID = "Category_LastSaveDate";
        private const string SCALES = "Scales";
        private const string SCALES_RESOURCE_ID = "Category_Scales";
        private const string FORMAT = "Format";
        private const string FORMAT_RESOURCE_ID = "Category_Format";
        private const string SHEET_METAL = "SheetMetal";
        private const string SHEET_METAL_RESOURCE_ID = "Category_SheetMetal";
        private const string MASS = "Mass";
        private const string MASS_RESOURCE_ID = "Category_Mass";
        /// <summary>
        /// FILE_NAME, MAX_DIMENSIONS and SYNC_PROPERTIES contain spaces and are passed to
        /// LocalizedCategory exactly as written. None of them is reused as a default property name.
        /// </summary>
        private const string FILE_NAME = "File name";
        private const string FILE_NAME_RESOURCE_ID = "Category_FileName";
        /// <summary>
        /// nameof(BOM) evaluates to the string "BOM" at compile time, so this constant has the same
        /// value as a literal "BOM".
        /// </summary>
        private const string BOM = nameof(BOM);
        private const string BOM_RESOURCE_ID = "Category_BOM";
        private const string VALIDATE_DOCUMENT_ON_SAVE = "ValidateDocumentOnSave";
        private const string VALIDATE_DOCUMENT_ON_SAVE_RESOURCE_ID = "Category_ValidateDocumentOnSave";
        private const string MAX_DIMENSIONS = "Max dimensions";
        private const string MAX_DIMENSIONS_RESOURCE_ID = "Category_MaxDimensions";
        private const string SYNC_PROPERTIES = "Sync properties";
        private const string SYNC_PROPERTIES_RESOURCE_ID = "Category_SyncProeprties";
        /// <summary>
        /// Used both in the DefaultValue attribute and as the getter default of
        /// CustomPaperSizeTable. Keeping the value in one const guarantees the two can't drift
        /// apart.
        /// </summary>
        private const string CustomPaperSizeDefault = "A5;210;148";

        /// <summary>
        /// The base constructor receives the configuration manager and a fixed string, and it runs
        /// before the body below. Any GetSetting or SetSetting call on this instance goes through
        /// what the base class set up from these arguments.
        /// </summary>
        public AutoPropertiesConfig(IConfigManager configurationManager) : base(configurationManager, "iPropertiesConfig")
        {
            // The display name is read from the generated Properties.Resources class once, during
            // construction. The grid shows that text for this settings object instead of a
            // hard-coded title.
            DisplayName = Properties.Resources.iProperties_DisplayName;
        }

        #region General

        /// <summary>
        /// This is the only property here that uses the plain Category attribute with a fixed
        /// "General" text. Every other property uses LocalizedCategory with a resource id.
        /// </summary>
        [Category("General")]
        [DefaultValue(false)]
        [LocalizedDescription("Create all required propetirs if not exists", "LocDesc_AlwaysCreateProperty")]
        public bool AlwaysCreateProperty
        {
            // This line shows the pattern every getter follows: the key is nameof of the property,
            // and the second argument is a literal that should equal the DefaultValue attribute
            // above. PropertyGrid compares the current value with DefaultValueAttribute to decide
            // whether to show it in bold and whether Reset is offered. Renaming a property changes
            // its key string, so GetSetting is then asked for a different key.
            get => GetSetting(nameof(AlwaysCreateProperty), false);
            // This setter, like all the others, passes the value on with no range or null check.
            // Any bool, int or string the caller gives, including empty strings, is handed to
            // SetSetting unchanged.
            set => SetSetting(nameof(AlwaysCreateProperty), value);
        }
        #endregion
        #region LastSavedBy

        /// <summary>
        /// The grid category and the default property name below both come from LAST_SAVED_BY.
        /// Changing that constant therefore renames the heading and changes the default property
        /// name "LastSavedBy" at the same time.
        /// </summary>
        [LocalizedCategory(LAST_SAVED_BY, LAST_SAVED_BY_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Update property LastSavedBy", "LocDesc_UpdatePropertyLastSavedBy")]
        public bool UpdateLastSavedBy
        {
            get => GetSetting(nameof(UpdateLastSavedBy), false);
            set => SetSetting(nameof(UpdateLastSavedBy), value);
        }

        [LocalizedCategory(LAST_SAVED_BY, LAST_SAVED_BY_RESOURCE_ID)]
        [DefaultValue(LAST_SAVED_BY)]
        [LocalizedDescription("Property name with user name, last saves document", "LocDesc_LastSaveByPropName")]
        public string LastSavedByPropName
        {
            // The default argument is the LAST_SAVED_BY constant rather than a literal, so it
            // stays equal to the DefaultValue(LAST_SAVED_BY) attribute above.
            get => GetSetting(nameof(LastSavedByPropName), LAST_SAVED_BY);
            set => SetSetting(nameof(LastSavedByPropName), value);
        }
        #endregion
        #region LastSaveDate

        /// <summary>
        /// There are four independent flags, one per document kind: assembly, part, drawing and
        /// presentation. Each defaults to false and has its own key, so enabling one has no effect
        /// on the other three.
        /// </summary>
        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set last save date to assembly document", "LocDesc_useLastSaveDateAssembly")]
        public bool UseLastSaveDateAssembly
        {
            get => GetSetting(nameof(UseLastSaveDateAssembly), false);
            set => SetSetting(nameof(UseLastSaveDateAssembly), value);
        }

        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set last save date to part document", "LocDesc_useLastSaveDatePart")]
        public bool UseLastSaveDatePart
        {
            get => GetSetting(nameof(UseLastSaveDatePart), false);
            set => SetSetting(nameof(UseLastSaveDatePart), value);
        }

        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set last save date to drawing document", "LocDesc_useLastSaveDateDrawing")]
        public bool UseLastSaveDateDrawing
        {
            get => GetSetting(nameof(UseLastSaveDateDrawing), false);
            set => SetSetting(nameof(UseLastSaveDateDrawing), value);
        }

        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set last save date to presentation document", "LocDesc_useLastSaveDatePresentation")]
        public bool UseLastSaveDatePresentation
        {
            get => GetSetting(nameof(UseLastSaveDatePresentation), false);
            set => SetSetting(nameof(UseLastSaveDatePresentation), value);
        }

        /// <summary>
        /// The value is a .NET custom date format string. In the default, "dd" is a two-digit day,
        /// "MM" a two-digit month and "yyyy" a four-digit year, separated by literal dots. The
        /// getter default and the attribute carry the same text, and both must be edited together.
        /// </summary>
        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue("dd.MM.yyyy")]
        [LocalizedDescription("Last save date format", "LocDesc_LastSaveDatePropFormat")]
        public string LastSaveDatePropFormat
        {
            get => GetSetting(nameof(LastSaveDatePropFormat), "dd.MM.yyyy");
            set => SetSetting(nameof(LastSaveDatePropFormat), value);
        }

        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(LAST_SAVE_DATE)]
        [LocalizedDescription("Property name for last save date", "LocDesc_LastSaveDatePropName")]
        public string LastSaveDatePropName
        {
            // This default is the LAST_SAVE_DATE constant, which is also this group's category
            // text.
            get => GetSetting(nameof(LastSaveDatePropName), LAST_SAVE_DATE);
            set => SetSetting(nameof(LastSaveDatePropName), value);
        }

        [LocalizedCategory(LAST_SAVE_DATE, LAST_SAVE_DATE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set last save date as DateTime", "LocDesc_LastSaveDateAsDateTime")]
        public bool LastSaveDateAsDateTime
        {
            get => GetSetting(nameof(LastSaveDateAsDateTime), false);
            set => SetSetting(nameof(LastSaveDateAsDateTime), value);
        }
        #endregion
        #region Scales

        /// <summary>
        /// Both the getter and the attribute default to a single colon. An empty string is
        /// accepted, because the setter does not check its input.
        /// </summary>
        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(":")]
        [LocalizedDescription("Scale sepparator", "LocDesc_ScaleSepparator")]
        public string ScaleSepparator
        {
            get => GetSetting(nameof(ScaleSepparator), ":");
            set => SetSetting(nameof(ScaleSepparator), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set first view scale to textbox", "LocDesc_useFirstViewScaleOnSheet")]
        public bool UseFirstViewScaleOnSheet
        {
            // This flag and UseOtherViewScalesOnSheet are separate keys, so the first-view scale
            // and the other-view scales can be switched on or off independently. Both default to
            // false.
            get => GetSetting(nameof(UseFirstViewScaleOnSheet), false);
            set => SetSetting(nameof(UseFirstViewScaleOnSheet), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set other view scales to textbox", "LocDesc_useOtherViewScalesOnSheet")]
        public bool UseOtherViewScalesOnSheet
        {
            get => GetSetting(nameof(UseOtherViewScalesOnSheet), false);
            set => SetSetting(nameof(UseOtherViewScalesOnSheet), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue("FirstViewScaleTextbox")]
        [LocalizedDescription("Textbox prompt for first view scale", "LocDesc_FirstViewScaleTextboxPrompt")]
        public string FirstViewScaleTextboxPrompt
        {
            // The default prompt texts "FirstViewScaleTextbox" and "OtherViewScalesTextbox" are
            // plain literals repeated in their DefaultValue attributes. Changing one copy without
            // the other makes the grid treat the real default as a modified value.
            get => GetSetting(nameof(FirstViewScaleTextboxPrompt), "FirstViewScaleTextbox");
            set => SetSetting(nameof(FirstViewScaleTextboxPrompt), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue("OtherViewScalesTextbox")]
        [LocalizedDescription("Textbox prompt for other view scales", "LocDesc_OtherViewScalesTextboxPrompt")]
        public string OtherViewScalesTextboxPrompt
        {
            get => GetSetting(nameof(OtherViewScalesTextboxPrompt), "OtherViewScalesTextbox");
            set => SetSetting(nameof(OtherViewScalesTextboxPrompt), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue("(")]
        [LocalizedDescription("Other view scales prefix", "LocDesc_OtherScalesPrefix")]
        public string OtherScalesPrefix
        {
            // OtherScalesPrefix, OtherScalesSuffix and OtherScalesSepparator default to "(", ")"
            // and ", " respectively. They are stored as three separate keys, so each one can be
            // changed on its own.
            get => GetSetting(nameof(OtherScalesPrefix), "(");
            set => SetSetting(nameof(OtherScalesPrefix), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(")")]
        [LocalizedDescription("Other view scales suffix", "LocDesc_OtherScalesSuffix")]
        public string OtherScalesSuffix
        {
            get => GetSetting(nameof(OtherScalesSuffix), ")");
            set => SetSetting(nameof(OtherScalesSuffix), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(", ")]
        [LocalizedDescription("Other view scales sepparator", "LocDesc_OtherScalesSepparator")]
        public string OtherScalesSepparator
        {
            get => GetSetting(nameof(OtherScalesSepparator), ", ");
            set => SetSetting(nameof(OtherScalesSepparator), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(true)]
        [LocalizedDescription("Include first view scale to other scales list", "LocDesc_IncludeFirstViewScale")]
        public bool IncludeFirstViewScale
        {
            // This is one of only four bool settings here whose default is true; the others are
            // MassUnitsAppend, ShowErrorMsgs and IncludeFirstViewScale itself. The getter's true
            // and DefaultValue(true) must stay equal for the grid to treat true as unmodified.
            get => GetSetting(nameof(IncludeFirstViewScale), true);
            set => SetSetting(nameof(IncludeFirstViewScale), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set first view scale on first sheet property", "LocDesc_useFirstViewScaleInProp")]
        public bool UseFirstViewScaleInProp
        {
            get => GetSetting(nameof(UseFirstViewScaleInProp), false);
            set => SetSetting(nameof(UseFirstViewScaleInProp), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue("FirstViewScale")]
        [LocalizedDescription("Property name for first view scale on first sheet", "LocDesc_FirstViewScalePropName")]
        public string FirstViewScalePropName
        {
            // The property-name settings "FirstViewScale" and "OtherViewScales" are only used as
            // defaults. Whatever string the user enters replaces them through the setter as is.
            get => GetSetting(nameof(FirstViewScalePropName), "FirstViewScale");
            set => SetSetting(nameof(FirstViewScalePropName), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set other view scales property", "LocDesc_useOtherViewScalesInProp")]
        public bool UseOtherViewScalesInProp
        {
            get => GetSetting(nameof(UseOtherViewScalesInProp), false);
            set => SetSetting(nameof(UseOtherViewScalesInProp), value);
        }

        [LocalizedCategory(SCALES, SCALES_RESOURCE_ID)]
        [DefaultValue("OtherViewScales")]
        [LocalizedDescription("Other view scales property name", "LocDesc_OtherViewScalesPropName")]
        public string OtherViewScalesPropName
        {
            get => GetSetting(nameof(OtherViewScalesPropName), "OtherViewScales");
            set => SetSetting(nameof(OtherViewScalesPropName), value);
        }

        #endregion
        #region Format

        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue("PaperSize")]
        [LocalizedDescription("Textbox prompt for paper size", "LocDesc_FormatTextboxPrompt")]
        public string FormatTextboxPrompt
        {
            // FormatTextboxPrompt and FormatPropName both default to "PaperSize" but are stored
            // under different keys. Changing one in the grid leaves the other at its own value.
            get => GetSetting(nameof(FormatTextboxPrompt), "PaperSize");
            set => SetSetting(nameof(FormatTextboxPrompt), value);
        }

        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set paper size to textbox", "LocDesc_useFormatOnSheet")]
        public bool UseFormatOnSheet
        {
            get => GetSetting(nameof(UseFormatOnSheet), false);
            set => SetSetting(nameof(UseFormatOnSheet), value);
        }

        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set paper size to property", "LocDesc_useFormatInProp")]
        public bool UseFormatInProp
        {
            get => GetSetting(nameof(UseFormatInProp), false);
            set => SetSetting(nameof(UseFormatInProp), value);
        }

        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue("PaperSize")]
        [LocalizedDescription("Property name for first sheet paper size", "LocDesc_FormatPropName")]
        public string FormatPropName
        {
            get => GetSetting(nameof(FormatPropName), "PaperSize");
            set => SetSetting(nameof(FormatPropName), value);
        }

        /// <summary>
        /// The default "{0}-{1}" is a .NET composite format string. Under string.Format with width
        /// 250 and height 180 it would produce "250-180", and the described placeholders put width
        /// in {0} and height in {1}. Braces that are meant literally in a custom value would need
        /// doubling for composite formatting.
        /// </summary>
        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue("{0}-{1}")]
        [LocalizedDescription(
            "Custom paper size description, when size not found in custom paper size table. Use placeholders for dimensions {0} - width {1} - height",
            "LocDesc_CustomPaperSizeFormat")]
        public string CustomPaperSizeFormat
        {
            get => GetSetting(nameof(CustomPaperSizeFormat), "{0}-{1}");
            set => SetSetting(nameof(CustomPaperSizeFormat), value);
        }

        /// <summary>
        /// The Editor attribute makes PropertyGrid open StringTableEditor (a UITypeEditor) for this
        /// value instead of a plain text box. The result is still one string, stored under the
        /// CustomPaperSizeTable key with CustomPaperSizeDefault as its default.
        /// </summary>
        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue(CustomPaperSizeDefault)]
        [LocalizedDescription("Custom paper sizes table", "LocDesc_CustomPaperSizeTable")]
        [Editor(typeof(StringTableEditor), typeof(UITypeEditor))]
        public string CustomPaperSizeTable
        {
            get => GetSetting(nameof(CustomPaperSizeTable), CustomPaperSizeDefault);
            set => SetSetting(nameof(CustomPaperSizeTable), value);
        }

        [LocalizedCategory(FORMAT, FORMAT_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Use custom paper sizes table for custom paper size", "LocDesc_UseCustomPaperSizeTable")]
        public bool UseCustomPaperSizeTable
        {
            // This flag, false by default, is a separate key from the table itself. Editing the
            // table therefore leaves this switch as it is.
            get => GetSetting(nameof(UseCustomPaperSizeTable), false);
            set => SetSetting(nameof(UseCustomPaperSizeTable), value);
        }
        #endregion
        #region SheetMetal

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Write 'Sheetmetal' mark to property", "LocDesc_useSMBool")]
        public bool UseSmBool
        {
            // This is the on/off switch for the 'Sheetmetal' mark. The property name that goes
            // with it, SmBoolPropertyName, defaults to the SHEET_METAL constant, which is also
            // this group's category text.
            get => GetSetting(nameof(UseSmBool), false);
            set => SetSetting(nameof(UseSmBool), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(SHEET_METAL)]
        [LocalizedDescription("'Sheetmetal' mark property name", "LocDesc_SMBoolPropertyName")]
        public string SmBoolPropertyName
        {
            get => GetSetting(nameof(SmBoolPropertyName), SHEET_METAL);
            set => SetSetting(nameof(SmBoolPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern extents property", "LocDesc_useSMExtents")]
        public bool UseSmExtents
        {
            get => GetSetting(nameof(UseSmExtents), false);
            set => SetSetting(nameof(UseSmExtents), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(2)]
        [LocalizedDescription("Flat pattern dimensions precision", "LocDesc_SMExtentsPrecision")]
        public int SmExtentsPrecision
        {
            // The default is 2 in both places. Values are ints with no lower or upper bound
            // enforced here, so a negative precision is stored and returned unchanged.
            get => GetSetting(nameof(SmExtentsPrecision), 2);
            set => SetSetting(nameof(SmExtentsPrecision), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("x")]
        [LocalizedDescription("Flat pattern dimensions sepparator", "LocDesc_SMExtensSeparator")]
        public string SmExtensSeparator
        {
            // This separator defaults to a lowercase "x". It is stored under the key
            // "SmExtensSeparator", which comes from nameof and so must match the property name
            // exactly.
            get => GetSetting(nameof(SmExtensSeparator), "x");
            set => SetSetting(nameof(SmExtensSeparator), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Extents")]
        [LocalizedDescription("Flat pattern dimensions property name", "LocDesc_SMExtentsPropertyName")]
        public string SmExtentsPropertyName
        {
            // The sheet-metal property-name defaults "SM_Extents", "SM_Thickness", "SM_Length",
            // "SM_Width", "SM_Style" and "SM_Bends" are each repeated literally in their
            // DefaultValue attributes.
            get => GetSetting(nameof(SmExtentsPropertyName), "SM_Extents");
            set => SetSetting(nameof(SmExtentsPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Thickness")]
        [LocalizedDescription("Flat pattern thickness property name", "LocDesc_SMThicknessPropertyName")]
        public string SmThicknessPropertyName
        {
            get => GetSetting(nameof(SmThicknessPropertyName), "SM_Thickness");
            set => SetSetting(nameof(SmThicknessPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set sheetmetal thikness property", "LocDesc_useSMThickness")]
        public bool UseSmThickness
        {
            // Each sheet-metal value has its own Use flag, all false by default, and each flag is
            // independent of the property-name setting it goes with.
            get => GetSetting(nameof(UseSmThickness), false);
            set => SetSetting(nameof(UseSmThickness), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern length property", "LocDesc_useSMLength")]
        public bool UseSmLength
        {
            get => GetSetting(nameof(UseSmLength), false);
            set => SetSetting(nameof(UseSmLength), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Length")]
        [LocalizedDescription("Flat pattern length property neme", "LocDesc_SMLengthPropertyName")]
        public string SmLengthPropertyName
        {
            get => GetSetting(nameof(SmLengthPropertyName), "SM_Length");
            set => SetSetting(nameof(SmLengthPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern width property", "LocDesc_useSMWidth")]
        public bool UseSmWidth
        {
            get => GetSetting(nameof(UseSmWidth), false);
            set => SetSetting(nameof(UseSmWidth), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Width")]
        [LocalizedDescription("Flat pattern width property name", "LocDesc_SMWidthPropertyName")]
        public string SmWidthPropertyName
        {
            get => GetSetting(nameof(SmWidthPropertyName), "SM_Width");
            set => SetSetting(nameof(SmWidthPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set sheetmetal style property", "LocDesc_useSMStyleName")]
        public bool UseSmStyleName
        {
            get => GetSetting(nameof(UseSmStyleName), false);
            set => SetSetting(nameof(UseSmStyleName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Style")]
        [LocalizedDescription("Sheetmetal style property name", "LocDesc_SMStyleName")]
        public string SmStyleName
        {
            get => GetSetting(nameof(SmStyleName), "SM_Style");
            set => SetSetting(nameof(SmStyleName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern widthproperty as number", "LocDesc_WriteFlatpatternWidthAsNumber")]
        public bool WriteFlatpatternWidthAsNumber
        {
            // The three "as number" flags for width, length and thickness are separate keys and
            // default to false. Each can be set without touching the Use flag of the same value.
            get => GetSetting(nameof(WriteFlatpatternWidthAsNumber), false);
            set => SetSetting(nameof(WriteFlatpatternWidthAsNumber), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern length property as number", "LocDesc_WriteFlatpatternLengthAsNumber")]
        public bool WriteFlatpatternLengthAsNumber
        {
            get => GetSetting(nameof(WriteFlatpatternLengthAsNumber), false);
            set => SetSetting(nameof(WriteFlatpatternLengthAsNumber), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set flat pattern thickness property as number", "LocDesc_WriteThicknessAsNumber")]
        public bool WriteThicknessAsNumber
        {
            get => GetSetting(nameof(WriteThicknessAsNumber), false);
            set => SetSetting(nameof(WriteThicknessAsNumber), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set bend property on part files", "LocDesc_UseSmBendsOnPart")]
        public bool UseSmBendsOnPart
        {
            // Bends have one flag for part files and one for assembly files, but both share the
            // single SmBendsPropertyName setting below.
            get => GetSetting(nameof(UseSmBendsOnPart), false);
            set => SetSetting(nameof(UseSmBendsOnPart), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set bend property on assembly files", "LocDesc_UseSmBendsOnAssembly")]
        public bool UseSmBendsOnAssembly
        {
            get => GetSetting(nameof(UseSmBendsOnAssembly), false);
            set => SetSetting(nameof(UseSmBendsOnAssembly), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue("SM_Bends")]
        [LocalizedDescription("Set bend property name", "LocDesc_SmBendsPropertyName")]
        public string SmBendsPropertyName
        {
            get => GetSetting(nameof(SmBendsPropertyName), "SM_Bends");
            set => SetSetting(nameof(SmBendsPropertyName), value);
        }

        [LocalizedCategory(SHEET_METAL, SHEET_METAL_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set bend count as integer", "LocDesc_WriteBendCountAsNumber")]
        public bool WriteBendCountAsNumber
        {
            // This flag defaults to false. It is independent of UseSmBendsOnPart and
            // UseSmBendsOnAssembly.
            get => GetSetting(nameof(WriteBendCountAsNumber), false);
            set => SetSetting(nameof(WriteBendCountAsNumber), value);
        }
        #endregion
        #region Mass

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue(MASS)]
        [LocalizedDescription("Property name for mass", "LocDesc_MassPropName")]
        public string MassPropName
        {
            // MassPropName defaults to the MASS constant, which is also this group's category
            // text, so editing MASS changes both.
            get => GetSetting(nameof(MassPropName), MASS);
            set => SetSetting(nameof(MassPropName), value);
        }

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue(1)]
        [LocalizedDescription("Mass decimal numbers", "LocDesc_MassPrcision")]
        public int MassPrcision
        {
            // The default of 1 is an unchecked int, and it is stored under the key "MassPrcision",
            // taken from the property name.
            get => GetSetting(nameof(MassPrcision), 1);
            set => SetSetting(nameof(MassPrcision), value);
        }

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue(true)]
        [LocalizedDescription("Include mass units to property", "LocDesc_MassUnitsAppend")]
        public bool MassUnitsAppend
        {
            // MassUnitsAppend defaults to true, while the MassUnits text defaults to "kg". The two
            // are separate keys, so clearing MassUnits does not turn MassUnitsAppend off.
            get => GetSetting(nameof(MassUnitsAppend), true);
            set => SetSetting(nameof(MassUnitsAppend), value);
        }

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue("kg")]
        [LocalizedDescription("Mass units", "LocDesc_MassUnits")]
        public string MassUnits
        {
            get => GetSetting(nameof(MassUnits), "kg");
            set => SetSetting(nameof(MassUnits), value);
        }

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set mass property", "LocDesc_useMass")]
        public bool UseMass
        {
            get => GetSetting(nameof(UseMass), false);
            set => SetSetting(nameof(UseMass), value);
        }

        [LocalizedCategory(MASS, MASS_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Set mass as number", "LocDesc_MassAsDouble")]
        public bool MassAsDouble
        {
            // UseMass and MassAsDouble both default to false and are stored under separate keys.
            get => GetSetting(nameof(MassAsDouble), false);
            set => SetSetting(nameof(MassAsDouble), value);
        }
        #endregion
        #region FileName

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Include file name to assembly document", "LocDesc_useFileNameAssembly")]
        public bool UseFileNameAssembly
        {
            // There are four file-name flags, one per document kind, mirroring the last-save-date
            // flags. They are independent and default to false.
            get => GetSetting(nameof(UseFileNameAssembly), false);
            set => SetSetting(nameof(UseFileNameAssembly), value);
        }

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Include file name to part document", "LocDesc_useFileNamePart")]
        public bool UseFileNamePart
        {
            get => GetSetting(nameof(UseFileNamePart), false);
            set => SetSetting(nameof(UseFileNamePart), value);
        }

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Include file name to drawing document", "LocDesc_useFileNameDrawing")]
        public bool UseFileNameDrawing
        {
            get => GetSetting(nameof(UseFileNameDrawing), false);
            set => SetSetting(nameof(UseFileNameDrawing), value);
        }

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Include file name to presentation document", "LocDesc_useFileNamePresentation")]
        public bool UseFileNamePresentation
        {
            get => GetSetting(nameof(UseFileNamePresentation), false);
            set => SetSetting(nameof(UseFileNamePresentation), value);
        }

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue("FileName")]
        [LocalizedDescription("Property name for file name", "LocDesc_FileNamePropName")]
        public string FileNamePropName
        {
            get => GetSetting(nameof(FileNamePropName), "FileName");
            set => SetSetting(nameof(FileNamePropName), value);
        }

        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Include extension to file name", "LocDesc_FileNameIncludeExtension")]
        public bool FileNameIncludeExtension
        {
            // The extension flag is a separate key from the four document-kind flags and the
            // property name. It defaults to false.
            get => GetSetting(nameof(FileNameIncludeExtension), false);
            set => SetSetting(nameof(FileNameIncludeExtension), value);
        }

        /// <summary>
        /// ShowErrorMsgs is placed in the FILE_NAME category in the grid. Its getter default and
        /// attribute are both true.
        /// </summary>
        [LocalizedCategory(FILE_NAME, FILE_NAME_RESOURCE_ID)]
        [DefaultValue(true)]
        [LocalizedDescription("Show error messages", "LocDesc_ShowErrorMsgs")]
        public bool ShowErrorMsgs
        {
            get => GetSetting(nameof(ShowErrorMsgs), true);
            set => SetSetting(nameof(ShowErrorMsgs), value);
        }
        #endregion
        #region Bom

        [LocalizedCategory(BOM, BOM_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Enable structured BOM View in assembly document", "LocDesc_EnableStructuredBomView")]
        public bool EnableStructuredBomView
        {
            // The BOM group's category text comes from nameof(BOM), and both of its flags default
            // to false.
            get => GetSetting(nameof(EnableStructuredBomView), false);
            set => SetSetting(nameof(EnableStructuredBomView), value);
        }

        [LocalizedCategory(BOM, BOM_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Convert BOM units for construction profile to Pcs.", "LocDesc_ConvertConstrProfileUnitsToPcs")]
        public bool ConvertConstrProfileUnitsToPcs
        {
            get => GetSetting(nameof(ConvertConstrProfileUnitsToPcs), false);
            set => SetSetting(nameof(ConvertConstrProfileUnitsToPcs), value);
        }
        #endregion
        #region  ValidateDocumentOnSave

        [LocalizedCategory(VALIDATE_DOCUMENT_ON_SAVE, VALIDATE_DOCUMENT_ON_SAVE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Stop save assembly when has on BOM unvalid units of measmurent", "LocDesc_CheckInvalidUnitsOfMeasurement")]
        public bool CheckInvalidUnitsOfMeasurement
        {
            // These three checks are independent opt-in flags, all defaulting to false. With all
            // three left false, none of the described save-blocking checks is requested through
            // these settings.
            get => GetSetting(nameof(CheckInvalidUnitsOfMeasurement), false);
            set => SetSetting(nameof(CheckInvalidUnitsOfMeasurement), value);
        }

        [LocalizedCategory(VALIDATE_DOCUMENT_ON_SAVE, VALIDATE_DOCUMENT_ON_SAVE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Stop save assembly/part when Part Number starts or ends space", "LocDesc_CheckPartNumberStartsOrEndsWhitespace")]
        public bool CheckPartNumberStartsOrEndsWhitespace
        {
            get => GetSetting(nameof(CheckPartNumberStartsOrEndsWhitespace), false);
            set => SetSetting(nameof(CheckPartNumberStartsOrEndsWhitespace), value);
        }

        [LocalizedCategory(VALIDATE_DOCUMENT_ON_SAVE, VALIDATE_DOCUMENT_ON_SAVE_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Stop save assembly when contains virtual components", "LocDesc_CheckAssemblyContainsVirtualComponents")]
        public bool CheckAssemblyContainsVirtualComponents
        {
            get => GetSetting(nameof(CheckAssemblyContainsVirtualComponents), false);
            set => SetSetting(nameof(CheckAssemblyContainsVirtualComponents), value);
        }
        #endregion
        #region Max dimensions

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Update max dimension properties for part document", "LocDesc_UpdateMaxDimensionsForPart")]
        public bool UpdateMaxDimensionsForPart
        {
            // Separate flags for part and assembly documents share the X, Y, Z and units
            // property-name settings that follow.
            get => GetSetting(nameof(UpdateMaxDimensionsForPart), false);
            set => SetSetting(nameof(UpdateMaxDimensionsForPart), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Update max dimension properties for assembly document", "LocDesc_UpdateMaxDimensionsForAssembly")]
        public bool UpdateMaxDimensionsForAssembly
        {
            get => GetSetting(nameof(UpdateMaxDimensionsForAssembly), false);
            set => SetSetting(nameof(UpdateMaxDimensionsForAssembly), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue("MaxDimensionX")]
        [LocalizedDescription("Property name for max dimension in direction X", "LocDesc_MaxDimensionXPropertyName")]
        public string MaxDimensionXPropertyName
        {
            get => GetSetting(nameof(MaxDimensionXPropertyName), "MaxDimensionX");
            set => SetSetting(nameof(MaxDimensionXPropertyName), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue("MaxDimensionY")]
        [LocalizedDescription("Property name for max dimension in direction Y", "LocDesc_MaxDimensionYPropertyName")]
        public string MaxDimensionYPropertyName
        {
            get => GetSetting(nameof(MaxDimensionYPropertyName), "MaxDimensionY");
            set => SetSetting(nameof(MaxDimensionYPropertyName), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue("MaxDimensionZ")]
        [LocalizedDescription("Property name for max dimension in direction Z", "LocDesc_MaxDimensionZPropertyName")]
        public string MaxDimensionZPropertyName
        {
            get => GetSetting(nameof(MaxDimensionZPropertyName), "MaxDimensionZ");
            set => SetSetting(nameof(MaxDimensionZPropertyName), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue("MaxDimensionUnits")]
        [LocalizedDescription("Property name for max dimension units", "LocDesc_MaxDimensionUnitsPropertyName")]
        public string MaxDimensionUnitsPropertyName
        {
            get => GetSetting(nameof(MaxDimensionUnitsPropertyName), "MaxDimensionUnits");
            set => SetSetting(nameof(MaxDimensionUnitsPropertyName), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue("mm")]
        [LocalizedDescription("Units for max dimensions", "LocDesc_MaxDimensionUnits")]
        public string MaxDimensionUnits
        {
            // The "mm" default is a plain string, repeated in the attribute, and the setter stores
            // whatever text it receives.
            get => GetSetting(nameof(MaxDimensionUnits), "mm");
            set => SetSetting(nameof(MaxDimensionUnits), value);
        }

        [LocalizedCategory(MAX_DIMENSIONS, MAX_DIMENSIONS_RESOURCE_ID)]
        [DefaultValue(0)]
        [LocalizedDescription("Decimal places for max dimansions", "LocDesc_MaxDimensionDecimalPlaces")]
        public int MaxDimensionDecimalPlaces
        {
            // This is the only int setting here whose default is 0. Like the other ints, it has no
            // bounds check in this class.
            get => GetSetting(nameof(MaxDimensionDecimalPlaces), 0);
            set => SetSetting(nameof(MaxDimensionDecimalPlaces), value);
        }
        #endregion
        #region Sync properties

        [LocalizedCategory(SYNC_PROPERTIES, SYNC_PROPERTIES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Synchronize properties from model to drawing after open drawing document", "LocDesc_SyncPropertiesModelToDrawing")]
        public bool SyncPropertiesModelToDrawing
        {
            // SyncPropertiesModelToDrawing and SyncPropertiesDrawingToModel are stored under
            // separate keys, so each direction can be enabled alone. Each direction has its own
            // list string below.
            get => GetSetting(nameof(SyncPropertiesModelToDrawing), false);
            set => SetSetting(nameof(SyncPropertiesModelToDrawing), value);
        }

        [LocalizedCategory(SYNC_PROPERTIES, SYNC_PROPERTIES_RESOURCE_ID)]
        [DefaultValue(false)]
        [LocalizedDescription("Synchronize properties from drawing to model before save drawing document", "LocDesc_SyncPropertiesDrawingToModel")]
        public bool SyncPropertiesDrawingToModel
        {
            get => GetSetting(nameof(SyncPropertiesDrawingToModel), false);
            set => SetSetting(nameof(SyncPropertiesDrawingToModel), value);
        }

        /// <summary>
        /// This property is hidden from the grid by Browsable(false) and shown read-only by
        /// ReadOnly(true). Both directional getters below still read it as their default argument,
        /// so removing it means changing those getters too.
        /// </summary>
        [Obsolete("Splitted to two lists for two directions. Currently removed from Interface and will be removed in future release.")]
        [LocalizedCategory(SYNC_PROPERTIES, SYNC_PROPERTIES_RESOURCE_ID)]
        [DefaultValue("")]
        [LocalizedDescription("XML serialized list of properties for synchronizing between model and drawing", "LocDesc_PropertySyncListXml")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string PropertySyncListXml
        {
            // The getter default is an empty string, matching DefaultValue("").
            get => GetSetting(nameof(PropertySyncListXml), "");
            set
            {
                // Trim('"') removes every leading and trailing double-quote character, but not
                // quotes inside the text. For example, "\"\"<a/>\"" becomes "<a/>". A null value
                // would reach Trim here.
                value = value.Trim('"');
                SetSetting(nameof(PropertySyncListXml), value);
            }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the property grid. Code can still assign this
        /// property, and SetPropertySyncListDrawingToModel does exactly that.
        /// </summary>
        [LocalizedCategory(SYNC_PROPERTIES, SYNC_PROPERTIES_RESOURCE_ID)]
        [DefaultValue("")]
        [LocalizedDescription("XML serialized list of properties for synchronizing between model and drawing", "LocDesc_PropertySyncListXml")]
        [ReadOnly(true)]
        public string PropertySyncListXmlDrawingToModel
        {
            // The default argument is the current legacy PropertySyncListXml value, not the ""
            // named in DefaultValue. GetSetting therefore receives the old combined list as the
            // default for this direction. Reading this property also reads the legacy key every
            // time.
            get => GetSetting(nameof(PropertySyncListXmlDrawingToModel), PropertySyncListXml);
            set
            {
                // This is the same quote trim as in the legacy setter, so a string wrapped in
                // quotes by serialization or copying is stored without its outer quotes.
                value = value.Trim('"');
                SetSetting(nameof(PropertySyncListXmlDrawingToModel), value);
            }
        }

        [LocalizedCategory(SYNC_PROPERTIES, SYNC_PROPERTIES_RESOURCE_ID)]
        [DefaultValue("")]
        [LocalizedDescription("XML serialized list of properties for synchronizing between model and drawing", "LocDesc_PropertySyncListXml")]
        [ReadOnly(true)]
        public string PropertySyncListXmlModelToDrawing
        {
            // This is the model-to-drawing counterpart of PropertySyncListXmlDrawingToModel, with
            // the same legacy default and the same quote trim in its setter.
            get => GetSetting(nameof(PropertySyncListXmlModelToDrawing), PropertySyncListXml);
            set
            {
                value = value.Trim('"');
                SetSetting(nameof(PropertySyncListXmlModelToDrawing), value);
            }
        }

        /// <summary>
        /// Gets the model-to-drawing list by deserializing the current XML string on every call.
        /// Changing the returned list does not alter the stored string; the change reaches the
        /// setting only when the list is passed to SetPropertySyncListModelToDrawing.
        /// </summary>
        public List<PropertyInfo> GetPropertySyncListModelToDrawing(bool copy = false)
        {
            // Deserialization works on the getter's result, so when no directional value exists,
            // the legacy combined string is what gets parsed.
            if (ListSerializer.TryDeserialize(PropertySyncListXmlModelToDrawing, out List<PropertyInfo> ret))
            {
                return ret;
            }
            else
            {
                // When TryDeserialize reports failure, for example on an empty or malformed
                // string, the caller gets a new empty list instead of an exception.
                return new List<PropertyInfo>();
            }
        }

        /// <summary>
        /// Serializes the list and assigns it through the property setter, so the quote trim runs
        /// before SetSetting. A list written here is read back by GetPropertySyncListModelToDrawing
        /// through ListSerializer.TryDeserialize.
        /// </summary>
        public void SetPropertySyncListModelToDrawing(List<PropertyInfo> value)
        {
            PropertySyncListXmlModelToDrawing = ListSerializer.Serialize(value);
        }

        /// <summary>
        /// This is the drawing-to-model counterpart of GetPropertySyncListModelToDrawing. It parses
        /// PropertySyncListXmlDrawingToModel, and that property falls back to the legacy string as
        /// its default.
        /// </summary>
        public List<PropertyInfo> GetPropertySyncListDrawingToModel(bool copy = false)
        {
            if (ListSerializer.TryDeserialize(PropertySyncListXmlDrawingToModel, out List<PropertyInfo> ret))
            {
                return ret;
            }
            else
            {
                // A failed parse gives a new empty list here as well, so callers can iterate the
                // result without first checking whether the stored XML is valid.
                return new List<PropertyInfo>();
            }
        }

        /// <summary>
        /// Writes through PropertySyncListXmlDrawingToModel, so the stored string goes through the
        /// same Trim('"') step as a direct assignment.
        /// </summary>
        public void SetPropertySyncListDrawingToModel(List<PropertyInfo> value)
        {
            PropertySyncListXmlDrawingToModel = ListSerializer.Serialize(value);
        }
        #endregion
    }
}
