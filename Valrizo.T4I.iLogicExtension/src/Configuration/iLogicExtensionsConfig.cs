/*
 * Holds the switches and rule names for running rules around document save, open, new and close,
 * stored through an IConfigManager in the "iLogicExtensions" section. Each event has a bool flag
 * paired with a string naming the rule to run. Each getter reads through GetSetting with a
 * fallback equal to its DefaultValue attribute, and each setter writes through SetSetting. The
 * Category and LocalizedDescription attributes group and describe the properties for
 * property-browsing UI.
 */
using System;
using System.ComponentModel;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Attributes;

namespace Valrizo.T4I.iLogicExtension.Configuration
{
    public sealed class iLogicExtensionsConfig : ConfigurationBase
    {
        /// <summary>
        /// These are the category names. Properties sharing one are grouped under that heading in a
        /// property grid, so each flag and its rule name use the same constant.
        /// </summary>
        const string OnSave = "OnSave";
        const string OnClose = "OnClose";
        const string OnNew = "OnNew";
        const string OnOpen = "OnOpen";

        /// <summary>
        /// Every setting below is read and written in the "iLogicExtensions" section of the given
        /// manager, and the shown display name comes from localized resources.
        /// </summary>
        public iLogicExtensionsConfig(IConfigManager configurationManager)
            : base(configurationManager, "iLogicExtensions")
        {
            this.DisplayName = Properties.Resources.iLogicExtensionsConfig_DisplayName;
        }

        /// <summary>
        /// DefaultValue must match the fallback passed to GetSetting. Otherwise a property grid
        /// would show or reset to a value other than the one used when nothing is stored.
        /// </summary>
        [Category(OnSave)]
        [DefaultValue(false)]
        [LocalizedDescription("Run rule before save document", "LocDesc_RunRuleBeforeSave")]
        public bool RunRuleBeforeSave
        {
            // The key string, not the property name, identifies the stored value. A property can
            // be renamed freely, but changing the key means values stored under the old key are no
            // longer read.
            get { return base.GetSetting("RunRuleBeforeSave", false); }
            set { this.SetSetting("RunRuleBeforeSave", value); }
        }

        [Category(OnSave)]
        [DefaultValue("BeforeSave")]
        [LocalizedDescription("Rule name executed before save", "LocDesc_BeforeSaveRuleName")]
        public String BeforeSaveRuleName
        {
            // With nothing stored, this returns "BeforeSave", the same text as the DefaultValue
            // attribute above.
            get { return base.GetSetting("BeforeSaveRuleName", "BeforeSave"); }
            set { this.SetSetting("BeforeSaveRuleName", value); }
        }

        [Category(OnSave)]
        [DefaultValue(false)]
        [LocalizedDescription("Run rule after save document", "LocDesc_RunRuleAfterSave")]
        public bool RunRuleAfterSave
        {
            get { return base.GetSetting("RunRuleAfterSave", false); }
            set { this.SetSetting("RunRuleAfterSave", value); }
        }

        [Category(OnSave)]
        [DefaultValue("AfterSave")]
        [LocalizedDescription("Rule name executed after save", "LocDesc_AfterSaveRuleName")]
        public String AfterSaveRuleName
        {
            get { return base.GetSetting("AfterSaveRuleName", "AfterSave"); }
            set { this.SetSetting("AfterSaveRuleName", value); }
        }

        /// <summary>
        /// Open, new and close follow the save pattern: a flag that is off by default, plus a rule
        /// name that defaults to the event's own name.
        /// </summary>
        [Category(OnOpen)]
        [DefaultValue(false)]
        [LocalizedDescription("Run rule after open document", "LocDesc_RunRuleAfterOpen")]
        public bool RunRuleAfterOpen
        {
            get { return base.GetSetting("RunRuleAfterOpen", false); }
            set { this.SetSetting("RunRuleAfterOpen", value); }
        }

        [Category(OnOpen)]
        [DefaultValue("AfterOpen")]
        [LocalizedDescription("Rule name executed after open", "LocDesc_AfterOpenRuleName")]
        public String AfterOpenRuleName
        {
            get { return base.GetSetting("AfterOpenRuleName", "AfterOpen"); }
            set { this.SetSetting("AfterOpenRuleName", value); }
        }

        [Category(OnNew)]
        [DefaultValue(false)]
        [LocalizedDescription("Run rule after new document", "LocDesc_RunRuleAfterNew")]
        public bool RunRuleAfterNew
        {
            get { return base.GetSetting("RunRuleAfterNew", false); }
            set { this.SetSetting("RunRuleAfterNew", value); }
        }

        [Category(OnNew)]
        [DefaultValue("AfterNew")]
        [LocalizedDescription("Rule name executed after new", "LocDesc_AfterNewRuleName")]
        public String AfterNewRuleName
        {
            get { return base.GetSetting("AfterNewRuleName", "AfterNew"); }
            set { this.SetSetting("AfterNewRuleName", value); }
        }

        [Category(OnClose)]
        [DefaultValue(false)]
        [LocalizedDescription("Run rule before close document", "LocDesc_RunRuleBeforeClose")]
        public bool RunRuleBeforeClose
        {
            get { return base.GetSetting("RunRuleBeforeClose", false); }
            set { this.SetSetting("RunRuleBeforeClose", value); }
        }

        [Category(OnClose)]
        [DefaultValue("BeforeClose")]
        [LocalizedDescription("Rule name executed before close", "LocDesc_BeforeCloseRuleName")]
        public String BeforeCloseRuleName
        {
            // A new event needs the same set of parts: a flag and name pair, a category constant,
            // and matching resource keys.
            get { return base.GetSetting("BeforeCloseRuleName", "BeforeClose"); }
            set { this.SetSetting("BeforeCloseRuleName", value); }
        }
    }
}
