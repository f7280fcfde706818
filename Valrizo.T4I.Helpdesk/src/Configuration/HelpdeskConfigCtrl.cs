/*
 * This settings page copies three helpdesk values between a HelpdeskConfig and its text boxes, in
 * either direction. On load it fills the country combo, applies localized labels and reloads the
 * boxes from the config. Picking a country overwrites only the two URL boxes. Those edits reach
 * the config only when SetValuesFromControlsToConfigItems runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Helpdesk.Properties;
using Valrizo.T4I.Types;
using log4net;

namespace Valrizo.T4I.Helpdesk.Configuration
{
   public sealed partial class HelpdeskConfigCtrl : ConfigControl
   {
      private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

      /// <summary>
      /// This is null when the control is built with the parameterless constructor. Both copy
      /// methods then log a warning and do nothing.
      /// </summary>
      private HelpdeskConfig c;

      public HelpdeskConfigCtrl()
      {
         InitializeComponent();
      }

      public HelpdeskConfigCtrl(HelpdeskConfig config) : base(config)
      {
         c = config;
         // InitializeComponent must run first so the text boxes exist before values are copied
         // into them.
         InitializeComponent();
         SetValuesFromConfigItemsToControls();
      }

      public override void SetValuesFromConfigItemsToControls()
      {
         Logger.Info("Start");

         if (c == null)
         {
            Logger.Warn("Config is null");
            return;
         }

         tbHelpdeskUrl.Text = c.HelpdeskUrl;
         tbScreenCapturePrefix.Text = c.ScreenCapturePrefix;
         tbTeamViewerQsUrl.Text = c.TeamViewerQsUrl;

         Logger.Info("Successful");
      }

      public override void SetValuesFromControlsToConfigItems()
      {
         Logger.Info("Start");

         if (c == null)
         {
            Logger.Warn("Config is null");
            return;
         }

         c.HelpdeskUrl = tbHelpdeskUrl.Text;
         c.ScreenCapturePrefix = tbScreenCapturePrefix.Text;
         c.TeamViewerQsUrl = tbTeamViewerQsUrl.Text;

         Logger.Info("Successful");
      }

      private void HelpdeskConfigCtrl_Load(object sender, EventArgs e)
      {
         Logger.Info("Start");

         FillSupportCountryCombo();

         LocalizeControl();
         // Reloads the boxes from the config at load time, overwriting anything set between
         // construction and load.
         SetValuesFromConfigItemsToControls();

         Logger.Info("Successful");
      }

      private void FillSupportCountryCombo()
      {
         // Cleared first so that repeated Load events do not add duplicate countries.
         cmbSelectSupportCountry.Items.Clear();
         // The items are the SupportCountryInfo objects themselves, and the combo displays each
         // one through ToString, which returns its country name.
         cmbSelectSupportCountry.Items.AddRange(Helpdesk.SupportCountryInfos.ToArray<object>());
      }

      private void LocalizeControl()
      {
         lblHelpdeskUrl.Text = Resources.HelpdeskConfigCtrl_lblHelpdeskUrl_Text;
         lblScreenCapturePrefix.Text = Resources.HelpdeskConfigCtrl_lblScreenCapturePrefix_Text;
         lblTeamViewerQsUrl.Text = Resources.HelpdeskConfigCtrl_lblTeamViewerQsUrl_Text;
         gbSetDefaultValues.Text = Resources.HelpdeskConfigCtrl_gbSetDefaultValues_Text;
         lblSelectSupportCountry.Text = Resources.HelpdeskConfigCtrl_lblSelectSupportCountry_Text;
      }

      private void cmbSelectSupportCountry_SelectedIndexChanged(object sender, EventArgs e)
      {
         SupportCountryInfo item = cmbSelectSupportCountry.SelectedItem as SupportCountryInfo;
         // SelectedItem is null, or the cast fails, when no valid country is selected; the boxes
         // are then left alone.
         if (item == null) return;

         // The screenshot prefix is not part of a country's defaults and stays unchanged.
         tbHelpdeskUrl.Text = item.HelpdeskUrl;
         tbTeamViewerQsUrl.Text = item.TeamViewerQsUrl;
      }
   }

   /// <summary>
   /// Holds the default helpdesk and TeamViewer URLs for one support country, listed in the combo
   /// under its country name.
   /// </summary>
   class SupportCountryInfo
   {
      public SupportCountryInfo(string country, string helpdeskUrl, string teamViewerQsUrl)
      {
         Country = country;
         HelpdeskUrl = helpdeskUrl;
         TeamViewerQsUrl = teamViewerQsUrl;
      }

      public string HelpdeskUrl { get; set; }

      public string TeamViewerQsUrl { get; set; }

      public string Country { get; set; }

      public override string ToString() => Country;
   }
}
