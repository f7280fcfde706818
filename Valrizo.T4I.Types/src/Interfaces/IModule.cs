/*
 * Describes a module that is activated with an IModuleServer, adds controls to a T4IRibbonUi, and
 * is later deactivated; it also exposes configuration and takes part in document-save events.
 */
using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.Types.Interfaces
{
	public interface IModule
	{
		string DisplayName { get; }

		IConfiguration Config { get; }
		IConfigControl ConfigCtrl { get; }

		void Activate(IModuleServer mServer);
		void CreateRibbonUi(T4IRibbonUi ribbonUi);
		void Deactivate();
		void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode);
	}
}
