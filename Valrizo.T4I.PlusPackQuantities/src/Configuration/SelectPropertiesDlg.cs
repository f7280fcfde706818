/*
 * Dialog that wraps a property selector control with OK and Cancel buttons. The constructor gives
 * the selector its provider and pre-checks the supplied list. After the dialog closes, the caller
 * reads the checked items back through GetCheckedPropertyInfos. The buttons carry DialogResult
 * values, so ShowDialog returns OK or Cancel without click handlers.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.PlusPackQuantities.PropertiesSelector;
using Valrizo.T4I.Types.Impl.PropertiesSelector;

namespace Valrizo.T4I.PlusPackQuantities.Configuration
{
    /// <summary>
    /// Lets the user check the properties exported with each part.
    /// </summary>
    public class SelectPropertiesDlg : Form
    {
        private readonly LocalizedPropertyInfoSelectorCtrl propertyInfoSelectorCtrl1 = new LocalizedPropertyInfoSelectorCtrl { Name = "propertyInfoSelectorCtrl1", Dock = DockStyle.Fill };
        private readonly Button btnOK = new Button { Name = "btnOK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly Button btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public SelectPropertiesDlg(IPropertyInfoCollectionsProvider provider, List<PropertyInfo> checkedInfos)
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            // Both buttons dock Right, and WinForms docks the last-added control first, so Cancel
            // sits at the far right with OK to its left.
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // The Fill-docked selector is added before the bottom panel, so the panel claims its
            // 30 pixels first and the selector fills the rest.
            Controls.Add(propertyInfoSelectorCtrl1);
            Controls.Add(buttons);
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 420;
            Height = 480;

            Text = Resources.SelectPropertiesDlg_Text;
            btnOK.Text = Resources.OK;
            btnCancel.Text = Resources.Cancel;
            propertyInfoSelectorCtrl1.NewUserPropertyText = Resources.PropertyInfoSelectorCtrl_NewUserPropertyText;
            propertyInfoSelectorCtrl1.PropertyInfoProvider = provider;
            propertyInfoSelectorCtrl1.SetCheckedPropertyInfos(checkedInfos);
        }

        /// <summary>
        /// Returns the selector's state when called, whichever button closed the dialog, so callers
        /// should check DialogResult first.
        /// </summary>
        public List<PropertyInfo> GetCheckedPropertyInfos() => propertyInfoSelectorCtrl1.GetCheckedPropertyInfos();
    }
}
