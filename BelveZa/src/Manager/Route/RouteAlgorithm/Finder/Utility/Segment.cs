/*
 * Holds a segment both as its given endpoints (RealStartPoint, RealEndPoint) and as the corners of
 * its bounding box (StartPoint, EndPoint), with flags for horizontal, vertical, single-point and
 * reversed direction. For a horizontal, vertical or single-point segment, the box corners are the
 * endpoints in increasing order; for a diagonal segment, they are not points of the segment.
 * Projection works on the box-corner form.
 */
using System;
using System.Windows;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility
{
    public class Segment
    {
        private Point _startPoint, _endPoint;
        private Point _realStartPoint, _realEndPoint;
        public Rect Bounds;
        public Boolean IsHorizontalSegment, IsVerticalSegment;
        public Boolean IsReverseSegment, IsAPoint;

        /// <summary>
        /// Setting StartPoint or EndPoint also updates whichever real endpoint it maps to under
        /// IsReverseSegment, but leaves Bounds and the direction flags as the constructor built
        /// them.
        /// </summary>
        public Point StartPoint
        {
            get { return _startPoint; }
            set
            {
                _startPoint = value;
                if (IsReverseSegment)
                {
                    _realEndPoint = value;
                    return;
                }
                _realStartPoint = value;
            }
        }
        public Point EndPoint
        {
            get { return _endPoint; }
            set
            {
                _endPoint = value;
                if (IsReverseSegment)
                {
                    _realStartPoint = value;
                    return;
                }
                _realEndPoint = value;
            }
        }
        public Point RealStartPoint
        {
            get { return _realStartPoint; }
        }
        public Point RealEndPoint
        {
            get { return _realEndPoint; }
        }

        public Segment(Point startpoint, Point endpoint)
        {
            this._realStartPoint = startpoint;
            this._realEndPoint = endpoint;
            this.Bounds = new Rect(startpoint, endpoint);
            // The box corners are stored directly, so RealStartPoint and RealEndPoint keep the
            // given points. For (10,5)–(2,5) this gives StartPoint (2,5) and EndPoint (10,5).
            this._startPoint = this.Bounds.TopLeft;
            this._endPoint = this.Bounds.BottomRight;
            this.IsAPoint = (startpoint == endpoint);
            this.IsHorizontalSegment = (startpoint.Y == endpoint.Y);
            this.IsVerticalSegment = (startpoint.X == endpoint.X);
            Vector temp = endpoint - startpoint;
            // Reversed when the segment runs toward smaller X or smaller Y, as (10,5) to (2,5)
            // does.
            if (temp.X < 0 || temp.Y < 0)
            {
                this.IsReverseSegment = true;
            }
        }

        /// <summary>
        /// The projection parameter c2/c1 lies in [0,1] exactly when 0 &lt;= c2 &lt;= c1. For
        /// (0,0)–(10,0) and p (4,3): c1 is 100 and c2 is 40, so it returns true with projection
        /// (4,0); outside the segment, projectionPoint stays (-1,-1).
        /// </summary>
        public Boolean IsProjectedPointOnLineSegment(Point p, out Point projectionPoint)
        {
            Vector v = this._endPoint-this._startPoint;
            double c1 = DotProduct(v, v);
            Vector w = p - this._startPoint;
            double c2 = DotProduct(v, w);
            projectionPoint = new Point(-1, -1);
            Boolean inside = ((c2  >= 0) && (c2 <= c1));
            if (inside == true)
            {
                projectionPoint = GetProjectedPointOnLineFast(p, this._startPoint, this._endPoint);
            }
            return inside;
        }


        /// <summary>
        /// Axis-aligned lines take a shortcut: a vertical line keeps p.Y and a horizontal line
        /// keeps p.X. Other lines use the dot-product projection with coordinates truncated to int,
        /// and a zero-length line returns v1.
        /// </summary>
        private Point GetProjectedPointOnLineFast(Point p, Point v1, Point v2)
        {
            Point result = new Point(-1, -1);
            Vector line = v2 - v1;
            bool isHorizontalLine = (line.Y == 0);
            bool isVerticalLine = (line.X == 0);
            if (!(isHorizontalLine && isVerticalLine))//not a point
            {
                if (line.X == 0 && line.Y != 0)
                {
                    result = new Point((v1.X), p.Y);
                }
                else if (line.Y == 0 && line.X != 0)
                {
                    result = new Point((p.X), (v1.Y));
                }
                else
                {
                    Vector distanceVector = p - v1;
                    double dotProduct = DotProduct(line, distanceVector);
                    double lengthLine = (line.X * line.X + line.Y * line.Y);
                    result = new Point((int)(v1.X + (dotProduct * line.X) / lengthLine), (int)(v1.Y + (dotProduct * line.Y) / lengthLine));
                }
            }
            else
            {
                result = v1;
            }
            return result;
        }

        /// <summary>
        /// Vector.Multiply on two vectors returns their dot product.
        /// </summary>
        public double DotProduct(Vector e1, Vector e2)
        {
            return Vector.Multiply(e1, e2);
        }
    }
}
