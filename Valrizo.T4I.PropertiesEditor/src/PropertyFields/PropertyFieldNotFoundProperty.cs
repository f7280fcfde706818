using System.Windows.Forms;
using log4net;
using Inventor;
using TextBox = System.Windows.Forms.TextBox;
namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    /// <summary>
    /// tridy pro reprezentaci hodnot s UI.
    /// Pouzite pro nastaveni jednotlivych hodnot ve formulari pri zobrazeni.
    /// </summary>
    public class PropertyFieldNotFoundProperty : PropertyFieldBase
    {
        private TextBox textBox = new TextBox();
        /// <summary>
        /// Shows the property name with a fixed "not found" text, so the user sees which configured
        /// property is missing.
        /// </summary>
        public PropertyFieldNotFoundProperty(iPropertyInfo pInfo, int labelWidth) :
            base(pInfo.PropertyName, "Vlastnost nenalezena", labelWidth)
        {
        }

        /// <summary>
        /// Nothing to write back, because there is no document property behind this field.
        /// </summary>
        public override void Save()
        {
        }

        /// <summary>
        /// Contains textbox control
        /// </summary>
        protected override Control PropertyControl 
        {
            get
            {
                // Disabled on every access, so the box can never be edited, whoever asks for it.
                textBox.Enabled=false;
                return textBox;
            }
        }

        protected override void SetControlValue(Property prop)
        {
        }
    }
}
