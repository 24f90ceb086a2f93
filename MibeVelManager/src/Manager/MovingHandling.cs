using System.Collections.Generic;
using System.Windows;
using MibeVel.ChannelViewModel;

namespace MibeVel.Manager
{
    /// <summary>
    /// Singleton holding the items a drag left overlapping others and the drag's vector, which a
    /// reverted move reads.
    /// </summary>
    public class MovingHandling
    {
        private List<IFlowItemVM> _invalidMovedItems = new List<IFlowItemVM>();
        private static MovingHandling _instance = new MovingHandling();
        private Vector _rectangleDragVector;

        public static MovingHandling Instance
        {
            get { return _instance; }
        }

        public List<IFlowItemVM> InvalidMovedItems
        {
            // Returns a copy, so callers cannot change the internal list.
            get { return new List<IFlowItemVM>(_invalidMovedItems); }
        }

        public Vector RectangleDragVector
        {
            get { return _rectangleDragVector; }
        }
    }
}
