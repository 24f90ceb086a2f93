using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using FlowView.Route.FlowLine.View;

namespace FlowView.Tools.LineTool.View
{
    /// <summary>
    /// The line of a route being reshaped on the line tool's canvas: a polyline through its view
    /// model's points, drawn in the route's style.
    /// </summary>
    public class CustomLineView : Shape
    {
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register(
            "Points", typeof(PointCollection), typeof(CustomLineView),
            new FrameworkPropertyMetadata(new PointCollection(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public PointCollection Points
        {
            get { return (PointCollection)GetValue(PointsProperty); }
            set { SetValue(PointsProperty, value); }
        }

        protected override Geometry DefiningGeometry
        {
            get { return FlowLineView.PolylineGeometry(Points); }
        }
    }
}
