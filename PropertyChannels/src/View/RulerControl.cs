using System.Windows;
using System.Windows.Media;

namespace PropertyChannels.View
{
    /// <summary>
    /// The ruler beside the custom beam plan: a tick every ten pixels (one unit of the plan),
    /// a longer one every fifty, along its length in the given orientation.
    /// </summary>
    public class RulerControl : FrameworkElement
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            "Orientation", typeof(enumOrientation), typeof(RulerControl),
            new FrameworkPropertyMetadata(enumOrientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsRender));

        public enumOrientation Orientation
        {
            get { return (enumOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Pen pen = new Pen(Brushes.Gray, 1);
            bool horizontal = Orientation == enumOrientation.Horizontal;
            double length = horizontal ? ActualWidth : ActualHeight;
            double depth = horizontal ? ActualHeight : ActualWidth;
            for (int position = 0; position <= length; position += 10)
            {
                double tick = (position % 50 == 0) ? depth : depth / 2;
                Point start = horizontal ? new Point(position, depth) : new Point(depth, position);
                Point end = horizontal ? new Point(position, depth - tick) : new Point(depth - tick, position);
                drawingContext.DrawLine(pen, start, end);
            }
        }
    }
}
