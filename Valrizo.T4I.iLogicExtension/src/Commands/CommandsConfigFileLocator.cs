/*
 * Finds the XML file that defines the iLogic commands. A per-user copy under the roaming
 * application data folder takes precedence over a sample shipped beside the add-in assembly.
 * CurrentConfigFile only looks and returns an empty string when neither file exists.
 * EnsureAppDataConfigFile always yields the per-user path: it creates that file from the sample,
 * or as an empty root element when there is no sample.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Valrizo.T4I.iLogicExtension.Commands
{
    class CommandsConfigFileLocator
    {
        #region Configuration File Locations

        private const string ConfigFileName = "CommandsConfiguration.xml";

        public static string CurrentConfigFile()
        {
            // 1) Check the user's AppData location
            string userConfig = AppDataConfigFile();
            // Checking the user copy first means a user's edited file overrides the shipped
            // sample.
            if (File.Exists(userConfig))
                return userConfig;
            // 2) Use the sample in the program files
            string sampleConfig = ProgFilesConfigFile();
            if (File.Exists(sampleConfig))
                return sampleConfig;
            // 3) Give up and return an empty string
            return "";
        }

        public static string EnsureAppDataConfigFile()
        {
            string appDataConfig = AppDataConfigFile();
            // Creating the directory does nothing if it already exists, but it must run first
            // because File.Copy and File.WriteAllText fail when the parent folder is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(appDataConfig));
            // 1) Check the user's AppData location
            if (File.Exists(appDataConfig))
                return appDataConfig;
            else
            {
                // 2) Copy the sample file if it is missing
                string sampleConfig = ProgFilesConfigFile();
                if (File.Exists(sampleConfig))
                {
                    // No overwrite flag is passed, which works because the existence check above
                    // has already shown the target is absent.
                    File.Copy(sampleConfig, appDataConfig);
                    return appDataConfig;
                }
                else
                {
                    // Create a file with an empty root node
                    File.WriteAllText(appDataConfig, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<iLogicCommands>\r\n </iLogicCommands>", Encoding.UTF8);
                    // The written root element matches NodeNames.RootNode, so later reads get a
                    // valid document that holds no commands.
                    return appDataConfig;
                }
            }
        }


        private static string AppDataConfigFile()
        {
            // This resolves to Valrizo\T4I\CommandsConfiguration.xml under the current user's
            // roaming application data folder.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"Valrizo\T4I",
                ConfigFileName);
        }
        
        
        private static string ProgFilesConfigFile()
        {
            // The sample is looked up under Samples\iLogic in the folder of the executing add-in
            // assembly, not the process's working directory.
            return Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Samples", "iLogic", 
                ConfigFileName);
        }
        #endregion
    }
}
