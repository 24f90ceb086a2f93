using System;
using System.ComponentModel;

namespace WelsaTro
{
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region "Base Protocol"

        #region "Validation Stuff"
        /// <summary>
        /// Accepts any non-null name of at most 256 characters; the empty string passes.
        /// </summary>
        protected bool IsValidName(string name)
        {
            var status = true;
            // The bound is inclusive: a 256-character name is valid and a 257-character one is
            // not.
            if (name == null || name.Length < 0 || name.Length > 256)
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Because the argument is a uint, every value from 0 through uint.MaxValue comes back
        /// true.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            var status = true;
            if (id < 0 || id > uint.MaxValue)
            {
                status = false;
            }
            else if (id % 1 != 0 && id != uint.MaxValue)
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Both true and false are accepted, and the argument is never read.
        /// </summary>
        protected bool IsValidIsActive(bool isactive)
        {
            return true;
        }
        #endregion
        #endregion

        #region "Set/Init Arrays"
        /// <summary>
        /// Replaces _Inputs with a new array of _InputsCount items. Any array handed out earlier
        /// keeps its old objects. Every slot gets its own default CInput, so no element is null. A
        /// count of 0 gives an empty array.
        /// </summary>
        private void SetInputsArray()
        {
            _Inputs = new CInput[_InputsCount];
            for (int i = 0; i < _InputsCount; i++)
            {
                // A new object per slot, so changing one input never changes another.
                _Inputs[i] = new CInput();
            }
        }

        /// <summary>
        /// Same pattern for microphones: the array length follows _MicrophonesCount and each slot
        /// holds a distinct default CMicrophone.
        /// </summary>
        private void SetMicrophonesArray()
        {
            _Microphones = new CMicrophone[_MicrophonesCount];
            for (int i = 0; i < _MicrophonesCount; i++)
            {
                _Microphones[i] = new CMicrophone();
            }
        }

        /// <summary>
        /// Builds _Outputs with _OutputsCount fresh default COutput objects, with no null slots.
        /// </summary>
        private void SetOutputsArray()
        {
            _Outputs = new COutput[_OutputsCount];
            for (int i = 0; i < _OutputsCount; i++)
            {
                _Outputs[i] = new COutput();
            }
        }

        /// <summary>
        /// Builds _TelcoReceives from _TelcoReceivesCount, one new CTelcoReceive per slot.
        /// </summary>
        private void SetTelcoReceivesArray()
        {
            _TelcoReceives = new CTelcoReceive[_TelcoReceivesCount];
            for (int i = 0; i < _TelcoReceivesCount; i++)
            {
                _TelcoReceives[i] = new CTelcoReceive();
            }
        }

        /// <summary>
        /// Builds _TelcoTransmits from _TelcoTransmitsCount, one new CTelcoTransmit per slot.
        /// </summary>
        private void SetTelcoTransmitsArray()
        {
            _TelcoTransmits = new CTelcoTransmit[_TelcoTransmitsCount];
            for (int i = 0; i < _TelcoTransmitsCount; i++)
            {
                _TelcoTransmits[i] = new CTelcoTransmit();
            }
        }

        /// <summary>
        /// The Skype transmits use the CVoipTransmit type, but they live in their own array with
        /// their own objects, apart from _VoipTransmits.
        /// </summary>
        private void SetSkypeTransmitsArray()
        {
            _SkypeTransmits = new CVoipTransmit[_SkypeTransmitsCount];
            for (int i = 0; i < _SkypeTransmitsCount; i++)
            {
                _SkypeTransmits[i] = new CVoipTransmit();
            }
        }

        /// <summary>
        /// Separate from _SkypeTransmits even though the element type is the same; the two arrays
        /// share no objects.
        /// </summary>
        private void SetVoipTransmitsArray()
        {
            _VoipTransmits = new CVoipTransmit[_VoipTransmitsCount];
            for (int i = 0; i < _VoipTransmitsCount; i++)
            {
                _VoipTransmits[i] = new CVoipTransmit();
            }
        }

        /// <summary>
        /// Builds _UsbTransmits from _UsbTransmitsCount with default CUsbTransmit objects.
        /// </summary>
        private void SetUsbTransmitsArray()
        {
            _UsbTransmits = new CUsbTransmit[_UsbTransmitsCount];
            for (int i = 0; i < _UsbTransmitsCount; i++)
            {
                _UsbTransmits[i] = new CUsbTransmit();
            }
        }

        /// <summary>
        /// Builds _ProcBlocks from _ProcBlocksCount with default CProcBlock objects.
        /// </summary>
        private void SetProcBlocksArray()
        {
            _ProcBlocks = new CProcBlock[_ProcBlocksCount];
            for (int i = 0; i < _ProcBlocksCount; i++)
            {
                _ProcBlocks[i] = new CProcBlock();
            }
        }

        /// <summary>
        /// Builds _Faders from _FadersCount with default CFader objects.
        /// </summary>
        private void SetFadersArray()
        {
            _Faders = new CFader[_FadersCount];
            for (int i = 0; i < _FadersCount; i++)
            {
                _Faders[i] = new CFader();
            }
        }

        /// <summary>
        /// Builds _UsbReceives from _UsbReceivesCount with default CUsbReceive objects.
        /// </summary>
        private void SetUsbReceivesArray()
        {
            _UsbReceives = new CUsbReceive[_UsbReceivesCount];
            for (int i = 0; i < _UsbReceivesCount; i++)
            {
                _UsbReceives[i] = new CUsbReceive();
            }
        }

        /// <summary>
        /// The Skype receives use CVoipReceive, but they stay apart from _VoipReceives and have
        /// their own instances.
        /// </summary>
        private void SetSkypeReceivesArray()
        {
            _SkypeReceives = new CVoipReceive[_SkypeReceivesCount];
            for (int i = 0; i < _SkypeReceivesCount; i++)
            {
                _SkypeReceives[i] = new CVoipReceive();
            }
        }

        /// <summary>
        /// Separate from _SkypeReceives even though both arrays hold CVoipReceive objects.
        /// </summary>
        private void SetVoipReceivesArray()
        {
            _VoipReceives = new CVoipReceive[_VoipReceivesCount];
            for (int i = 0; i < _VoipReceivesCount; i++)
            {
                _VoipReceives[i] = new CVoipReceive();
            }
        }

        /// <summary>
        /// Builds _SpeakerOutput from _SpeakerOutputCount with default CSpeakerOutput objects.
        /// </summary>
        private void SetSpeakerOutputArray()
        {
            _SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
            for (int i = 0; i < _SpeakerOutputCount; i++)
            {
                _SpeakerOutput[i] = new CSpeakerOutput();
            }
        }

        /// <summary>
        /// Builds _BeamFormingMicrophones from its count with default CBeamFormingMicrophone
        /// objects.
        /// </summary>
        private void SetBeamFormingMicrophonesArray()
        {
            _BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
            for (int i = 0; i < _BeamFormingMicrophonesCount; i++)
            {
                _BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
            }
        }

        /// <summary>
        /// Builds _GatingGroupPropsObjs from its count with default CGatingGroupProps objects.
        /// </summary>
        private void SetGatingGroupPropsObjsArray()
        {
            _GatingGroupPropsObjs = new CGatingGroupProps[_GatingGroupPropsObjsCount];
            for (int i = 0; i < _GatingGroupPropsObjsCount; i++)
            {
                _GatingGroupPropsObjs[i] = new CGatingGroupProps();
            }
        }

        /// <summary>
        /// Builds _Crosspoints from _CrosspointsCount with default CCrosspoint objects.
        /// </summary>
        private void SetCrosspointsArray()
        {
            _Crosspoints = new CCrosspoint[_CrosspointsCount];
            for (int i = 0; i < _CrosspointsCount; i++)
            {
                _Crosspoints[i] = new CCrosspoint();
            }
        }

        /// <summary>
        /// Builds _BasicMicrophones from its count with default CBasicMicrophone objects.
        /// </summary>
        private void SetBasicMicrophonesArray()
        {
            _BasicMicrophones = new CBasicMicrophone[_BasicMicrophonesCount];
            for (int i = 0; i < _BasicMicrophonesCount; i++)
            {
                _BasicMicrophones[i] = new CBasicMicrophone();
            }
        }

        /// <summary>
        /// Builds _DanteInput from _DanteInputCount with default CDanteInput objects.
        /// </summary>
        private void SetDanteInputArray()
        {
            _DanteInput = new CDanteInput[_DanteInputCount];
            for (int i = 0; i < _DanteInputCount; i++)
            {
                _DanteInput[i] = new CDanteInput();
            }
        }

        /// <summary>
        /// The AEC references are stored as COutputRef objects, _AECRefsCount of them.
        /// </summary>
        private void SetAECRefsArray()
        {
            _AECRefs = new COutputRef[_AECRefsCount];
            for (int i = 0; i < _AECRefsCount; i++)
            {
                _AECRefs[i] = new COutputRef();
            }
        }

        /// <summary>
        /// Builds _EventActions from _EventActionsCount with default CEventAction objects.
        /// </summary>
        private void SetEventActionsArray()
        {
            _EventActions = new CEventAction[_EventActionsCount];
            for (int i = 0; i < _EventActionsCount; i++)
            {
                _EventActions[i] = new CEventAction();
            }
        }

        /// <summary>
        /// Builds _OutputGRs from _OutputGRsCount with default COutputGR objects.
        /// </summary>
        private void SetOutputGRsArray()
        {
            _OutputGRs = new COutputGR[_OutputGRsCount];
            for (int i = 0; i < _OutputGRsCount; i++)
            {
                _OutputGRs[i] = new COutputGR();
            }
        }

        /// <summary>
        /// Builds _ConvergeMatrixEvents from its count with default CConvergeMatrixEvent objects.
        /// </summary>
        private void SetConvergeMatrixEventsArray()
        {
            _ConvergeMatrixEvents = new CConvergeMatrixEvent[_ConvergeMatrixEventsCount];
            for (int i = 0; i < _ConvergeMatrixEventsCount; i++)
            {
                _ConvergeMatrixEvents[i] = new CConvergeMatrixEvent();
            }
        }

        /// <summary>
        /// Builds _DanteOutput from _DanteOutputCount with default CDanteOutput objects.
        /// </summary>
        private void SetDanteOutputArray()
        {
            _DanteOutput = new CDanteOutput[_DanteOutputCount];
            for (int i = 0; i < _DanteOutputCount; i++)
            {
                _DanteOutput[i] = new CDanteOutput();
            }
        }

        /// <summary>
        /// Builds _StandardMicrophone from its count with default CStandardMicrophone objects.
        /// </summary>
        private void SetStandardMicrophoneArray()
        {
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            for (int i = 0; i < _StandardMicrophoneCount; i++)
            {
                _StandardMicrophone[i] = new CStandardMicrophone();
            }
        }

        /// <summary>
        /// Builds _OutputRefCustomPropsArray from its count with default COutputRefCustomProps
        /// objects.
        /// </summary>
        private void SetOutputRefCustomPropsArrayArray()
        {
            _OutputRefCustomPropsArray = new COutputRefCustomProps[_OutputRefCustomPropsArrayCount];
            for (int i = 0; i < _OutputRefCustomPropsArrayCount; i++)
            {
                _OutputRefCustomPropsArray[i] = new COutputRefCustomProps();
            }
        }

        /// <summary>
        /// Builds _OutputRefPropsArray from its count with default COutputRefProps objects.
        /// </summary>
        private void SetOutputRefPropsArrayArray()
        {
            _OutputRefPropsArray = new COutputRefProps[_OutputRefPropsArrayCount];
            for (int i = 0; i < _OutputRefPropsArrayCount; i++)
            {
                _OutputRefPropsArray[i] = new COutputRefProps();
            }
        }

        /// <summary>
        /// Builds _DialogMicrophones from its count with default CDialogMicrophone objects.
        /// </summary>
        private void SetDialogMicrophonesArray()
        {
            _DialogMicrophones = new CDialogMicrophone[_DialogMicrophonesCount];
            for (int i = 0; i < _DialogMicrophonesCount; i++)
            {
                _DialogMicrophones[i] = new CDialogMicrophone();
            }
        }

        /// <summary>
        /// Builds _UsbReceiveExps from its count with default CUsbReceiveExp objects.
        /// </summary>
        private void SetUsbReceiveExpsArray()
        {
            _UsbReceiveExps = new CUsbReceiveExp[_UsbReceiveExpsCount];
            for (int i = 0; i < _UsbReceiveExpsCount; i++)
            {
                _UsbReceiveExps[i] = new CUsbReceiveExp();
            }
        }

        /// <summary>
        /// Builds _UsbTransmitExps from its count with default CUsbTransmitExp objects.
        /// </summary>
        private void SetUsbTransmitExpsArray()
        {
            _UsbTransmitExps = new CUsbTransmitExp[_UsbTransmitExpsCount];
            for (int i = 0; i < _UsbTransmitExpsCount; i++)
            {
                _UsbTransmitExps[i] = new CUsbTransmitExp();
            }
        }

        /// <summary>
        /// Builds _HuddleAuxReceives from its count with default CHuddleAuxReceive objects.
        /// </summary>
        private void SetHuddleAuxReceivesArray()
        {
            _HuddleAuxReceives = new CHuddleAuxReceive[_HuddleAuxReceivesCount];
            for (int i = 0; i < _HuddleAuxReceivesCount; i++)
            {
                _HuddleAuxReceives[i] = new CHuddleAuxReceive();
            }
        }

        /// <summary>
        /// Builds _HuddleAuxTransmits from its count with default CHuddleAuxTransmit objects.
        /// </summary>
        private void SetHuddleAuxTransmitsArray()
        {
            _HuddleAuxTransmits = new CHuddleAuxTransmit[_HuddleAuxTransmitsCount];
            for (int i = 0; i < _HuddleAuxTransmitsCount; i++)
            {
                _HuddleAuxTransmits[i] = new CHuddleAuxTransmit();
            }
        }

        /// <summary>
        /// Builds _HuddleMicrophones from its count with default CHuddleMicrophone objects.
        /// </summary>
        private void SetHuddleMicrophonesArray()
        {
            _HuddleMicrophones = new CHuddleMicrophone[_HuddleMicrophonesCount];
            for (int i = 0; i < _HuddleMicrophonesCount; i++)
            {
                _HuddleMicrophones[i] = new CHuddleMicrophone();
            }
        }

        /// <summary>
        /// Builds _HuddleOutputs from its count with default CHuddleOutput objects.
        /// </summary>
        private void SetHuddleOutputsArray()
        {
            _HuddleOutputs = new CHuddleOutput[_HuddleOutputsCount];
            for (int i = 0; i < _HuddleOutputsCount; i++)
            {
                _HuddleOutputs[i] = new CHuddleOutput();
            }
        }

        /// <summary>
        /// Builds _HuddleLineInputs from its count with default CHuddleLineInput objects.
        /// </summary>
        private void SetHuddleLineInputsArray()
        {
            _HuddleLineInputs = new CHuddleLineInput[_HuddleLineInputsCount];
            for (int i = 0; i < _HuddleLineInputsCount; i++)
            {
                _HuddleLineInputs[i] = new CHuddleLineInput();
            }
        }

        /// <summary>
        /// Builds _HuddleSpeakerOutputs from its count with default CHuddleSpeakerOutput objects.
        /// </summary>
        private void SetHuddleSpeakerOutputsArray()
        {
            _HuddleSpeakerOutputs = new CHuddleSpeakerOutput[_HuddleSpeakerOutputsCount];
            for (int i = 0; i < _HuddleSpeakerOutputsCount; i++)
            {
                _HuddleSpeakerOutputs[i] = new CHuddleSpeakerOutput();
            }
        }

        /// <summary>
        /// Builds _BluetoothReceives from its count with default CBluetoothReceive objects.
        /// </summary>
        private void SetBluetoothReceivesArray()
        {
            _BluetoothReceives = new CBluetoothReceive[_BluetoothReceivesCount];
            for (int i = 0; i < _BluetoothReceivesCount; i++)
            {
                _BluetoothReceives[i] = new CBluetoothReceive();
            }
        }

        /// <summary>
        /// Builds _BluetoothTransmits from its count with default CBluetoothTransmit objects.
        /// </summary>
        private void SetBluetoothTransmitsArray()
        {
            _BluetoothTransmits = new CBluetoothTransmit[_BluetoothTransmitsCount];
            for (int i = 0; i < _BluetoothTransmitsCount; i++)
            {
                _BluetoothTransmits[i] = new CBluetoothTransmit();
            }
        }

        /// <summary>
        /// Builds _HuddleProcBlocks from its count with default CHuddleProcBlock objects.
        /// </summary>
        private void SetHuddleProcBlocksArray()
        {
            _HuddleProcBlocks = new CHuddleProcBlock[_HuddleProcBlocksCount];
            for (int i = 0; i < _HuddleProcBlocksCount; i++)
            {
                _HuddleProcBlocks[i] = new CHuddleProcBlock();
            }
        }

        /// <summary>
        /// Builds _CTBeamformingMicrophones from its count with default CCTBeamFormingMicrophone
        /// objects.
        /// </summary>
        private void SetCTBeamformingMicrophonesArray()
        {
            _CTBeamformingMicrophones = new CCTBeamFormingMicrophone[_CTBeamformingMicrophonesCount];
            for (int i = 0; i < _CTBeamformingMicrophonesCount; i++)
            {
                _CTBeamformingMicrophones[i] = new CCTBeamFormingMicrophone();
            }
        }

        /// <summary>
        /// Builds _CTDBeamformingMicrophones from its count with default CCTDBeamFormingMicrophone
        /// objects.
        /// </summary>
        private void SetCTDBeamformingMicrophonesArray()
        {
            _CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[_CTDBeamformingMicrophonesCount];
            for (int i = 0; i < _CTDBeamformingMicrophonesCount; i++)
            {
                _CTDBeamformingMicrophones[i] = new CCTDBeamFormingMicrophone();
            }
        }

        /// <summary>
        /// Builds _MixerBlock from _MixerBlockCount with default CMixerBlock objects.
        /// </summary>
        private void SetMixerBlockArray()
        {
            _MixerBlock = new CMixerBlock[_MixerBlockCount];
            for (int i = 0; i < _MixerBlockCount; i++)
            {
                _MixerBlock[i] = new CMixerBlock();
            }
        }

        /// <summary>
        /// Builds _CTSpeakerOutput from its count with default CCTSpeakerOutput objects.
        /// </summary>
        private void SetCTSpeakerOutputArray()
        {
            _CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
            for (int i = 0; i < _CTSpeakerOutputCount; i++)
            {
                _CTSpeakerOutput[i] = new CCTSpeakerOutput();
            }
        }

        /// <summary>
        /// Builds _MixerBlockGroup from its count with default CMixerBlockGroup objects.
        /// </summary>
        private void SetMixerBlockGroupArray()
        {
            _MixerBlockGroup = new CMixerBlockGroup[_MixerBlockGroupCount];
            for (int i = 0; i < _MixerBlockGroupCount; i++)
            {
                _MixerBlockGroup[i] = new CMixerBlockGroup();
            }
        } 
        #endregion

        #region "Equal Array Stuff"
        /// <summary>
        /// Compares the two arrays position by position, so order matters: {a, b} against {b, a} is
        /// false even when both hold the same items. Two empty arrays are equal. A null argument
        /// throws when its Length is read.
        /// </summary>
        public bool InputsEquals(CInput[] other)
        {
            var status = true;
            // The length check has to come first; without it the loop could index past the end of
            // _Inputs when other is longer.
            if (_Inputs.Length != other.Length)
            {
                return false;
            }
            // Bounding the loop by other.Length is safe here only because the lengths were just
            // found to match.
            for (int i = 0; i < other.Length; ++i)
            {
                // The cast to object makes the call use the Equals(object) override rather than
                // any typed overload. A null element in _Inputs throws here.
                status = _Inputs[i].Equals((object)other[i]);
                if (!status)
                {
                    // Stops at the first mismatch, so the false from that element is what gets
                    // returned.
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Same rule for microphones: lengths must match, then every pair must be equal in order.
        /// </summary>
        public bool MicrophonesEquals(CMicrophone[] other)
        {
            var status = true;
            if (_Microphones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _Microphones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Order-sensitive comparison of outputs; a length mismatch returns false before any
        /// element is compared.
        /// </summary>
        public bool OutputsEquals(COutput[] other)
        {
            var status = true;
            if (_Outputs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _Outputs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Telephone receives are compared position by position through Equals(object).
        /// </summary>
        public bool TelcoReceivesEquals(CTelcoReceive[] other)
        {
            var status = true;
            if (_TelcoReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _TelcoReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Telephone transmits are compared position by position through Equals(object).
        /// </summary>
        public bool TelcoTransmitsEquals(CTelcoTransmit[] other)
        {
            var status = true;
            if (_TelcoTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _TelcoTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Compares only against _SkypeTransmits; _VoipTransmits is not consulted even though it
        /// has the same element type.
        /// </summary>
        public bool SkypeTransmitsEquals(CVoipTransmit[] other)
        {
            var status = true;
            if (_SkypeTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _SkypeTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Compares only against _VoipTransmits, not _SkypeTransmits.
        /// </summary>
        public bool VoipTransmitsEquals(CVoipTransmit[] other)
        {
            var status = true;
            if (_VoipTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _VoipTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// USB transmits must match in length and in order.
        /// </summary>
        public bool UsbTransmitsEquals(CUsbTransmit[] other)
        {
            var status = true;
            if (_UsbTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _UsbTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Processing blocks must match in length and in order.
        /// </summary>
        public bool ProcBlocksEquals(CProcBlock[] other)
        {
            var status = true;
            if (_ProcBlocks.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _ProcBlocks[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Faders must match in length and in order.
        /// </summary>
        public bool FadersEquals(CFader[] other)
        {
            var status = true;
            if (_Faders.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _Faders[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// USB receives must match in length and in order.
        /// </summary>
        public bool UsbReceivesEquals(CUsbReceive[] other)
        {
            var status = true;
            if (_UsbReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _UsbReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Compares only against _SkypeReceives, not _VoipReceives.
        /// </summary>
        public bool SkypeReceivesEquals(CVoipReceive[] other)
        {
            var status = true;
            if (_SkypeReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _SkypeReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Compares only against _VoipReceives, not _SkypeReceives.
        /// </summary>
        public bool VoipReceivesEquals(CVoipReceive[] other)
        {
            var status = true;
            if (_VoipReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _VoipReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Speaker outputs must match in length and in order.
        /// </summary>
        public bool SpeakerOutputEquals(CSpeakerOutput[] other)
        {
            var status = true;
            if (_SpeakerOutput.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _SpeakerOutput[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Beamforming microphones must match in length and in order.
        /// </summary>
        public bool BeamFormingMicrophonesEquals(CBeamFormingMicrophone[] other)
        {
            var status = true;
            if (_BeamFormingMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _BeamFormingMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Gating group properties must match in length and in order.
        /// </summary>
        public bool GatingGroupPropsObjsEquals(CGatingGroupProps[] other)
        {
            var status = true;
            if (_GatingGroupPropsObjs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _GatingGroupPropsObjs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Crosspoints are compared in stored order, so a reordered set with the same values is
        /// still unequal.
        /// </summary>
        public bool CrosspointsEquals(CCrosspoint[] other)
        {
            var status = true;
            if (_Crosspoints.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _Crosspoints[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Basic microphones must match in length and in order.
        /// </summary>
        public bool BasicMicrophonesEquals(CBasicMicrophone[] other)
        {
            var status = true;
            if (_BasicMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _BasicMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// A single object rather than an array, so there is no length check. A null _LocationID
        /// throws, while a null argument is passed on to its Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals((object)other);
        }

        /// <summary>
        /// Dante inputs must match in length and in order.
        /// </summary>
        public bool DanteInputEquals(CDanteInput[] other)
        {
            var status = true;
            if (_DanteInput.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _DanteInput[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// AEC references are compared as COutputRef items, in order.
        /// </summary>
        public bool AECRefsEquals(COutputRef[] other)
        {
            var status = true;
            if (_AECRefs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _AECRefs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Event actions are compared in sequence; the same actions in another order compare
        /// unequal.
        /// </summary>
        public bool EventActionsEquals(CEventAction[] other)
        {
            var status = true;
            if (_EventActions.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _EventActions[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Output GR items must match in length and in order.
        /// </summary>
        public bool OutputGRsEquals(COutputGR[] other)
        {
            var status = true;
            if (_OutputGRs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _OutputGRs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Matrix events are compared in sequence, so order is part of equality.
        /// </summary>
        public bool ConvergeMatrixEventsEquals(CConvergeMatrixEvent[] other)
        {
            var status = true;
            if (_ConvergeMatrixEvents.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _ConvergeMatrixEvents[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Dante outputs must match in length and in order.
        /// </summary>
        public bool DanteOutputEquals(CDanteOutput[] other)
        {
            var status = true;
            if (_DanteOutput.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _DanteOutput[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Standard microphones must match in length and in order.
        /// </summary>
        public bool StandardMicrophoneEquals(CStandardMicrophone[] other)
        {
            var status = true;
            if (_StandardMicrophone.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _StandardMicrophone[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Custom output-reference properties must match in length and in order.
        /// </summary>
        public bool OutputRefCustomPropsArrayEquals(COutputRefCustomProps[] other)
        {
            var status = true;
            if (_OutputRefCustomPropsArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _OutputRefCustomPropsArray[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Output-reference properties must match in length and in order.
        /// </summary>
        public bool OutputRefPropsArrayEquals(COutputRefProps[] other)
        {
            var status = true;
            if (_OutputRefPropsArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _OutputRefPropsArray[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Dialog microphones must match in length and in order.
        /// </summary>
        public bool DialogMicrophonesEquals(CDialogMicrophone[] other)
        {
            var status = true;
            if (_DialogMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _DialogMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// USB receive expansions must match in length and in order.
        /// </summary>
        public bool UsbReceiveExpsEquals(CUsbReceiveExp[] other)
        {
            var status = true;
            if (_UsbReceiveExps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _UsbReceiveExps[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// USB transmit expansions must match in length and in order.
        /// </summary>
        public bool UsbTransmitExpsEquals(CUsbTransmitExp[] other)
        {
            var status = true;
            if (_UsbTransmitExps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _UsbTransmitExps[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle auxiliary receives must match in length and in order.
        /// </summary>
        public bool HuddleAuxReceivesEquals(CHuddleAuxReceive[] other)
        {
            var status = true;
            if (_HuddleAuxReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleAuxReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle auxiliary transmits must match in length and in order.
        /// </summary>
        public bool HuddleAuxTransmitsEquals(CHuddleAuxTransmit[] other)
        {
            var status = true;
            if (_HuddleAuxTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleAuxTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle microphones must match in length and in order.
        /// </summary>
        public bool HuddleMicrophonesEquals(CHuddleMicrophone[] other)
        {
            var status = true;
            if (_HuddleMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle outputs must match in length and in order.
        /// </summary>
        public bool HuddleOutputsEquals(CHuddleOutput[] other)
        {
            var status = true;
            if (_HuddleOutputs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleOutputs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }


        /// <summary>
        /// Huddle line inputs must match in length and in order.
        /// </summary>
        public bool HuddleLineInputsEquals(CHuddleLineInput[] other)
        {
            var status = true;
            if (_HuddleLineInputs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleLineInputs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle speaker outputs must match in length and in order.
        /// </summary>
        public bool HuddleSpeakerOutputsEquals(CHuddleSpeakerOutput[] other)
        {
            var status = true;
            if (_HuddleSpeakerOutputs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleSpeakerOutputs[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Bluetooth receives must match in length and in order.
        /// </summary>
        public bool BluetoothReceivesEquals(CBluetoothReceive[] other)
        {
            var status = true;
            if (_BluetoothReceives.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _BluetoothReceives[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Bluetooth transmits must match in length and in order.
        /// </summary>
        public bool BluetoothTransmitsEquals(CBluetoothTransmit[] other)
        {
            var status = true;
            if (_BluetoothTransmits.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _BluetoothTransmits[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Huddle processing blocks must match in length and in order.
        /// </summary>
        public bool HuddleProcBlocksEquals(CHuddleProcBlock[] other)
        {
            var status = true;
            if (_HuddleProcBlocks.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _HuddleProcBlocks[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// CT beamforming microphones must match in length and in order.
        /// </summary>
        public bool CTBeamformingMicrophonesEquals(CCTBeamFormingMicrophone[] other)
        {
            var status = true;
            if (_CTBeamformingMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _CTBeamformingMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// CTD beamforming microphones must match in length and in order.
        /// </summary>
        public bool CTDBeamformingMicrophonesEquals(CCTDBeamFormingMicrophone[] other)
        {
            var status = true;
            if (_CTDBeamformingMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _CTDBeamformingMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Mixer blocks must match in length and in order.
        /// </summary>
        public bool MixerBlockEquals(CMixerBlock[] other)
        {
            var status = true;
            if (_MixerBlock.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _MixerBlock[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// CT speaker outputs must match in length and in order.
        /// </summary>
        public bool CTSpeakerOutputEquals(CCTSpeakerOutput[] other)
        {
            var status = true;
            if (_CTSpeakerOutput.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _CTSpeakerOutput[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Mixer block groups must match in length and in order. Two empty arrays count as equal.
        /// </summary>
        public bool MixerBlockGroupEquals(CMixerBlockGroup[] other)
        {
            var status = true;
            if (_MixerBlockGroup.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; ++i)
            {
                status = _MixerBlockGroup[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        } 
        #endregion
    }
}
