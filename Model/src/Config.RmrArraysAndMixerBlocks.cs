/*
 * Turns the model's keyed collections into the typed arrays sent to the device, and keeps each
 * mixer block's left and right member lists. The array builders filter and project dictionaries
 * such as _propertyObjs, _gatingGrpPropObjs, _eventActionsCmds and _convergeMatrixEvents, usually
 * in the order the dictionary enumerates. The mixer block methods look up a block in
 * _mixerBlockGroup by ID, get one side's list from GetMemberList, change it, and may raise
 * MixerBlockMemberChangedEvent. An ID is refused on one side if it is already on either side. The
 * list-based add and remove methods raise one combined event rather than one event per ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Extensions;
using static Common.Utahsystem;

using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        #region Methods

        /// <summary>
        /// Returns an Array whose runtime element type depends on routableType, so the caller must
        /// cast it to the concrete array type, for example CMicrophone[] for eMicrophone. It
        /// returns null when no property object has that routable type, and also when the type has
        /// no case below.
        /// </summary>
        protected Array GetChannelPropertyObjectsArray(ERoutableType routableType)
        {
            // The matching entries are collected first, so each typed array can be sized exactly
            // before it is filled.
            List<IWPropertyChannel> listProperies = new List<IWPropertyChannel>();

            foreach (KeyValuePair<uint, IWPropertyChannel> pair in _propertyObjs)
            {
                // RoutableType is cast to ERoutableType and compared by enum value, so the order
                // of the result follows _propertyObjs enumeration order, not channel ID order.
                if ((ERoutableType)pair.Value.RoutableType == routableType)
                    listProperies.Add(pair.Value);
            }

            // Callers get null here, not an empty array. The non-channel builders further down
            // return zero-length arrays instead.
            if (listProperies.Count == 0)
                return null;

            // Only one switch case runs, so every case can share this counter. It ends equal to
            // listProperies.Count.
            int index = 0;
            switch (routableType)
            {
                // Each case follows the same pattern: an array of the concrete wrapper type,
                // filled by casting GetRoomRObject() with "as". An entry whose object is not of
                // that type leaves a null slot, so the array length still matches the filtered
                // count.
                case ERoutableType.eMicrophone:
                    CMicrophone[] ms = new CMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ms[index++] = p?.GetRoomRObject() as CMicrophone;
                    return ms;
                case ERoutableType.eBasicMic:
                    CBasicMicrophone[] bmics = new CBasicMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        bmics[index++] = p?.GetRoomRObject() as CBasicMicrophone;
                    return bmics;
                case ERoutableType.eStandardMic:
                    CStandardMicrophone[] smics = new CStandardMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        smics[index++] = p?.GetRoomRObject() as CStandardMicrophone;
                    return smics;
                case ERoutableType.eBeamFormingMic:
                    CBeamFormingMicrophone[] bfmics = new CBeamFormingMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        bfmics[index++] = p?.GetRoomRObject() as CBeamFormingMicrophone;
                    return bfmics;
                case ERoutableType.eCTBeamFormingMic:
                    CCTBeamFormingMicrophone[] ctbfmics = new CCTBeamFormingMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ctbfmics[index++] = p?.GetRoomRObject() as CCTBeamFormingMicrophone;
                    return ctbfmics;
                case ERoutableType.eCT2BeamFormingMic:
                    CCT2BeamFormingMicrophone[] ct2bfmics = new CCT2BeamFormingMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ct2bfmics[index++] = p?.GetRoomRObject() as CCT2BeamFormingMicrophone;
                    return ct2bfmics;
                case ERoutableType.eVoiceLift:
                    CVoiceLift[] vllists = new CVoiceLift[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        vllists[index++] = p?.GetRoomRObject() as CVoiceLift;
                    return vllists;
                case ERoutableType.eCTHBeamFormingMic:
                    CCTHBeamFormingMicrophone[] cthbfmics = new CCTHBeamFormingMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        cthbfmics[index++] = p?.GetRoomRObject() as CCTHBeamFormingMicrophone;
                    return cthbfmics;
                case ERoutableType.eDialog360Mic:
                    CDialog360Microphone[] d360mics = new CDialog360Microphone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        d360mics[index++] = p?.GetRoomRObject() as CDialog360Microphone;
                    return d360mics;
                case ERoutableType.eCTSpeakerOutput:
                    CCTSpeakerOutput[] ctspkrs = new CCTSpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ctspkrs[index++] = p?.GetRoomRObject() as CCTSpeakerOutput;
                    return ctspkrs;
                case ERoutableType.eCT2SpeakerOutput:
                    CCT2SpeakerOutput[] ct2spkrs = new CCT2SpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ct2spkrs[index++] = p?.GetRoomRObject() as CCT2SpeakerOutput;
                    return ct2spkrs;
                case ERoutableType.eCTHSpeakerOutput:
                    CCTHSpeakerOutput[] cthspkr = new CCTHSpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        cthspkr[index++] = p?.GetRoomRObject() as CCTHSpeakerOutput;
                    return cthspkr;
                case ERoutableType.eDialog360Speaker:
                    CDialog360SpeakerOutput[] d360spkr = new CDialog360SpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        d360spkr[index++] = p?.GetRoomRObject() as CDialog360SpeakerOutput;
                    return d360spkr;
                case ERoutableType.eInput:
                    CInput[] ins = new CInput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        ins[index++] = p?.GetRoomRObject() as CInput;
                    return ins;
                case ERoutableType.eOutput:
                    COutput[] outs = new COutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        outs[index++] = p?.GetRoomRObject() as COutput;
                    return outs;
                case ERoutableType.eOutputGated:
                    COutputGR[] outGs = new COutputGR[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        outGs[index++] = p?.GetRoomRObject() as COutputGR;
                    return outGs;
                case ERoutableType.eTelcoReceive:
                    CTelcoReceive[] trs = new CTelcoReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        trs[index++] = p?.GetRoomRObject() as CTelcoReceive;
                    return trs;
                case ERoutableType.eTelcoTransmit:
                    CTelcoTransmit[] tts = new CTelcoTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        tts[index++] = p?.GetRoomRObject() as CTelcoTransmit;
                    return tts;
                case ERoutableType.eProcessorBlock:
                    CProcBlock[] pbs = new CProcBlock[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        pbs[index++] = p?.GetRoomRObject() as CProcBlock;
                    return pbs;
                case ERoutableType.eFader:
                    CFader[] fds = new CFader[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        fds[index++] = p?.GetRoomRObject() as CFader;
                    return fds;
                case ERoutableType.eVoipReceive:
                    CVoipReceive[] vprs = new CVoipReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        vprs[index++] = p?.GetRoomRObject() as CVoipReceive;
                    return vprs;
                case ERoutableType.eVoipTransmit:
                    CVoipTransmit[] vpts = new CVoipTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        vpts[index++] = p?.GetRoomRObject() as CVoipTransmit;
                    return vpts;
                // Skype receive entries are read through WSkypeReceive.SkypeReceive() rather than
                // GetRoomRObject, and are typed as CVoipReceive, the same element type used for
                // eVoipReceive. With the direct cast and no null check, every entry of this
                // routable type has to be a WSkypeReceive.
                case ERoutableType.eSkypeReceive:
                    CVoipReceive[] skrs = new CVoipReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        skrs[index++] = (p as WSkypeReceive).SkypeReceive();
                    return skrs;
                // Transmit follows the receive case: each entry is read as WSkypeTransmit and
                // stored in a CVoipTransmit array.
                case ERoutableType.eSkypeTransmit:
                    CVoipTransmit[] skts = new CVoipTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        skts[index++] = (p as WSkypeTransmit).SkypeTransmit();
                    return skts;
                case ERoutableType.eUsbReceive:
                    CUsbReceive[] urs = new CUsbReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        urs[index++] = p?.GetRoomRObject() as CUsbReceive;
                    return urs;
                case ERoutableType.eUsbReceiveExp:
                    CUsbReceiveExp[] erurs = new CUsbReceiveExp[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        erurs[index++] = p?.GetRoomRObject() as CUsbReceiveExp;
                    return erurs;
                case ERoutableType.eUsbTransmit:
                    CUsbTransmit[] uts = new CUsbTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        uts[index++] = p?.GetRoomRObject() as CUsbTransmit;
                    return uts;
                case ERoutableType.eUsbTransmitExp:
                    CUsbTransmitExp[] eguts = new CUsbTransmitExp[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        eguts[index++] = p?.GetRoomRObject() as CUsbTransmitExp;
                    return eguts;
                case ERoutableType.eSpeakerOutput:
                    CSpeakerOutput[] sps = new CSpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        sps[index++] = p?.GetRoomRObject() as CSpeakerOutput;
                    return sps;
                case ERoutableType.eDialogMic:
                    CDialogMicrophone[] dms = new CDialogMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        dms[index++] = p?.GetRoomRObject() as CDialogMicrophone;
                    return dms;
                case ERoutableType.eHuddleMic:
                    CHuddleMicrophone[] hms = new CHuddleMicrophone[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hms[index++] = p?.GetRoomRObject() as CHuddleMicrophone;
                    return hms;
                case ERoutableType.eHuddleAuxRx:
                    CHuddleAuxReceive[] hars = new CHuddleAuxReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hars[index++] = p?.GetRoomRObject() as CHuddleAuxReceive;
                    return hars;
                case ERoutableType.eHuddleAuxTx:
                    CHuddleAuxTransmit[] hats = new CHuddleAuxTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hats[index++] = p?.GetRoomRObject() as CHuddleAuxTransmit;
                    return hats;
                case ERoutableType.eHuddleOut:
                    CHuddleOutput[] hos = new CHuddleOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hos[index++] = p?.GetRoomRObject() as CHuddleOutput;
                    return hos;
                case ERoutableType.eHuddleSpk:
                    CHuddleSpeakerOutput[] hpsps = new CHuddleSpeakerOutput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hpsps[index++] = p?.GetRoomRObject() as CHuddleSpeakerOutput;
                    return hpsps;
                case ERoutableType.eHuddleLine:
                    CHuddleLineInput[] hs = new CHuddleLineInput[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hs[index++] = p?.GetRoomRObject() as CHuddleLineInput;
                    return hs;
                case ERoutableType.eHuddleProcBlock:
                    CHuddleProcBlock[] hpgs = new CHuddleProcBlock[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        hpgs[index++] = p?.GetRoomRObject() as CHuddleProcBlock;
                    return hpgs;
                case ERoutableType.eBluetoothReceive:
                    CBluetoothReceive[] brs = new CBluetoothReceive[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        brs[index++] = p?.GetRoomRObject() as CBluetoothReceive;
                    return brs;
                case ERoutableType.eBluetoothTransmit:
                    CBluetoothTransmit[] bts = new CBluetoothTransmit[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        bts[index++] = p?.GetRoomRObject() as CBluetoothTransmit;
                    return bts;
                case ERoutableType.eMixerBlock:
                    CMixerBlock[] mxbs = new CMixerBlock[listProperies.Count];
                    foreach (IWPropertyChannel p in listProperies)
                        mxbs[index++] = p?.GetRoomRObject() as CMixerBlock;
                    return mxbs;
                // Routable types with no case end up at the null return below, just like the empty
                // case.
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Returns one CGatingGroupProps per entry of _gatingGrpPropObjs, taken from each value's
        /// GetRmrObject() in dictionary enumeration order. With no groups the result is a
        /// zero-length array, never null.
        /// </summary>
        protected CGatingGroupProps[] GetGatingGroupPropsObjectArray()
        {
            CGatingGroupProps[] gGroupPropsArr = new CGatingGroupProps[_gatingGrpPropObjs.Count];
            // The guard only skips the loop. The array was already created with the right length,
            // including zero.
            if (_gatingGrpPropObjs.Count > 0)
            {
                int index = 0;
                foreach (var item in _gatingGrpPropObjs)
                {
                    CGatingGroupProps ggp = item.Value.GetRmrObject();
                    gGroupPropsArr[index++] = ggp;
                }
            }
            return gGroupPropsArr;
        }

        /// <summary>
        /// Same shape as the gating group builder. Each camera preset value in _cameraPresets
        /// supplies its CCameraPreset through GetRmrObject(), and an empty collection yields an
        /// empty array.
        /// </summary>
        protected CCameraPreset[] GetCameraPresetArray()
        {
            var retArray = new CCameraPreset[_cameraPresets.Count];
            if (_cameraPresets.Count > 0)
            {
                int index = 0;
                foreach (var item in _cameraPresets)
                {
                    var p = item.Value.GetRmrObject();
                    retArray[index++] = p;
                }
            }
            return retArray;
        }

        /// <summary>
        /// Builds the CTruthConfig array from _truthConfigObjs in enumeration order. The length
        /// always equals the dictionary count, so zero entries give an empty array.
        /// </summary>
        protected CTruthConfig[] GetTruthConfigObjectArray()
        {
            CTruthConfig[] truthObjs = new CTruthConfig[_truthConfigObjs.Count];
            if (_truthConfigObjs.Count > 0)
            {
                int index = 0;
                foreach (var item in _truthConfigObjs)
                {
                    CTruthConfig truthConfig = item.Value.GetRmrObject();
                    truthObjs[index++] = truthConfig;
                }
            }
            return truthObjs;
        }

        /// <summary>
        /// Each key of _eventActionsCmds is a pair of event type and event ID. For each one, a
        /// CEventAction is built that carries the command from _eventActions and the event command
        /// from _eventActionsCmds under that same key.
        /// </summary>
        protected CEventAction[] GetEventActionArray()
        {
            CEventAction[] actionsArray = new CEventAction[_eventActionsCmds.Count];

            int position = 0;

            if (_eventActionsCmds.Count > 0)
            {
                foreach (var item in _eventActionsCmds)
                {
                    // EventID comes from the key's uint part, and EventType is the model's
                    // EEventType cast to the protocol's CEventAction.EEventType. The cast works by
                    // numeric value, so the two enums must keep matching numbers.
                    CEventAction action = new CEventAction()
                    {
                        EventID = item.Key.Value,
                        EventType = (CEventAction.EEventType)item.Key.Key
                    };

                    // The lookup key is rebuilt from the same two values, so it compares equal to
                    // item.Key.
                    KeyValuePair<EEventType, uint> pair = new KeyValuePair<EEventType, uint>(item.Key.Key, item.Key.Value);

                    if (_eventActionsCmds.ContainsKey(pair))
                    {
                        // _eventActions is read with the indexer, so it must hold every key found
                        // in _eventActionsCmds. A missing key throws KeyNotFoundException and no
                        // array is returned.
                        action.Cmd = _eventActions[pair];
                        action.EventCommand = _eventActionsCmds[pair];

                        // position only advances when an action is stored. Any slot left unfilled
                        // stays null at the end of the array.
                        actionsArray[position++] = action;
                    }
                }
            }

            return actionsArray;
        }

        /// <summary>
        /// Copies the converge matrix events, sorts them by ascending EventID using OrderByKey,
        /// then turns each one and its command list into protocol objects. For example, events with
        /// IDs 7, 2 and 5 come out as 2, 5, 7.
        /// </summary>
        protected CConvergeMatrixEvent[] GetConvergeMatrixEventsArray()
        {
            CConvergeMatrixEvent[] actionsArray = new CConvergeMatrixEvent[_convergeMatrixEvents.Count];
            // Sorting a copied list leaves _convergeMatrixEvents untouched.
            List<ConvergeMatrixEvent> eventList = _convergeMatrixEvents.Values.ToList();
            eventList.Sort(OrderByKey);

            int position = 0;
            foreach(ConvergeMatrixEvent evt in eventList)
            {
                // The (ushort) cast limits EventID to 16 bits. If EventID is a wider integer and
                // the context is unchecked, a value such as 65537 becomes 1.
                CConvergeMatrixEvent cMatrix = new CConvergeMatrixEvent
                {                   
                    EventID = (ushort)evt.EventID,
                    Description = evt.Description,
                };

                // The command array is sized from CommandList.Count and filled in list order, so
                // the device sees the commands in the same order they are stored.
                CConvMatrixEvtCommand[] commands = new CConvMatrixEvtCommand[evt.CommandList.Count];

                int length = 0;
                foreach(var item in evt.CommandList)
                {
                    CConvMatrixEvtCommand convMatrixEvt = new CConvMatrixEvtCommand
                    {
                        IsLocalTarget = item.IsLocalTarget,
                        Command = new CCommand(item.Command),
                        TargetDevice = item.TargetDevice,
                        TextCommand = item.TextCommand
                    };
                    commands[length++] = convMatrixEvt;
                }

                cMatrix.ConvMatrixEvtCommands = commands;

                actionsArray[position++] = cMatrix;
            }

            return actionsArray;
        }

        /// <summary>
        /// Returns the OutputRefProps of every output reference entry whose type is eRefCentral, in
        /// dictionary enumeration order. With none it returns an empty array.
        /// </summary>
        internal COutputRefProps[] GetOutputRefPropsArray()
        {
            // Only the central-type entries are projected here. The custom-type entries go through
            // GetOutputRefCustomPropsArray, so each entry lands in exactly one of the two arrays,
            // depending on its type.
            List<COutputRefProps> listProperies = _outputReferencePropsObjs.Where(pair => (EOutputRefType)pair.Value.OutputRefType == EOutputRefType.eRefCentral).Select(pair => pair.Value.OutputRefProps).ToList();

            // The loop below copies the list element by element into an array of equal length.
            COutputRefProps[] refProps = new COutputRefProps[listProperies.Count];

            int index = 0;
            foreach (var r in listProperies)
            {
                refProps[index++] = r;
            }

            return refProps;
        }

        /// <summary>
        /// The mirror of GetOutputRefPropsArray for entries of type eRefCustom, returning their
        /// OutputRefCustomProps.
        /// </summary>
        internal COutputRefCustomProps[] GetOutputRefCustomPropsArray()
        {
            List<COutputRefCustomProps> listProperies = _outputReferencePropsObjs.Where(pair => (EOutputRefType)pair.Value.OutputRefType == EOutputRefType.eRefCustom).Select(pair => pair.Value.OutputRefCustomProps).ToList();
            COutputRefCustomProps[] refProps = new COutputRefCustomProps[listProperies.Count];
            int index = 0;
            foreach (var r in listProperies)
            {
                refProps[index++] = r;
            }

            return refProps;
        }

        /// <summary>
        /// Comparison for List.Sort: the larger EventID sorts later; equal IDs compare as 0.
        /// </summary>
        private int OrderByKey(ConvergeMatrixEvent e1, ConvergeMatrixEvent e2)
        {
            // List.Sort is not stable, so events that share an EventID may come out in either
            // order.
            if (e1.EventID > e2.EventID)
            {
                return 1;
            }
            else if (e1.EventID == e2.EventID)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        #region Mixer Block related methods and events

        /// <summary>
        /// Does nothing when the block already exists, so an existing block keeps its members.
        /// Otherwise it stores a new MixerBlockProps under mxbID.
        /// </summary>
        public void AddMixerBlockProps(uint mxbID)
        {
            //return value case: adding already-existed channel.
            if (_mixerBlockGroup.ContainsKey(mxbID))
                return;
            _mixerBlockGroup[mxbID] = new MixerBlockProps(mxbID);
        }

        /// <summary>
        /// Returns false when the ID is unknown. Otherwise it returns the result of Remove.
        /// </summary>
        public bool DeleteMixerBlockProps(uint mxbID)
        {
            return _mixerBlockGroup.ContainsKey(mxbID) && _mixerBlockGroup.Remove(mxbID);
        }

        /// <summary>
        /// The returned list is a new List, so adding to it or removing from it does not change
        /// _mixerBlockGroup.
        /// </summary>
        public List<MixerBlockProps> GetAllMixerBlockProps()
        {
            return _mixerBlockGroup.Values.ToList();
        }

        /// <summary>
        /// Returns the IDs of blocks whose IsEmpty() reports true, in dictionary enumeration order.
        /// </summary>
        public List<uint> GetAllEmptyMixerBlock()
        {
            return _mixerBlockGroup.Values.Where(mixprop => mixprop.IsEmpty()).Select(mixer=>mixer.MixerBlockID).ToList();
        }

        /// <summary>
        /// Uses TryGetValue, so an unknown ID leaves props at its default value instead of
        /// throwing.
        /// </summary>
        private MixerBlockProps GetMixerBlockProps(uint mxbID)
        {
            MixerBlockProps props;
            // The boolean result is not checked. Callers get props either way.
            _mixerBlockGroup.TryGetValue(mxbID, out props);
            return props;
        }

        /// <summary>
        /// Adds memberID to one side of block mxbID. It returns false when the ID is already on
        /// either side, so a member can sit on only one side at a time. For example, if 12 is on
        /// the left, AddMember(b, 12, true) is refused.
        /// </summary>
        public bool AddMember(uint mxbID, uint memberID, bool rightSide = false, bool raiseEvent = false)
        {
            var props = GetMixerBlockProps(mxbID);
            // Both sides are fetched so the duplicate check below covers the opposite side as
            // well.
            List<uint> members = GetMemberList(props, rightSide);
            var otherSideMembers = GetMemberList(props, !rightSide);

            //whether exist on the same side & reversed side
            if (members.Contains(memberID) || otherSideMembers.Contains(memberID))
                return false;
            // The list returned by GetMemberList is modified in place.
            members.Add(memberID);

            // Only single-member calls pass raiseEvent true. The list-based callers pass false and
            // send one combined event themselves.
            if (raiseEvent && MixerBlockMemberChangedEvent != null)
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Add, IsRightSide = rightSide, AffectingMemberIDs = new List<uint>() { memberID }, MixerBlockID = props.MixerBlockID });
            return true;
        }

        /// <summary>
        /// Returns true when memberID is on either side of block mxbID.
        /// </summary>
        public bool IsNodeInsideMixerBlock(uint mxbID, uint memberID)
        {
            //whether exist on the same side & reversed side
            MixerBlockProps mixerBlock = GetMixerBlockProps(mxbID);
            var rightSide = GetMemberList(mixerBlock, true);
            var leftSide = GetMemberList(mixerBlock, false);
            if (rightSide.Contains(memberID) || leftSide.Contains(memberID))
                return true;

            return false;
        }

        /// <summary>
        /// Removes memberID from the requested side only, so an ID on the other side is not touched
        /// and the call returns false. needToDeleteRelatedCrosspoint is only carried in the event
        /// so listeners can act on it.
        /// </summary>
        public bool DeleteMember(uint mxbID, uint memberID, bool rightSide = false, bool raiseEvent = false, bool needToDeleteRelatedCrosspoint = true)
        {
            var props = GetMixerBlockProps(mxbID);
            List<uint> members = GetMemberList(props, rightSide);

            // A missing ID returns false before anything changes or any event is raised.
            if (!members.Contains(memberID))
                return false;
            if (!members.Remove(memberID))//insure it has been deleted successfully.
                return false;

            // Raised after the removal, so listeners reading the member list already see it
            // without memberID.
            if (raiseEvent && MixerBlockMemberChangedEvent != null)
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Delete, IsRightSide = rightSide, AffectingMemberIDs = new List<uint>() { memberID }, MixerBlockID = props.MixerBlockID, NeedToDeleteRelatedCrosspoint = needToDeleteRelatedCrosspoint });
            return true;
        }

        /// <summary>
        /// Single-ID add to the left side, with the event raised by AddMember.
        /// </summary>
        public bool AddToLeftSideMixerBlock(uint mxbID, uint channelID)
        {
            return AddMember(mxbID, channelID, false, true);
        }

        /// <summary>
        /// Single-ID add to the right side, with the event raised by AddMember.
        /// </summary>
        public bool AddToRightSideMixerBlock(uint mxbID, uint channelID)
        {
            return AddMember(mxbID, channelID, true, true);
        }

        /// <summary>
        /// Adds each ID without per-ID events, then raises a single Add event. The event lists only
        /// the IDs that were actually added, so duplicates and IDs already on either side are left
        /// out. For example, adding 4 and 6 when 6 is already on the right reports only 4.
        /// </summary>
        public bool AddToLeftSideMixerBlock(uint mxbID, List<uint> channelIDs)
        {
            List<uint> added = new List<uint>();
            foreach (var id in channelIDs)
            {
                if (AddMember(mxbID, id))
                    added.Add(id);
            }
            // The event fires even when none of the IDs were added, in which case
            // AffectingMemberIDs is empty.
            if (MixerBlockMemberChangedEvent != null)
            {
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Add, IsRightSide = false, AffectingMemberIDs = added, MixerBlockID = mxbID });
            }
            // Always returns true. Callers that need to know which IDs went in must read the
            // event.
            return true;
        }

        /// <summary>
        /// Right-side counterpart of the list add: per-ID adds with no events, then one event with
        /// the IDs that were actually added.
        /// </summary>
        public bool AddToRightSideMixerBlock(uint mxbID, List<uint> channelIDs)
        {
            List<uint> added = new List<uint>();
            foreach (var id in channelIDs)
            {
                if (AddMember(mxbID, id, true))
                    added.Add(id);
            }
            if (MixerBlockMemberChangedEvent != null)
            {
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Add, IsRightSide = true, AffectingMemberIDs = added, MixerBlockID = mxbID });
            }
            return true;
        }

        /// <summary>
        /// Doesn't need to delete the related crosspoint as it's done at View Model layer.
        /// </summary>
        /// <param name="mxbID"></param>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public bool RemoveFromLeftSideMixerBlock(uint mxbID, uint channelID, bool needToDeleteRelatedCrosspoint = true)
        {
            return DeleteMember(mxbID, channelID, false, true, needToDeleteRelatedCrosspoint);
        }

        /// <summary>
        /// Doesn't need to delete the related crosspoint as it's done at View Model layer.
        /// </summary>
        /// <param name="mxbID"></param>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public bool RemoveFromRightSideMixerBlock(uint mxbID, uint channelID, bool needToDeleteRelatedCrosspoint = true)
        {
            return DeleteMember(mxbID, channelID, true, true, needToDeleteRelatedCrosspoint);
        }

        /// <summary>
        /// Removes each ID from the left side without per-ID events. When raiseEvent is true, it
        /// then raises one Delete event listing only the IDs that were actually removed.
        /// </summary>
        public bool RemoveFromLeftSideMixerBlock(uint mxbID, List<uint> channelIDs, bool raiseEvent = true)
        {
            List<uint> removed = new List<uint>();
            foreach (var id in channelIDs)
            {
                if (DeleteMember(mxbID, id, false))
                    removed.Add(id);
            }
            if (raiseEvent && MixerBlockMemberChangedEvent != null)
            {
                // NeedToDeleteRelatedCrosspoint is not set here, so it keeps whatever default
                // MixerBlockMemberChangedEventArg gives it.
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Delete, IsRightSide = false, AffectingMemberIDs = removed, MixerBlockID = mxbID });
            }
            // Returns true whether or not anything was removed.
            return true;
        }

        /// <summary>
        /// Right-side counterpart of the list removal, with the same single aggregated event and
        /// the same always-true result.
        /// </summary>
        public bool RemoveFromRightSideMixerBlock(uint mxbID, List<uint> channelIDs, bool raiseEvent = true)
        {
            List<uint> removed = new List<uint>();
            foreach (var id in channelIDs)
            {
                if (DeleteMember(mxbID, id, true))
                    removed.Add(id);
            }
            if (raiseEvent && MixerBlockMemberChangedEvent != null)
            {
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.Delete, IsRightSide = true, AffectingMemberIDs = removed, MixerBlockID = mxbID });
            }
            return true;
        }

        /// <summary>
        /// Validate the new orders and raise the Right Order changed event.
        /// User can specify whether to continue the update operation if the order is same with order in the model currently.
        /// const.MixerBlockOrderUpdateRequestFromMode.MXB_CcOutForceToReorder
        /// </summary>
        /// <param name="mxb">The target mixerblock ID.</param>
        /// <param name="newOrders">The new orders list.</param>
        /// <param name="forceToUpdate">True-update even the specified list is same with current one; False-don't update if the list specified is same with current one. </param>
        /// <param name="isRemovingFromAllGroup">To prevent reordering on mixer block.</param>
        /// <returns>The order can update or not.</returns>
        public bool UpdateRightChannelOrders(uint mxb, List<uint> newOrders, bool forceToUpdate, bool isRemovingFromAllGroup)
        {
            return UpdateChannelOrders(mxb, newOrders, forceToUpdate, true, isRemovingFromAllGroup);
        }

        /// <summary>
        /// Validate the new orders and raise the Left Order changed event.
        /// User can specify whether to continue the update operation if the order is same with order in the model currently.
        /// const.MixerBlockOrderUpdateRequestFromMode.MXB_CcOutForceToReorder
        /// </summary>
        /// <param name="mxb">The target mixerblock ID.</param>
        /// <param name="newOrders">The new orders list.</param>
        /// <param name="forceToUpdate">True-update even the specified list is same with current one; False-don't update if the list specified is same with current one. </param>
        /// <param name="isRemovingFromAllGroup">To prevent reordering on mixer block.</param>
        /// <returns>The order can update or not.</returns>
        public bool UpdateLeftChannelOrders(uint mxb, List<uint> newOrders, bool forceToUpdate, bool isRemovingFromAllGroup)
        {
            return UpdateChannelOrders(mxb, newOrders, forceToUpdate, false, isRemovingFromAllGroup);
        }

        /// <summary>
        /// Overwrites one side's member order with the distinct IDs from newOrders and raises a
        /// ReOder event carrying the old and new orders. It returns false and changes nothing when
        /// the update is refused by the rules below.
        /// </summary>
        public bool UpdateChannelOrders(uint mxbID, List<uint> newOrders, bool forceToUpdate = false, bool rightSide = false, bool isRemovingFromAllGroup = false)
        {
            var props = GetMixerBlockProps(mxbID);
            List<uint> memberList = GetMemberList(props, rightSide);

            // Distinct keeps the first occurrence of each ID. For example, [5, 3, 5, 8] becomes
            // [5, 3, 8].
            List<uint> dedupedNewList = newOrders.Distinct().ToList();
            //member set not equal, or same order, cancels the update if forceToUpdate==false.

            //remove the channel from the entire mixer block will cause on reorder.
            // A list with fewer distinct IDs than the side holds is refused, forced or not.
            if (isRemovingFromAllGroup || dedupedNewList.Count < memberList.Count || (!this.UnorderEqual(memberList, dedupedNewList) || this.OrderEqual(memberList, dedupedNewList)) && !forceToUpdate)
                return false;

            // Only memberList.Count entries are copied, so the side keeps its length; the check
            // above ensures dedupedNewList holds at least that many IDs.
            List<uint> oldOrder = new List<uint>(memberList);
            // When forced with extra IDs, the surplus entries are dropped. For example, members
            // [3, 5, 8] with newOrders [9, 3, 5, 8] become [9, 3, 5].
            for (int i = 0; i < memberList.Count; i++)
            {
                memberList[i] = dedupedNewList[i];
            }

            // OldOrder is the copy taken before the overwrite. NewOrder is the caller's original
            // list, duplicates included, not the deduped one that was applied.
            if (MixerBlockMemberChangedEvent != null)
                MixerBlockMemberChangedEvent(this, new MixerBlockMemberChangedEventArg() { ActionType = ECommonAction.ReOder, IsRightSide = rightSide, OldOrder = oldOrder, NewOrder = newOrders, MixerBlockID = mxbID });
            return true;
        }

        /// <summary>
        /// Returns exactly what GetMemberList gives for that side of the block, so callers who
        /// change it may be changing the model's list directly.
        /// </summary>
        public List<uint> GetMxbMemberList(uint mxbID, bool rightSide)
        {
            var props = GetMixerBlockProps(mxbID);
            return GetMemberList(props, rightSide);
        }

        #endregion
    }
}
