/*
 * Exposes the QR code, QR mark and Data Matrix settings as typed properties. Each property reads
 * and writes one named value through the GetSetting and SetSetting members inherited from
 * ConfigurationBase, and the getter supplies the fallback used when nothing is stored. Category,
 * DefaultValue and LocalizedDescription attributes group and describe the properties. The two
 * attribute classes at the end point resource lookups at this assembly's Resources, so keys such
 * as LocDesc_QRCodeLevel resolve here. Enum settings are stored as integers and cast back on read.
 */
using System.ComponentModel;
using ThoughtWorks.QRCode.Codec;
using Valrizo.T4I.QRCodeTools.Tools;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Attributes;
using DataMatrix.net;

namespace Valrizo.T4I.QRCodeTools.Configuration
{
    /// <summary>
    /// Configuration of QR code tools.
    /// </summary>
    public class QRCodeConfig : ConfigurationBase, IQRCodeUpdatorConfig, IDataMatrixUpdatorConfig
    {

        // Categories names
        private const string QrCode = "QR code";
        /// <summary>
        /// Each constant is a plain literal heading that groups one region's properties through the
        /// Category attribute.
        /// </summary>
        private const string QrMark = "QR mark";
        private const string Datamatrix = "Data Matrix";

        /// <summary>
        /// The base receives the configuration manager and the fixed name "QRCode". Every setting
        /// below goes through members inherited from that base.
        /// </summary>
        public QRCodeConfig (IConfigManager configurationManager) : base(configurationManager, "QRCode")
        {
            // Module_DisplayName is fetched with Resources.Culture, which stays null unless
            // assigned, so the thread's current UI culture picks the text.
            DisplayName = Properties.Resources.Module_DisplayName;
        }


        #region QR code
        [Category(QrCode)]
        [DefaultValue(1)]
        [LocalizedDescription("QR code level", "LocDesc_QRCodeLevel")]
        public int QRCodeLevel
        {
            // The fallback passed here should match the DefaultValue attribute. Renaming the key
            // string leaves values stored under the old key unread, so the getter would return the
            // fallback 1.
            get { return GetSetting("QRCodeLevel", 1); }
            set { SetSetting("QRCodeLevel", value); }
        }

        [Category(QrCode)]
        [DefaultValue(false)]
        [LocalizedDescription("Vytvorit vlastnost QRDstProperty", "LocDesc_QRCreateDstProperty")]
        public bool QRCreateDstProperty
        {
            get { return GetSetting("QRCreateDstProperty", false); }
            set { SetSetting("QRCreateDstProperty", value); }
        }

        [Category(QrCode)]
        [DefaultValue("QRCodeAsText")]
        [LocalizedDescription("Nazev cilove vlastnosti pro tvorbu QR code", "LocDesc_QRDstPropertyName")]
        public string QRDstPropertyName
        {
            get { return GetSetting("QRDstPropertyName", "QRCodeAsText"); }
            set { SetSetting("QRDstPropertyName", value); }
        }

        [Category(QrCode)]
        [DefaultValue((int)QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC)]
        [LocalizedDescription("Kodovani QR kodu", "LocDesc_QREncodeMode")]
        public QRCodeEncoder.ENCODE_MODE QREncodeMode
        {
            // The enum is cast to int on write and back on read. A stored number outside the enum
            // still casts without error and comes back as an undefined enum value.
            get { return (QRCodeEncoder.ENCODE_MODE)GetSetting("QREncodeMode", (int)QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC); }
            set { SetSetting("QREncodeMode", (int)value); }
        }

        [Category(QrCode)]
        [DefaultValue((int)QRCodeEncoder.ERROR_CORRECTION.L)]
        [LocalizedDescription("Error correcion level", "LocDesc_QRErrorCorrection")]
        public QRCodeEncoder.ERROR_CORRECTION QRErrorCorrection
        {
            // Uses the same int round trip as QREncodeMode, with level L as the fallback.
            get { return (QRCodeEncoder.ERROR_CORRECTION)GetSetting("QRErrorCorrection", (int)QRCodeEncoder.ERROR_CORRECTION.L); }
            set { SetSetting("QRErrorCorrection", (int)value); }
        }

