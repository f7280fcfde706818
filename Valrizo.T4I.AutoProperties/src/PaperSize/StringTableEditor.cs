/*
 * Plugs DrawingFormatsDlg into a property grid as the drop-down editor for the format-table
 * string.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    internal class StringTableEditor : UITypeEditor
    {

        /// <summary>
        /// DropDownControl blocks until the drop-down closes, here through the dialog's OK button,
        /// so ctrl.Value is read only after editing ends; without an editor service the value comes
        /// back unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {

            if (!(provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService edSvc))
            {
                return value;
            }

            DrawingFormatsDlg ctrl = new DrawingFormatsDlg(value.ToString(), edSvc);
            edSvc.DropDownControl(ctrl);
            return ctrl.Value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {

            return UITypeEditorEditStyle.DropDown;
        }
    }
}
