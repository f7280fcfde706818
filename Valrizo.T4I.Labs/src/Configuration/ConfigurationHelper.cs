using System.IO;
using System.Xml.Linq;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Labs.Configuration
{
    /// <summary>
    /// Creates the configuration managers that Labs reads its settings through.
    /// </summary>
    internal static class ConfigurationHelper
    {
        /// <summary>
        /// Labs settings live beside those of T4I, under HKCU\SOFTWARE\Valrizo\T4I, each
        /// configuration in the subkey of its name.
        /// </summary>
        public static IConfigManager GetRegistryConfigurationManager()
        {
            return new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I");
        }

        /// <summary>
        /// The XML manager reads an existing file only, so a missing file is first created with an
        /// empty root element.
        /// </summary>
        public static IConfigManager InitializeXmlConfiguration(string path)
        {
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(new XElement("Configuration")).Save(path);
            }

            return new XmlFileConfiguraionManager(path);
        }
    }
}
