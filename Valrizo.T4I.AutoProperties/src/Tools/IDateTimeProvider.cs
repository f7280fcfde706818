using System;

namespace Valrizo.T4I.AutoProperties.Tools
{
	// SMART: interface always starts with an 'I' to identify it as an interface

	public interface IDateTimeProvider
	{
		/// <summary>
		/// Current time. Behind an interface so callers can supply a fixed time.
		/// </summary>
		DateTime Now { get; }
	}
}
