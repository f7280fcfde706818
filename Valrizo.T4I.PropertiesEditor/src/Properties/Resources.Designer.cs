namespace Valrizo.T4I.PropertiesEditor.Properties {
    /// <summary>
    ///   Trida prostředku se silnými typy pro vyhledávání s částmi adresy atd.
    /// </summary>
    // Tuto třídu automaticky vygeneroval nástroj StronglyTypedResourceBuilder.
    // Chcete-li přidat nebo odebrat členy, upravte svůj soubor .ResX a potom tento nástroj spusťte znovu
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
        ///   Vrací ukládanou instanci ResourceManager používanou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valrizo.T4I.PropertiesEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledávání přiřazených prost?edk? pomocí této t?ídy prost?edk? se siln?ým psaním.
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
        ///   Hledá lokalizovaný řetězec, který je podobný Storno.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Sestava.
        /// </summary>
        internal static string ConfigCtrl_AssemblyNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_AssemblyNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Přidat materiál.
        /// </summary>
        internal static string ConfigCtrl_btnAddMaterial_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnAddMaterial_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Kopírovat z nadřazeného.
        /// </summary>
        internal static string ConfigCtrl_btnCopyFromParent_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnCopyFromParent_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Dolů.
        /// </summary>
        internal static string ConfigCtrl_btnMoveDown_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnMoveDown_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Nahoru.
        /// </summary>
        internal static string ConfigCtrl_btnMoveUp_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnMoveUp_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Odebrat vybrané.
        /// </summary>
        internal static string ConfigCtrl_btnRemoveSelected_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnRemoveSelected_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Výběr vlastností.
        /// </summary>
        internal static string ConfigCtrl_btnSelectProperties_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_btnSelectProperties_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Dokument.
        /// </summary>
        internal static string ConfigCtrl_DocumentNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_DocumentNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Výkres.
        /// </summary>
        internal static string ConfigCtrl_DrawingNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_DrawingNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Typy dokumentů.
        /// </summary>
        internal static string ConfigCtrl_gbDocumentTypes_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_gbDocumentTypes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Obecné.
        /// </summary>
        internal static string ConfigCtrl_gbGeneral_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_gbGeneral_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Dostupné vlastnosti (výběr kliknutím pravým tlačítkem myši).
        /// </summary>
        internal static string ConfigCtrl_gbProperties_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_gbProperties_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Vybrané vlastnosti.
        /// </summary>
        internal static string ConfigCtrl_gbSlectedProperties_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_gbSlectedProperties_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Ohraničení okna.
        /// </summary>
        internal static string ConfigCtrl_lblBorderSize_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblBorderSize_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Vytvořit tlaèítko v QAT.
        /// </summary>
        internal static string ConfigCtrl_lblCreateButtonInQAT_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblCreateButtonInQAT_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Název okna.
        /// </summary>
        internal static string ConfigCtrl_lblDialogTitle_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblDialogTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Formulovaný název.
        /// </summary>
        internal static string ConfigCtrl_lblDisplayName_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblDisplayName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Šířka sloupce popisku.
        /// </summary>
        internal static string ConfigCtrl_lblLabelWidth_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblLabelWidth_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Odsazení řádku.
        /// </summary>
        internal static string ConfigCtrl_lblLineSpacing_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblLineSpacing_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Název vlastnosti.
        /// </summary>
        internal static string ConfigCtrl_lblPropertyName_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblPropertyName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Skupina vlastností.
        /// </summary>
        internal static string ConfigCtrl_lblPropertySet_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblPropertySet_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Pouze ke čtení.
        /// </summary>
        internal static string ConfigCtrl_lblReadOnly_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblReadOnly_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Hodnoty.
        /// </summary>
        internal static string ConfigCtrl_lblValues_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblValues_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Typ hodnoty.
        /// </summary>
        internal static string ConfigCtrl_lblValueType_Text {
            get {
                return ResourceManager.GetString("ConfigCtrl_lblValueType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Díl.
        /// </summary>
        internal static string ConfigCtrl_PartNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_PartNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Prezentace.
        /// </summary>
        internal static string ConfigCtrl_PresentationNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_PresentationNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Plechový díl.
        /// </summary>
        internal static string ConfigCtrl_SheetMetalNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_SheetMetalNodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Svařenec.
        /// </summary>
        internal static string ConfigCtrl_WeldmentNodeText {
            get {
                return ResourceManager.GetString("ConfigCtrl_WeldmentNodeText", resourceCulture);
            }
        }
        
        internal static string CreateMissingProperty {
            get {
                return ResourceManager.GetString("CreateMissingProperty", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CreateProperty {
            get {
                object obj = ResourceManager.GetObject("CreateProperty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Výchozí.
        /// </summary>
        internal static string DefaultProperties {
            get {
                return ResourceManager.GetString("DefaultProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Projekt.
        /// </summary>
        internal static string DefaultPropertyProvider_PropertySyncCollections_Project {
            get {
                return ResourceManager.GetString("DefaultPropertyProvider_PropertySyncCollections_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Stav.
        /// </summary>
        internal static string DefaultPropertyProvider_PropertySyncCollections_Status {
            get {
                return ResourceManager.GetString("DefaultPropertyProvider_PropertySyncCollections_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Informační.
        /// </summary>
        internal static string DefaultPropertyProvider_PropertySyncCollections_Summary {
            get {
                return ResourceManager.GetString("DefaultPropertyProvider_PropertySyncCollections_Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Uživatelsky definované.
        /// </summary>
        internal static string DefaultPropertyProvider_PropertySyncCollections_User_defined {
            get {
                return ResourceManager.GetString("DefaultPropertyProvider_PropertySyncCollections_User_defined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Pro editaci vlastností musí být otev?en n?jaký dokument..
        /// </summary>
        internal static string DocumentMustBeOpen {
            get {
                return ResourceManager.GetString("DocumentMustBeOpen", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon EditPropertiesCmd_Ico_Dark {
            get {
                object obj = ResourceManager.GetObject("EditPropertiesCmd_Ico_Dark", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon EditPropertiesCmd_Ico_Light {
            get {
                object obj = ResourceManager.GetObject("EditPropertiesCmd_Ico_Light", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný K editaci vlastností vstupních parametr? není je?t? implementováno.
        /// </summary>
        internal static string ExpressionEditNotImplementedYet {
            get {
                return ResourceManager.GetString("ExpressionEditNotImplementedYet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Invelid License. Terminating.
        /// </summary>
        internal static string InvelidLicenseTerminateCommand {
            get {
                return ResourceManager.GetString("InvelidLicenseTerminateCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Licensing not checked..
        /// </summary>
        internal static string LicenseNotChecked {
            get {
                return ResourceManager.GetString("LicenseNotChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný General.
        /// </summary>
        internal static string LocCat_General {
            get {
                return ResourceManager.GetString("LocCat_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Form border size.
        /// </summary>
        internal static string LocDesc_BorderSize {
            get {
                return ResourceManager.GetString("LocDesc_BorderSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Create button in QAT.
        /// </summary>
        internal static string LocDesc_CreateButtonInQAT {
            get {
                return ResourceManager.GetString("LocDesc_CreateButtonInQAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Encoded dialog properties for different document types.
        /// </summary>
        internal static string LocDesc_DialogProperties {
            get {
                return ResourceManager.GetString("LocDesc_DialogProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Dialog title.
        /// </summary>
        internal static string LocDesc_DialogTitle {
            get {
                return ResourceManager.GetString("LocDesc_DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Form basic size.
        /// </summary>
        internal static string LocDesc_FormBasicSize {
            get {
                return ResourceManager.GetString("LocDesc_FormBasicSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Label column width.
        /// </summary>
        internal static string LocDesc_LabelWidth {
            get {
                return ResourceManager.GetString("LocDesc_LabelWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Rows vertical offset.
        /// </summary>
        internal static string LocDesc_LineSpacing {
            get {
                return ResourceManager.GetString("LocDesc_LineSpacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný pui9PropertiesNotSet nastaven..
        /// </summary>
        internal static string Msg_EditPropertiesCmd_PropertiesNotSet {
            get {
                return ResourceManager.GetString("Msg_EditPropertiesCmd_PropertiesNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný UI for editing Inventor iProperties (document properties).
        /// </summary>
        internal static string oCPECmdDescription {
            get {
                return ResourceManager.GetString("oCPECmdDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný Edit properties.
        /// </summary>
        internal static string oCPECmdDisplayName {
            get {
                return ResourceManager.GetString("oCPECmdDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný T4I PE.EditProperties.
        /// </summary>
        internal static string oCPECmdToolTip {
            get {
                return ResourceManager.GetString("oCPECmdToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný InvPropilu custom configuration.
        /// </summary>
        internal static string PropertiesEditor_DisplayName {
            get {
                return ResourceManager.GetString("PropertiesEditor_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný &lt;New user property&gt;.
        /// </summary>
        internal static string PropertyInfoSelectorCtrl_NewUserPropertyText {
            get {
                return ResourceManager.GetString("PropertyInfoSelectorCtrl_NewUserPropertyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný ???.
        /// </summary>
        internal static string SelectPropertiesDlg_Text {
            get {
                return ResourceManager.GetString("SelectPropertiesDlg_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbBoolean_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbBoolean_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbDate_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbDate_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbMaterial_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbMaterial_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbNumber_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbText_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbText_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec, který je podobný *.
        /// </summary>
        internal static string ValueTypeEnumRadioBox_rbValues_Text {
            get {
                return ResourceManager.GetString("ValueTypeEnumRadioBox_rbValues_Text", resourceCulture);
            }
        }
    }
}
