/*
 * Date row whose editor is a `DateTimePicker` with a check box; checked means the property holds a
 * date. The picker is created lazily on first `PropertyControl` access, which the base constructor
 * triggers. `Save` writes only when the property exists and the editor is enabled.
 */
using System.Windows.Forms;
using Inventor;


namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public class PropertyFieldDate :PropertyFieldBase
    {
        private DateTimePicker dtp;
        public PropertyFieldDate(Property prop, int labelWidth, iPropertyInfo propInfo, Document document ) : base( prop, labelWidth , propInfo, document )
        {
        }

        protected override Control PropertyControl
        {
            get
            {
                if (this.dtp == null)
                {
                    createDTP();
                }
                return dtp;
            }
        }

        public override void Save()
        {
            if(this.oProp == null)
            {
                return;
            }

            if (this.ControlEnabled)
            {
                if (dtp.Checked)
                {
                    this.oProp.Value = dtp.Value;
                }
                else
                {
                    // Unchecked writes the fixed date 1601-01-01 rather than removing the value.
                    // Read back, that value casts to `DateTime` and shows as checked.
                    this.oProp.Value = new System.DateTime(1601, 1, 1);
                }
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
                // Reads `oProp`, which the base constructor set to the same object as `prop`
                // before this call. A non-`DateTime` value falls to the catch, which shows now and
                // leaves the box unchecked.
                this.dtp.Value = (System.DateTime)(oProp.Value);
                this.dtp.Checked = true;
            }
            catch
            {
                this.dtp.Value = System.DateTime.Now;
                this.dtp.Checked = false;
            }
        }

        private void createDTP()
        {
            this.dtp = new DateTimePicker();
            this.dtp.ShowCheckBox = true;
        }
    }
}
