using System.Collections.Generic;
using System.Windows;

namespace BelveZa.Container
{
    /// <summary>
    /// One cell of the QuadTree. An item goes into the smallest of the four quarters that holds
    /// its whole rectangle; an item that straddles two quarters stays in this cell's own list.
    /// </summary>
    public class Quadrant<T> where T : class
    {
        private const double MIN_SIZE = 10;

        private Quadrant<T> _parent;
        private Rect _bounds;
        private QuadNode<T> _nodes;
        private Quadrant<T> _topLeft;
        private Quadrant<T> _topRight;
        private Quadrant<T> _bottomLeft;
        private Quadrant<T> _bottomRight;

        public Quadrant(Quadrant<T> parent, Rect bounds)
        {
            _parent = parent;
            _bounds = bounds;
        }

        public Quadrant<T> Parent
        {
            get { return _parent; }
        }

        public Rect Bounds
        {
            get { return _bounds; }
        }

        /// <summary>
        /// Inserts the item and returns the cell that keeps it.
        /// </summary>
        public Quadrant<T> Insert(T node, Rect bounds)
        {
            double w = _bounds.Width / 2;
            double h = _bounds.Height / 2;
            if (w >= MIN_SIZE && h >= MIN_SIZE)
            {
                Rect topLeft = new Rect(_bounds.Left, _bounds.Top, w, h);
                Rect topRight = new Rect(_bounds.Left + w, _bounds.Top, w, h);
                Rect bottomLeft = new Rect(_bounds.Left, _bounds.Top + h, w, h);
                Rect bottomRight = new Rect(_bounds.Left + w, _bounds.Top + h, w, h);
                if (topLeft.Contains(bounds))
                {
                    return (_topLeft ?? (_topLeft = new Quadrant<T>(this, topLeft))).Insert(node, bounds);
                }
                if (topRight.Contains(bounds))
                {
                    return (_topRight ?? (_topRight = new Quadrant<T>(this, topRight))).Insert(node, bounds);
                }
                if (bottomLeft.Contains(bounds))
                {
                    return (_bottomLeft ?? (_bottomLeft = new Quadrant<T>(this, bottomLeft))).Insert(node, bounds);
                }
                if (bottomRight.Contains(bounds))
                {
                    return (_bottomRight ?? (_bottomRight = new Quadrant<T>(this, bottomRight))).Insert(node, bounds);
                }
            }

            QuadNode<T> n = new QuadNode<T>(node, bounds);
            n.Next = _nodes;
            _nodes = n;
            return this;
        }

        /// <summary>
        /// Adds the nodes whose rectangles meet the given one (or, with isContain, lie inside it).
        /// </summary>
        public void GetIntersectingNodes(List<QuadNode<T>> nodes, Rect bounds, bool isContain)
        {
            if (!_bounds.IntersectsWith(bounds))
            {
                return;
            }
            for (QuadNode<T> n = _nodes; n != null; n = n.Next)
            {
                if (isContain ? bounds.Contains(n.Bounds) : bounds.IntersectsWith(n.Bounds))
                {
                    nodes.Add(n);
                }
            }
            foreach (Quadrant<T> child in Children())
            {
                child.GetIntersectingNodes(nodes, bounds, isContain);
            }
        }

        public bool HasIntersectingNodes(Rect bounds)
        {
            if (!_bounds.IntersectsWith(bounds))
            {
                return false;
            }
            for (QuadNode<T> n = _nodes; n != null; n = n.Next)
            {
                if (bounds.IntersectsWith(n.Bounds))
                {
                    return true;
                }
            }
            foreach (Quadrant<T> child in Children())
            {
                if (child.HasIntersectingNodes(bounds))
                {
                    return true;
                }
            }
            return false;
        }

        public bool RemoveNode(T node)
        {
            QuadNode<T> previous = null;
            for (QuadNode<T> n = _nodes; n != null; previous = n, n = n.Next)
            {
                if (n.Node == node)
                {
                    if (previous == null)
                    {
                        _nodes = n.Next;
                    }
                    else
                    {
                        previous.Next = n.Next;
                    }
                    return true;
                }
            }
            return false;
        }

        private IEnumerable<Quadrant<T>> Children()
        {
            if (_topLeft != null) yield return _topLeft;
            if (_topRight != null) yield return _topRight;
            if (_bottomLeft != null) yield return _bottomLeft;
            if (_bottomRight != null) yield return _bottomRight;
        }
    }
}
