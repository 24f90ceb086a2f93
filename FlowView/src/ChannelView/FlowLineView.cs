using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using FlowView.InternalModel;

namespace FlowView.Route.FlowLine.View
{
    /// <summary>
    /// A route's line on the canvas: a polyline through the route's points, from its output node's
    /// connector to its input node's. The route sets its stroke, thickness, dashes and opacity and
    /// hands on each change of its points; a mouse hover draws it one unit thicker.
    /// </summary>
    public class FlowLineView : Shape
    {
        public static readonly DependencyProperty PointListProperty = DependencyProperty.Register(
            "PointList", typeof(PointCollection), typeof(FlowLineView),
            new FrameworkPropertyMetadata(new PointCollection(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        private bool _isMouseHovering;

        public FlowLineView(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
            StrokeLineJoin = PenLineJoin.Round;
        }

        /// <summary>The points the line runs through, in order.</summary>
        public PointCollection PointList
        {
            get { return (PointCollection)GetValue(PointListProperty); }
            set { SetValue(PointListProperty, value); }
        }

        protected override Geometry DefiningGeometry
        {
            get { return PolylineGeometry(PointList); }
        }

        /// <summary>
        /// The open polyline through the points (none for fewer than two); the line tool's
        /// CustomLineView draws its line with it too.
        /// </summary>
        internal static Geometry PolylineGeometry(PointCollection points)
        {
            var geometry = new StreamGeometry();
            if (points != null && points.Count > 1)
            {
                using (StreamGeometryContext context = geometry.Open())
                {
                    context.BeginFigure(points[0], false, false);
                    for (int i = 1; i < points.Count; i++)
                    {
                        context.LineTo(points[i], true, true);
                    }
                }
            }
            geometry.Freeze();
            return geometry;
        }

        /// <summary>Moves the line's first point.</summary>
        public void UpdateHead(Point head)
        {
            if (PointList.Count > 0)
            {
                var points = PointList.Clone();
                points[0] = head;
                PointList = points;
            }
        }

        /// <summary>Moves the line's last point.</summary>
        public void UpdateTail(Point tail)
        {
            if (PointList.Count > 0)
            {
                var points = PointList.Clone();
                points[points.Count - 1] = tail;
                PointList = points;
            }
        }

        /// <summary>Takes all the line's points anew.</summary>
        public void UpdateEntire(List<Point> points)
        {
            PointList = new PointCollection(points);
        }

        /// <summary>Draws the line one unit thicker while the mouse is over it.</summary>
        public void HightlightWhenMouseHover(bool isMouseHovering)
        {
            if (_isMouseHovering != isMouseHovering)
            {
                _isMouseHovering = isMouseHovering;
                StrokeThickness += isMouseHovering ? 1 : -1;
            }
        }
    }
}
