/*
 * Walks and rebuilds the collections of sub-objects that a CConfig holds. ClearExtraNodes and
 * SetSendNotification push one operation down to each child in each collection, plus the single
 * LocationID child. Each loop runs up to the stored count field for its collection, not the
 * array's Length. The private Set…Array methods size each array from its count field and fill
 * every slot with a new default instance, which keeps count and length equal and leaves no null
 * slots. The IsValid… helpers check Name, ID and IsActive values and return a yes/no result
 * without throwing.
 */
using System;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    public partial class CConfig: IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Required by IRRoomRObj.
        /// If the type contains other sub-objects inherited from IRRoomRObject, 
        /// then this function will recursively call these sub-objects's ClearExtraNodes().
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            // This object's own unknown child nodes and unknown attributes are emptied first. The
            // loops below then hand the same call to each child object so the clearing reaches the
            // whole tree.
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();

            // Each loop stops at the stored count, not the array's Length, so the count must never
            // exceed the array size. The Set…Array methods keep the two equal by allocating the
            // array from the count. The ?. operator skips an empty slot instead of throwing, so a
            // null entry is passed over.
            for (var i = 0; i < _InputsCount; ++i)
                Inputs[i]?.ClearExtraNodes();

            for (var i = 0; i < _MicrophonesCount; ++i)
                Microphones[i]?.ClearExtraNodes();

            for (var i = 0; i < _OutputsCount; ++i)
                Outputs[i]?.ClearExtraNodes();

            for (var i = 0; i < _TelcoReceivesCount; ++i)
                TelcoReceives[i]?.ClearExtraNodes();

            for (var i = 0; i < _TelcoTransmitsCount; ++i)
                TelcoTransmits[i]?.ClearExtraNodes();

            // SkypeTransmits and VoipTransmits both hold CVoipTransmit objects, as their Set…Array
            // methods show. They are still separate collections with separate counts, so each is
            // cleared in its own loop.
            for (var i = 0; i < _SkypeTransmitsCount; ++i)
                SkypeTransmits[i]?.ClearExtraNodes();

            for (var i = 0; i < _VoipTransmitsCount; ++i)
                VoipTransmits[i]?.ClearExtraNodes();

            for (var i = 0; i < _UsbTransmitsCount; ++i)
                UsbTransmits[i]?.ClearExtraNodes();

            for (var i = 0; i < _ProcBlocksCount; ++i)
                ProcBlocks[i]?.ClearExtraNodes();

            for (var i = 0; i < _FadersCount; ++i)
                Faders[i]?.ClearExtraNodes();

            for (var i = 0; i < _UsbReceivesCount; ++i)
                UsbReceives[i]?.ClearExtraNodes();

            // SkypeReceives and VoipReceives share the element type CVoipReceive but have
            // independent arrays and counts, the same split as the two transmit collections above.
            for (var i = 0; i < _SkypeReceivesCount; ++i)
                SkypeReceives[i]?.ClearExtraNodes();

            for (var i = 0; i < _VoipReceivesCount; ++i)
                VoipReceives[i]?.ClearExtraNodes();

            for (var i = 0; i < _SpeakerOutputCount; ++i)
                SpeakerOutput[i]?.ClearExtraNodes();

            for (var i = 0; i < _BeamFormingMicrophonesCount; ++i)
                BeamFormingMicrophones[i]?.ClearExtraNodes();

            // GatingGroupPropsObjs holds CGatingGroupProps objects, per
            // SetGatingGroupPropsObjsArray.
            for (var i = 0; i < _GatingGroupPropsObjsCount; ++i)
                GatingGroupPropsObjs[i]?.ClearExtraNodes();

            for (var i = 0; i < _CrosspointsCount; ++i)
                Crosspoints[i]?.ClearExtraNodes();

            for (var i = 0; i < _BasicMicrophonesCount; ++i)
                BasicMicrophones[i]?.ClearExtraNodes();

            // LocationID is a single object rather than an array, so it is called once instead of
            // in a loop. Unlike the array entries it has no ?. guard, so it must hold an object
            // when this method runs.
            LocationID.ClearExtraNodes();

            for (var i = 0; i < _DanteInputCount; ++i)
                DanteInput[i]?.ClearExtraNodes();

            // AECRefs holds COutputRef objects, as SetAECRefsArray shows.
            for (var i = 0; i < _AECRefsCount; ++i)
                AECRefs[i]?.ClearExtraNodes();

            for (var i = 0; i < _EventActionsCount; ++i)
                EventActions[i]?.ClearExtraNodes();

            for (var i = 0; i < _OutputGRsCount; ++i)
                OutputGRs[i]?.ClearExtraNodes();

            for (var i = 0; i < _ConvergeMatrixEventsCount; ++i)
                ConvergeMatrixEvents[i]?.ClearExtraNodes();

            for (var i = 0; i < _DanteOutputCount; ++i)
                DanteOutput[i]?.ClearExtraNodes();

            for (var i = 0; i < _StandardMicrophoneCount; ++i)
                StandardMicrophone[i]?.ClearExtraNodes();

            for (var i = 0; i < _OutputRefCustomPropsArrayCount; ++i)
                OutputRefCustomPropsArray[i]?.ClearExtraNodes();

            for (var i = 0; i < _OutputRefPropsArrayCount; ++i)
                OutputRefPropsArray[i]?.ClearExtraNodes();

            for (var i = 0; i < _DialogMicrophonesCount; ++i)
                DialogMicrophones[i]?.ClearExtraNodes();

            for (var i = 0; i < _UsbReceiveExpsCount; ++i)
                UsbReceiveExps[i]?.ClearExtraNodes();

            for (var i = 0; i < _UsbTransmitExpsCount; ++i)
                UsbTransmitExps[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleAuxReceivesCount; ++i)
                HuddleAuxReceives[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleAuxTransmitsCount; ++i)
                HuddleAuxTransmits[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleMicrophonesCount; ++i)
                HuddleMicrophones[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleOutputsCount; ++i)
                HuddleOutputs[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleLineInputsCount; ++i)
                HuddleLineInputs[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleSpeakerOutputsCount; ++i)
                HuddleSpeakerOutputs[i]?.ClearExtraNodes();

            for (var i = 0; i < _BluetoothReceivesCount; ++i)
                BluetoothReceives[i]?.ClearExtraNodes();

            for (var i = 0; i < _BluetoothTransmitsCount; ++i)
                BluetoothTransmits[i]?.ClearExtraNodes();

            for (var i = 0; i < _HuddleProcBlocksCount; ++i)
                HuddleProcBlocks[i]?.ClearExtraNodes();

            // CTBeamformingMicrophones holds CCTBeamFormingMicrophone objects, per its Set…Array
            // method below.
            for (var i = 0; i < _CTBeamformingMicrophonesCount; ++i)
                CTBeamformingMicrophones[i]?.ClearExtraNodes();

            for (var i = 0; i < _MixerBlockCount; ++i)
                MixerBlock[i]?.ClearExtraNodes();

            for (var i = 0; i < _CTSpeakerOutputCount; ++i)
                CTSpeakerOutput[i]?.ClearExtraNodes();

            for (var i = 0; i < _MixerBlockGroupCount; ++i)
                MixerBlockGroup[i]?.ClearExtraNodes();

            for (var i = 0; i < _CTHBeamformingMicrophonesCount; ++i)
                CTHBeamformingMicrophones[i]?.ClearExtraNodes();

            for (var i = 0; i < _CTHSpeakerOutputCount; ++i)
                CTHSpeakerOutput[i]?.ClearExtraNodes();

            for (var i = 0; i < _CT2BeamFormingMicrophoneCount; ++i)
                CT2BeamFormingMicrophone[i]?.ClearExtraNodes();

            for (var i = 0; i < _CT2SpeakerOutputCount; ++i)
                CT2SpeakerOutput[i]?.ClearExtraNodes();

            for (var i = 0; i < _VoiceLiftsCount; ++i)
                VoiceLifts[i]?.ClearExtraNodes();

            for (var i = 0; i < _TruthConfigCount; ++i)
                TruthConfig[i]?.ClearExtraNodes();

            for (var i = 0; i < _Dialog360MicrophoneCount; ++i)
                Dialog360Microphone[i]?.ClearExtraNodes();

            for (var i = 0; i < _Dialog360SpeakerOutputCount; ++i)
                Dialog360SpeakerOutput[i]?.ClearExtraNodes();

            // When a count is zero its loop body never runs, so an empty collection is skipped
            // with no effect on the others.
            for (var i = 0; i < _CameraPresetCount; ++i)
                CameraPreset[i]?.ClearExtraNodes();
        }

        /// <summary>
        /// Turns change notifications on or off for this object and all its sub-objects.
        /// </summary>
        public virtual void SetSendNotification(bool send = true)
        {
            // This object's flag is set before any child's. If a child call throws partway
            // through, this object and the children already visited keep the new value, and the
            // later children keep their old one.
            _SendNotification = send;

            // These loops index the backing fields directly and have no null check, unlike
            // ClearExtraNodes. Every slot below each count must therefore hold an object. The
            // Set…Array methods meet this by filling every slot they allocate.
            for (var i = 0; i < _InputsCount; ++i)
                _Inputs[i].SetSendNotification(send);

            for (var i = 0; i < _MicrophonesCount; ++i)
                _Microphones[i].SetSendNotification(send);

            for (var i = 0; i < _OutputsCount; ++i)
                _Outputs[i].SetSendNotification(send);

            for (var i = 0; i < _TelcoReceivesCount; ++i)
                _TelcoReceives[i].SetSendNotification(send);

            for (var i = 0; i < _TelcoTransmitsCount; ++i)
                _TelcoTransmits[i].SetSendNotification(send);

            // SkypeTransmits and VoipTransmits are toggled separately even though they share the
            // CVoipTransmit type, because they are different arrays with their own counts.
            for (var i = 0; i < _SkypeTransmitsCount; ++i)
                _SkypeTransmits[i].SetSendNotification(send);

            for (var i = 0; i < _VoipTransmitsCount; ++i)
                _VoipTransmits[i].SetSendNotification(send);

            for (var i = 0; i < _UsbTransmitsCount; ++i)
                _UsbTransmits[i].SetSendNotification(send);

            for (var i = 0; i < _ProcBlocksCount; ++i)
                _ProcBlocks[i].SetSendNotification(send);

            for (var i = 0; i < _FadersCount; ++i)
                _Faders[i].SetSendNotification(send);

            for (var i = 0; i < _UsbReceivesCount; ++i)
                _UsbReceives[i].SetSendNotification(send);

            for (var i = 0; i < _SkypeReceivesCount; ++i)
                _SkypeReceives[i].SetSendNotification(send);

            for (var i = 0; i < _VoipReceivesCount; ++i)
                _VoipReceives[i].SetSendNotification(send);

            for (var i = 0; i < _SpeakerOutputCount; ++i)
                _SpeakerOutput[i].SetSendNotification(send);

            for (var i = 0; i < _BeamFormingMicrophonesCount; ++i)
                _BeamFormingMicrophones[i].SetSendNotification(send);

            for (var i = 0; i < _GatingGroupPropsObjsCount; ++i)
                _GatingGroupPropsObjs[i].SetSendNotification(send);

            for (var i = 0; i < _CrosspointsCount; ++i)
                _Crosspoints[i].SetSendNotification(send);

            for (var i = 0; i < _BasicMicrophonesCount; ++i)
                _BasicMicrophones[i].SetSendNotification(send);

            // LocationID gets the flag once. It sits in the same position in the sequence as it
            // does in ClearExtraNodes.
            _LocationID.SetSendNotification(send);

            for (var i = 0; i < _DanteInputCount; ++i)
                _DanteInput[i].SetSendNotification(send);

            for (var i = 0; i < _AECRefsCount; ++i)
                _AECRefs[i].SetSendNotification(send);

            for (var i = 0; i < _EventActionsCount; ++i)
                _EventActions[i].SetSendNotification(send);

            for (var i = 0; i < _OutputGRsCount; ++i)
                _OutputGRs[i].SetSendNotification(send);

            for (var i = 0; i < _ConvergeMatrixEventsCount; ++i)
                _ConvergeMatrixEvents[i].SetSendNotification(send);

            for (var i = 0; i < _DanteOutputCount; ++i)
                _DanteOutput[i].SetSendNotification(send);

            for (var i = 0; i < _StandardMicrophoneCount; ++i)
                _StandardMicrophone[i].SetSendNotification(send);

            for (var i = 0; i < _OutputRefCustomPropsArrayCount; ++i)
                _OutputRefCustomPropsArray[i].SetSendNotification(send);

            for (var i = 0; i < _OutputRefPropsArrayCount; ++i)
                _OutputRefPropsArray[i].SetSendNotification(send);

            for (var i = 0; i < _DialogMicrophonesCount; ++i)
                _DialogMicrophones[i].SetSendNotification(send);

            for (var i = 0; i < _UsbReceiveExpsCount; ++i)
                _UsbReceiveExps[i].SetSendNotification(send);

            for (var i = 0; i < _UsbTransmitExpsCount; ++i)
                _UsbTransmitExps[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleAuxReceivesCount; ++i)
                _HuddleAuxReceives[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleAuxTransmitsCount; ++i)
                _HuddleAuxTransmits[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleMicrophonesCount; ++i)
                _HuddleMicrophones[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleOutputsCount; ++i)
                _HuddleOutputs[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleLineInputsCount; ++i)
                _HuddleLineInputs[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleSpeakerOutputsCount; ++i)
                _HuddleSpeakerOutputs[i].SetSendNotification(send);

            for (var i = 0; i < _BluetoothReceivesCount; ++i)
                _BluetoothReceives[i].SetSendNotification(send);

            for (var i = 0; i < _BluetoothTransmitsCount; ++i)
                _BluetoothTransmits[i].SetSendNotification(send);

            for (var i = 0; i < _HuddleProcBlocksCount; ++i)
                _HuddleProcBlocks[i].SetSendNotification(send);

            for (var i = 0; i < _CTBeamformingMicrophonesCount; ++i)
                _CTBeamformingMicrophones[i].SetSendNotification(send);

            for (var i = 0; i < _MixerBlockCount; ++i)
                _MixerBlock[i].SetSendNotification(send);

            for (var i = 0; i < _CTSpeakerOutputCount; ++i)
                _CTSpeakerOutput[i].SetSendNotification(send);

            for (var i = 0; i < _MixerBlockGroupCount; ++i)
                _MixerBlockGroup[i].SetSendNotification(send);

            for (var i = 0; i < _CTHBeamformingMicrophonesCount; ++i)
                _CTHBeamformingMicrophones[i].SetSendNotification(send);

            for (var i = 0; i < _CTHSpeakerOutputCount; ++i)
                _CTHSpeakerOutput[i].SetSendNotification(send);

            for (var i = 0; i < _CT2BeamFormingMicrophoneCount; ++i)
                _CT2BeamFormingMicrophone[i].SetSendNotification(send);

            for (var i = 0; i < _CT2SpeakerOutputCount; ++i)
                _CT2SpeakerOutput[i].SetSendNotification(send);

            for (var i = 0; i < _VoiceLiftsCount; ++i)
                _VoiceLifts[i].SetSendNotification(send);

            for (var i = 0; i < _TruthConfigCount; ++i)
                _TruthConfig[i].SetSendNotification(send);

            for (var i = 0; i < _Dialog360MicrophoneCount; ++i)
                _Dialog360Microphone[i].SetSendNotification(send);

            for (var i = 0; i < _Dialog360SpeakerOutputCount; ++i)
                _Dialog360SpeakerOutput[i].SetSendNotification(send);

            // Objects created later by a Set…Array call start with whatever their own constructor
            // sets, not with the value passed here. If the setting must hold for them, call this
            // method again after an array is rebuilt.
            for (var i = 0; i < _CameraPresetCount; ++i)
                _CameraPreset[i].SetSendNotification(send);
        }

		/// <summary>
        /// Snippet inserted if Name is tagged with type="UserString"
        /// </summary>
        protected bool IsValidName(string name)
		{
			// The result starts as valid and becomes false only when a check fails, so a name that
			// passes every test returns true.
			var isvalid = true;

            // A null name is rejected. Otherwise any length up to 256 inclusive passes: an empty
            // string is accepted, a 256-character name returns true, and a 257-character name
            // returns false.
            if ( name is null || name.Length < 0 || name.Length > 256)
                isvalid = false;

			return isvalid;
		}


        /// <summary>
        /// Snippet inserted if ID is tagged with type="UInt32"
        /// </summary>
        protected bool IsValidID(UInt32 id)
		{
			// Uses the same start-valid, clear-on-failure pattern as IsValidName.
			var isvalid = true;
            // The step is the spacing that allowed IDs must follow. A value that is not a multiple
            // of it fails in the else branch below.
            const uint step = 1;

            // Both bounds are the limits of the UInt32 type itself, so an id passed as UInt32
            // always lies inside them. For example, both 0 and 4294967295 get past this test.
            if ( id < UInt32.MinValue  || id > UInt32.MaxValue)
                isvalid = false;
            
            else if ( id % step != 0 && id != UInt32.MaxValue)
                isvalid = false;

			return isvalid;
		}


        /// <summary>
        /// Snippet inserted if IsActive is tagged with type="Boolean"
        /// </summary>
        protected bool IsValidIsActive(bool isactive)
		{
			// No rule is applied to a Boolean, so both true and false return true.
			var isvalid = true;

			return isvalid;
		}


        /// <summary>
        /// Replaces _Inputs with a new array sized from _InputsCount and fills every slot with a
        /// new CInput. Any existing entries and the state they held are dropped, so set
        /// _InputsCount before calling. A count of 3 gives _Inputs[0] to _Inputs[2], which are
        /// exactly the indexes ClearExtraNodes and SetSendNotification visit.
        /// </summary>
        private void SetInputsArray()
        {
            _Inputs = new CInput[_InputsCount];

            // Every slot is filled so that SetSendNotification, which calls through _Inputs[i]
            // with no null check, finds an object at each index below the count.
            for (var i = 0; i < _InputsCount; ++i)
                _Inputs[i] = new CInput();
        }

        /// <summary>
        /// Works like SetInputsArray for _Microphones. Earlier microphones are discarded and
        /// _MicrophonesCount fresh ones take their place.
        /// </summary>
        private void SetMicrophonesArray()
        {
            _Microphones = new CMicrophone[_MicrophonesCount];

            for (var i = 0; i < _MicrophonesCount; ++i)
                _Microphones[i] = new CMicrophone();
        }

        /// <summary>
        /// Rebuilds _Outputs at length _OutputsCount. A count of zero leaves an empty array rather
        /// than null, so the traversal loops still have an array to refer to.
        /// </summary>
        private void SetOutputsArray()
        {
            _Outputs = new COutput[_OutputsCount];

            for (var i = 0; i < _OutputsCount; ++i)
                _Outputs[i] = new COutput();
        }

        private void SetTelcoReceivesArray()
        {
            _TelcoReceives = new CTelcoReceive[_TelcoReceivesCount];

            for (var i = 0; i < _TelcoReceivesCount; ++i)
                _TelcoReceives[i] = new CTelcoReceive();
        }

        private void SetTelcoTransmitsArray()
        {
            _TelcoTransmits = new CTelcoTransmit[_TelcoTransmitsCount];

            for (var i = 0; i < _TelcoTransmitsCount; ++i)
                _TelcoTransmits[i] = new CTelcoTransmit();
        }

        /// <summary>
        /// The Skype transmit collection is built from CVoipTransmit objects, the same element type
        /// used by SetVoipTransmitsArray, but it is a separate array sized from its own count.
        /// </summary>
        private void SetSkypeTransmitsArray()
        {
            _SkypeTransmits = new CVoipTransmit[_SkypeTransmitsCount];

            for (var i = 0; i < _SkypeTransmitsCount; ++i)
                _SkypeTransmits[i] = new CVoipTransmit();
        }

        private void SetVoipTransmitsArray()
        {
            _VoipTransmits = new CVoipTransmit[_VoipTransmitsCount];

            for (var i = 0; i < _VoipTransmitsCount; ++i)
                _VoipTransmits[i] = new CVoipTransmit();
        }

        private void SetUsbTransmitsArray()
        {
            _UsbTransmits = new CUsbTransmit[_UsbTransmitsCount];

            for (var i = 0; i < _UsbTransmitsCount; ++i)
                _UsbTransmits[i] = new CUsbTransmit();
        }

        /// <summary>
        /// Rebuilds _ProcBlocks from _ProcBlocksCount. Any settings held by the previous blocks are
        /// lost, because each slot gets a new default CProcBlock.
        /// </summary>
        private void SetProcBlocksArray()
        {
            _ProcBlocks = new CProcBlock[_ProcBlocksCount];

            for (var i = 0; i < _ProcBlocksCount; ++i)
                _ProcBlocks[i] = new CProcBlock();
        }

        /// <summary>
        /// Rebuilds _Faders from _FadersCount with default CFader objects. Call it only after the
        /// count holds the wanted size.
        /// </summary>
        private void SetFadersArray()
        {
            _Faders = new CFader[_FadersCount];

            for (var i = 0; i < _FadersCount; ++i)
                _Faders[i] = new CFader();
        }

        private void SetUsbReceivesArray()
        {
            _UsbReceives = new CUsbReceive[_UsbReceivesCount];

            for (var i = 0; i < _UsbReceivesCount; ++i)
                _UsbReceives[i] = new CUsbReceive();
        }

        /// <summary>
        /// The Skype receive collection uses CVoipReceive objects, sharing the element type with
        /// SetVoipReceivesArray while keeping its own array and count.
        /// </summary>
        private void SetSkypeReceivesArray()
        {
            _SkypeReceives = new CVoipReceive[_SkypeReceivesCount];

            for (var i = 0; i < _SkypeReceivesCount; ++i)
                _SkypeReceives[i] = new CVoipReceive();
        }

        private void SetVoipReceivesArray()
        {
            _VoipReceives = new CVoipReceive[_VoipReceivesCount];

            for (var i = 0; i < _VoipReceivesCount; ++i)
                _VoipReceives[i] = new CVoipReceive();
        }
        
        private void SetSpeakerOutputArray()
        {
            _SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];

            for (var i = 0; i < _SpeakerOutputCount; ++i)
                _SpeakerOutput[i] = new CSpeakerOutput();
        }

        private void SetBeamFormingMicrophonesArray()
        {
            _BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];

            for (var i = 0; i < _BeamFormingMicrophonesCount; ++i)
                _BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
        }

        /// <summary>
        /// The array element type is CGatingGroupProps. The field name and count name both end in
        /// PropsObjs, so all three must be changed together if this collection changes.
        /// </summary>
        private void SetGatingGroupPropsObjsArray()
        {
            _GatingGroupPropsObjs = new CGatingGroupProps[_GatingGroupPropsObjsCount];

            for (var i = 0; i < _GatingGroupPropsObjsCount; ++i)
                _GatingGroupPropsObjs[i] = new CGatingGroupProps();
        }


        private void SetCrosspointsArray()
        {
            _Crosspoints = new CCrosspoint[_CrosspointsCount];

            for (var i = 0; i < _CrosspointsCount; ++i)
                _Crosspoints[i] = new CCrosspoint();
        }

        private void SetBasicMicrophonesArray()
        {
            _BasicMicrophones = new CBasicMicrophone[_BasicMicrophonesCount];

            for (var i = 0; i < _BasicMicrophonesCount; ++i)
                _BasicMicrophones[i] = new CBasicMicrophone();
        }


        private void SetDanteInputArray()
        {
            _DanteInput = new CDanteInput[_DanteInputCount];

            for (var i = 0; i < _DanteInputCount; ++i)
                _DanteInput[i] = new CDanteInput();
        }


        /// <summary>
        /// AECRefs is built from COutputRef objects, the same type the traversal methods call on
        /// through AECRefs and _AECRefs.
        /// </summary>
        private void SetAECRefsArray()
        {
            _AECRefs = new COutputRef[_AECRefsCount];

            for (var i = 0; i < _AECRefsCount; ++i)
                _AECRefs[i] = new COutputRef();
        }

        private void SetEventActionsArray()
        {
            _EventActions = new CEventAction[_EventActionsCount];

            for (var i = 0; i < _EventActionsCount; ++i)
                _EventActions[i] = new CEventAction();
        }

        private void SetOutputGRsArray()
        {
            _OutputGRs = new COutputGR[_OutputGRsCount];

            for (var i = 0; i < _OutputGRsCount; ++i)
                _OutputGRs[i] = new COutputGR();
        }

        /// <summary>
        /// Rebuilds _ConvergeMatrixEvents from _ConvergeMatrixEventsCount. Earlier event objects
        /// are replaced, not reused.
        /// </summary>
        private void SetConvergeMatrixEventsArray()
        {
            _ConvergeMatrixEvents = new CConvergeMatrixEvent[_ConvergeMatrixEventsCount];

            for (var i = 0; i < _ConvergeMatrixEventsCount; ++i)
                _ConvergeMatrixEvents[i] = new CConvergeMatrixEvent();
        }

        private void SetDanteOutputArray()
        {
            _DanteOutput = new CDanteOutput[_DanteOutputCount];

            for (var i = 0; i < _DanteOutputCount; ++i)
                _DanteOutput[i] = new CDanteOutput();
        }

        private void SetStandardMicrophoneArray()
        {
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];

            for (var i = 0; i < _StandardMicrophoneCount; ++i)
                _StandardMicrophone[i] = new CStandardMicrophone();
        }

        /// <summary>
        /// Sizes _OutputRefCustomPropsArray from _OutputRefCustomPropsArrayCount and fills it with
        /// default COutputRefCustomProps objects. The method name keeps the field name with Array
        /// appended.
        /// </summary>
        private void SetOutputRefCustomPropsArrayArray()
        {
            _OutputRefCustomPropsArray = new COutputRefCustomProps[_OutputRefCustomPropsArrayCount];

            for (var i = 0; i < _OutputRefCustomPropsArrayCount; ++i)
                _OutputRefCustomPropsArray[i] = new COutputRefCustomProps();
        }

        /// <summary>
        /// Same pattern for _OutputRefPropsArray, using COutputRefProps objects.
        /// </summary>
        private void SetOutputRefPropsArrayArray()
        {
            _OutputRefPropsArray = new COutputRefProps[_OutputRefPropsArrayCount];

            for (var i = 0; i < _OutputRefPropsArrayCount; ++i)
                _OutputRefPropsArray[i] = new COutputRefProps();
        }

        private void SetDialogMicrophonesArray()
        {
            _DialogMicrophones = new CDialogMicrophone[_DialogMicrophonesCount];

            for (var i = 0; i < _DialogMicrophonesCount; ++i)
                _DialogMicrophones[i] = new CDialogMicrophone();
        }

        /// <summary>
        /// Rebuilds _UsbReceiveExps from _UsbReceiveExpsCount with default CUsbReceiveExp objects.
        /// </summary>
        private void SetUsbReceiveExpsArray()
        {
            _UsbReceiveExps = new CUsbReceiveExp[_UsbReceiveExpsCount];

            for (var i = 0; i < _UsbReceiveExpsCount; ++i)
                _UsbReceiveExps[i] = new CUsbReceiveExp();
        }

        private void SetUsbTransmitExpsArray()
        {
            _UsbTransmitExps = new CUsbTransmitExp[_UsbTransmitExpsCount];

            for (var i = 0; i < _UsbTransmitExpsCount; ++i)
                _UsbTransmitExps[i] = new CUsbTransmitExp();
        }

        private void SetHuddleAuxReceivesArray()
        {
            _HuddleAuxReceives = new CHuddleAuxReceive[_HuddleAuxReceivesCount];

            for (var i = 0; i < _HuddleAuxReceivesCount; ++i)
                _HuddleAuxReceives[i] = new CHuddleAuxReceive();
        }

        private void SetHuddleAuxTransmitsArray()
        {
            _HuddleAuxTransmits = new CHuddleAuxTransmit[_HuddleAuxTransmitsCount];

            for (var i = 0; i < _HuddleAuxTransmitsCount; ++i)
                _HuddleAuxTransmits[i] = new CHuddleAuxTransmit();
        }

        /// <summary>
        /// Rebuilds _HuddleMicrophones from _HuddleMicrophonesCount. Each new CHuddleMicrophone
        /// starts from its constructor state, not from the previous slot's state.
        /// </summary>
        private void SetHuddleMicrophonesArray()
        {
            _HuddleMicrophones = new CHuddleMicrophone[_HuddleMicrophonesCount];

            for (var i = 0; i < _HuddleMicrophonesCount; ++i)
                _HuddleMicrophones[i] = new CHuddleMicrophone();
        }

        private void SetHuddleOutputsArray()
        {
            _HuddleOutputs = new CHuddleOutput[_HuddleOutputsCount];

            for (var i = 0; i < _HuddleOutputsCount; ++i)
                _HuddleOutputs[i] = new CHuddleOutput();
        }

        private void SetHuddleLineInputsArray()
        {
            _HuddleLineInputs = new CHuddleLineInput[_HuddleLineInputsCount];

            for (var i = 0; i < _HuddleLineInputsCount; ++i)
                _HuddleLineInputs[i] = new CHuddleLineInput();
        }

        private void SetHuddleSpeakerOutputsArray()
        {
            _HuddleSpeakerOutputs = new CHuddleSpeakerOutput[_HuddleSpeakerOutputsCount];

            for (var i = 0; i < _HuddleSpeakerOutputsCount; ++i)
                _HuddleSpeakerOutputs[i] = new CHuddleSpeakerOutput();
        }

        /// <summary>
        /// Rebuilds _BluetoothReceives from _BluetoothReceivesCount with fresh CBluetoothReceive
        /// objects, so no slot below the count is null.
        /// </summary>
        private void SetBluetoothReceivesArray()
        {
            _BluetoothReceives = new CBluetoothReceive[_BluetoothReceivesCount];

            for (var i = 0; i < _BluetoothReceivesCount; ++i)
                _BluetoothReceives[i] = new CBluetoothReceive();
        }

        private void SetBluetoothTransmitsArray()
        {
            _BluetoothTransmits = new CBluetoothTransmit[_BluetoothTransmitsCount];

            for (var i = 0; i < _BluetoothTransmitsCount; ++i)
                _BluetoothTransmits[i] = new CBluetoothTransmit();
        }

        private void SetHuddleProcBlocksArray()
        {
            _HuddleProcBlocks = new CHuddleProcBlock[_HuddleProcBlocksCount];

            for (var i = 0; i < _HuddleProcBlocksCount; ++i)
                _HuddleProcBlocks[i] = new CHuddleProcBlock();
        }

        /// <summary>
        /// The element type is CCTBeamFormingMicrophone, with a capital F, while the field and
        /// count are spelled CTBeamforming. Match each spelling when editing.
        /// </summary>
        private void SetCTBeamformingMicrophonesArray()
        {
            _CTBeamformingMicrophones = new CCTBeamFormingMicrophone[_CTBeamformingMicrophonesCount];

            for (var i = 0; i < _CTBeamformingMicrophonesCount; ++i)
                _CTBeamformingMicrophones[i] = new CCTBeamFormingMicrophone();
        }

        /// <summary>
        /// Rebuilds _MixerBlock from _MixerBlockCount. All existing mixer blocks are replaced by
        /// new default ones.
        /// </summary>
        private void SetMixerBlockArray()
        {
            _MixerBlock = new CMixerBlock[_MixerBlockCount];

            for (var i = 0; i < _MixerBlockCount; ++i)
                _MixerBlock[i] = new CMixerBlock();
        }

        private void SetCTSpeakerOutputArray()
        {
            _CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];

            for (var i = 0; i < _CTSpeakerOutputCount; ++i)
                _CTSpeakerOutput[i] = new CCTSpeakerOutput();
        }

        /// <summary>
        /// Rebuilds _MixerBlockGroup from _MixerBlockGroupCount with new CMixerBlockGroup objects.
        /// </summary>
        private void SetMixerBlockGroupArray()
        {
            _MixerBlockGroup = new CMixerBlockGroup[_MixerBlockGroupCount];

            for (var i = 0; i < _MixerBlockGroupCount; ++i)
                _MixerBlockGroup[i] = new CMixerBlockGroup();
        }

        /// <summary>
        /// Uses element type CCTHBeamFormingMicrophone under the field spelling CTHBeamforming, the
        /// same spelling split as the CT collection above.
        /// </summary>
        private void SetCTHBeamformingMicrophonesArray()
        {
            _CTHBeamformingMicrophones = new CCTHBeamFormingMicrophone[_CTHBeamformingMicrophonesCount];

            for (var i = 0; i < _CTHBeamformingMicrophonesCount; ++i)
                _CTHBeamformingMicrophones[i] = new CCTHBeamFormingMicrophone();
        }

        /// <summary>
        /// Rebuilds _CTHSpeakerOutput from _CTHSpeakerOutputCount. As with every Set…Array method,
        /// call SetSendNotification afterwards if the new children must follow this object's
        /// current setting.
        /// </summary>
        private void SetCTHSpeakerOutputArray()
        {
            _CTHSpeakerOutput = new CCTHSpeakerOutput[_CTHSpeakerOutputCount];

            for (var i = 0; i < _CTHSpeakerOutputCount; ++i)
                _CTHSpeakerOutput[i] = new CCTHSpeakerOutput();
        }

    }

}
