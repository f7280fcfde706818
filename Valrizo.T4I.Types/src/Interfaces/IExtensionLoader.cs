/*
 * Single-method contract that accepts an IExtension module to load.
 */
namespace Valrizo.T4I.Types.Interfaces
{
	public interface IExtensionLoader
	{
		void LoadExtension(IExtension module);
	}
}
