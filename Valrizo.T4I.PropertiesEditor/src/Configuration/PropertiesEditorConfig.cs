/*
 * Holds the properties editor's stored settings under the section name "CustomPropsEditorCfg",
 * with each property reading and writing one key through the base class's GetSetting and
 * SetSetting. The attributes control how a property grid groups, describes and defaults each
 * entry. The per-document-type dialog layout is kept as a single string: Commands.DialogProperties
 * serialized to XML by XmlSerializer, UTF-8 encoded, then Base64 encoded. SetDialogProperties
 * builds that string and GetDialogProperties unpacks it. The remaining integer, string and boolean
 * settings size and label the dialog.
 */
using System;
using System.Linq;
using System.Text;
using Valrizo.EvneRa.MfgCommon.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using Valrizo.T4I.PropertiesEditor.Commands;

namespace Valrizo.T4I.PropertiesEditor.Configuration
{
    public sealed class PropertiesEditorConfig : ConfigurationBase
    {
        /// <summary>
        /// Category name shared by the dialog-layout settings; unlike "General", it is a plain
        /// CategoryAttribute string and is not looked up in resources.
        /// </summary>
        const String Design = "Design";

        public PropertiesEditorConfig(IConfigManager configurationManager)
            : base(configurationManager, "CustomPropsEditorCfg")
        {
            DisplayName = Valrizo.T4I.PropertiesEditor.Properties.Resources.PropertiesEditor_DisplayName;            
        }

        //------------------------------- properties -------------------------------------------------

        #region  General

        [LocalizedCategory("General", "LocCat_General")]
        [DefaultValue("")]
        [LocalizedDescription("Encoded dialog properties for different document types", "LocDesc_DialogProperties")]
        [ReadOnly(true)]
        public string DialogProperties
        {
            // The key literal must match the one in the setter; an unset key yields the empty
            // default, which GetDialogProperties treats as no stored layout.
            [DebuggerStepThrough]
            get
            {
                const string key = "DialogProperties";
                const string defaultSetting = "";
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "DialogProperties";
                SetSetting(key, value);
            }
        }

        /// <summary>
        /// Returns Dialog properties object from Base 64 encoded string in DialogProperties
        /// </summary>
        /// <returns></returns>
        public Commands.DialogProperties GetDialogProperties()
        {
            String s = DialogProperties;
             // A null or empty value gives a fresh default object rather than null, so a first run
             // has something to edit.
             if (String.IsNullOrEmpty(s)) return new Commands.DialogProperties();

            // Malformed Base64 throws FormatException here, before the try, so that error reaches
            // the caller instead of becoming null.
            var b =  Convert.FromBase64String(s);
            var deserializedObj = System.Text.Encoding.UTF8.GetString(b);
            XmlSerializer deSerializer = new XmlSerializer(typeof(Commands.DialogProperties));
            StringReader reader = new StringReader(deserializedObj); 
            try
            {
                // Unreadable XML, or a root that is not DialogProperties, returns null, so callers
                // must cope with both a default object and null.
                return deSerializer.Deserialize(reader) as Commands.DialogProperties;
            }
            catch  
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes Dialog properties to xml encoded in Base64 and saves it to DialogProperties
        /// </summary>
        public void SetDialogProperties(Commands.DialogProperties dialogProperties)
        {
            // A null argument leaves the stored string unchanged instead of clearing it.
            if (dialogProperties == null) return;
            XmlSerializer ser = new XmlSerializer(typeof(Commands.DialogProperties));
            TextWriter writer = new StringWriter();
            ser.Serialize(writer, dialogProperties);
            string xml = writer.ToString();

            // The XML text is UTF-8 encoded before Base64, matching the UTF-8 decode in
            // GetDialogProperties; Base64 output uses no markup characters such as angle brackets.
            string b64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml));
            DialogProperties = b64;
        }

        #endregion

        #region  Dialog

        /// <summary>
        /// Each Design property pairs a DefaultValue attribute with an identical defaultSetting
        /// constant in its getter (5 here); the grid uses the attribute for reset and bold display,
        /// so changing one without the other makes it disagree with what GetSetting returns.
        /// </summary>
        [Category(Design)]
        [DefaultValue(5)]
        [LocalizedDescription("Form border size", "LocDesc_BorderSize")]
        public int BorderSize
        {
            [DebuggerStepThrough]
            get
            {
                // Getter and setter repeat the same key literal; renaming it in only one makes
                // writes land under a key that reads never see.
                const string key = "BorderSize";
                const int defaultSetting = 5;
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "BorderSize";
                SetSetting(key, value);
            }
        } // int BorderSize

        [Category(Design)]
        [DefaultValue(30)]
        [LocalizedDescription("Rows vertical offset", "LocDesc_LineSpacing")]
        public int LineSpacing
        {
            [DebuggerStepThrough]
            get
            {
                const string key = "LineSpacing";
                const int defaultSetting = 30;
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "LineSpacing";
                SetSetting(key, value);
            }
        } // int LineSpacing

        [Category(Design)]
        [DefaultValue(300)]
        [LocalizedDescription("Form basic size", "LocDesc_FormBasicSize")]
        public int FormBasicSize
        {
            [DebuggerStepThrough]
            get
            {
                const string key = "FormBasicSize";
                const int defaultSetting = 300;
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "FormBasicSize";
                SetSetting(key, value);
            }
        } // int FormBasicSize

        [Category(Design)]
        [DefaultValue("iProperties")]
        [LocalizedDescription("Dialog title", "LocDesc_DialogTitle")]
        public string DialogTitle
        {
            [DebuggerStepThrough]
            get
            {
                const string key = "DialogTitle";
                const string defaultSetting = "iProperties";
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "DialogTitle";
                SetSetting(key, value);
            }
        } // string DialogTitle

        [Category(Design)]
        [DefaultValue(true)]
        [LocalizedDescription("Create button in QAT", "LocDesc_CreateButtonInQAT")]
        public bool CreateButtonInQAT
        {
            [DebuggerStepThrough]
            get
            {
                const string key = "CreateButtonInQAT";
                const bool defaultSetting = true;
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "CreateButtonInQAT";
                SetSetting(key, value);
            }
        } // bool CreateButtonInQAT

        [Category(Design)]
        [DefaultValue(100)]
        [LocalizedDescription("Label column width", "LocDesc_LabelWidth")]
        public int LabelWidth
        {
            [DebuggerStepThrough]
            get
            {
                const string key = "LabelWidth";
                const int defaultSetting = 100;
                // This default of 100 differs from the 120 that PropertyFieldFactory starts with;
                // the factory keeps 120 unless a caller sets its LabelWidth.
                return GetSetting(key, defaultSetting);
            }
            [DebuggerStepThrough]
            set
            {
                const string key = "LabelWidth";
                SetSetting(key, value);
            }
        } // int LabelWidth


        #endregion

    }
}
