namespace Valrizo.T4I.QRCodeTools.Properties {
    /// <summary>
    ///   Třída zdroje pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla generována pomocí třídy StronglyTypedResourceBuilder
    // uživatelem v nástroji ResGen nebo sadě Visual Studio .NET.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a pak ho spusťte znovu pomocí nástroje ResGen
    // sady Visual Studio nebo nástroje ResGen přímou spuštěním příkazu ResGen
    // se /str volba.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valrizo.T4I.QRCodeTools.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   provedení vyhledávání prostředků pomocí této silně typizované třídy prostředků.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Cancel.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create DataMatrix sketched symbol.
        /// </summary>
        internal static string CreateDmSketchedSymbolCmd_Description {
            get {
                return ResourceManager.GetString("CreateDmSketchedSymbolCmd_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create DM sketched symbol.
        /// </summary>
        internal static string CreateDmSketchedSymbolCmd_DisplayName {
            get {
                return ResourceManager.GetString("CreateDmSketchedSymbolCmd_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create DM sketched symbol.
        /// </summary>
        internal static string CreateDmSketchedSymbolCmd_ToolTip {
            get {
                return ResourceManager.GetString("CreateDmSketchedSymbolCmd_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Parameters of QR code sketched symbol, which represents selected DataMatrix.
        /// </summary>
        internal static string CreateDMSymbolDlg_Text {
            get {
                return ResourceManager.GetString("CreateDMSymbolDlg_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create QR code sketched symbol.
        /// </summary>
        internal static string CreateQRCodeSketchedSymbolCmd_Description {
            get {
                return ResourceManager.GetString("CreateQRCodeSketchedSymbolCmd_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create QR code sketched symbol.
        /// </summary>
        internal static string CreateQRCodeSketchedSymbolCmd_DisplayName {
            get {
                return ResourceManager.GetString("CreateQRCodeSketchedSymbolCmd_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create QR code sketched symbol.
        /// </summary>
        internal static string CreateQRCodeSketchedSymbolCmd_ToolTip {
            get {
                return ResourceManager.GetString("CreateQRCodeSketchedSymbolCmd_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Encoding mode:.
        /// </summary>
        internal static string CreateQRSymbolDlg_lblEncoding_Text {
            get {
                return ResourceManager.GetString("CreateQRSymbolDlg_lblEncoding_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Error correction:.
        /// </summary>
        internal static string CreateQRSymbolDlg_lblErrCorrecion_Text {
            get {
                return ResourceManager.GetString("CreateQRSymbolDlg_lblErrCorrecion_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Mark size:.
        /// </summary>
        internal static string CreateQRSymbolDlg_lblSize_Text {
            get {
                return ResourceManager.GetString("CreateQRSymbolDlg_lblSize_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Parameters of QR code sketched symbol, which represents selected cell.
        /// </summary>
        internal static string CreateQRSymbolDlg_Text {
            get {
                return ResourceManager.GetString("CreateQRSymbolDlg_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovanou ikonu typu System.Drawing.Icon podobnou (Ikona).
        /// </summary>
        internal static System.Drawing.Icon DataMatrix_dark {
            get {
                object obj = ResourceManager.GetObject("DataMatrix_dark", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovanou ikonu typu System.Drawing.Icon podobnou (Ikona).
        /// </summary>
        internal static System.Drawing.Icon DataMatrix_light {
            get {
                object obj = ResourceManager.GetObject("DataMatrix_light", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Annotations.
        /// </summary>
        internal static string DrawingAnnotationsPanel_DisplayName {
            get {
                return ResourceManager.GetString("DrawingAnnotationsPanel_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create destination property (Destination property will be created on save).
        /// </summary>
        internal static string LocDesc_DMCreateTgtProperty {
            get {
                return ResourceManager.GetString("LocDesc_DMCreateTgtProperty", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name of destination property to which is content of barcode stored. The property has to be defined as text property (not multiline) in the manufacturing propertiesset..
        /// </summary>
        internal static string LocDesc_DMDstPropertyName {
            get {
                return ResourceManager.GetString("LocDesc_DMDstPropertyName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Encoding scheme.
        /// </summary>
        internal static string LocDesc_DMScheme {
            get {
                return ResourceManager.GetString("LocDesc_DMScheme", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name of source property from which is content of barcode precessed. The property has to be defined as text property (not multiline) in the manufacturing properties set..
        /// </summary>
        internal static string LocDesc_DMSrcProperyName {
            get {
                return ResourceManager.GetString("LocDesc_DMSrcProperyName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Update destination propery (Destination property will be updated on save by actual state).
        /// </summary>
        internal static string LocDesc_DMUpdateDstPropOnSave {
            get {
                return ResourceManager.GetString("LocDesc_DMUpdateDstPropOnSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Level of qr code.
        /// </summary>
        internal static string LocDesc_QRCodeLevel {
            get {
                return ResourceManager.GetString("LocDesc_QRCodeLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create destination property, to which is barcode content stored (New property will be created on save).
        /// </summary>
        internal static string LocDesc_QRCreateDstProperty {
            get {
                return ResourceManager.GetString("LocDesc_QRCreateDstProperty", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name of destination property to which is content of barcode stored. The property has to be defined as text property (not multiline) in the manufacturing propertiesset..
        /// </summary>
        internal static string LocDesc_QRDstPropertyName {
            get {
                return ResourceManager.GetString("LocDesc_QRDstPropertyName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Encoding mode for qrcode.
        /// </summary>
        internal static string LocDesc_QREncodeMode {
            get {
                return ResourceManager.GetString("LocDesc_QREncodeMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Error correction.
        /// </summary>
        internal static string LocDesc_QRErrorCorrection {
            get {
                return ResourceManager.GetString("LocDesc_QRErrorCorrection", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark font name (must a fixed width font).
        /// </summary>
        internal static string LocDesc_QRMarkFontName {
            get {
                return ResourceManager.GetString("LocDesc_QRMarkFontName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark font size [cm].
        /// </summary>
        internal static string LocDesc_QRMarkFontSize {
            get {
                return ResourceManager.GetString("LocDesc_QRMarkFontSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark line spacing.
        /// </summary>
        internal static string LocDesc_QRMarkLineSpacing {
            get {
                return ResourceManager.GetString("LocDesc_QRMarkLineSpacing", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark name.
        /// </summary>
        internal static string LocDesc_QRMarkName {
            get {
                return ResourceManager.GetString("LocDesc_QRMarkName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark width scale.
        /// </summary>
        internal static string LocDesc_QRMarkWidthScale {
            get {
                return ResourceManager.GetString("LocDesc_QRMarkWidthScale", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name of source property from which is content of barcode precessed. The property has to be defined as text property (not multiline) in the manufacturing properties set..
        /// </summary>
        internal static string LocDesc_QRSrcProperyName {
            get {
                return ResourceManager.GetString("LocDesc_QRSrcProperyName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code encoding codepage
        ///More info: https://learn.microsoft.com/en-us/dotnet/api/system.text.encoding.
        /// </summary>
        internal static string LocDesc_QRTextCodePage {
            get {
                return ResourceManager.GetString("LocDesc_QRTextCodePage", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Launch QR code conversion (Scan from Manufacturing properties).
        /// </summary>
        internal static string LocDesc_UseQRCodeConversion {
            get {
                return ResourceManager.GetString("LocDesc_UseQRCodeConversion", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QRCode tools.
        /// </summary>
        internal static string Module_DisplayName {
            get {
                return ResourceManager.GetString("Module_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Change selected entries?.
        /// </summary>
        internal static string Msg_ChangeEntries {
            get {
                return ResourceManager.GetString("Msg_ChangeEntries", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný This command can be applied only in a drawing document.
        ///Enter a drawing and then run the command again..
        /// </summary>
        internal static string Msg_CommandIsValidOnlyInDrawing {
            get {
                return ResourceManager.GetString("Msg_CommandIsValidOnlyInDrawing", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovanou ikonu typu System.Drawing.Icon podobnou (Ikona).
        /// </summary>
        internal static System.Drawing.Icon QRCode {
            get {
                object obj = ResourceManager.GetObject("QRCode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovanou ikonu typu System.Drawing.Icon podobnou (Ikona).
        /// </summary>
        internal static System.Drawing.Icon QRCode_dark {
            get {
                object obj = ResourceManager.GetObject("QRCode_dark", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovanou ikonu typu System.Drawing.Icon podobnou (Ikona).
        /// </summary>
        internal static System.Drawing.Icon QRCode_light {
            get {
                object obj = ResourceManager.GetObject("QRCode_light", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create destination property (Destination property will be created on save).
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_cbDataMatrixCreateMissingTgtProperty_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_cbDataMatrixCreateMissingTgtProperty_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Update destination propery (Destination property will be updated on save by actual state).
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_cbDataMatrixUpdateTgtPropertyOnSave_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_cbDataMatrixUpdateTgtPropertyOnSave_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Create destination property (New property will be created on save).
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_cbQRCreateDstProperty_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_cbQRCreateDstProperty_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Launch QR code conversion (Scan from Manufacturing properties).
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_cbUseQRCodeConversion_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_cbUseQRCodeConversion_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Data matrix conversion.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbDataMatrixConversion_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbDataMatrixConversion_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Data matrix settings.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbDataMatrixSettings_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbDataMatrixSettings_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code conversion.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbQRCodeConversion_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbQRCodeConversion_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code font.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbQRCodeFont_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbQRCodeFont_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code mark.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbQRCodeMark_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbQRCodeMark_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR code settings.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_gbQRCodeSettings_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_gbQRCodeSettings_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Scheme:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblDataMatrixScheme_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblDataMatrixScheme_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Source property name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblDataMatrixSrcPropertyName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblDataMatrixSrcPropertyName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Target property name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblDataMatrixTgtPropertyName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblDataMatrixTgtPropertyName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Error correction:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRCodeLevel_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRCodeLevel_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Target property name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRDstPropertyName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRDstPropertyName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Encoding mode:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQREncodeMode_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQREncodeMode_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Error correction:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRErrorCorrection_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRErrorCorrection_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRMarkFontName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRMarkFontName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Size [cm]:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRMarkFontSize_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRMarkFontSize_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Line spacing:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRMarkLineSpacing_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRMarkLineSpacing_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRMarkName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRMarkName_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Width scale:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRMarkWidthScale_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRMarkWidthScale_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Source property name:.
        /// </summary>
        internal static string QRCodeToolsConfigCtrl_lblQRSrcProperyName_Text {
            get {
                return ResourceManager.GetString("QRCodeToolsConfigCtrl_lblQRSrcProperyName_Text", resourceCulture);
            }
        }
    }
}
