/*
 * A storage back end that loads into or saves out an IConfiguration.
 */
namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public interface IConfigManager
    {
        void Load(IConfiguration configuration);
        void Save(IConfiguration configuration);
    }
}
