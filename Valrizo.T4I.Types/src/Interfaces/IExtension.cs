/*
 * Extends IModule with license information for the extension it describes.
 */
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.Types.Interfaces
{
	public interface IExtension : IModule
	{
		IExtensionLicenseInfo	ExtensionLicenseInfo { get; }
	}
}
