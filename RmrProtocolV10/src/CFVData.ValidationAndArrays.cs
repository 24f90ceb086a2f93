/*
 * Manages the child collections of a CFVData object. It clears the _UnknownNodes and
 * _UnknownAttributes stores here and in every child, pushes a send-notification flag down to every
 * child, checks scalar values against ranges and step sizes, rebuilds each collection from its
 * count, and compares collections element by element. Each collection is a backing array paired
 * with a separate count field. The builders size arrays from those counts, and the two cascading
 * methods loop up to the counts rather than the array lengths, so a count must be set before its
 * builder runs and must not exceed its array's length. The Equals helpers use array lengths and
 * ignore the counts.
 */
using System;
using System.ComponentModel;

namespace RmrProtocol_V10;

public partial class CFVData
  : IRRoomRObj
  , INotifyPropertyChanged
{
    /// <summary>
    /// Empties this object's unknown-node and unknown-attribute stores, then walks the child
    /// collections in a fixed order and calls ClearExtraNodes on every present child, so one call
    /// reaches the whole tree below this object. Children are read through the public properties
    /// rather than the backing fields, and null slots are skipped instead of failing.
    /// </summary>
    public virtual void ClearExtraNodes()
    {
      _UnknownNodes.Clear();
      _UnknownAttributes.Clear();
        // Each loop is bounded by the count field, not the array length. A count of 0 skips the
        // collection, while a count larger than the array raises IndexOutOfRangeException before
        // any later collection is visited.
        for (int i = 0; i < _CanvasAnnotationsCount; i++)
        {
            // The null test skips empty slots, so an array with gaps is tolerated here; arrays
            // built by the Set...Array methods below never have gaps.
            if (CanvasAnnotations[i] != null) CanvasAnnotations[i].ClearExtraNodes();
        }
        for (int i = 0; i < _ChannelAnnotationsCount; i++)
        {
            if (ChannelAnnotations[i] != null) ChannelAnnotations[i].ClearExtraNodes();
        }
        for (int i = 0; i < _GatingGroupAnnotationsCount; i++)
        {
            if (GatingGroupAnnotations[i] != null) GatingGroupAnnotations[i].ClearExtraNodes();
        }
        for (int i = 0; i < _GroupAnnotationsCount; i++)
        {
            if (GroupAnnotations[i] != null) GroupAnnotations[i].ClearExtraNodes();
        }
        for (int i = 0; i < _AnnotationDetailPositionsCount; i++)
        {
            if (AnnotationDetailPositions[i] != null) AnnotationDetailPositions[i].ClearExtraNodes();
        }
        for (int i = 0; i < _CanvasAnnotationPositionsCount; i++)
        {
            if (CanvasAnnotationPositions[i] != null) CanvasAnnotationPositions[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionInOutsCount; i++)
        {
            // Every position collection, visible or not, is handled the same way; only the count
            // field and property differ from loop to loop.
            if (FlowPositionInOuts[i] != null) FlowPositionInOuts[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionInputGroupsCount; i++)
        {
            if (FlowPositionInputGroups[i] != null) FlowPositionInputGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionInputsCount; i++)
        {
            if (FlowPositionInputs[i] != null) FlowPositionInputs[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOutputsCount; i++)
        {
            if (FlowPositionOutputs[i] != null) FlowPositionOutputs[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOutputGroupsCount; i++)
        {
            if (FlowPositionOutputGroups[i] != null) FlowPositionOutputGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionGatingGroupsCount; i++)
        {
            if (FlowPositionGatingGroups[i] != null) FlowPositionGatingGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionInOutGroupsCount; i++)
        {
            if (FlowPositionInOutGroups[i] != null) FlowPositionInOutGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowUnavailablePositionInputsCount; i++)
        {
            if (FlowUnavailablePositionInputs[i] != null) FlowUnavailablePositionInputs[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowUnavailablePositionOutputsCount; i++)
        {
            if (FlowUnavailablePositionOutputs[i] != null) FlowUnavailablePositionOutputs[i].ClearExtraNodes();
        }
        // Lock collections follow the same bounded, null-skipping pattern; what clearing means for
        // a lock is decided by CFVLock's own ClearExtraNodes.
        for (int i = 0; i < _GatingGroupLocksCount; i++)
        {
            if (GatingGroupLocks[i] != null) GatingGroupLocks[i].ClearExtraNodes();
        }
        for (int i = 0; i < _RoutableLocksCount; i++)
        {
            if (RoutableLocks[i] != null) RoutableLocks[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; i++)
        {
            if (FlowPositionOfInvisibleInOutGroups[i] != null) FlowPositionOfInvisibleInOutGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; i++)
        {
            if (FlowPositionOfInvisibleInputGroups[i] != null) FlowPositionOfInvisibleInputGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; i++)
        {
            if (FlowPositionOfInvisibleOutputGroups[i] != null) FlowPositionOfInvisibleOutputGroups[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FlowPositionOfMixerBlocksCount; i++)
        {
            if (FlowPositionOfMixerBlocks[i] != null) FlowPositionOfMixerBlocks[i].ClearExtraNodes();
        }
        // CustomLines, the component box sizes, the hide routes and the expansion states hold
        // other element types, but each is visited with the same guard.
        for (int i = 0; i < _CustomLinesCount; i++)
        {
            if (CustomLines[i] != null) CustomLines[i].ClearExtraNodes();
        }
        for (int i = 0; i < _ComponentBoxPositionsCount; i++)
        {
            if (ComponentBoxPositions[i] != null) ComponentBoxPositions[i].ClearExtraNodes();
        }
        for (int i = 0; i < _ComponentBoxSizesCount; i++)
        {
            if (ComponentBoxSizes[i] != null) ComponentBoxSizes[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FVHideRoutesCount; i++)
        {
            if (FVHideRoutes[i] != null) FVHideRoutes[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FVHideSubmixRoutesCount; i++)
        {
            if (FVHideSubmixRoutes[i] != null) FVHideSubmixRoutes[i].ClearExtraNodes();
        }
        for (int i = 0; i < _FVGatingGroupExpansionStateCount; i++)
        {
            if (FVGatingGroupExpansionState[i] != null) FVGatingGroupExpansionState[i].ClearExtraNodes();
        }
        // This is the last collection visited; a collection added to the class is only cleared if
        // it gets its own loop here.
        for (int i = 0; i < _FVGroupExpansionStateCount; i++)
        {
            if (FVGroupExpansionState[i] != null) FVGroupExpansionState[i].ClearExtraNodes();
        }
    }
    /// <summary>
    /// Stores the flag on this object, then pushes the same value into every element of every child
    /// collection, so notification can be switched on or off for a whole subtree with one call.
    /// Called with no argument, it switches notification on.
    /// </summary>
    public virtual void SetSendNotification(bool send = true)
    {
        // This object's flag is set first, so it already holds the new value even if a later child
        // call throws.
        _SendNotification = send;
        for (int i = 0; i < _CanvasAnnotationsCount; i++)
        {
            // Unlike ClearExtraNodes, this reads the backing fields and has no null test. Every
            // slot below _CanvasAnnotationsCount must hold an object; a null slot raises
            // NullReferenceException and leaves the remaining collections with their old flag.
            _CanvasAnnotations[i].SetSendNotification(send);
        }
        for (int i = 0; i < _ChannelAnnotationsCount; i++)
        {
            _ChannelAnnotations[i].SetSendNotification(send);
        }
        for (int i = 0; i < _GatingGroupAnnotationsCount; i++)
        {
            _GatingGroupAnnotations[i].SetSendNotification(send);
        }
        for (int i = 0; i < _GroupAnnotationsCount; i++)
        {
            _GroupAnnotations[i].SetSendNotification(send);
        }
        for (int i = 0; i < _AnnotationDetailPositionsCount; i++)
        {
            _AnnotationDetailPositions[i].SetSendNotification(send);
        }
        for (int i = 0; i < _CanvasAnnotationPositionsCount; i++)
        {
            _CanvasAnnotationPositions[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionInOutsCount; i++)
        {
            // Position children receive the flag exactly like annotation children, one loop per
            // collection and bounded by its count.
            _FlowPositionInOuts[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionInputGroupsCount; i++)
        {
            _FlowPositionInputGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionInputsCount; i++)
        {
            _FlowPositionInputs[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOutputsCount; i++)
        {
            _FlowPositionOutputs[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOutputGroupsCount; i++)
        {
            _FlowPositionOutputGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionGatingGroupsCount; i++)
        {
            _FlowPositionGatingGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionInOutGroupsCount; i++)
        {
            _FlowPositionInOutGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowUnavailablePositionInputsCount; i++)
        {
            _FlowUnavailablePositionInputs[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowUnavailablePositionOutputsCount; i++)
        {
            _FlowUnavailablePositionOutputs[i].SetSendNotification(send);
        }
        for (int i = 0; i < _GatingGroupLocksCount; i++)
        {
            // Locks take the same flag, so a lock's notifications follow its parent after this
            // call.
            _GatingGroupLocks[i].SetSendNotification(send);
        }
        for (int i = 0; i < _RoutableLocksCount; i++)
        {
            _RoutableLocks[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; i++)
        {
            _FlowPositionOfInvisibleInOutGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; i++)
        {
            _FlowPositionOfInvisibleInputGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; i++)
        {
            _FlowPositionOfInvisibleOutputGroups[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FlowPositionOfMixerBlocksCount; i++)
        {
            _FlowPositionOfMixerBlocks[i].SetSendNotification(send);
        }
        for (int i = 0; i < _CustomLinesCount; i++)
        {
            _CustomLines[i].SetSendNotification(send);
        }
        for (int i = 0; i < _ComponentBoxPositionsCount; i++)
        {
            _ComponentBoxPositions[i].SetSendNotification(send);
        }
        for (int i = 0; i < _ComponentBoxSizesCount; i++)
        {
            _ComponentBoxSizes[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FVHideRoutesCount; i++)
        {
            _FVHideRoutes[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FVHideSubmixRoutesCount; i++)
        {
            _FVHideSubmixRoutes[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FVGatingGroupExpansionStateCount; i++)
        {
            _FVGatingGroupExpansionState[i].SetSendNotification(send);
        }
        for (int i = 0; i < _FVGroupExpansionStateCount; i++)
        {
            // This is the last collection. Because the collections are visited in order, a failure
            // partway leaves the earlier ones on the new flag and the later ones on the old.
            _FVGroupExpansionState[i].SetSendNotification(send);
        }
    }
    /// <summary>
    /// Range-and-step check for a UInt32 configuration ID, built on the same template as the
    /// decimal checks below. It rejects values outside the minimum and maximum, then rejects values
    /// that are not a multiple of the step unless they equal the maximum.
    /// </summary>
    protected bool IsValidConfigurationID(UInt32 configurationid)
    {
        bool isvalid = true;
        // The bounds here are the UInt32 type's own limits, so no argument can fall outside them;
        // 0 and 4294967295 both pass this test.
        if (configurationid < UInt32.MinValue || configurationid > UInt32.MaxValue) {
            isvalid = false;
        } else if ((configurationid % 1) != 0  && configurationid != UInt32.MaxValue) {
            isvalid = false;
        }

        return isvalid;
    }
    /// <summary>
    /// Uses the same template as IsValidConfigurationID, with the full UInt32 range and a step of
    /// 1, so values such as 0, 7 or UInt32.MaxValue all return true.
    /// </summary>
    protected bool IsValidNextAnnotationID(UInt32 nextannotationid)
    {
        bool isvalid = true;
        if (nextannotationid < UInt32.MinValue || nextannotationid > UInt32.MaxValue) {
            isvalid = false;
        } else if ((nextannotationid % 1) != 0  && nextannotationid != UInt32.MaxValue) {
            isvalid = false;
        }

        return isvalid;
    }
    /// <summary>
    /// Checks a decimal width on a grid of thousandths. The value is multiplied by 1000 and turned
    /// into an Int64 by Convert.ToInt64, which rounds to the nearest integer with halves going to
    /// even. The result is then compared with a lower bound, an upper bound and a step, all
    /// expressed in thousandths.
    /// </summary>
    protected bool IsValidFlowCanvasExtentWidth(Decimal flowcanvasextentwidth)
    {
        bool isvalid = true;
        // Decimal(lo, mid, hi, negative, scale) holds lo + mid·2^32 + hi·2^64 divided by 10^scale,
        // with lo read as unsigned. The lower bound is 0, and the upper is (3567587328 +
        // 232·4294967296)/1000 = 1000000000.000, so the scaled width must lie between 0 and
        // 1000000000, meaning a width from 0 to 1000000. For example, -0.1 scales to -100 and is
        // rejected. A width large enough to overflow the multiply or the Int64 conversion throws
        // OverflowException instead of returning false.
        if (Convert.ToInt64(flowcanvasextentwidth*1000) < Convert.ToInt64(new Decimal(0,0,0,false,3)) || Convert.ToInt64(flowcanvasextentwidth*1000) > Convert.ToInt64(new Decimal(-727379968,232,0,false,3)))
        {
            isvalid = false;
        }
        else if (Convert.ToInt64(flowcanvasextentwidth*1000) % Convert.ToInt64(new Decimal(100000,0,0,false,3)) != 0 && flowcanvasextentwidth != new Decimal(1000000000,0,0,false,3))
        {
            // The step Decimal(100000,0,0,false,3) is 100.000, which converts to 100 thousandths,
            // so the width must be a multiple of 0.1. For example, 12.3 scales to 12300 and
            // passes, 12.35 scales to 12350, leaves 50 and fails, and 12.3004 rounds to 12300 and
            // passes. The exempt value Decimal(1000000000,0,0,false,3) is 1000000.000, the upper
            // bound itself.
            isvalid = false;
        }
        return isvalid;
    }
    /// <summary>
    /// Applies the same bounds, step and rounding as IsValidFlowCanvasExtentWidth to the height: 0
    /// through 1000000 in steps of 0.1. So 250.5 scales to 250500 and passes, while 250.55 scales
    /// to 250550 and fails.
    /// </summary>
    protected bool IsValidFlowCanvasExtentHeight(Decimal flowcanvasextentheight)
    {
        bool isvalid = true;
        // A negative height such as -5 scales to -5000 and fails the lower bound; a height above
        // 1000000 exceeds the 1000000000-thousandth upper bound and fails too.
        if (Convert.ToInt64(flowcanvasextentheight*1000) < Convert.ToInt64(new Decimal(0,0,0,false,3)) || Convert.ToInt64(flowcanvasextentheight*1000) > Convert.ToInt64(new Decimal(-727379968,232,0,false,3)))
        {
            isvalid = false;
        }
        else if (Convert.ToInt64(flowcanvasextentheight*1000) % Convert.ToInt64(new Decimal(100000,0,0,false,3)) != 0 && flowcanvasextentheight != new Decimal(1000000000,0,0,false,3))
        {
            // Reached when the scaled height leaves a remainder when divided by 100, except for
            // the exempt value 1000000.000.
            isvalid = false;
        }
        return isvalid;
    }
    /// <summary>
    /// Returns true for both true and false, so this check never rejects a value.
    /// </summary>
    protected bool IsValidIsUsedDefaultTemplate(Boolean isuseddefaulttemplate)
    {
        bool isvalid = true;
        // boolean has no defined no valid check
        return isvalid;
    }

    /// <summary>
    /// Replaces _CanvasAnnotations with a new array of exactly _CanvasAnnotationsCount
    /// default-constructed annotations, so the count must already hold the wanted size. Any
    /// previous elements and their state are dropped, and a count of 0 gives an empty array rather
    /// than null.
    /// </summary>
    private void SetCanvasAnnotationsArray()
    {
        _CanvasAnnotations = new CFVAnnotation[_CanvasAnnotationsCount];
        for (int i = 0; i < _CanvasAnnotationsCount; i++)
        {
            // Filling every slot is what allows SetSendNotification to skip null checks on arrays
            // built here.
            _CanvasAnnotations[i] = new CFVAnnotation();
        }
    }
    /// <summary>
    /// Rebuilds the channel annotations from _ChannelAnnotationsCount in the same way, discarding
    /// the old array.
    /// </summary>
    private void SetChannelAnnotationsArray()
    {
        _ChannelAnnotations = new CFVAnnotation[_ChannelAnnotationsCount];
        for (int i = 0; i < _ChannelAnnotationsCount; i++)
        {
            _ChannelAnnotations[i] = new CFVAnnotation();
        }
    }
    /// <summary>
    /// Rebuilds the gating-group annotations from their count; every slot starts as a fresh
    /// CFVAnnotation.
    /// </summary>
    private void SetGatingGroupAnnotationsArray()
    {
        _GatingGroupAnnotations = new CFVAnnotation[_GatingGroupAnnotationsCount];
        for (int i = 0; i < _GatingGroupAnnotationsCount; i++)
        {
            _GatingGroupAnnotations[i] = new CFVAnnotation();
        }
    }
    /// <summary>
    /// Rebuilds the group annotations from _GroupAnnotationsCount, with no slot left null.
    /// </summary>
    private void SetGroupAnnotationsArray()
    {
        _GroupAnnotations = new CFVAnnotation[_GroupAnnotationsCount];
        for (int i = 0; i < _GroupAnnotationsCount; i++)
        {
            _GroupAnnotations[i] = new CFVAnnotation();
        }
    }
    /// <summary>
    /// Position arrays are rebuilt the same way, with each slot holding a new CFVPosition sized by
    /// the matching count field.
    /// </summary>
    private void SetAnnotationDetailPositionsArray()
    {
        _AnnotationDetailPositions = new CFVPosition[_AnnotationDetailPositionsCount];
        for (int i = 0; i < _AnnotationDetailPositionsCount; i++)
        {
            _AnnotationDetailPositions[i] = new CFVPosition();
        }
    }
    private void SetCanvasAnnotationPositionsArray()
    {
        _CanvasAnnotationPositions = new CFVPosition[_CanvasAnnotationPositionsCount];
        for (int i = 0; i < _CanvasAnnotationPositionsCount; i++)
        {
            _CanvasAnnotationPositions[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Rebuilds the in/out flow positions; set _FlowPositionInOutsCount first, or the array keeps
    /// the old size.
    /// </summary>
    private void SetFlowPositionInOutsArray()
    {
        _FlowPositionInOuts = new CFVPosition[_FlowPositionInOutsCount];
        for (int i = 0; i < _FlowPositionInOutsCount; i++)
        {
            _FlowPositionInOuts[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionInputGroupsArray()
    {
        _FlowPositionInputGroups = new CFVPosition[_FlowPositionInputGroupsCount];
        for (int i = 0; i < _FlowPositionInputGroupsCount; i++)
        {
            _FlowPositionInputGroups[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionInputsArray()
    {
        _FlowPositionInputs = new CFVPosition[_FlowPositionInputsCount];
        for (int i = 0; i < _FlowPositionInputsCount; i++)
        {
            _FlowPositionInputs[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionOutputsArray()
    {
        _FlowPositionOutputs = new CFVPosition[_FlowPositionOutputsCount];
        for (int i = 0; i < _FlowPositionOutputsCount; i++)
        {
            _FlowPositionOutputs[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionOutputGroupsArray()
    {
        _FlowPositionOutputGroups = new CFVPosition[_FlowPositionOutputGroupsCount];
        for (int i = 0; i < _FlowPositionOutputGroupsCount; i++)
        {
            _FlowPositionOutputGroups[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionGatingGroupsArray()
    {
        _FlowPositionGatingGroups = new CFVPosition[_FlowPositionGatingGroupsCount];
        for (int i = 0; i < _FlowPositionGatingGroupsCount; i++)
        {
            _FlowPositionGatingGroups[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionInOutGroupsArray()
    {
        _FlowPositionInOutGroups = new CFVPosition[_FlowPositionInOutGroupsCount];
        for (int i = 0; i < _FlowPositionInOutGroupsCount; i++)
        {
            _FlowPositionInOutGroups[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Unavailable input positions get their own array and count, separate from
    /// _FlowPositionInputs.
    /// </summary>
    private void SetFlowUnavailablePositionInputsArray()
    {
        _FlowUnavailablePositionInputs = new CFVPosition[_FlowUnavailablePositionInputsCount];
        for (int i = 0; i < _FlowUnavailablePositionInputsCount; i++)
        {
            _FlowUnavailablePositionInputs[i] = new CFVPosition();
        }
    }
    private void SetFlowUnavailablePositionOutputsArray()
    {
        _FlowUnavailablePositionOutputs = new CFVPosition[_FlowUnavailablePositionOutputsCount];
        for (int i = 0; i < _FlowUnavailablePositionOutputsCount; i++)
        {
            _FlowUnavailablePositionOutputs[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Lock arrays are filled with new CFVLock objects, one per counted slot.
    /// </summary>
    private void SetGatingGroupLocksArray()
    {
        _GatingGroupLocks = new CFVLock[_GatingGroupLocksCount];
        for (int i = 0; i < _GatingGroupLocksCount; i++)
        {
            _GatingGroupLocks[i] = new CFVLock();
        }
    }
    /// <summary>
    /// Rebuilds the routable locks from _RoutableLocksCount, replacing any existing locks.
    /// </summary>
    private void SetRoutableLocksArray()
    {
        _RoutableLocks = new CFVLock[_RoutableLocksCount];
        for (int i = 0; i < _RoutableLocksCount; i++)
        {
            _RoutableLocks[i] = new CFVLock();
        }
    }
    /// <summary>
    /// The invisible-group position arrays are built like the visible ones but are kept in separate
    /// arrays with separate counts.
    /// </summary>
    private void SetFlowPositionOfInvisibleInOutGroupsArray()
    {
        _FlowPositionOfInvisibleInOutGroups = new CFVPosition[_FlowPositionOfInvisibleInOutGroupsCount];
        for (int i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; i++)
        {
            _FlowPositionOfInvisibleInOutGroups[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionOfInvisibleInputGroupsArray()
    {
        _FlowPositionOfInvisibleInputGroups = new CFVPosition[_FlowPositionOfInvisibleInputGroupsCount];
        for (int i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; i++)
        {
            _FlowPositionOfInvisibleInputGroups[i] = new CFVPosition();
        }
    }
    private void SetFlowPositionOfInvisibleOutputGroupsArray()
    {
        _FlowPositionOfInvisibleOutputGroups = new CFVPosition[_FlowPositionOfInvisibleOutputGroupsCount];
        for (int i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; i++)
        {
            _FlowPositionOfInvisibleOutputGroups[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Rebuilds the mixer block positions, one CFVPosition per counted slot.
    /// </summary>
    private void SetFlowPositionOfMixerBlocksArray()
    {
        _FlowPositionOfMixerBlocks = new CFVPosition[_FlowPositionOfMixerBlocksCount];
        for (int i = 0; i < _FlowPositionOfMixerBlocksCount; i++)
        {
            _FlowPositionOfMixerBlocks[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Custom lines use CFVLine elements; the array is rebuilt whole from _CustomLinesCount.
    /// </summary>
    private void SetCustomLinesArray()
    {
        _CustomLines = new CFVLine[_CustomLinesCount];
        for (int i = 0; i < _CustomLinesCount; i++)
        {
            _CustomLines[i] = new CFVLine();
        }
    }
    private void SetComponentBoxPositionsArray()
    {
        _ComponentBoxPositions = new CFVPosition[_ComponentBoxPositionsCount];
        for (int i = 0; i < _ComponentBoxPositionsCount; i++)
        {
            _ComponentBoxPositions[i] = new CFVPosition();
        }
    }
    /// <summary>
    /// Component box sizes hold CFVSize elements and are kept apart from the box positions built
    /// just above.
    /// </summary>
    private void SetComponentBoxSizesArray()
    {
        _ComponentBoxSizes = new CFVSize[_ComponentBoxSizesCount];
        for (int i = 0; i < _ComponentBoxSizesCount; i++)
        {
            _ComponentBoxSizes[i] = new CFVSize();
        }
    }
    /// <summary>
    /// Rebuilds the hide routes with new CFVHideRoute objects.
    /// </summary>
    private void SetFVHideRoutesArray()
    {
        _FVHideRoutes = new CFVHideRoute[_FVHideRoutesCount];
        for (int i = 0; i < _FVHideRoutesCount; i++)
        {
            _FVHideRoutes[i] = new CFVHideRoute();
        }
    }
    /// <summary>
    /// Submix hide routes share the CFVHideRoute element type but have their own array and count.
    /// </summary>
    private void SetFVHideSubmixRoutesArray()
    {
        _FVHideSubmixRoutes = new CFVHideRoute[_FVHideSubmixRoutesCount];
        for (int i = 0; i < _FVHideSubmixRoutesCount; i++)
        {
            _FVHideSubmixRoutes[i] = new CFVHideRoute();
        }
    }
    /// <summary>
    /// Expansion-state arrays hold CFVExpansionState elements; this one serves the gating groups.
    /// </summary>
    private void SetFVGatingGroupExpansionStateArray()
    {
        _FVGatingGroupExpansionState = new CFVExpansionState[_FVGatingGroupExpansionStateCount];
        for (int i = 0; i < _FVGatingGroupExpansionStateCount; i++)
        {
            _FVGatingGroupExpansionState[i] = new CFVExpansionState();
        }
    }
    /// <summary>
    /// Rebuilds the group expansion states from _FVGroupExpansionStateCount.
    /// </summary>
    private void SetFVGroupExpansionStateArray()
    {
        _FVGroupExpansionState = new CFVExpansionState[_FVGroupExpansionStateCount];
        for (int i = 0; i < _FVGroupExpansionStateCount; i++)
        {
            _FVGroupExpansionState[i] = new CFVExpansionState();
        }
    }
    /// <summary>
    /// Compares _CanvasAnnotations with another array. Different lengths return false at once;
    /// otherwise elements are compared pairwise in index order, and the first mismatch ends the
    /// loop. A null argument, or a null slot in this object's array, throws NullReferenceException.
    /// </summary>
    public Boolean CanvasAnnotationsEquals(CFVAnnotation[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_CanvasAnnotations.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            // The cast to object selects Equals(object), so element equality is whatever
            // CFVAnnotation defines for that method, which is reference equality unless the type
            // overrides it.
            isequal = _CanvasAnnotations[i].Equals((object)other[i]);
            // The break keeps isequal false; without it, a later matching pair would overwrite the
            // result with true.
            if (!isequal) break;
        }
        // Stays true when both arrays are empty, because the loop body never runs.
        return isequal;
    }
    /// <summary>
    /// Same length-then-element comparison for the channel annotations; order matters, so the same
    /// items in a different order compare unequal.
    /// </summary>
    public Boolean ChannelAnnotationsEquals(CFVAnnotation[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_ChannelAnnotations.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _ChannelAnnotations[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the gating-group annotations; lengths are taken from the arrays, not from the count
    /// fields.
    /// </summary>
    public Boolean GatingGroupAnnotationsEquals(CFVAnnotation[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_GatingGroupAnnotations.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _GatingGroupAnnotations[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the group annotations; two empty arrays compare equal.
    /// </summary>
    public Boolean GroupAnnotationsEquals(CFVAnnotation[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_GroupAnnotations.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _GroupAnnotations[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Position arrays are compared with CFVPosition's Equals(object), pairwise by index.
    /// </summary>
    public Boolean AnnotationDetailPositionsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_AnnotationDetailPositions.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _AnnotationDetailPositions[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean CanvasAnnotationPositionsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_CanvasAnnotationPositions.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _CanvasAnnotationPositions[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the in/out flow positions; an array with one extra element is unequal even if every
    /// shared index matches.
    /// </summary>
    public Boolean FlowPositionInOutsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionInOuts.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionInOuts[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionInputGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionInputGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionInputGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionInputsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionInputs.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionInputs[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionOutputsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOutputs.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOutputs[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionOutputGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOutputGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOutputGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionGatingGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionGatingGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionGatingGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionInOutGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionInOutGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionInOutGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the unavailable input positions using the same early exit on the first mismatch.
    /// </summary>
    public Boolean FlowUnavailablePositionInputsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowUnavailablePositionInputs.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowUnavailablePositionInputs[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowUnavailablePositionOutputsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowUnavailablePositionOutputs.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowUnavailablePositionOutputs[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Lock arrays are compared through CFVLock's Equals(object), index by index.
    /// </summary>
    public Boolean GatingGroupLocksEquals(CFVLock[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_GatingGroupLocks.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _GatingGroupLocks[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the routable locks; a null argument throws rather than returning false.
    /// </summary>
    public Boolean RoutableLocksEquals(CFVLock[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_RoutableLocks.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _RoutableLocks[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Invisible-group positions are compared exactly like the visible ones.
    /// </summary>
    public Boolean FlowPositionOfInvisibleInOutGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOfInvisibleInOutGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOfInvisibleInOutGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionOfInvisibleInputGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOfInvisibleInputGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOfInvisibleInputGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionOfInvisibleOutputGroupsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOfInvisibleOutputGroups.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOfInvisibleOutputGroups[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FlowPositionOfMixerBlocksEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FlowPositionOfMixerBlocks.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FlowPositionOfMixerBlocks[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Custom lines are compared through CFVLine's Equals(object) in index order.
    /// </summary>
    public Boolean CustomLinesEquals(CFVLine[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_CustomLines.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _CustomLines[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean ComponentBoxPositionsEquals(CFVPosition[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_ComponentBoxPositions.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _ComponentBoxPositions[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Sizes are compared through CFVSize's Equals(object) after the length check.
    /// </summary>
    public Boolean ComponentBoxSizesEquals(CFVSize[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_ComponentBoxSizes.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _ComponentBoxSizes[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Hide routes are compared pairwise; the first unequal route ends the loop.
    /// </summary>
    public Boolean FVHideRoutesEquals(CFVHideRoute[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FVHideRoutes.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FVHideRoutes[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    public Boolean FVHideSubmixRoutesEquals(CFVHideRoute[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FVHideSubmixRoutes.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FVHideSubmixRoutes[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
    /// <summary>
    /// Compares the gating-group expansion states; the result is true only if the lengths match and
    /// every pair is equal.
    /// </summary>
    public Boolean FVGatingGroupExpansionStateEquals(CFVExpansionState[] other)
    {
        Boolean isequal = true;
        // Check same length of array
        if (_FVGatingGroupExpansionState.Length != other.Length)
            return false;
        // Check each value in array
        for (int i = 0; i < other.Length; i++)
        {
            isequal = _FVGatingGroupExpansionState[i].Equals((object)other[i]);
            if (!isequal) break;
        }
        return isequal;
    }
}
