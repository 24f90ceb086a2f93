/*
 * Holds one item with its bounding rectangle and a link to another node, so nodes can be chained
 * into a singly linked list.
 */
using System.Windows;

namespace BelveZa.Container
{
    public class QuadNode<T> where T : class
    {
        /// <summary>
        /// Bounds is fixed at construction, while Node and Next can be reassigned.
        /// </summary>
        private Rect _bounds;
        private QuadNode<T> _next;
        private T _node;

        public QuadNode(T node, Rect bounds)
        {
            _node = node;
            _bounds = bounds;
        }

        public T Node
        {
            get { return _node; }
            set { _node = value; }
        }

        public Rect Bounds
        {
            get { return _bounds; }
        }

        public QuadNode<T> Next
        {
            get { return _next; }
            set { _next = value; }
        }
    }
}