        [Category(QrCode)]
        [DefaultValue("QRCodeSourceData")]
        [LocalizedDescription("Nazev zdrojove vlastnosti pro tvorbu QR code", "LocDesc_QRSrcProperyName")]
        public string QRSrcProperyName
        {
            // The key keeps the spelling QRSrcProperyName. The property name can change without
            // harm, but the key string must stay as it is to read values already stored.
            get { return GetSetting("QRSrcProperyName", "QRCodeSourceData"); }
            set { SetSetting("QRSrcProperyName", value); }
        }

        [Category(QrCode)]
        [DefaultValue(false)]
        [LocalizedDescription("Spustit tvorbu QR code", "LocDesc_UseQRCodeConversion")]
        public bool UseQRCodeConversion
        {
            get { return GetSetting("UseQRCodeConversion", false); }
            set { SetSetting("UseQRCodeConversion", value); }
        }


        [Category(QrCode)]
        [DefaultValue(65001)]
        [LocalizedDescription("QR code text codepage\r\nMore info: https://learn.microsoft.com/en-us/dotnet/api/system.text.encoding", "LocDesc_QRTextCodePage")]
        public int QRTextCodePage
        {
            // 65001 is the code page number for UTF-8. The value is a plain int, and nothing here
            // checks that it names an existing encoding.
            get { return GetSetting("QRTextCodePage", 65001); }
            set { SetSetting("QRTextCodePage", value); }
        }

        #endregion

        #region QR code mark

        [Category(QrMark)]
        [DefaultValue("Courier New")]
        [LocalizedDescription("QRMark font name", "LocDesc_QRMarkFontName")]
        public string QRMarkFontName
        {
            // The resource text for this setting asks for a fixed-width font, and the fallback
            // Courier New is one.
            get { return GetSetting("QRMarkFontName", "Courier New"); }
            set { SetSetting("QRMarkFontName", value); }
        }

        [Category(QrMark)]
        [DefaultValue(0.05)]
        [LocalizedDescription("QRMark font size [cm]", "LocDesc_QRMarkFontSize")]
        public double QRMarkFontSize
        {
            get { return GetSetting("QRMarkFontSize", 0.05); }
            set { SetSetting("QRMarkFontSize", value); }
        }

        [Category(QrMark)]
        [DefaultValue(0.1)]
        [LocalizedDescription("QR mark LineSpacing", "LocDesc_QRMarkLineSpacing")]
        public double QRMarkLineSpacing
        {
            get { return GetSetting("QRMarkLineSpacing", 0.1); }
            set { SetSetting("QRMarkLineSpacing", value); }
        }

        [Category(QrMark)]
        [DefaultValue("QRcode")]
        [LocalizedDescription("QRMark Name", "LocDesc_QRMarkName")]
        public string QRMarkName
        {
            get { return GetSetting("QRMarkName", "QRcode"); }
            set { SetSetting("QRMarkName", value); }
        }

        [Category(QrMark)]
        [DefaultValue(1.8)]
        [LocalizedDescription("QR mark WidthScale", "LocDesc_QRMarkWidthScale")]
        public double QRMarkWidthScale
        {
            // Defaults to 1.8. The setter enforces no range, so zero or negative values are stored
            // as given.
            get { return GetSetting("QRMarkWidthScale", 1.8); }
            set { SetSetting("QRMarkWidthScale", value); }
        }
        #endregion

