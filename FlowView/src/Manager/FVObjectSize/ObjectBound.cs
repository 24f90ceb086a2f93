using System.Windows;

namespace FlowView.Manager.FVObjectSize
{
    /// <summary>
    /// Where a node's parts stand on the canvas: the body, the left and right connectors and
    /// contents, each side as a whole, the whole bound and the bound with its margin. The bounds
    /// are fields, so a caller can offset or union one in place.
    /// </summary>
    public class ObjectBound
    {
        /// <summary>
        /// A bound with nothing in it (every part empty), for a reservation not yet made.
        /// </summary>
        public static ObjectBound Defaut
        {
            get
            {
                return new ObjectBound
                {
                    Bound = Rect.Empty,
                    BodyBound = Rect.Empty,
                    MarginBound = Rect.Empty,
                    LeftSideBound = Rect.Empty,
                    RightSideBound = Rect.Empty,
                    LeftConnectorBound = Rect.Empty,
                    RightConnectorBound = Rect.Empty,
                    LeftContentBound = Rect.Empty,
                    RightContentBound = Rect.Empty
                };
            }
        }

        public Rect Bound;
        public Rect BodyBound;
        public Rect MarginBound;
        public Rect LeftSideBound;
        public Rect RightSideBound;
        public Rect LeftConnectorBound;
        public Rect RightConnectorBound;
        public Rect LeftContentBound;
        public Rect RightContentBound;

        public ObjectSize ObjectSize { get; set; }

        public ObjectBound Clone()
        {
            ObjectBound clone = (ObjectBound)MemberwiseClone();
            clone.ObjectSize = ObjectSize?.Clone();
            return clone;
        }

        /// <summary>
        /// Moves every part so that the whole bound's top left stands at the position.
        /// </summary>
        public void MoveBound(Point position)
        {
            Offset(position - Bound.TopLeft);
        }

        /// <summary>
        /// Moves every part so that the body's top left stands at the position.
        /// </summary>
        public void MoveBodyBound(Point position)
        {
            Offset(position - BodyBound.TopLeft);
        }

        /// <summary>
        /// Shifts every part by the vector.
        /// </summary>
        public void Move(Vector shiftVector)
        {
            Offset(shiftVector);
        }

        public void MoveBodyX(double x)
        {
            Offset(new Vector(x - BodyBound.X, 0));
        }

        public void MoveBodyY(double y)
        {
            Offset(new Vector(0, y - BodyBound.Y));
        }

        private void Offset(Vector shift)
        {
            // An empty part (a node without that part) stays empty.
            OffsetPart(ref Bound, shift);
            OffsetPart(ref BodyBound, shift);
            OffsetPart(ref MarginBound, shift);
            OffsetPart(ref LeftSideBound, shift);
            OffsetPart(ref RightSideBound, shift);
            OffsetPart(ref LeftConnectorBound, shift);
            OffsetPart(ref RightConnectorBound, shift);
            OffsetPart(ref LeftContentBound, shift);
            OffsetPart(ref RightContentBound, shift);
        }

        private static void OffsetPart(ref Rect part, Vector shift)
        {
            if (!part.IsEmpty)
            {
                part.Offset(shift);
            }
        }
    }
}
