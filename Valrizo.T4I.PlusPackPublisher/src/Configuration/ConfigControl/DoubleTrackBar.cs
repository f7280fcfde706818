using System;
using System.Windows.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    /// <summary>
    /// A track bar over a range of doubles: one tick of the underlying int track bar is one
    /// SmallChangeDouble. ValueDouble keeps the value as it was set; the thumb shows the nearest
    /// tick inside the range.
    /// </summary>
    public class DoubleTrackBar : TrackBar
    {
        private double minimumDouble;
        private double maximumDouble;
        private double smallChangeDouble = 1;
        private double largeChangeDouble = 1;
        private double valueDouble;

        public double MinimumDouble
        {
            get => minimumDouble;
            set
            {
                minimumDouble = value;
                UpdateTrack();
            }
        }

        public double MaximumDouble
        {
            get => maximumDouble;
            set
            {
                maximumDouble = value;
                UpdateTrack();
            }
        }

        public double SmallChangeDouble
        {
            get => smallChangeDouble;
            set
            {
                smallChangeDouble = value;
                UpdateTrack();
            }
        }

        public double LargeChangeDouble
        {
            get => largeChangeDouble;
            set
            {
                largeChangeDouble = value;
                UpdateTrack();
            }
        }

        public double ValueDouble
        {
            get => valueDouble;
            set
            {
                valueDouble = value;
                UpdateTrack();
            }
        }

        private int Ticks(double value) => smallChangeDouble > 0 ? (int)Math.Round(value / smallChangeDouble) : 0;

        /// <summary>
        /// The thumb moved by the user: the value follows the tick it stands on.
        /// </summary>
        protected override void OnScroll(EventArgs e)
        {
            valueDouble = minimumDouble + Value * smallChangeDouble;
            base.OnScroll(e);
        }

        private void UpdateTrack()
        {
            var max = Math.Max(0, Ticks(maximumDouble - minimumDouble));
            Minimum = 0;
            Maximum = max;
            SmallChange = 1;
            LargeChange = Math.Max(1, Ticks(largeChangeDouble));
            TickFrequency = Math.Max(1, max / 10);
            Value = Math.Min(max, Math.Max(0, Ticks(valueDouble - minimumDouble)));
        }
    }
}