        #region Data Matrix
        [Category(Datamatrix)]
        [DefaultValue("DataMatrixAsText")]
        [LocalizedDescription("Target property name for data matrix text representation", "LocDesc_DMDstPropertyName")]
        public string DataMatrixTgtPropertyName
        {
            // Data Matrix settings use their own keys, separate from the QR ones, so QR and Data
            // Matrix can name different source and target properties.
            get { return GetSetting("DataMatrixTgtPropertyName", "DataMatrixAsText"); }
            set { SetSetting("DataMatrixTgtPropertyName", value); }
        }

        [Category(Datamatrix)]
        [DefaultValue("DataMatrixSourceData")]
        [LocalizedDescription("Source property name for data matrix content", "LocDesc_DMSrcProperyName")]
        public string DataMatrixSrcPropertyName
        {
            get { return GetSetting("DataMatrixSrcPropertyName", "DataMatrixSourceData"); }
            set { SetSetting("DataMatrixSrcPropertyName", value); }
        }

        [Category(Datamatrix)]
        [DefaultValue(DmtxScheme.DmtxSchemeAscii)]
        [LocalizedDescription("Data matrix scheme", "LocDesc_DMScheme")]
        public DmtxScheme DataMatrixScheme
        {
            // DefaultValue here carries the enum member itself while storage uses its int value.
            // Both name DmtxSchemeAscii.
            get { return (DmtxScheme)GetSetting("DataMatrixScheme", (int)DmtxScheme.DmtxSchemeAscii); }
            set { SetSetting("DataMatrixScheme", (int)value); }
        }

        [Category(Datamatrix)]
        [DefaultValue(false)]
        [LocalizedDescription("Update data matrix target property content on save", "LocDesc_DMUpdateDstPropOnSave")]
        public bool DataMatrixUpdateTgtPropertyOnSave
        {
            get { return GetSetting("DataMatrixUpdateTgtPropertyOnSave", false); }
            set { SetSetting("DataMatrixUpdateTgtPropertyOnSave", value); }
        }

        [Category(Datamatrix)]
        [DefaultValue(false)]
        [LocalizedDescription("Create missing data matrix target property", "LocDesc_DMCreateTgtProperty")]
        public bool DataMatrixCreateMissingTgtProperty
        {
            get { return GetSetting("DataMatrixCreateMissingTgtProperty", false); }
            set { SetSetting("DataMatrixCreateMissingTgtProperty", value); }
        }

        #endregion

    }
}


namespace Valrizo.T4I.QRCodeTools.Configuration
{
    /// <summary>
    /// Binds the shared description attribute base to this assembly. The base gets both the literal
    /// text and the resource key, and the overrides hand it this module's ResourceManager and
    /// Culture for the lookup.
    /// </summary>
    internal class LocalizedDescriptionAttribute : LocalizedDescriptionBaseAttribute
    {
        // The constructor:
        public LocalizedDescriptionAttribute(string description, string resourcesId) : base(description, resourcesId) { }

        protected override System.Resources.ResourceManager ResourceManager => Valrizo.T4I.QRCodeTools.Properties.Resources.ResourceManager;

        /// <summary>
        /// Resources.Culture is null until set, which makes ResourceManager fall back to the
        /// current UI culture.
        /// </summary>
        protected override System.Globalization.CultureInfo Culture => Valrizo.T4I.QRCodeTools.Properties.Resources.Culture;
    }

    /// <summary>
    /// Does the same binding for categories: the constructor takes a category text and a resource
    /// key, and the overrides return this assembly's resources.
    /// </summary>
    internal class LocalizedCategoryAttribute : LocalizedCategoryBaseAttribute
    {
        public LocalizedCategoryAttribute(string category, string resourcesId) : base(category, resourcesId) { }

        protected override System.Globalization.CultureInfo Culture => Valrizo.T4I.QRCodeTools.Properties.Resources.Culture;

        protected override System.Resources.ResourceManager ResourceManager => Valrizo.T4I.QRCodeTools.Properties.Resources.ResourceManager;
    }
}
