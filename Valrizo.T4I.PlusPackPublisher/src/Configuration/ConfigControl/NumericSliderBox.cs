/*
 * Pairs a text box with a DoubleTrackBar and labels for the description, units and bounds. The
 * track bar holds the value and the text box mirrors it. Dragging the slider writes the track bar
 * value into the text box. Its TextChanged handler parses that text, clamps it to Minimum and
 * Maximum, and sets Value, which updates both controls. The bound labels carry the units suffix,
 * so changing Units redraws them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public partial class NumericSliderBox : UserControl
    {
        private readonly EventHandler onValueChanged;

        private string text = "Empy text";

        public NumericSliderBox()
        {
            InitializeComponent();
        }

        public event EventHandler ValueChanged
        {
            // Subscribers are attached straight to the text box's TextChanged, so they fire on
            // every text change, including half-typed input and the control's own rewrites.
            add => tbValue.TextChanged += value;
            remove => tbValue.TextChanged -= value;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            onValueChanged?.Invoke(this, e);
        }

        [System.ComponentModel.Browsable(true)]
        public string Description
        {
            get => text;
            set
            {
                text = value;
                lblLabel.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public double Minimum
        {
            get => doubleTrackBar1.MinimumDouble;
            set
            {
                doubleTrackBar1.MinimumDouble = value;
                // The label joins the value and units with no space, e.g. 0.0001 and "mm" give
                // "0.0001mm".
                lblMinValue.Text = $"{value}{Units}";
            }
        }

        [System.ComponentModel.Browsable(true)]
        public double Maximum
        {
            get => doubleTrackBar1.MaximumDouble;
            set
            {
                doubleTrackBar1.MaximumDouble = value;
                lblMaxValue.Text = $"{value}{Units}";
            }
        }

        [System.ComponentModel.Browsable(true)]
        public double Value
        {
            get => doubleTrackBar1.ValueDouble;
            set
            {
                doubleTrackBar1.ValueDouble = value;
                // Setting the text re-enters tbValue_TextChanged, which parses and clamps the new
                // string.
                tbValue.Text = value.ToString();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string Units
        {
            get => lblUnits.Text;
            set
            {
                lblUnits.Text = value;
                // Reassigning the bounds to themselves rebuilds their labels with the new units
                // suffix.
                Minimum = Minimum;
                Maximum = Maximum;
            }
        }

        public double SmallChange
        {
            get => doubleTrackBar1.SmallChangeDouble;
            set => doubleTrackBar1.SmallChangeDouble = value;
        }

        public double LargeChange
        {
            get => doubleTrackBar1.LargeChangeDouble;
            set => doubleTrackBar1.LargeChangeDouble = value;
        }

        public int DecimalPlaces { get; internal set; }

        public decimal Increment { get; internal set; }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The slider's value goes through the text box, so the same parse and clamp path runs
            // as for typed input.
            tbValue.Text = doubleTrackBar1.ValueDouble.ToString();
        }

        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            // Parses in the current culture first, then invariantly, so "0.005" is also read where
            // the comma is the decimal mark; text that fails both reverts to the current Value.
            if (!double.TryParse(tbValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var newValue))
            {
                // try parse on dot
                if (!double.TryParse(tbValue.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out newValue))
                {
                    tbValue.Text = Value.ToString();
                    return;
                }
            }

            if (newValue > Maximum)
            {
                // Above the top bound the value is clamped and the text rewritten, e.g. Maximum
                // 0.01 and typed "0.5" give 0.01.
                newValue = Maximum;
                tbValue.Text = newValue.ToString();
            }

            if (newValue < Minimum)
            {
                newValue = Minimum;
                // While the user types, only the slider moves to Minimum and the text is left
                // alone, so a partial entry such as "0.00" on the way to "0.005" is not
                // overwritten.
                if (tbValue.Focused)
                {
                    doubleTrackBar1.ValueDouble = newValue;
                    return;
                }
                tbValue.Text = newValue.ToString();
            }

            // Commits the parsed and clamped value to the track bar and the text box.
            Value = newValue;
        }
    }
}
