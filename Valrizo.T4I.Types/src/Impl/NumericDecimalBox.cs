/*
 * Like NumericBox, but for a double: each change is parsed in the UI culture and then in the
 * invariant one, and text that fails both is replaced by the last good value, with the caret moved
 * to the end.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Valrizo.T4I.Types.Impl
{
    public class NumericDecimalBox : TextBox
    {
        private double value;

        public double Maximum { get; set; } = 0.01;
        public double Minimum { get; set; } = 0.0001;

        public NumericDecimalBox()
        {
            this.TextChanged += NumericBox_TextChanged;
        }

        private void NumericBox_TextChanged(object sender, System.EventArgs e)
        {
            // NumberStyles.Any also accepts currency symbols; thousands separators are accepted only
            // by the invariant fallback.
            if (double.TryParse(this.Text, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out double result))
            {
                value = result; 
            }
            else if (double.TryParse(this.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out result)) 
            {
                value = result;
            }
            else
            {
                // The setter rewrites Text, which raises this handler again; the G17 text then
                // parses, so the repeat stops there.
                Value = value;
                this.SelectionStart = this.Text.Length;
                this.SelectionLength = 0; 
            }
        }

        public double Value
        {
            get { return this.value; }
            // The invariant text uses a '.' decimal point, so under de-DE a value such as 0.5
            // fails the first parse and the invariant fallback reads it back.
            set { this.Text = value.ToString("G17", CultureInfo.InvariantCulture); }
        }

    }
}
