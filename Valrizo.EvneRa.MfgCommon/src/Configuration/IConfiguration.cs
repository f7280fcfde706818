/*
 * A named set of settings: values keyed by string, a storage manager, a display name and a
 * read-only flag.
 */
using System.Collections.Generic;

namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public interface IConfiguration
    {
        void Load();
        void Save();
        Dictionary<string, object> ConfigItems { get; }
        IConfigManager ConfigurationManager { get; }
        string DisplayName { get; }
        string Name { get; }
        bool IsReadOnly();
        void SetReadOnly(bool readOnly);
    }
}
