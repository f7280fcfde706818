/*
 * Stores each configuration as a registry subkey named after the configuration, under SOFTWARE in
 * the current-user or local-machine hive. Load copies every value of that subkey into ConfigItems
 * and sets the read-only flag. Save writes non-null items back. Keys are opened with CreateSubKey,
 * so missing paths are created on both read and write.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public class RegistryConfigurationManager : IConfigManager
    {
        public enum RegHive { LocalMachine, CurrentUser }

        private RegHive regHive;
        private string rootKeyPath;

        public RegistryConfigurationManager() : this(RegHive.CurrentUser) { }

        /// <summary>
        /// The default root is the application's company and product names, so keys land under
        /// SOFTWARE\&lt;company&gt;\&lt;product&gt;.
        /// </summary>
        public RegistryConfigurationManager(RegHive regHive) : this(regHive, string.Format(@"{0}\{1}", Application.CompanyName, Application.ProductName))
        {}

        public RegistryConfigurationManager(RegHive regHive, string rootKeyPath)
        {
            this.regHive = regHive;
            // The SOFTWARE prefix is always added, so callers pass a path relative to it.
            this.rootKeyPath = string.Format(@"SOFTWARE\{0}", rootKeyPath);
        }

        /// <summary>
        /// Opens a new key, creating it if needed, each time it is read. Any hive other than
        /// LocalMachine falls back to CurrentUser.
        /// </summary>
        private RegistryKey RootKey
        {
            get
            {
                RegistryKey rootKey;
                switch (regHive)
                {
                    case RegHive.LocalMachine:
                        rootKey = Registry.LocalMachine.CreateSubKey(rootKeyPath);
                        break;
                    case RegHive.CurrentUser:
                        rootKey = Registry.CurrentUser.CreateSubKey(rootKeyPath);
                        break;
                    default:
                        rootKey = Registry.CurrentUser.CreateSubKey(rootKeyPath);
                        break;
                }
                return rootKey;
            }
        }

        public void Load(IConfiguration configuration)
        {
            // Items already in ConfigItems that have no registry value keep their current values.
            RegistryKey configKey = RootKey.CreateSubKey(configuration.Name);

            foreach (string valueName in configKey.GetValueNames())
            {
                if (configuration.ConfigItems.ContainsKey(valueName))
                    configuration.ConfigItems[valueName] = configKey.GetValue(valueName);
                else
                    configuration.ConfigItems.Add(valueName, configKey.GetValue(valueName));
            }

            // Any default (unnamed) value on the subkey makes the configuration read-only,
            // whatever that value holds.
            configuration.SetReadOnly(configKey.GetValue("") != null);
            configKey.Close();
        }

        public void Save(IConfiguration configuration)
        {
            // SetValue picks the registry value kind from each item's runtime type. Items removed
            // from ConfigItems are not deleted from the registry.
            RegistryKey configKey = RootKey.CreateSubKey(configuration.Name);
            foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in configuration.ConfigItems)
            {
                // Writes every non-null item, including ones read from the registry; null values
                // are skipped.
                if (kvp.Value != null)
                    configKey.SetValue(kvp.Key, kvp.Value);
            }
            configKey.Close();
        }
    }
}
