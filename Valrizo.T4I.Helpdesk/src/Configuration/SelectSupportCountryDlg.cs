using System;
using System.Linq;
using System.Windows.Forms;
using Valrizo.T4I.Helpdesk.Properties;

namespace Valrizo.T4I.Helpdesk.Configuration
{
   /// <summary>
   /// Asks for the support country when the helpdesk URLs are not set up. OK with a country copies
   /// both URLs of its row into the config and saves it; otherwise the config stays as it was.
   /// </summary>
   internal sealed class SelectSupportCountryDlg : Form
   {
      public HelpdeskConfig config;

      private readonly Label lblSelectSupportCountry = new Label();
      private readonly ComboBox cmbSelectSupportCountry = new ComboBox();
      private readonly Button btnOK = new Button();
      private readonly Button btnCancel = new Button();

      public SelectSupportCountryDlg()
      {
         Text = Resources.Module_DisplayName;
         FormBorderStyle = FormBorderStyle.FixedDialog;
         StartPosition = FormStartPosition.CenterScreen;
         MinimizeBox = false;
         MaximizeBox = false;
         ClientSize = new System.Drawing.Size(380, 110);

         lblSelectSupportCountry.Name = "lblSelectSupportCountry";
         lblSelectSupportCountry.Text = Resources.HelpdeskConfigCtrl_lblSelectSupportCountry_Text;
         lblSelectSupportCountry.SetBounds(12, 12, 356, 20);

         cmbSelectSupportCountry.Name = "cmbSelectSupportCountry";
         cmbSelectSupportCountry.DropDownStyle = ComboBoxStyle.DropDownList;
         cmbSelectSupportCountry.SetBounds(12, 38, 356, 21);
         cmbSelectSupportCountry.Items.AddRange(Helpdesk.SupportCountryInfos.ToArray<object>());

         btnOK.Name = "btnOK";
         btnOK.Text = "OK";
         btnOK.DialogResult = DialogResult.OK;
         btnOK.SetBounds(212, 75, 75, 23);
         btnOK.Click += btnOK_Click;

         btnCancel.Name = "btnCancel";
         btnCancel.Text = "Cancel";
         btnCancel.DialogResult = DialogResult.Cancel;
         btnCancel.SetBounds(293, 75, 75, 23);

         Controls.AddRange(new Control[] { lblSelectSupportCountry, cmbSelectSupportCountry, btnOK, btnCancel });
         AcceptButton = btnOK;
         CancelButton = btnCancel;
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         // As in HelpdeskConfigCtrl, only the two URLs take the country's values; the screenshot
         // prefix is kept.
         SupportCountryInfo item = cmbSelectSupportCountry.SelectedItem as SupportCountryInfo;
         if (item == null) return;

         config.HelpdeskUrl = item.HelpdeskUrl;
         config.TeamViewerQsUrl = item.TeamViewerQsUrl;
         config.Save();
      }
   }
}
