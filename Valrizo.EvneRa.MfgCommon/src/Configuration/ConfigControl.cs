/*
 * Base user control for editing an IConfiguration. Subclasses override the two copy methods. Save
 * pushes control values into the configuration and then persists it, while Restore only reloads
 * the controls from it.
 */
using System.Windows.Forms;


namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public class ConfigControl : UserControl, IConfigControl
    {
        public IConfiguration Configuration { get; private set; }

        public Control NativeControl => this;

        public ConfigControl()
        {

        }

        public ConfigControl(IConfiguration Config)
        {
            Configuration = Config;
        }


        public virtual void Save()
        {
            SetValuesFromControlsToConfigItems();
            // The copy runs first so that the persisted configuration includes the edits made in
            // the controls.
            Configuration.Save();
        }

        public virtual void Restore()
        {
            SetValuesFromConfigItemsToControls();
        }

        public virtual void SetValuesFromConfigItemsToControls()
        {

        }

        public virtual void SetValuesFromControlsToConfigItems()
        {

        }
    }
}
