/*
 * Holds the display-name editor's settings as typed properties over the key-value store of
 * ConfigurationBase: each getter calls GetSetting and each setter calls SetSetting, keyed by the
 * property's own name. The component-model and localized attributes describe each property's
 * category, default and description. The list of properties used to rename assembly nodes is
 * stored as one encoded string, written by SetAvailableProperties and read back by
 * GetAvailableProperties.
 */
using Valrizo.EvneRa.MfgCommon.Configuration;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valrizo.T4I.DisplayNameEditor.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.DisplayNameEditor.Commands;

namespace Valrizo.T4I.DisplayNameEditor.Configuration
{
    /// <summary>
    /// One instance implements both IDisplayNameEditorConfig and IRenameAssemblyNodesConfig, so
    /// callers of either interface read and write the same stored settings.
    /// </summary>
    public class DisplayNameEditorConfig : ConfigurationBase, IDisplayNameEditorConfig, IRenameAssemblyNodesConfig
    {
        public DisplayNameEditorConfig(IConfigManager configManager) : base(configManager)
        {
            // The caption comes from the localized resources rather than a literal.
            DisplayName = Resources.DisplayNameEditor_DisplayName;
        }

        /// <summary>
        /// Gets/sets value indicating if new property would be created if selected is missing.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue(false)]
        [LocalizedDescription("CreatePropertyIfNeeded", "LocDesc_CreatePropertyIfNeeded")]
        public bool CreatePropertyIfNeeded
        {
            // The key is built with nameof, so renaming this or any sibling property changes the
            // key it is stored under. The second argument repeats the DefaultValue attribute
            // above, and the two should stay equal.
            get { return GetSetting(nameof(CreatePropertyIfNeeded), false); }
            set { SetSetting(nameof(CreatePropertyIfNeeded), value); }
        }

        /// <summary>
        /// Gets/sets display name property name.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue("DisplayName")]
        [LocalizedDescription("User defined property name for documnet display name", "LocDesc_DisplayNamePropName")]
        public string DisplayNamePropName
        {
            // The default here must match the DefaultValue attribute, as with every property in
            // this class.
            get { return GetSetting(nameof(DisplayNamePropName), "DisplayName"); }
            set { SetSetting(nameof(DisplayNamePropName), value); }
        }

        /// <summary>
        /// Gets/sets display name property set.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue("{D5CDD505-2E9C-101B-9397-08002B2CF9AE}")]
        [LocalizedDescription("PropertySet where then Property for display name exists", "LocDesc_DisplayNamePropSet")]
        public string DisplayNamePropSet
        {
            // The value is passed through as text; nothing in this class parses or checks it as a
            // GUID.
            get { return GetSetting(nameof(DisplayNamePropSet), "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}"); }
            set { SetSetting(nameof(DisplayNamePropSet), value); }
        }

        /// <summary>
        /// Gets/sets display name expression.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue("=<Title>-<Description>")]
        [LocalizedDescription("Default property expression", "LocDesc_PropertyExpression")]
        public string PropertyExpression
        {
            // This class only stores the expression text; nothing here evaluates the
            // angle-bracketed names.
            get { return GetSetting(nameof(PropertyExpression), "=<Title>-<Description>"); }
            set { SetSetting(nameof(PropertyExpression), value); }
        }

        /// <summary>
        /// Gets/sets value indicating if display name value should be cleared.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue(false)]
        [LocalizedDescription("Reset display name to default value on save", "LocDesc_ResetDisplayName")]
        public bool ResetDisplayName
        {
            // Both flags default to false, so the save-time behaviour they describe is off until
            // enabled.
            get { return GetSetting(nameof(ResetDisplayName), false); }
            set { SetSetting(nameof(ResetDisplayName), value); }
        }

        /// <summary>
        /// Gets/sets value indicating if display name value should be set on save.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue(false)]
        [LocalizedDescription("Set display name on document save", "LocDesc_SetDisplayNameOnSave")]
        public bool SetDisplayNameOnSave
        {
            get { return GetSetting(nameof(SetDisplayNameOnSave), false); }
            set { SetSetting(nameof(SetDisplayNameOnSave), value); }
        }

        /// <summary>
        /// Gets/sets path that must be excluded from set display name.
        /// </summary>
        [LocalizedCategory("DisplayName", "LocCat_DisplayName")]
        [DefaultValue("")]
        [LocalizedDescription("Exclude this paths from set display name", "LocDesc_ExcludePaths")]
        public string ExcludePaths
        {
            // Kept as a single string; no splitting into separate paths happens here.
            get { return GetSetting(nameof(ExcludePaths), ""); }
            set { SetSetting(nameof(ExcludePaths), value); }
        }

        /// <summary>
        /// Gets/sets predefined properties
        /// </summary>
        [LocalizedCategory("RenameNodes", "LocCat_RenameNodes")]
        [DefaultValue("")]
        [LocalizedDescription("Encoded properties to rename assembly nodes", "LocDesc_AvailableProperties")]
        [ReadOnly(true)]
        public string AvailableProperties
        {
            // ReadOnly(true) stops editing in a property grid, but the setter stays public.
            // SetAvailableProperties is the path that writes the encoded form.
            get { return GetSetting(nameof(AvailableProperties), ""); }
            set { SetSetting(nameof(AvailableProperties), value); }
        }

        public void SetAvailableProperties(List<PropertyInfo> value)
        {
            // Overwrites the whole stored string with the serialized list, so earlier entries are
            // replaced, not merged.
            AvailableProperties = ListSerializer.Serialize(value);
        }

        public List<PropertyInfo> GetAvailableProperties()
        {
            // If the stored text cannot be deserialized, the method returns a new empty list
            // instead of throwing. Because the setting is only a string, changes made to the
            // returned list are not kept until the list is passed back to SetAvailableProperties.
            if (ListSerializer.TryDeserialize(AvailableProperties, out List<PropertyInfo> list))
                return list;
            else
                return new List<PropertyInfo>();
        }
    }
}
