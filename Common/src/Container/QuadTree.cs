/*
 * Spatial index that stores items of type T in a tree of Quadrant nodes spanning Bounds and
 * answers rectangle queries. Each of GetNodes, Insert, Remove and HasNodesInside locks one shared
 * object. A dictionary from each inserted item to the quadrant holding it lets Remove go straight
 * to that quadrant. ReIndexQuadTree rebuilds entries by removing items and reinserting them at the
 * value of their Bounds property.
 */
using System;
using System.Collections.Generic;
using BelveZa.Manager;
using System.Windows;
using System.Reflection;

namespace BelveZa.Container
{
	public class QuadTree<T> where T : class
	{
        /// <summary>
        /// Read only when Insert first creates the root quadrant, so it must be set before the
        /// first insert; later changes do not resize an existing root.
        /// </summary>
        public Rect Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }

        #region fields
		readonly Object _syncLock = new object();
		private Rect _bounds;
		private Quadrant<T> _root;
		private IDictionary<T, Quadrant<T>> _table;
        #endregion
        #region method
        public QuadTree()
		{
		}

		public IEnumerable<QuadNode<T>> GetNodes(Rect bounds, bool isContain)
		{
			lock (_syncLock)
			{
				// A new list is filled and returned while the lock is held, so callers can
				// enumerate it after the lock is released.
				List<QuadNode<T>> nodes = new List<QuadNode<T>>();
				if (_root != null)
				{
					_root.GetIntersectingNodes(nodes, bounds, isContain);
				}
				return nodes;
			}
		}
		/// <summary>
		/// Insert node.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public void Insert(T node, Rect bounds)
		{
			lock (_syncLock)
			{
				if (_root == null)
				{
					_root = new Quadrant<T>(null, _bounds);
				}
				Quadrant<T> quadrant = _root.Insert(node, bounds);
				if (_table == null)
				{
					_table = new Dictionary<T, Quadrant<T>>();
				}
				// Replaces any earlier entry for the same item, so the table keeps one quadrant
				// per item.
				_table[node] = quadrant;
            }
		}

        public void ReIndexQuadTree()
        {
            // Only items returned by GetNodesInside for (0,0,1000,1000) are rebuilt, and they are
            // copied into a list before any removal. Items whose type has no Bounds property are
            // removed and not reinserted. Each Remove and Insert takes the lock separately, so
            // other threads can see the tree partly emptied.
            List<T> channels = new List<T>(GetNodesInside(new Rect(0, 0, 1000, 1000)));
            foreach (T c in channels)
            {
                Remove(c);
            }
            foreach (T c2 in channels)
            {
                PropertyInfo oProperty = c2.GetType().GetProperty("Bounds");
                if (oProperty != null)
                {
                    object boundValue = oProperty.GetValue(c2);
                    Insert(c2, (Rect)boundValue);
                }
            }
        }

        public IEnumerable<T> GetNodesInside(Rect bounds)
        {
            foreach (QuadNode<T> node in GetNodes(bounds, false))
            {
                // Lazy: GetNodes runs only when enumeration starts.
                yield return node.Node;
            }
        }

        public IEnumerable<T> GetNodesContain(Rect bounds)
        {
            foreach (QuadNode<T> node in GetNodes(bounds, true))
            {
                yield return node.Node;
            }
        }

        /// <summary>
        /// Removes the specified node.
        /// </summary>
        /// <param name="node"></param>
        public Boolean Remove(T node)
		{
			lock(_syncLock)
            {
				if (_table != null)
				{
					Quadrant<T> quadrant = null;
					if (_table.TryGetValue(node, out quadrant))
					{
						quadrant.RemoveNode(node);
						_table.Remove(node);
						return true;
					}
				}
            }
			// False when nothing was ever inserted or the item has no entry in the table.
			return false;
		}

        /// <summary>
        /// Determines whether the QuadTree has nodes inside the specified bounds. If you'll use the nodes just after that check, using GetNodesInside instead is clearly a better idea.
        /// </summary>
        public bool HasNodesInside(Rect bounds)
        {
            lock (_syncLock)
            {
                if (_root != null)
                {
                    return _root.HasIntersectingNodes(bounds);
                }
            }

            // An empty tree reports no nodes inside any bounds.
            return false;
        }
        #endregion

    }


}
