/*
 * Decides whether a drag in the flow view may connect its source item to its destination item.
 * Callers record each end with SetSourceDrag and SetDesDrag, or with the matching properties, and
 * then ask IsValidConnect. IsValidConnect rejects a missing destination, a channel dragged onto
 * itself, and any type pair that is absent from a lookup table built on first use. An
 * Object-to-Object pair, the only pair the table stores as false, is rechecked and passes only
 * when a group item is involved. IsAReferenceRequest separately reports whether both recorded ends
 * are reference drag types. The shared Instance keeps the recorded ends between calls until they
 * are overwritten.
 */
using BelveZa.ChannelViewModel;
using System;
using System.Collections.Generic;

namespace BelveZa.Manager
{
    public class FlowDragConditionHandling
    {
        private static FlowDragConditionHandling _instance = new FlowDragConditionHandling();


        public static FlowDragConditionHandling Instance
        {
            get { return _instance; }
        }

        private Enumerations.FlowViewDragType _sourceDragType;

        private Enumerations.FlowViewDragType _desDragType;

        /// <summary>
        /// May be null. The parameterless IsValidConnect checks only the destination for null and
        /// passes this value on unchanged.
        /// </summary>
        private IFlowItemVM _sourceDragObj;

        private IFlowItemVM _desDragObj;

        /// <summary>
        /// Maps a source drag type to the destination types it may reach, with a flag for each. It
        /// is built by BasicValidCondition on first use and then reused.
        /// </summary>
        private Dictionary<Enumerations.FlowViewDragType, Dictionary<Enumerations.FlowViewDragType, bool>> _basicValidCondition;

        private Enumerations.FlowViewDragType _currentDragType;

        public Enumerations.FlowViewDragType CurrentDragType
        {
            get { return _currentDragType; }
            set { _currentDragType = value; }
        }


        public Enumerations.FlowViewDragType SourceDragType
        {
            get { return _sourceDragType; }
            set { _sourceDragType = value; }
        }

        public Enumerations.FlowViewDragType DesDragType
        {
            get { return _desDragType; }
            set { _desDragType = value; }
        }

        public IFlowItemVM SourceDragObj
        {
            get { return _sourceDragObj; }
            set { _sourceDragObj = value; }
        }

        public IFlowItemVM DesDragObj
        {
            get { return _desDragObj; }
            set { _desDragObj = value; }
        }

        /// <summary>
        /// Replaces the item and its type together, so the recorded source type matches the item
        /// given here.
        /// </summary>
        internal void SetSourceDrag(IFlowItemVM sourceDragObj, Enumerations.FlowViewDragType sourceDragType)
        {
            _sourceDragObj = sourceDragObj;
            _sourceDragType = sourceDragType;
        }

        internal void SetDesDrag(IFlowItemVM desDragObj, Enumerations.FlowViewDragType desDragType)
        {
            _desDragObj = desDragObj;
            _desDragType = desDragType;
        }



        /// <summary>
        /// A null destination returns false without consulting the table. A null source is passed
        /// on, where it counts as neither a channel nor a group.
        /// </summary>
        internal bool IsValidConnect()
        {
            if (_desDragObj == null)
            {
                return false;
            }
            else
            {
                return IsValidConnect(_sourceDragType, _sourceDragObj, _desDragType, _desDragObj);
            }

        }

