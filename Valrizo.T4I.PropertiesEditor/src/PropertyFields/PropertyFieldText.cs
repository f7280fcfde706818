/*
 * Plain text field: a text box shows the property's value and writes its text back on save.
 */
using System.Windows.Forms;
using log4net;
using Inventor;
using TextBox = System.Windows.Forms.TextBox;
namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    /// <summary>
    /// tridy pro reprezentaci hodnot s UI
    /// </summary>
    public class PropertyFieldText : PropertyFieldBase
    {
        private TextBox textBox = new TextBox();

        public PropertyFieldText(Property prop, int labelWidth, iPropertyInfo propInfo, 
            Document document) : base(prop, labelWidth, propInfo, document)
        {
        }

        public override void Save()
        {
            // This check comes first because the factory disables fields whose property was not
            // found, and those fields carry a null property.
            if (!ControlEnabled) return;
            if (isExpression(oProp)) return;
            oProp.Value = textBox.Text;            
        }

        protected override Control PropertyControl { get{ return textBox;}}

        protected override void SetControlValue(Property prop)
        {
            // A null property shows an empty box.
            textBox.Text = prop == null? "" : prop.Value.ToString();
        }
    }
}
