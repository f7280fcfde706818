using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Labs.Configuration;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Shows the Labs settings page in the settings dialog: OK saves the settings, Cancel leaves
    /// them as they were.
    /// </summary>
    public class EditSettingsCmd : LabsCommand
    {
        private readonly PrileLinConfig config;

        public EditSettingsCmd(Inventor.Application inventor, PrileLinConfig config) : base(inventor)
        {
            this.config = config;
        }

        /// <summary>
        /// A new page every time: the dialog disposes the page it showed.
        /// </summary>
        protected override void ExecuteCommand(NameValueMap context)
        {
            using (var form = new ConfigForm(new T4ILabsConfigCtrl(config)) { Text = "T4I Labs Settings" })
            {
                form.ShowDialog(InventorMainWindow);
            }
        }
    }
}
