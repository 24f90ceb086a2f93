/*
 * Tracks a drag of flow items on a canvas, ghosting items through IsMoving and judging each step
 * valid or invalid by overlap. StartMoving runs only when ghosting applies to the target or a
 * selected item; it snapshots all channels, applies the ghost mode once, then clears the new-move
 * flag. Each DoMoving step reclassifies the selection, pushes the result into the shared
 * FlowStateHandling state and refreshes the ghosts. EndMoving turns ghosting off on the snapshot
 * and resets lists, accumulated drag vector and flag, so one drag runs Start, Do repeatedly, then
 * End.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Resource;

namespace BelveZa.Manager
{
    public class MovingHandling
    {
        /// <summary>
        /// Rebuilt on every DoMoving step from the selection; the public properties hand out copies
        /// so callers can't change them.
        /// </summary>
        private List<IFlowItemVM> _validMovedItems = new List<IFlowItemVM>();
        private List<IFlowItemVM> _invalidMovedItems = new List<IFlowItemVM>();

        /// <summary>
        /// Items ghosted by the last Intersecting update, turned off at the start of the next one.
        /// </summary>
        private List<IFlowItemVM> _isMovingTrueList = new List<IFlowItemVM>();

        /// <summary>
        /// Snapshot of all channel items taken in StartMoving and used until EndMoving clears it.
        /// </summary>
        private List<IFlowItemVM> _allChannels = new List<IFlowItemVM>();

        /// <summary>
        /// Built lazily on first use by SupportingGhost and kept for the life of the instance.
        /// </summary>
        private List<FlowTypes> _supportingGhostList = null;
                        
        private static MovingHandling _instance = new MovingHandling();

        /// <summary>
        /// Sum of all drag deltas passed to DoMoving since the last reset.
        /// </summary>
        private Vector _rectangleDragVector;

        /// <summary>
        /// True between drags; the All mode ghosts every snapshotted channel only while this is
        /// set.
        /// </summary>
        private bool _isNewMoving = true;        

        /// <summary>
        /// Read by UpdateGhost to choose which items get ghosted.
        /// </summary>
        private GhostedShowingMode _ghostedShowingMode;
        public static MovingHandling Instance
        {
            get { return _instance; }
        }

        public List<IFlowItemVM> InvalidMovedItems
        {
            get { return new List<IFlowItemVM>(_invalidMovedItems); }
        }

        public List<IFlowItemVM> ValidMovedItems
        {
            get { return new List<IFlowItemVM>(_validMovedItems); }
        }

        /// <summary>
        /// Delegates to the shared FlowStateHandling instance, so the moving state is visible to
        /// anything else reading it.
        /// </summary>
        public FlowState CurrentFlowState
        {
            get { return FlowStateHandling.Instance.CurrentFlowState; }
            set { FlowStateHandling.Instance.CurrentFlowState = value; }
        }

        public bool IsValidMoving
        {
            get { return CurrentFlowState == FlowState.ValidMoving; }
        }

        public Vector RectangleDragVector
        {
            get { return _rectangleDragVector; }
        }

        internal void StartMoving(IFlowItemVM targetItem, CustomCanvas canvas, IEnumerable<IFlowItemVM> selectedCollection, IEnumerable<IFlowItemVM> allChannnelItems)
        {
            // If neither the target nor any selected item supports ghosting, including whenever
            // IsPinAll is on, nothing is snapshotted and the new-move flag stays true.
            if (IsSupportedGhost(targetItem) || IsSupportedGhost(selectedCollection))
            {
                _allChannels = new List<IFlowItemVM>(allChannnelItems);
                UpdateGhost(targetItem, canvas, selectedCollection, _allChannels);
                // Cleared after the first UpdateGhost so the All mode doesn't re-ghost every
                // channel on each later step.
                _isNewMoving = false;
            }
        }
        internal void DoMoving(IFlowItemVM targetItem, CustomCanvas canvas, Vector rectangleDragVector, List<IFlowItemVM> selectedCollection)
        {
            // Overlap must be classified before the state update, which reads the refreshed
            // invalid list.
            CheckOverlapping(targetItem, canvas, rectangleDragVector, selectedCollection, _invalidMovedItems, _validMovedItems);
            UpdateMovingState(targetItem, _invalidMovedItems, _validMovedItems);

            UpdateGhost(targetItem, canvas, selectedCollection, _allChannels);
        }

        internal void EndMoving()
        {
            ResetMovingState(_allChannels);
        }

        private void UpdateMovingState(IFlowItemVM targetItem, List<IFlowItemVM> invalidMovedItems, List<IFlowItemVM> validMovedItems)
        {
            // Any single invalid item makes the whole move invalid; an empty selection counts as
            // valid.
            if (invalidMovedItems.Count > 0)
            {
                CurrentFlowState = FlowState.InvalidMoving;
            }
            else
            {
                CurrentFlowState = FlowState.ValidMoving;
            }
        }

        private void CheckOverlapping(IFlowItemVM targetItem, CustomCanvas canvas, Vector rectangleDragVector, IEnumerable<IFlowItemVM> selectedCollection, List<IFlowItemVM> invalidMovedItems, List<IFlowItemVM> validMovedItems)
        {
            // Both lists are cleared first so they describe only the current step.
            validMovedItems.Clear();
            invalidMovedItems.Clear();
            
            // Deltas accumulate: steps of (5,0) then (3,2) give (8,2) until ResetMovingState
            // zeroes it.
            _rectangleDragVector += rectangleDragVector;
            
            foreach (var item in selectedCollection)
            {
                if (CheckOverlapping(item, canvas))
                {
                    invalidMovedItems.Add(item);
                }
                else
                {
                    validMovedItems.Add(item);
                }
            }
        }

        private bool CheckOverlapping(IFlowItemVM targetItem, CustomCanvas canvas)
        {
            // Null or unsupported items are never reported as overlapping, so they always land in
            // the valid list.
            if (targetItem != null && IsSupportedGhost(targetItem))
            {
                // The bound is grown by OBJECT_MARGIN minus one on each side; with a margin of 5,
                // a bound at (100,50) sized 40x20 becomes (96,46) sized 48x28.
                Rect rect = new Rect(targetItem.MarginBound.X - FlowStyle.OBJECT_MARGIN + 1,
                                                    targetItem.MarginBound.Y - FlowStyle.OBJECT_MARGIN + 1,
                                                    targetItem.MarginBound.Width + FlowStyle.OBJECT_MARGIN * 2 - 2,
                                                    targetItem.MarginBound.Height + FlowStyle.OBJECT_MARGIN * 2 - 2);

                IEnumerable<IFlowItemVM> overlappings = canvas.GetChannelGroupIntersecting(rect);
                // A single hit is not treated as overlap; only two or more intersecting items mark
                // the item invalid.
                if (overlappings.ToList().Count > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Concatenates per-item results, so an item hit by several selected items appears more
        /// than once.
        /// </summary>
        private IEnumerable<IFlowItemVM> GetOverlapping(IEnumerable<IFlowItemVM> collection, CustomCanvas canvas)
        {
            List<IFlowItemVM> overlapItems = new List<IFlowItemVM>();
            
            foreach (var item in collection)
            {
                overlapItems.AddRange(GetOverlapping(item, canvas));
            }
            return overlapItems;
        }

        private IEnumerable<IFlowItemVM> GetOverlapping(IFlowItemVM targetItem, CustomCanvas canvas)
        {
            List<IFlowItemVM> overlapItems = new List<IFlowItemVM>();

            if (targetItem != null && IsSupportedGhost(targetItem))
            {
                Rect rect = new Rect(targetItem.MarginBound.X - FlowStyle.OBJECT_MARGIN + 1,
                                                    targetItem.MarginBound.Y - FlowStyle.OBJECT_MARGIN + 1,
                                                    targetItem.MarginBound.Width + FlowStyle.OBJECT_MARGIN * 2 - 2,
                                                    targetItem.MarginBound.Height + FlowStyle.OBJECT_MARGIN * 2 - 2);
                
                overlapItems = canvas.GetChannelGroupIntersecting(rect).ToList();
            }
            return overlapItems;
        }

        /// <summary>
        /// StopMoving
        /// </summary>
        private void ResetMovingState(IEnumerable<IFlowItemVM> allChannels)
        {
            // Ghosts are turned off before _allChannels is cleared, since the argument is that
            // same list.
            ResetCollection(allChannels);
            _validMovedItems.Clear();
            _invalidMovedItems.Clear();
            _rectangleDragVector = new Vector();
            _isNewMoving = true;
            _allChannels.Clear();
        }

        private void ResetCollection(IEnumerable<IFlowItemVM> collection)
        {
            // Turns off IsMoving on every item regardless of type, unlike TurnOnGhost.
            foreach (IFlowItemVM item in collection)
            {
                TurnOffGhost(item);
            }
        }
                
        private void UpdateAllObjects(IFlowItemVM targetItem, CustomCanvas canvas, IEnumerable<IFlowItemVM> selectedCollection, IEnumerable<IFlowItemVM> allChannels)
        {
            if (_isNewMoving)
            {
                foreach (var item in allChannels)
                {
                    TurnOnGhost(item);
                }
            }
        }

        private void UpdateIntersectingObjects(IFlowItemVM targetItem, CustomCanvas canvas, IEnumerable<IFlowItemVM> selectedCollection, IEnumerable<IFlowItemVM> allChannels)
        {
            // Ghosts from the previous step are removed first, which also clears the target and
            // selection before they are turned back on below.
            ResetCollection(_isMovingTrueList);
            _isMovingTrueList.Clear();
            
            UpdateMovedObjects(targetItem, canvas, selectedCollection, allChannels);
            // Collect intersecting object and update state.
            IEnumerable<IFlowItemVM> items = GetOverlapping(selectedCollection, canvas);
            foreach (var item in items)
            {
                TurnOnGhost(item);
            }
            _isMovingTrueList.AddRange(items);
        }

        private void UpdateMovedObjects(IFlowItemVM targetItem, CustomCanvas canvas, IEnumerable<IFlowItemVM> selectedCollection, IEnumerable<IFlowItemVM> allChannels)
        {
            // TurnOnGhost ignores unsupported types, so such a target or selected item stays
            // unghosted.
            TurnOnGhost(targetItem);
            
            foreach (var item in selectedCollection)
            {
                TurnOnGhost(item);
            }
        }
        
        private void UpdateGhost(IFlowItemVM targetItem, CustomCanvas canvas, IEnumerable<IFlowItemVM> selectedCollection, IEnumerable<IFlowItemVM> allChannelItems)
        {
            // None leaves all items as they are; a mode value not listed here does the same.
            switch (_ghostedShowingMode)
            {
                case GhostedShowingMode.All:
                    {
                        UpdateAllObjects(targetItem, canvas, selectedCollection, allChannelItems);
                        break;
                    }
                case GhostedShowingMode.Intersecting:
                    {
                        UpdateIntersectingObjects(targetItem, canvas, selectedCollection, allChannelItems);
                        break;
                    }
                case GhostedShowingMode.MovedObject:
                    {
                        UpdateMovedObjects(targetItem, canvas, selectedCollection, allChannelItems);
                        break;
                    }
                case GhostedShowingMode.None:
                    {
                        break;
                    }
            }
        }

        private bool IsSupportedGhost(IFlowItemVM item)
        {
            // IsPinAll switches ghosting off for every type; otherwise the item's FlowType must be
            // one of the seven listed types.
            return (!FlowConfigSession.Instance.IsPinAll && SupportingGhost().Contains(item.FlowType));
        }

        private bool IsSupportedGhost(IEnumerable<IFlowItemVM> selectedItems)
        {
            // True on the first supported item; false for an empty collection.
            foreach (var item in selectedItems)
            {
                if (IsSupportedGhost(item))
                {
                    return true;
                }
            }
            return false;
        }

        private List<FlowTypes> SupportingGhost()
        {
            if (_supportingGhostList == null)
            {
                _supportingGhostList = new List<FlowTypes>();
               
                _supportingGhostList.Add(FlowTypes.GatingGroup);
                _supportingGhostList.Add(FlowTypes.InputGroup);
                _supportingGhostList.Add(FlowTypes.InOutGroup);
                _supportingGhostList.Add(FlowTypes.OutputGroup);
                _supportingGhostList.Add(FlowTypes.InOut);
                _supportingGhostList.Add(FlowTypes.Output);
                _supportingGhostList.Add(FlowTypes.Input);
            }

            return _supportingGhostList;
        }

        private void TurnOnGhost(IFlowItemVM item)
        {
            if (IsSupportedGhost(item))
            {
                item.IsMoving = true;
            }
        }

        private void TurnOffGhost(IFlowItemVM item)
        {
            item.IsMoving = false;
        }
    }
}
