/*
 * Compares each array-valued configuration section of CConfig with a caller-supplied array,
 * element by element, and builds one of those arrays from fresh default objects. Every array
 * comparison follows the same path: it rejects a length mismatch first, then walks the indices in
 * order and asks each stored element to judge the matching incoming one through Equals(object),
 * stopping at the first disagreement. The stored array fields are shared with the rest of the
 * partial class, so each must already be allocated before its comparison runs. The one initializer
 * here does that for the CTD beamforming microphones, filling every slot so the element calls have
 * a receiver.
 */
using System;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region "Base Protocol"

        #region "Validation Stuff"


        #endregion
        #endregion

        #region "Set/Init Arrays"








































        /// <summary>
        /// Rebuilds the CTD beamforming microphone array from _CTDBeamformingMicrophonesCount, so
        /// the count must be set before this runs; the old array reference is replaced and its
        /// elements are dropped. A count of 0 gives an empty array, and a negative count makes the
        /// array creation throw OverflowException.
        /// </summary>
        private void SetCTDBeamformingMicrophonesArray()
        {
            // Sizing from the count field keeps the array length and the count in step, which
            // CTDBeamformingMicrophonesEquals relies on when it compares lengths against an
            // incoming array.
            _CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[_CTDBeamformingMicrophonesCount];
            // Filling each slot matters because a new array of a class type holds nulls, and
            // CTDBeamformingMicrophonesEquals calls Equals on the stored element.
            for (int i = 0; i < _CTDBeamformingMicrophonesCount; i++)
            {
                // With a count of 3 this creates three separate default objects at indices 0, 1
                // and 2, none shared between slots.
                _CTDBeamformingMicrophones[i] = new CCTDBeamFormingMicrophone();
            }
        }



        #endregion

        #region "Equal Array Stuff"
        /// <summary>
        /// Returns true only when both arrays have the same length and every stored input equals
        /// the incoming one at the same index. Neither array may be null: reading Length on a null
        /// reference throws NullReferenceException rather than returning false. Two empty arrays
        /// compare equal because the loop never runs and status keeps its initial true.
        /// </summary>
        public bool InputsEquals(CInput[] other)
        {
            var status = true;
            // Checking lengths first lets the loop index both arrays with one bound; stored length
            // 4 against incoming length 5 returns false here without looking at any element.
            if (_Inputs.Length != other.Length)
            {
                return false;
            }
            // Bounding by other.Length is the same as bounding by the stored length at this point,
            // since unequal lengths have already returned.
            for (int i = 0; i < other.Length; ++i)
            {
                // The cast to object makes the compiler pick the Equals(object) overload, so the
                // element type's override of that method decides equality even if a typed Equals
                // overload exists. A null stored element throws here.
                status = _Inputs[i].Equals((object)other[i]);
                if (!status)
                {
                    // Stops at the first mismatch: with three elements where index 1 differs,
                    // index 2 is never compared and the false from index 1 is returned.
                    break;
                }
            }
            // Reached either after the loop finishes with every pair equal or after the break, so
            // status holds the last comparison made.
            return status;
        }

        /// <summary>
        /// Same length-then-element comparison as InputsEquals, applied to the stored microphone
        /// array; the result depends on how the microphone type overrides Equals(object).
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
        /// Compares the stored outputs with the given array; a length mismatch returns false before
        /// any element's Equals runs, which keeps the indexing in range.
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
        /// Compares stored telco receive entries position by position, so the same elements in a
        /// different order are reported unequal.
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
        /// Position-sensitive comparison of telco transmit entries; both the stored field and the
        /// argument must be non-null.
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
        /// Takes the same element type as VoipTransmitsEquals but checks its own stored field, so
        /// either array can be passed to either method and the compiler will not catch a mix-up.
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
        /// Compares the stored voip transmit array; shares its element type with
        /// SkypeTransmitsEquals, which reads a different field.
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
        /// Compares stored USB transmit entries; two zero-length arrays return true since status
        /// starts true and the loop does not execute.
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
        /// Compares processing block entries by index using each stored block's Equals(object),
        /// stopping on the first false.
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
        /// Compares fader entries; the break leaves status false and that value is returned, so no
        /// separate result flag is needed.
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
        /// Compares USB receive entries; for two arrays of length 2 whose pairs both match, status
        /// is true after index 1 and is returned.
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
        /// Same element type as VoipReceivesEquals but reads its own stored field, so the caller
        /// chooses which set is compared by choosing the method.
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
        /// Compares stored voip receive entries element by element; shares its element type with
        /// SkypeReceivesEquals.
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
        /// Compares speaker output entries by index; the stored array's Length is read first, so a
        /// null field throws before the argument is examined.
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
        /// Compares beamforming microphone entries; what counts as equal per element is defined by
        /// that type's Equals(object) override, not by this method.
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
        /// Compares gating group property objects index by index and returns false at the first
        /// pair whose Equals(object) is false.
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
        /// Compares crosspoint entries; because the comparison is ordered, arrays holding the same
        /// crosspoints in different positions count as different.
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
        /// Compares basic microphone entries with the length check first, keeping both arrays'
        /// indices in range for the loop.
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
        /// Unlike the array methods, compares one stored location ID object directly, with no
        /// length check or loop. The stored field must be non-null, and whether a null argument
        /// yields false is decided by the location type's Equals(object).
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals((object)other);
        }

        /// <summary>
        /// Compares the stored input array of this kind with the given one; the cast in the loop
        /// routes each check to Equals(object).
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
        /// Compares AEC reference entries, whose element type is COutputRef; the length test guards
        /// the indexing below.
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
        /// Compares event action entries in order, returning after the first unequal pair without
        /// calling Equals on any later ones.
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
        /// Compares OutputGRs entries; the field is read directly, so the comparison sees whatever
        /// array is assigned to it at call time.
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
        /// Compares converge matrix event entries by position, with false for any difference in
        /// length.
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
        /// Compares the stored output array of this kind with the argument; a zero-length stored
        /// array matches only a zero-length argument.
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
        /// Takes and checks a whole array despite the singular name, comparing standard microphone
        /// entries exactly as the other array methods do.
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
        /// Compares output reference custom property entries; its element type differs from the one
        /// OutputRefPropsArrayEquals takes, and each reads a separate field.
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
        /// Compares output reference property entries, one Equals(object) call per index until the
        /// first false.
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
        /// Compares dialog microphone entries; a mismatch at index 0 ends the loop at once however
        /// long the arrays are.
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
        /// Compares UsbReceiveExps entries by position, returning false immediately for unequal
        /// lengths.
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
        /// Compares UsbTransmitExps entries; each stored element must be non-null for its Equals
        /// call to run.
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
        /// Compares huddle aux receive entries index by index, stopping at the first false.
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
        /// Compares huddle aux transmit entries in order; equal contents at different positions are
        /// reported unequal.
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
        /// Compares huddle microphone entries; two empty arrays return true because the loop body
        /// never runs.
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
        /// Compares huddle output entries with the usual length check guarding the shared loop
        /// bound.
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
        /// Compares huddle line input entries, relying on that type's Equals(object) override for
        /// each pair.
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
        /// Compares huddle speaker output entries; a null argument throws at its Length instead of
        /// returning false.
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
        /// Compares the stored receive entries of this kind, returning false at the first unequal
        /// index.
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
        /// Compares the stored transmit entries of this kind, position by position, after
        /// confirming the lengths match.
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
        /// Compares huddle processing block entries; later elements are skipped once one pair
        /// differs.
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
        /// Compares CT beamforming microphone entries; its element type and field are separate from
        /// the CTD variant below.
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
        /// Reads the array built by SetCTDBeamformingMicrophonesArray, so after that method runs
        /// its length equals _CTDBeamformingMicrophonesCount; with a count of 2 only a two-element
        /// argument can match.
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
                // After the initializer has run, each slot holds its own default object, so this
                // call has a receiver at every index.
                status = _CTDBeamformingMicrophones[i].Equals((object)other[i]);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Compares mixer block entries; the array is taken whole even though the name is singular.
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
        /// Compares CT speaker output entries by index with the same early return on a length
        /// difference.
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
        /// Compares mixer block group entries and, like every array method here, reports equality
        /// only when the lengths match and each indexed pair agrees.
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
