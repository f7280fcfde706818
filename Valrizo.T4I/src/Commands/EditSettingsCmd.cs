using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;

namespace Valrizo.T4I.Commands
{
    /// <summary>
    /// Opens the settings dialog with a page for every module: its own settings page, else its
    /// configuration in a property grid.
    /// </summary>
    public class EditSettingsCmd : T4ICommand
    {
        private readonly Func<IEnumerable<IModule>> modules;

        public EditSettingsCmd(IModuleServer moduleServer, Func<IEnumerable<IModule>> modules) : base(moduleServer, false)
        {
            this.modules = modules;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var pages = modules()
                .Select(m => m.ConfigCtrl ?? (m.Config != null ? new ConfigGrid(m.Config) : null))
                .Where(c => c != null)
                .ToArray();

            using (var form = new ConfigForm(pages) { Text = "T4I Settings" })
            {
                form.ShowDialog(InventorMainWindow);
                // The modules keep their own pages for the next time: the form must not dispose them.
                foreach (var page in pages) page.NativeControl.Parent?.Controls.Remove(page.NativeControl);
            }
        }
    }
}
