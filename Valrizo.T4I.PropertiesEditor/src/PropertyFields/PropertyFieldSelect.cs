using System.Windows.Forms;
using log4net;
using Inventor;
namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    /// <summary>
    /// tridy pro reprezentaci hodnot s UI.
    /// Pouzite pro nastaveni jednotlivych hodnot ve formulari pri zobrazeni.
    /// </summary>
    public class PropertyFieldSelect : PropertyFieldBase
    {
        private ComboBox comboBox = new ComboBox();

        public PropertyFieldSelect(Property prop, int labelWidth, string[] items, iPropertyInfo propInfo, 
            Document document) : base(prop, labelWidth, propInfo, document)
        {
            // The pick list comes from the configured values of the property info.
            comboBox.Items.AddRange(items);
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Suggests and completes from the list items while typing, but typed text outside the
            // list is still allowed.
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>
        /// Saves field value to parameter
        /// </summary>
        public override void Save()
        {
            if (oProp == null) return;
            if (!ControlEnabled) return;
            
            // Saves the typed text, not only the selected item, so values outside the list are
            // written as typed.
            oProp.Value = comboBox.Text;
        }

        /// <summary>
        /// Contains combobox control
        /// </summary>
        protected override Control PropertyControl
        {
            get{ return comboBox;}
        }

        protected override void SetControlValue(Property prop)
        {
            // A null property leaves the combo box empty.
            if (prop == null) return;
            comboBox.Text = prop.Value.ToString();
        }
    }
}
