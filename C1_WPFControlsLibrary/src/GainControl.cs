using System.Windows;
using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// The suite's gain fader: a vertical slider whose value moves in steps of Increment.
    /// </summary>
    public class GainControl : Slider
    {
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
            "Increment", typeof(double), typeof(GainControl),
            new FrameworkPropertyMetadata(1.0, OnIncrementChanged));

        public GainControl()
        {
            Orientation = Orientation.Vertical;
            IsSnapToTickEnabled = true;
            SmallChange = Increment;
            TickFrequency = Increment;
        }

        /// <summary>
        /// The step of the value.
        /// </summary>
        public double Increment
        {
            get { return (double)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        private static void OnIncrementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GainControl control = (GainControl)d;
            control.SmallChange = (double)e.NewValue;
            control.TickFrequency = (double)e.NewValue;
        }
    }
}
