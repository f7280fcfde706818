using System.Globalization;
using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Aligns the hatches of the weldments in a drawing view: the command of CommandsExtension,
    /// run by Labs on the host it was given.
    /// </summary>
    public class AlignWeldmentHatchesCmd : CommandsExtension.Commands.Drawing.AlignWeldmentHatchesCmd
    {
        public AlignWeldmentHatchesCmd(Inventor.Application inventor) : base(new LabsModuleServer(inventor), null)
        {
        }

        /// <summary>
        /// What the command asks of its module server: Labs' client id and the host's application
        /// and language.
        /// </summary>
        private class LabsModuleServer : IModuleServer
        {
            public LabsModuleServer(Inventor.Application inventor)
            {
                ThisApplication = inventor;
            }

            public string ClientId => T4ILabsExtension.ClientId;

            public CommandCategory CmdCategory => null;

            public IConfigManager ConfigurationManager => Configuration.ConfigurationHelper.GetRegistryConfigurationManager();

            public Inventor.Application ThisApplication { get; }

            public CultureInfo Culture => new CultureInfo(ThisApplication.Locale);

            public bool? LicenseStatus => null;
        }
    }
}
