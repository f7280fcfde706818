/*
 * Hosts the extract and push settings pages as two tabs of one settings page, and both pages edit
 * the same PlusPackQuantitiesConfig object. The two overrides pass each call on to the child
 * pages: loading assigns config to each child's Config, and saving calls each child's
 * ControlsToConfig, which writes into that shared object. Controls are filled from config at
 * construction and again each time the page is given a parent, so settings changed elsewhere show
 * when it is displayed again.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.PlusPackQuantities.Properties;
using log4net;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    /// <summary>
    /// Settings page of the quantity commands: one tab for Extract Quantities, one for Push
    /// Quantities, both on the same configuration.
    /// </summary>
    public class PlusPackQuantitiesConfigCtrl : ConfigControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private readonly PlusPackQuantitiesConfig config;
        private readonly TabControl tabControl1 = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage tabExport = new TabPage { Name = "tabExport" };
        private readonly TabPage tabPush = new TabPage { Name = "tabPush" };
        /// <summary>
        /// Internal, unlike the push page, so code elsewhere in this assembly can reach the extract
        /// page.
        /// </summary>
        internal readonly ExportQuantityConfigCtrl exportQuantityConfigCtrl1 = new ExportQuantityConfigCtrl { Dock = DockStyle.Fill };
        private readonly PushQuantityConfigCtrl pushQuantityConfigCtrl1 = new PushQuantityConfigCtrl { Dock = DockStyle.Fill };

        public PlusPackQuantitiesConfigCtrl(PlusPackQuantitiesConfig config) : base(config)
        {
            this.config = config;

            tabExport.Controls.Add(exportQuantityConfigCtrl1);
            tabPush.Controls.Add(pushQuantityConfigCtrl1);
            tabControl1.TabPages.Add(tabExport);
            tabControl1.TabPages.Add(tabPush);
            Controls.Add(tabControl1);
            // Tab captions are set on Load, not in the constructor.
            Load += (sender, e) => LocalizeControl();
            // Each settings dialog takes the page anew: it shows the settings as they are then.
            ParentChanged += (sender, e) =>
            {
                // Detaching the page sets Parent to null and is ignored; only attaching it reloads
                // the values.
                if (Parent != null) SetValuesFromConfigItemsToControls();
            };

            // Fills both child pages once at construction, before any parent is set.
            SetValuesFromConfigItemsToControls();
        }

        public override void SetValuesFromConfigItemsToControls()
        {
            Logger.Info("Start");
            // Assigning Config makes each child copy the values into its controls straight away.
            exportQuantityConfigCtrl1.Config = config;
            pushQuantityConfigCtrl1.Config = config;
            Logger.Info("Successful");
        }

        public override void SetValuesFromControlsToConfigItems()
        {
            Logger.Info("Start");
            exportQuantityConfigCtrl1.ControlsToConfig();
            pushQuantityConfigCtrl1.ControlsToConfig();
            Logger.Info("Successful");
        }

        private void LocalizeControl()
        {
            tabExport.Text = Resources.ConfigCtrl_tabExport_Text;
            tabPush.Text = Resources.ConfigCtrl_tabPush_Text;
        }
    }
}
