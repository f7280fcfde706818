using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Labs.Configuration
{
    /// <summary>
    /// Stores nothing: a configuration on it keeps its defaults for the session.
    /// </summary>
    internal class EmptyConfigurationManager : IConfigManager
    {
        public void Load(IConfiguration configuration)
        {
        }

        public void Save(IConfiguration configuration)
        {
        }
    }
}
