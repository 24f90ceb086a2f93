/*
 * Holds a straight segment between two WPF points in two orders: the caller's order
 * (RealStartPoint, RealEndPoint) and a direction-normalized order (StartPoint, EndPoint), kept in
 * step by the property setters. The constructor settles IsReverseSegment before it assigns the
 * normalized ends, so the setters send each value to the right real end. The projection and
 * dot-product helpers work on the normalized ends.
 */
using System.Windows;

namespace FlowView.Utilities
{
    public class Segment
    {
        private Point _startPoint;
        private Point _endPoint;
        public Rect Bounds;
        public bool IsHorizontalSegment;
        public bool IsVerticalSegment;
        /// <summary>
        /// Set when the end lies left of or above the start on either axis, so (0,10) to (10,0)
        /// counts as reversed because Y decreases.
        /// </summary>
        public bool IsReverseSegment;
        public bool IsAPoint;

        public Point StartPoint
        {
            get
            {
                return _startPoint;
            }
            set
            {
                _startPoint = value;
                // When the segment is reversed, the normalized start is the caller's end, so a
                // later assignment updates RealEndPoint instead.
                if (IsReverseSegment)
                    RealEndPoint = value;
                else
                    RealStartPoint = value;
            }
        }

        public Point EndPoint
        {
            get
            {
                return _endPoint;
            }
            set
            {
                _endPoint = value;
                if (IsReverseSegment)
                    RealStartPoint = value;
                else
                    RealEndPoint = value;
            }
        }
        
        public Point RealStartPoint { get; private set; }
        public Point RealEndPoint { get; private set; }



        public Segment(Point startpoint, Point endpoint)
        {
            RealStartPoint = startpoint;
            RealEndPoint = endpoint;
            // Set the bounds first
            Bounds = new Rect(startpoint, endpoint);
            Vector vect = endpoint - startpoint;
            if (vect.X < 0 || vect.Y < 0)
                IsReverseSegment = true;
            // IsReverseSegment is already known here, so the setters write RealStartPoint and
            // RealEndPoint with the given ends in their original order.
            StartPoint = IsReverseSegment ? endpoint : startpoint;
            EndPoint = IsReverseSegment ? startpoint : endpoint;
            IsAPoint = startpoint == endpoint;
            IsHorizontalSegment = ShapeHelper.IsHorizontalSegment(startpoint, endpoint);
            IsVerticalSegment = ShapeHelper.IsVerticalSegment(startpoint, endpoint);
        }

        public bool IsProjectedPointOnLineSegment(Point p, out Point projectionPoint)
        {
            Vector v = _endPoint - _startPoint;
            double d1 = DotProduct(v, v);
            Vector w = p - _startPoint;
            double d2 = DotProduct(v, w);
            projectionPoint = new Point(-1, -1);
            // d2/d1 is the projection's position along the segment, from 0 to 1. For (0,0)-(10,0)
            // and p=(4,3), d1=100 and d2=40, so the projection lies on the segment; p=(12,3) gives
            // d2=120, so this returns false with (-1,-1). A zero-length segment gives d1=d2=0 and
            // returns true.
            var pointIsOnLineSegment = d2 >= 0 && d2 <= d1;
            if (pointIsOnLineSegment)
                projectionPoint = GetProjectedPointOnLineFast(p, _startPoint, _endPoint);

            return pointIsOnLineSegment;
        }

        private Point GetProjectedPointOnLineFast(Point p, Point v1, Point v2)
        {
            Point newPoint = new Point(-1, -1);
            var v = v2 - v1;
            if (v.X != 0 || v.Y != 0)
            {
                if (v.X == 0) // Vertical line
                {
                    newPoint = new Point(v1.X, p.Y);
                }
                else if (v.Y == 0) // Horizontal line
                {
                    newPoint = new Point(p.X, v1.Y);
                }
                else
                {
                    Vector w = p - v1;
                    var num = DotProduct(v, w);
                    double denom = v.X * v.X + v.Y * v.Y;
                    // The projection is truncated to whole numbers: v1=(0,0), v2=(10,10) and
                    // p=(3,4) give num=70 and denom=200, so (3.5,3.5) becomes (3,3).
                    newPoint = new Point((int)(v1.X + num * v.X / denom), (int)(v1.Y + num * v.Y / denom));
                }
            }
            else
            {
                // For a zero-length segment, every point projects onto its single point.
                newPoint = v1;
            }
            return newPoint;
        }
        public double DotProduct(Vector e1, Vector e2)
        {
            // WPF's Vector multiplication operator returns the dot product.
            return (double)(e1 * e2);
        }

        public bool Equals(Segment segment)
        {
            // Compares the ends in the caller's order, so the same two points given in opposite
            // directions are not equal.
            return RealStartPoint == segment.RealStartPoint && RealEndPoint == segment.RealEndPoint;
        }
    }
}
