/*
 * Lays out a frequency response chart with a logarithmic frequency axis and a linear gain axis
 * from −18 to +18 dB. The constructor builds gain and frequency labels plus horizontal and
 * vertical grid lines. SizeChanged must run first: it stores the chart size, derives pixels per dB
 * and per decade, and positions every line and label. GetX/GetFrequency and GetY/GetGain are
 * inverse pairs that convert between chart coordinates and filter values using those scales.
 */
using RmrProtocol_V10;
using System;
using System.Collections.ObjectModel;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class LogGraphVM : ViewModelBase
    {
        #region Fields

        double _vScale;
        double _hScale;
        /// <summary>
        /// Number of decades the axis spans: log10(20000) − log10(20) = 3.
        /// </summary>
        readonly double logWidth;

        readonly int GainMax = 18;
        readonly int GainMin = -18;
        int[] HertzLines = new int[] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 20000 };
        public double chartHeight;
        public double chartWidth;

        #endregion Fields

        #region Properties
        public ObservableCollection<GraphLine> GraphLines { get; }

        public ObservableCollection<GraphMark> GainMarks { get; }

        public ObservableCollection<GraphMark> HertzMarks { get; }

        #endregion

        public LogGraphVM()
        {
            this.logWidth = Math.Log10(HertzLines[HertzLines.Length - 1]) - Math.Log10(HertzLines[0]);

            GainMarks = new ObservableCollection<GraphMark>();
            // This gives 19 labels, from −18 to +18 in steps of 2 dB.
            for (int i = GainMin; i <= GainMax; i += 2)
            {
                GainMarks.Add(new GraphMark(i));
            }

            HertzMarks = new ObservableCollection<GraphMark>()
            {
                new GraphMark(20),
                new GraphMark(50),
                new GraphMark(100),
                new GraphMark(200),
                new GraphMark(500),
                new GraphMark(1000),
                new GraphMark(2000),
                new GraphMark(5000),
                new GraphMark(10000),
                new GraphMark(20000)
            };

            GraphLines = new ObservableCollection<GraphLine>();
            // This gives 35 horizontal lines, from −17 to +17 dB, followed by the 28 vertical
            // lines in HertzLines.
            for (int c = GainMin + 1; c < GainMax; c++)
            {
                var line = new GraphLine
                {
                    // different line for 0
                    StrokeThickness = c == 0 ? 1 : .5,
                    Decibels = c
                };
                GraphLines.Add(line);
            }
            foreach (var hertz in HertzLines)
            {
                var line = new GraphLine
                {
                    StrokeThickness = .5,
                    Frequency = hertz
                };
                GraphLines.Add(line);
            }

        }

        internal void SizeChanged(double w, double h)
        {
            chartWidth = w;
            chartHeight = h;


            // For example, with w=930 and h=512.5, _vScale ≈ 14.24 px per dB and _hScale = 310 px
            // per decade.
            _vScale = chartHeight / (GainMax - GainMin);
            _hScale = chartWidth / logWidth;

            foreach (GraphLine line in GraphLines)
            {
                // A nonzero Frequency marks a vertical line. For example, 1000 Hz lands at (3 −
                // 1.301) × 310 ≈ 526.7 px.
                if (line.Frequency != 0)
                {
                    var x = (Math.Log10(line.Frequency) - Math.Log10(HertzLines[0])) * _hScale;
                    line.SetPoints(x, x, 0, chartHeight);
                }
                else
                {
                    // Line c lands where GetY puts −c. Because the dB range is symmetric, the set
                    // of heights matches GetY's, with 0 dB at mid-height.
                    var y = (line.Decibels + GainMax) * _vScale;
                    line.SetPoints(0, chartWidth, y, y);
                }
            }
            foreach (GraphMark mark in GainMarks)
            {
                // Labels are shifted by fixed offsets of 6 and 8 px from their computed positions.
                mark.SetMargin(GetY(mark.mark) - 6);
            }
            foreach (GraphMark mark in HertzMarks)
            {
                mark.SetMargin(GetX(mark.mark) - 8);
            }
            // Listeners are notified under the name "SizeChanged" rather than a property name.
            RaisePropertyChanged("SizeChanged");
        }

        /// <summary>
        /// returns x value based on frequency
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        internal double GetX(double x)
        {
            // The axis starts at WFilter.Frequency_Min, and each decade above it adds _hScale
            // pixels.
            return (Math.Log10(x) - Math.Log10((double)RoomRWrappers.WFilter.Frequency_Min)) * _hScale;
        }

        /// <summary>
        /// returns frequency based on x value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal float GetFrequency(double value)
        {
            // This inverts GetX: 10 raised to log10(Frequency_Min) plus x divided by _hScale.
            return (float)Math.Pow(10, Math.Log10((double)RoomRWrappers.WFilter.Frequency_Min) + (value / _hScale));
        }

        /// <summary>
        ///  returns y value based on gain
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        internal double GetY(double gain)
        {
            // Positive gain moves up from mid-height. For example, 6 dB with h=512.5 gives 256.25
            // − 6 × 14.24 ≈ 170.8.
            return (chartHeight / 2.0) - (gain * _vScale);
        }

        /// <summary>
        /// returns gain based on y value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal float GetGain(double value)
        {
            // This inverts GetY. Both scales are zero until SizeChanged has run, so calling this
            // earlier divides by zero.
            return (float)((chartHeight / 2 - value) / _vScale);
        }

    }
}