        /// <summary>
        /// True only when both ends are RefInput, RefOutput or RefTag in any mix, e.g. RefTag to
        /// RefTag. This does not consult the table, which has no RefTag key, so such a pair can
        /// count as a reference request and still fail IsValidConnect.
        /// </summary>
        internal bool IsAReferenceRequest()
        {
            if (_desDragType == Enumerations.FlowViewDragType.RefInput ||_desDragType == Enumerations.FlowViewDragType.RefOutput || _desDragType == Enumerations.FlowViewDragType.RefTag)
            {
                if (_sourceDragType == Enumerations.FlowViewDragType.RefInput || _sourceDragType == Enumerations.FlowViewDragType.RefOutput || _sourceDragType == Enumerations.FlowViewDragType.RefTag)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Built once on the first call. Outer keys are source types and inner keys are destination
        /// types. Canvas, RefTag and any other type not listed as an outer key never validate as a
        /// source. A MoveHandle can be dropped only on Canvas.
        /// </summary>
        internal Dictionary<Enumerations.FlowViewDragType, Dictionary<Enumerations.FlowViewDragType, bool>> BasicValidCondition()
        {
            if (_basicValidCondition == null)
            {
                _basicValidCondition = new Dictionary<Enumerations.FlowViewDragType, Dictionary<Enumerations.FlowViewDragType, bool>>();
                // A connector pairs with the opposite connector, a whole object or a move handle.
                // A connector of the same kind has no entry, so that pair is rejected.
                _basicValidCondition.Add(Enumerations.FlowViewDragType.InputConnector, 
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>()
                                                                    { 
                                                                        {Enumerations.FlowViewDragType.OutputConnector, true},
                                                                        {Enumerations.FlowViewDragType.Object, true},
                                                                        {Enumerations.FlowViewDragType.MoveHandle, true}
                                                                    });
                _basicValidCondition.Add(Enumerations.FlowViewDragType.OutputConnector,
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>(){ 
                                                                        {Enumerations.FlowViewDragType.InputConnector, true},                                                                      
                                                                        {Enumerations.FlowViewDragType.Object, true},
                                                                        {Enumerations.FlowViewDragType.MoveHandle, true}                                                                      
                                                                    });

                // Object to Object is the only entry stored as false. IsValidConnect sends it to
                // ReCheckForAdditionalValidCondition instead of rejecting it outright.
                _basicValidCondition.Add(Enumerations.FlowViewDragType.Object,
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>()
                                                                    { 
                                                                        {Enumerations.FlowViewDragType.InputConnector, true},
                                                                        {Enumerations.FlowViewDragType.OutputConnector, true},
                                                                        {Enumerations.FlowViewDragType.Object, false}                                                               
                                                                    });
                _basicValidCondition.Add(Enumerations.FlowViewDragType.MoveHandle,
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>(){ 
                                                                        {Enumerations.FlowViewDragType.Canvas, true}
                                                                    });
                // A reference end pairs only with the opposite reference end.
                _basicValidCondition.Add(Enumerations.FlowViewDragType.RefInput,
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>(){ 
                                                                        {Enumerations.FlowViewDragType.RefOutput, true}                                                                  
                                                                    });
                _basicValidCondition.Add(Enumerations.FlowViewDragType.RefOutput,
                                                                    new Dictionary<Enumerations.FlowViewDragType, bool>(){ 
                                                                        {Enumerations.FlowViewDragType.RefInput, true}                                                                  
                                                                    });
            }
            return _basicValidCondition;
        }

        //object to object is valid only if either item is a group object

        private bool ReCheckForAdditionalValidCondition(Enumerations.FlowViewDragType dragSourceType, IFlowItemVM dragSourceObj, Enumerations.FlowViewDragType dragDesType, IFlowItemVM dragDesObj)
        {
            // Any pair other than Object to Object returns false here. A null item is skipped
            // rather than failing, so one group item on either side is enough, e.g. a group
            // dragged onto a plain object passes.
            if (dragSourceType == Enumerations.FlowViewDragType.Object && dragDesType == Enumerations.FlowViewDragType.Object)
            {
                    if (dragSourceObj != null)
                    {
                        if (dragSourceObj is FlowLazyGroupVM)
                        {
                            return true;
                        }
                    }

                    if (dragDesObj != null)
                    {
                        if (dragDesObj is FlowLazyGroupVM)
                        {
                            return true;
                        }
                    }
            }

            return false;
        }

        internal bool IsValidConnect(Enumerations.FlowViewDragType dragSourceType, IFlowItemVM dragSourceObj, Enumerations.FlowViewDragType dragDesType, IFlowItemVM dragDesObj)
        {
            // The self-connection check runs first, and then the source type must be an outer
            // table key, or the result is false. E.g. OutputConnector to InputConnector finds true
            // and returns it, while InputConnector to InputConnector finds no inner entry and
            // falls through to false.
            if(IsNotCircleConnect(dragSourceObj, dragDesObj) && BasicValidCondition().ContainsKey(dragSourceType))
            {
                bool isValidConnect = true;
                // The initial true is overwritten by TryGetValue. A missing destination entry
                // skips this block and reaches the final false.
                if (BasicValidCondition()[dragSourceType].TryGetValue(dragDesType, out isValidConnect))
                {
                    if (isValidConnect)
                    {
                        return isValidConnect;
                    }
                    else
                    {
                         // when source and des drag are Obj, recheck whether it is valid, because some condition should be met.
                        isValidConnect = ReCheckForAdditionalValidCondition(dragSourceType,dragSourceObj,dragDesType,dragDesObj);
                        return isValidConnect;
                    }
                }


            }
            return false;
        }


        /// <summary>
        /// Returns false only when both items are FlowLazyChannelVM with equal FlowType and equal
        /// Id, so a channel cannot connect to itself. Two channels with the same Id but a different
        /// FlowType still pass. Null or non-channel items always pass.
        /// </summary>
        private bool IsNotCircleConnect(IFlowItemVM dragSourceObj, IFlowItemVM dragDesObj)
        {
            if (dragSourceObj != null && dragSourceObj is FlowLazyChannelVM && dragDesObj != null && dragDesObj is FlowLazyChannelVM)
            {
                FlowLazyChannelVM sourceChannelDrag = dragSourceObj as FlowLazyChannelVM;
                FlowLazyChannelVM desChannelDrag = dragDesObj as FlowLazyChannelVM;

                if (sourceChannelDrag.FlowType == desChannelDrag.FlowType && sourceChannelDrag.Id == desChannelDrag.Id)
                {
                    return false;
                }
            }

            return true;
        }


    }
}
