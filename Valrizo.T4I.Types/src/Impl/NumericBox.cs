/*
 * A TextBox that holds the last decimal its text parsed as. Each change is tried in the current UI
 * culture and then in the invariant one. Text that fails both, even empty text, is replaced by the
 * last good value, with the caret moved to the end.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Valrizo.T4I.Types.Impl
{
    public class NumericBox : TextBox
    {
        private decimal value;

        public decimal Maximum { get; set; } = 100;

        public NumericBox()
        {
            this.TextChanged += NumericBox_TextChanged;
        }

        private void NumericBox_TextChanged(object sender, System.EventArgs e)
        {
            if (decimal.TryParse(this.Text, NumberStyles.Float, CultureInfo.CurrentUICulture, out decimal result))
            {
                value = result; 
            }
            else if (decimal.TryParse(this.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out result)) 
            {
                value = result;
            }
            else
            {
                Value = value;
                this.SelectionStart = this.Text.Length;
                this.SelectionLength = 0; 
            }
        }

        public decimal Value
        {
            get { return this.value; }
            set { this.Text = value.ToString(CultureInfo.CurrentUICulture); }
        }

        public decimal Minimum { get; set; }
    }
}
