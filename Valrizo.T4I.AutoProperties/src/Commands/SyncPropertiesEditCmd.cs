/*
 * Opens a modal dialog where the user picks which document properties are kept in sync, with the
 * checkboxes preloaded from the stored configuration. Once the dialog closes, the checked
 * properties are written back to the configuration and saved when it is a ConfigurationBase.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.AutoProperties.Commands
{
    internal class SyncPropertiesEditCmd : T4ICommand
    {
        private readonly Tools.ISyncPropertiesConfig config;

        public SyncPropertiesEditCmd(IModuleServer moduleServer, Tools.ISyncPropertiesConfig config)
            : base(moduleServer)
        {
            this.config = config;
        }

        protected override void ExecuteCommand(Inventor.NameValueMap context)
        {
            var form = new Form();
            var infoSelect = new PropertyInfoSelectorCtrl()
            {
                Dock = DockStyle.Fill,
                PropertyInfoProvider = new DocumentPropertyInfoCollectionsProvider(this.ThisApplication)
            };
            // Preloading makes the dialog start from the current stored selection.
            infoSelect.SetCheckedPropertyInfos(config.GetPropertySyncList(true));
            
            form.Controls.Add(infoSelect);
            // Blocks until the form closes; the dialog result is not checked, so the selection is
            // stored however the form was closed.
            form.ShowDialog(this.InventorMainWindow);

            List<PropertyInfo> infos = infoSelect.GetCheckedPropertyInfos();
            config.SetPropertySyncList(infos);

            (config as EvneRa.MfgCommon.Configuration.ConfigurationBase)?.Save();

        }
    }
}
