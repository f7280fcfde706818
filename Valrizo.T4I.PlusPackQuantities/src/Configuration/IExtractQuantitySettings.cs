/*
 * Settings for the extract command: the output folder, the silent-mode switch, and the properties
 * to export. The exported properties are exposed both as a list and as a string.
 */
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using System.Collections.Generic;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    public interface IExtractQuantitySettings
    {
        string OutputFolderPath { get; set; }

        bool SilentMode { get; set; }

        List<PropertyInfo> GetPropertiesToExport();
        void SetPropertiesToExport(List<PropertyInfo> value);

        string PropertiesToExport { get; set; }
    }
}
