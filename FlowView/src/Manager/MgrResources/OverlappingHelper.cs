/*
 * Checks whether flow items' margin bounds intersect any item stored in a quad tree of margin
 * bounds, ignoring contact along the edges only.
 */
using FlowView.Container;
using FlowView.Interfaces;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using BelveZa.Container;

namespace FlowView.Manager.MgrResources
{
    public class OverlappingHelper
    {
        /// <summary>
        /// Stops at the first item that overlaps; an empty collection returns false.
        /// </summary>
        public static bool IsOverlapping(IEnumerable<IFlowItem> tobeCheckedCollection,
            QuadTree<IFlowItem> marginBoundaryQuadTree)
        {
            foreach (IFlowItem item in tobeCheckedCollection)
            {
                if (IsOverlappingExcludingBorder(item.MarginBound, marginBoundaryQuadTree))
                    return true;
            }
            return false;
        }

        internal static bool IsOverlappingExcludingBorder(Rect marginBoundary,
            QuadTree<IFlowItem> marginBoundaryQuadTree)
        {
            // Shrinks the box by 1 on every side so neighbours that only touch edges do not count,
            // e.g. (10,10,50,30) becomes (11,11,48,28); a width or height below 2 gives a negative
            // size, which the WPF Rect constructor rejects with an exception.
            Rect tmpMarginBoundary = new Rect(marginBoundary.X + 1, marginBoundary.Y + 1, marginBoundary.Width - 2, marginBoundary.Height - 2);
            int numOfOverlap = marginBoundaryQuadTree.GetNodesInside(tmpMarginBoundary).Count();
            return numOfOverlap > 0;
        }
    }
}
