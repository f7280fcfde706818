using Valrizo.EvneRa.MfgCommon.Configuration;
using System.Collections.Generic;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    /// <summary>
    /// Settings of both quantity commands, persisted through the config manager under each
    /// property's name.
    /// </summary>
    public class PlusPackQuantitiesConfig : ConfigurationBase, IExtractQuantitySettings, IPushQuantitySettings
    {
        public PlusPackQuantitiesConfig(IConfigManager configManager) : base(configManager)
        {
            DisplayName = Resources.PlusPackQuantitiesConfig_DisplayName;
        }

        /// <summary>
        /// Gets/sets the default export folder; empty means the assembly's folder.
        /// </summary>
        public string OutputFolderPath
        {
            get { return GetSetting(nameof(OutputFolderPath), ""); }
            set { SetSetting(nameof(OutputFolderPath), value); }
        }

        /// <summary>
        /// Gets/sets value indicating if the extract writes the file without showing the dialog.
        /// </summary>
        public bool SilentMode
        {
            get { return GetSetting(nameof(SilentMode), false); }
            set { SetSetting(nameof(SilentMode), value); }
        }

        /// <summary>
        /// Gets/sets the encoded properties exported with each part, in their column order.
        /// </summary>
        public string PropertiesToExport
        {
            get { return GetSetting(nameof(PropertiesToExport), ""); }
            set { SetSetting(nameof(PropertiesToExport), value); }
        }

        public void SetPropertiesToExport(List<PropertyInfo> value)
        {
            PropertiesToExport = ListSerializer.Serialize(value);
        }

        /// <summary>
        /// Null when nothing or nothing readable is stored.
        /// </summary>
        public List<PropertyInfo> GetPropertiesToExport()
        {
            return ListSerializer.TryDeserialize(PropertiesToExport, out List<PropertyInfo> list) ? list : null;
        }

        /// <summary>
        /// Gets/sets value indicating if read-only files are left out of the push.
        /// </summary>
        public bool PushQuantitySkipReadOnly
        {
            get { return GetSetting(nameof(PushQuantitySkipReadOnly), true); }
            set { SetSetting(nameof(PushQuantitySkipReadOnly), value); }
        }

        /// <summary>
        /// Gets/sets the user defined property that receives the quantity.
        /// </summary>
        public string PushQuantityProperty
        {
            get { return GetSetting(nameof(PushQuantityProperty), "Quantity"); }
            set { SetSetting(nameof(PushQuantityProperty), value); }
        }

        /// <summary>
        /// Gets/sets value indicating if the property name starts with the project and a dash.
        /// </summary>
        public bool PushQuantityPrefix
        {
            get { return GetSetting(nameof(PushQuantityPrefix), false); }
            set { SetSetting(nameof(PushQuantityPrefix), value); }
        }
    }
}
