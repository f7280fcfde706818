/*
 * An editor for one IConfiguration that can save or undo edits and exposes the control to host.
 */
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public interface IConfigControl
    {
        void Save();
        void Restore();
        IConfiguration Configuration { get; }
        Control NativeControl { get; }
    }
}
