using System;

namespace Valrizo.T4I.Types.Interfaces
{
	/// <summary>
	/// Describes T4I license status
	/// </summary>
	[Flags]
	public enum LicenceState
    {
		/// <summary>
		/// License status is valid
		/// </summary>
		Valid = 0x2,
		/// <summary>
		/// Licenses is invalid
		/// </summary>
		Invalid = 0x4,
		/// <summary>
		/// Hardware ID is not valid
		/// </summary>
		InvalidHID = 0x8,
		/// <summary>
		/// Licence is expired
		/// </summary>
		LicenceExpired = 0x10
	}

	/// <summary>
	/// Provides T4I licence info
	/// </summary>
	public interface IExtensionLicenseInfo
	{
		/// <summary>
		/// Gets the actual license state
		/// </summary>
		LicenceState LicenseState { get; }
		/// <summary>
		/// Gets the licensed Feature Code
		/// </summary>
		int FeatureCode { get; }
		/// <summary>
		/// Gets the licence expiration date
		/// </summary>
		System.DateTime ExpirationDate { get; }
		
		/// <summary>
		/// Gets Licensed Major version
		/// </summary>
		string Version { get; }

		/// <summary>
		/// Shows Licence information in UI
		/// </summary>
		void ShowLicenseUi();

	}
}
