/*
 * Gives modules access to host services such as the Inventor application, configuration and
 * culture.
 */
using Inventor;
using System.Globalization;
using Valrizo.EvneRa.MfgCommon.Configuration;

namespace Valrizo.T4I.Types.Interfaces
{
	public interface IModuleServer
	{
		string ClientId { get; }
		CommandCategory CmdCategory { get; }
		IConfigManager ConfigurationManager { get; }
		Application ThisApplication { get; }
		CultureInfo Culture { get; }

		/// <summary>
		/// Nullable, so callers must handle null as well as true and false.
		/// </summary>
		bool? LicenseStatus { get; }
	}
}
