/*
 * Boolean row whose editor is a drop-down list holding the items `true` and `false`. The combo is
 * created on the first `PropertyControl` access, which happens inside the base constructor, so it
 * exists when `SetControlValue` runs. `Save` writes the selected value only when the editor is
 * enabled and the property exists.
 */
using Inventor;
using System.Windows.Forms;

namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public class PropertyFieldBoolean : PropertyFieldBase
    {
        private ComboBox cmbBool;

        public PropertyFieldBoolean(Property prop, int labelWidth, iPropertyInfo propInfo, Document document ) : base(prop, labelWidth, propInfo, document)
        {
        }
        
        public override void Save()
        {
            if (this.ControlEnabled)
            {
                if (this.oProp != null)
                {
                    // The items are boxed `bool` values and the list style allows no typed text,
                    // so the selected item unboxes to `bool`.
                    this.oProp.Value = (bool)this.cmbBool.SelectedItem;
                }
            }
        }

        protected override Control PropertyControl
        {
            get
            {
                if (cmbBool == null)
                {
                    CreateCmbBool();
                }
                return cmbBool;
            }
        }
        protected override void SetControlValue(Property prop)
        {
            if (prop == null)
            {
                return;
            }
            try
            {
                this.cmbBool.SelectedItem = (bool)(prop.Value);
            }
            catch
            {
                // A value that is not a `bool` makes the cast throw, and the row shows `true`. For
                // example, the string "yes" is shown as `true`.
                this.cmbBool.SelectedItem = true;
            }

        }

        private  void CreateCmbBool()
        {
            cmbBool = new ComboBox();
            cmbBool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBool.Items.Add(true);
            cmbBool.Items.Add(false);
            // `true` is preselected, so a missing property also shows `true`.
            cmbBool.SelectedItem = true;
        }
    }
}
