/*
 * Routes location-ID lookups and writes from a CConfig to its many child object arrays, and raises
 * property-change notifications for it. GetLocalObjectFromChild and SetLocalObjectToChild walk the
 * same 43 arrays in the same fixed order. Each asks every element in turn and stops at the first
 * child that answers: a non-null object for a get, true for a set. Because the search stops early,
 * array order decides which child wins when more than one would answer the same CLocationID.
 * OnPropertyChanged raises PropertyChanged only while the _SendNotification flag is set. SConfig
 * is a private sequential, one-byte-packed struct holding a name, an ID and an active flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Config data.
    /// </summary>
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region Embedded Definition
        /// <summary>
        /// Config data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SConfig
        {
            /// <summary>
            /// With LayoutKind.Sequential, the fields keep this declared order when marshalled, so
            /// reordering Name, ID and IsActive changes the native layout. Under CharSet.Auto the
            /// string is marshalled with the platform's default character width.
            /// </summary>
            public string Name;
            /// <summary>
            /// Pack = 1 removes alignment padding, so when marshalled this 4-byte unsigned ID
            /// follows the preceding string field's native form directly, with no gap.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Without a MarshalAs attribute, a bool field in a marshalled struct takes the 4-byte
            /// Win32 BOOL form rather than one byte, and that counts toward the native size even
            /// with Pack = 1.
            /// </summary>
            public bool IsActive;
        };
        #endregion Embedded Definition

        // Encapsulated object manipulators.

        #region HandleMonitorQueryData Support
        /// <summary>
        /// Locate a given encapsulated object.
        /// </summary>
        /// <param name="locationid">object to find.</param>
        /// <returns>object if found else null.</returns>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            // obj is both the result and the not-found-yet flag. Each later block runs only while
            // it is still null, so the first non-null answer from any child is what the method
            // returns.
            object obj = null;
            // Being lazy here, could probably make an easier way to look through all child classes.
            if (obj == null)
            {
                // Each array is walked from index 0 upward. Every array and each element in it
                // must be non-null, because reading Length or calling GetLocalObject on null
                // throws NullReferenceException. An empty array simply contributes nothing.
                for (int i = 0; i < _Inputs.Length; ++i)
                {
                    // Whatever the child's GetLocalObject returns for this CLocationID becomes the
                    // candidate result. A null return means this child does not answer, and the
                    // loop moves on to the next element.
                    obj = _Inputs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        // Breaking keeps later elements from overwriting obj. For example, with
                        // three inputs where _Inputs[1] answers, _Inputs[2] is never asked, and
                        // the null guards below skip all 42 remaining arrays.
                        break;
                    }
                }
            }
            // Arrays are searched in a fixed order that matches SetLocalObjectToChild. If children
            // in two different arrays answer the same CLocationID, the one in the earlier array
            // wins. Inserting a new array earlier in this chain can therefore change which object
            // an existing lookup returns.
            if (obj == null)
            {
                for (int i = 0; i < _Microphones.Length; ++i)
                {
                    obj = _Microphones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // Outputs are asked only after every element of _Inputs and _Microphones has
                // returned null, so an ID claimed by both an input and an output always resolves
                // to the input.
                for (int i = 0; i < _Outputs.Length; ++i)
                {
                    obj = _Outputs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _TelcoReceives.Length; ++i)
                {
                    obj = _TelcoReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _TelcoTransmits.Length; ++i)
                {
                    obj = _TelcoTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _SkypeTransmits.Length; ++i)
                {
                    obj = _SkypeTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            // The block is identical for each array. Adding a child array means adding one guarded
            // block here and the matching block at the same position in SetLocalObjectToChild;
            // otherwise the two searches visit children in different sequences.
            if (obj == null)
            {
                for (int i = 0; i < _VoipTransmits.Length; ++i)
                {
                    obj = _VoipTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _UsbTransmits.Length; ++i)
                {
                    obj = _UsbTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _ProcBlocks.Length; ++i)
                {
                    obj = _ProcBlocks[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _Faders is the tenth array, so a CLocationID that matches a fader costs one
                // GetLocalObject call for each element of the nine earlier arrays before any fader
                // is asked.
                for (int i = 0; i < _Faders.Length; ++i)
                {
                    obj = _Faders[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _UsbReceives.Length; ++i)
                {
                    obj = _UsbReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _SkypeReceives.Length; ++i)
                {
                    obj = _SkypeReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _VoipReceives.Length; ++i)
                {
                    obj = _VoipReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _SpeakerOutput is searched well before _HuddleSpeakerOutputs and
                // _CTSpeakerOutput, so it takes precedence on any ID those arrays would also
                // answer.
                for (int i = 0; i < _SpeakerOutput.Length; ++i)
                {
                    obj = _SpeakerOutput[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _BeamFormingMicrophones.Length; ++i)
                {
                    obj = _BeamFormingMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _GatingGroupPropsObjs.Length; ++i)
                {
                    obj = _GatingGroupPropsObjs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _Crosspoints.Length; ++i)
                {
                    obj = _Crosspoints[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _BasicMicrophones comes before _StandardMicrophone and _DialogMicrophones, and
                // all three come after _Microphones and _BeamFormingMicrophones. The earlier array
                // wins on a shared ID.
                for (int i = 0; i < _BasicMicrophones.Length; ++i)
                {
                    obj = _BasicMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _DanteInput is asked at position 19 and _DanteOutput at position 23, with
                // _AECRefs, _EventActions and _OutputGRs searched between them.
                for (int i = 0; i < _DanteInput.Length; ++i)
                {
                    obj = _DanteInput[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _AECRefs.Length; ++i)
                {
                    obj = _AECRefs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _EventActions.Length; ++i)
                {
                    obj = _EventActions[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _OutputGRs.Length; ++i)
                {
                    obj = _OutputGRs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _DanteOutput.Length; ++i)
                {
                    obj = _DanteOutput[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _StandardMicrophone.Length; ++i)
                {
                    obj = _StandardMicrophone[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _OutputRefCustomPropsArray is searched before _OutputRefPropsArray, so an ID
                // answered by both resolves to the _OutputRefCustomPropsArray element.
                for (int i = 0; i < _OutputRefCustomPropsArray.Length; ++i)
                {
                    obj = _OutputRefCustomPropsArray[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _OutputRefPropsArray.Length; ++i)
                {
                    obj = _OutputRefPropsArray[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _DialogMicrophones.Length; ++i)
                {
                    obj = _DialogMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _UsbReceiveExps.Length; ++i)
                {
                    obj = _UsbReceiveExps[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _UsbTransmitExps.Length; ++i)
                {
                    obj = _UsbTransmitExps[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _HuddleAuxReceives through _HuddleSpeakerOutputs are searched as one run after
                // the two USB Exps arrays. _HuddleProcBlocks is searched separately, after the two
                // Bluetooth arrays.
                for (int i = 0; i < _HuddleAuxReceives.Length; ++i)
                {
                    obj = _HuddleAuxReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleAuxTransmits.Length; ++i)
                {
                    obj = _HuddleAuxTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleMicrophones.Length; ++i)
                {
                    obj = _HuddleMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleOutputs.Length; ++i)
                {
                    obj = _HuddleOutputs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleLineInputs.Length; ++i)
                {
                    obj = _HuddleLineInputs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleSpeakerOutputs.Length; ++i)
                {
                    obj = _HuddleSpeakerOutputs[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _BluetoothReceives.Length; ++i)
                {
                    obj = _BluetoothReceives[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _BluetoothTransmits.Length; ++i)
                {
                    obj = _BluetoothTransmits[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _HuddleProcBlocks.Length; ++i)
                {
                    obj = _HuddleProcBlocks[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _CTBeamformingMicrophones is asked before _CTDBeamformingMicrophones, and both
                // come after _HuddleProcBlocks. _BeamFormingMicrophones, much earlier in the
                // chain, takes precedence over either.
                for (int i = 0; i < _CTBeamformingMicrophones.Length; ++i)
                {
                    obj = _CTBeamformingMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _CTDBeamformingMicrophones.Length; ++i)
                {
                    obj = _CTDBeamformingMicrophones[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _MixerBlock.Length; ++i)
                {
                    obj = _MixerBlock[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _CTSpeakerOutput.Length; ++i)
                {
                    obj = _CTSpeakerOutput[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // _MixerBlockGroup is the last array asked, so its elements are reached only for
                // IDs that no element of the 42 earlier arrays answered.
                for (int i = 0; i < _MixerBlockGroup.Length; ++i)
                {
                    obj = _MixerBlockGroup[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            // Null comes back only after every element of all 43 arrays has been asked and none
            // answered. For example, with 4 crosspoints and 2 elements in each other array, a full
            // miss makes 4 + 42 × 2 = 88 GetLocalObject calls.
            return obj;
        }
        /// <summary>
        /// Set first object found with given ID.
        /// </summary>
        /// <param name="locationid">object to set.</param>
        /// <returns>true if success.</returns>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            // returnvalue doubles as the stop flag. It starts false, and once any child's
            // SetLocalObject returns true every remaining guarded block is skipped, so at most one
            // child reports success.
            bool returnvalue = false;
            // Being lazy here, could probably make an easier way to look through all child classes.
            if (!returnvalue)
            {
                // The same 43 arrays are walked in the same order as in GetLocalObjectFromChild,
                // offering obj to each element until one returns true. Every array and element
                // must be non-null here too, or Length or SetLocalObject throws
                // NullReferenceException.
                for (int i = 0; i < _Inputs.Length; ++i)
                {
                    // The child's return value decides whether the search ends. A false return
                    // means it declined and the next element is tried. Children that decline are
                    // still called with obj, so whatever their SetLocalObject does on a
                    // non-matching ID happens for each of them.
                    returnvalue = _Inputs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        // Breaking leaves returnvalue true, which the guard on the next block
                        // relies on. For example, if _Microphones[0] accepts, _Microphones[1]
                        // onward and the 41 later arrays are never called.
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _Microphones.Length; ++i)
                {
                    // _Microphones is offered obj only after every _Inputs element returned false,
                    // mirroring the lookup order so that an ID both arrays accept is written to
                    // the input.
                    returnvalue = _Microphones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _Outputs.Length; ++i)
                {
                    returnvalue = _Outputs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _TelcoReceives.Length; ++i)
                {
                    returnvalue = _TelcoReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _TelcoTransmits.Length; ++i)
                {
                    returnvalue = _TelcoTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _SkypeTransmits.Length; ++i)
                {
                    returnvalue = _SkypeTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _VoipTransmits.Length; ++i)
                {
                    // The blocks are identical apart from the array name. Keep their order in step
                    // with GetLocalObjectFromChild when adding or moving one, so that a set and a
                    // get for the same ID reach children in the same sequence.
                    returnvalue = _VoipTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _UsbTransmits.Length; ++i)
                {
                    returnvalue = _UsbTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _ProcBlocks.Length; ++i)
                {
                    returnvalue = _ProcBlocks[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _Faders.Length; ++i)
                {
                    returnvalue = _Faders[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _UsbReceives.Length; ++i)
                {
                    returnvalue = _UsbReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _SkypeReceives.Length; ++i)
                {
                    returnvalue = _SkypeReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _VoipReceives.Length; ++i)
                {
                    returnvalue = _VoipReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _SpeakerOutput.Length; ++i)
                {
                    returnvalue = _SpeakerOutput[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _BeamFormingMicrophones.Length; ++i)
                {
                    returnvalue = _BeamFormingMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _GatingGroupPropsObjs.Length; ++i)
                {
                    returnvalue = _GatingGroupPropsObjs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _Crosspoints.Length; ++i)
                {
                    // If two children would both accept this ID, only the one in the earlier array
                    // is updated and the later one is never called. This matches the object
                    // GetLocalObjectFromChild returns only as long as each child's get and set
                    // answer the same IDs.
                    returnvalue = _Crosspoints[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _BasicMicrophones.Length; ++i)
                {
                    returnvalue = _BasicMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _DanteInput.Length; ++i)
                {
                    returnvalue = _DanteInput[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _AECRefs.Length; ++i)
                {
                    returnvalue = _AECRefs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _EventActions.Length; ++i)
                {
                    returnvalue = _EventActions[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _OutputGRs.Length; ++i)
                {
                    returnvalue = _OutputGRs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _DanteOutput.Length; ++i)
                {
                    returnvalue = _DanteOutput[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _StandardMicrophone.Length; ++i)
                {
                    returnvalue = _StandardMicrophone[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _OutputRefCustomPropsArray.Length; ++i)
                {
                    // _OutputRefCustomPropsArray again precedes _OutputRefPropsArray, keeping set
                    // and get resolution the same for IDs both arrays answer.
                    returnvalue = _OutputRefCustomPropsArray[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _OutputRefPropsArray.Length; ++i)
                {
                    returnvalue = _OutputRefPropsArray[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _DialogMicrophones.Length; ++i)
                {
                    returnvalue = _DialogMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _UsbReceiveExps.Length; ++i)
                {
                    returnvalue = _UsbReceiveExps[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _UsbTransmitExps.Length; ++i)
                {
                    returnvalue = _UsbTransmitExps[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleAuxReceives.Length; ++i)
                {
                    returnvalue = _HuddleAuxReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleAuxTransmits.Length; ++i)
                {
                    returnvalue = _HuddleAuxTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleMicrophones.Length; ++i)
                {
                    // The huddle arrays sit in the same run as in the lookup, _HuddleAuxReceives
                    // through _HuddleSpeakerOutputs, so a huddle ID accepted by an earlier array
                    // such as _Microphones never reaches these elements.
                    returnvalue = _HuddleMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleOutputs.Length; ++i)
                {
                    returnvalue = _HuddleOutputs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleLineInputs.Length; ++i)
                {
                    returnvalue = _HuddleLineInputs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleSpeakerOutputs.Length; ++i)
                {
                    returnvalue = _HuddleSpeakerOutputs[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _BluetoothReceives.Length; ++i)
                {
                    returnvalue = _BluetoothReceives[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _BluetoothTransmits.Length; ++i)
                {
                    returnvalue = _BluetoothTransmits[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _HuddleProcBlocks.Length; ++i)
                {
                    returnvalue = _HuddleProcBlocks[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _CTBeamformingMicrophones.Length; ++i)
                {
                    returnvalue = _CTBeamformingMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _CTDBeamformingMicrophones.Length; ++i)
                {
                    returnvalue = _CTDBeamformingMicrophones[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _MixerBlock.Length; ++i)
                {
                    returnvalue = _MixerBlock[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _CTSpeakerOutput.Length; ++i)
                {
                    returnvalue = _CTSpeakerOutput[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            if (!returnvalue)
            {
                for (int i = 0; i < _MixerBlockGroup.Length; ++i)
                {
                    // _MixerBlockGroup is offered obj only when every element of the 42 earlier
                    // arrays returned false.
                    returnvalue = _MixerBlockGroup[i].SetLocalObject(locationid, obj);
                    if (returnvalue)
                    {
                        break;
                    }
                }
            }
            // False means no element of any of the 43 arrays accepted the ID, and the caller gets
            // no detail about why. No null check is made on obj, so a null obj reaches each child
            // that is asked as it is.
            return returnvalue;
        }
        #endregion HandleMonitorQueryData Support
        #region INotifyPropertyChanged

        //Added Event for indicating the property has changed.
        /// <summary>
        /// Send notifications of property changes to the handler.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Send notification that the property value has changed.
        /// </summary>
        /// <param name="name">The sender</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // The event is raised only when at least one handler is attached and _SendNotification
            // is true. When the flag is false the value still changes in the caller, but no
            // subscriber is told.
            if ((PropertyChanged != null) && _SendNotification)
            {
                // The argument becomes the property name carried in PropertyChangedEventArgs, not
                // a sender. The sender is always this CConfig instance.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged
    }
}
