/*
 * Draws one line segment as two overlapping Line shapes with shared endpoints: a visible one that
 * takes the stroke settings, and a transparent one three times as thick laid over it.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace DanteControllerFlow.ChannelView
{
        public class FlowLine : Canvas
        {
                private Line _content = new Line();
                private Line _background = new Line();

                public FlowLine()
                {
                        // A transparent stroke is still non-null, so WPF hit-tests it even though
                        // nothing shows.
                        _background.Stroke = Brushes.Transparent;
                        Children.Add(_content);
                        // Added last, so it sits above the visible line.
                        Children.Add(_background);
                }

                /// <summary>
                /// Endpoint setters write both lines so they stay aligned, and getters read the
                /// visible one.
                /// </summary>
                public double X1 { get { return _content.X1; } set { _content.X1 = _background.X1 = value; } }
                public double Y1 { get { return _content.Y1; } set { _content.Y1 = _background.Y1 = value; } }
                public double X2 { get { return _content.X2; } set { _content.X2 = _background.X2 = value; } }
                public double Y2 { get { return _content.Y2; } set { _content.Y2 = _background.Y2 = value; } }

                public Brush Stroke { get { return _content.Stroke; } set { _content.Stroke = value; } }
                public double StrokeThickness { get { return _content.StrokeThickness; } set { _background.StrokeThickness = 3 * (_content.StrokeThickness = value); } }
                public DoubleCollection StrokeDashArray { get { return _content.StrokeDashArray; } set { _content.StrokeDashArray = value; } }
        }
}
