/*
 * Shows an IConfiguration in a property grid and copies its item dictionary when built, so Restore
 * can later put those values back. Save passes straight through to the configuration's own Save.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Configuration
{
    public class ConfigGrid : PropertyGrid, IConfigControl
    {
        private readonly IConfiguration configuration;
        /// <summary>
        /// Filled once in the constructor. Restore only resets these keys, so items added after
        /// construction stay in ConfigItems.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ConfigGrid(IConfiguration configuration)
        {
            this.configuration = configuration;

            foreach (KeyValuePair<string, object> value in configuration.ConfigItems)
            {
                values.Add(value.Key, value.Value);
            }

            SelectedObject = configuration;
        }

        public void Save()
        {
            Configuration.Save();
        }

        public void Restore()
        {
            foreach (string key in values.Keys)
            {
                Configuration.ConfigItems[key] = values[key];
            }

            // Assigning SelectedObject again makes the grid re-read the restored values, and
            // Update then repaints it.
            SelectedObject = Configuration;
            Update();
        }

        public IConfiguration Configuration
        {
            get { return configuration; }
        }

        public Control NativeControl
        {
            get { return this; }
        }


    }
}
