/*
 * Converts a room's audio configuration between this model, whose state is kept in fields
 * inherited from Config, and the RmrProtocol_V10 CAudioConfiguration object. Both constructors
 * only forward to Config: one takes the subroom's component lists, the other an existing
 * CAudioConfiguration. GetRmrObject reads that inherited state through the base getters, one
 * routable type at a time, and assembles a new protocol object. ImportConfigObjects does the
 * reverse: it first empties the crosspoint collections and then lets the base importer fill them
 * from another Config.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using System.Diagnostics;
using Common.Interfaces;

namespace Model
{
    /// <summary>
    /// The nq specifier shows Name and ID in the debugger without surrounding quotes, e.g. "Room A
    /// ID: 7".
    /// </summary>
    [DebuggerDisplay("{Name,nq}  ID: {ID,nq}")]
    public class AudioConfiguration : Config
    {
        /// <summary>
        /// Builds the model from the subroom's lists; the mixer block components travel in their
        /// own list, separate from the other logical components.
        /// </summary>
        public AudioConfiguration(String name, UInt32 ID,
            List<LogicalComponent> logicalComponentsInSubroom,
            List<DeviceResource> deviceResourcesInSubroom,
            List<GatingGroup> gatingGroupsInSubroom,
            List<CameraPreset> cameraPresetsInSubroom,
            List<OutputRef> outputRefsInSubroom,
            List<LogicalComponent> mixerBlockInSubroom,
            ICommandConsumer commandConsumer)
            : base(name, ID, logicalComponentsInSubroom, deviceResourcesInSubroom,
            gatingGroupsInSubroom, cameraPresetsInSubroom, outputRefsInSubroom, mixerBlockInSubroom, commandConsumer)
        {
        }

        /// <summary>
        /// Builds the model from a received protocol object; commandConsumer may be left out, in
        /// which case null is passed to the base constructor.
        /// </summary>
        public AudioConfiguration(CAudioConfiguration cAudioConfig, ICommandConsumer commandConsumer = null) :
            base(cAudioConfig, commandConsumer) { }

        /// <summary>
        /// Builds a new protocol object on each call, so changing the returned object does not
        /// write back into this model.
        /// </summary>
        public CAudioConfiguration GetRmrObject()
        {
            // The properties that are not set below keep whatever value a new CAudioConfiguration
            // starts with.
            CAudioConfiguration cAudioConfig = new CAudioConfiguration();

            cAudioConfig.ID = _ID;
            cAudioConfig.Name = _name;
            // Crosspoints, Dante inputs and Dante outputs are assigned without a null check,
            // unlike most of the per-type arrays below.
            cAudioConfig.Crosspoints = GetCrosspointObjectArray();
            cAudioConfig.DanteInput = GetDanteInputsArray();
            cAudioConfig.DanteOutput = GetDanteOutputsArray();
            // objsArray is reused for every routable type; each result is tested for null before
            // assignment.
            Array objsArray;
            // A null result skips the assignment, so the protocol property keeps its default value
            // instead of being overwritten.
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eMic);
            // The cast succeeds only if the array returned for eMic is a CMicrophone[] at runtime;
            // any other element type throws InvalidCastException.
            if (objsArray != null) cAudioConfig.Microphones = (CMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eBasicMic);
            if (objsArray != null) cAudioConfig.BasicMicrophones = (CBasicMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eStandardMicrophone);
            if (objsArray != null) cAudioConfig.StandardMicrophone = (CStandardMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eDialog);
            if (objsArray != null) cAudioConfig.DialogMicrophones = (CDialogMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eInput);
            if (objsArray != null) cAudioConfig.Inputs = (CInput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eOutput);
            if (objsArray != null) cAudioConfig.Outputs = (COutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eProcBlock);
            if (objsArray != null) cAudioConfig.ProcBlocks = (CProcBlock[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eFader);
            if (objsArray != null) cAudioConfig.Faders = (CFader[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eTelcoReceive);
            if (objsArray != null) cAudioConfig.TelcoReceives = (CTelcoReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eTelcoTransmit);
            if (objsArray != null) cAudioConfig.TelcoTransmits = (CTelcoTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eVoipReceive);
            if (objsArray != null) cAudioConfig.VoipReceives = (CVoipReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eVoipTransmit);
            if (objsArray != null) cAudioConfig.VoipTransmits = (CVoipTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eSkypeReceive);
            // Skype channels reuse the VoIP protocol element types, so these arrays are cast to
            // CVoipReceive[] and CVoipTransmit[].
            if (objsArray != null) cAudioConfig.SkypeReceives = (CVoipReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eSkypeTransmit);
            if (objsArray != null) cAudioConfig.SkypeTransmits = (CVoipTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eOutputGR);
            if (objsArray != null) cAudioConfig.OutputGRs = (COutputGR[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eBeamformingMic);
            if (objsArray != null) cAudioConfig.BeamFormingMicrophones = (CBeamFormingMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCTBeamformingMic);
            if (objsArray != null) cAudioConfig.CTBeamformingMicrophones = (CCTBeamFormingMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCTHBeamformingMic);
            if (objsArray != null) cAudioConfig.CTHBeamformingMicrophones = (CCTHBeamFormingMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eDialog360Mic);
            if (objsArray != null) cAudioConfig.Dialog360Microphone = (CDialog360Microphone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCTSpeakerOut);
            if (objsArray != null) cAudioConfig.CTSpeakerOutput = (CCTSpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCTHSpeakerOut);
            if (objsArray != null) cAudioConfig.CTHSpeakerOutput = (CCTHSpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eDialog360Out);
            if (objsArray != null) cAudioConfig.Dialog360SpeakerOutput = (CDialog360SpeakerOutput[])objsArray;
            // Converge matrix events come from their own getter rather than from
            // GetChannelPropertyObjectsArray, but they follow the same null check.
            objsArray = GetConvergeMatrixEventsArray();
            if (objsArray != null) cAudioConfig.ConvergeMatrixEvents = (CConvergeMatrixEvent[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eUsbReceive);
            if (objsArray != null) cAudioConfig.UsbReceives = (CUsbReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eUsbTransmit);
            if (objsArray != null) cAudioConfig.UsbTransmits = (CUsbTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eUsbReceiveExp);
            if (objsArray != null) cAudioConfig.UsbReceiveExps = (CUsbReceiveExp[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eUsbTransmitExp);
            if (objsArray != null) cAudioConfig.UsbTransmitExps = (CUsbTransmitExp[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eSpeakerOutput);
            if (objsArray != null) cAudioConfig.SpeakerOutput = (CSpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleMicrophone);
            if (objsArray != null) cAudioConfig.HuddleMicrophones = (CHuddleMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleLineInput);
            if (objsArray != null) cAudioConfig.HuddleLineInputs = (CHuddleLineInput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleAuxReceive);
            if (objsArray != null) cAudioConfig.HuddleAuxReceives = (CHuddleAuxReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleOutput);
            if (objsArray != null) cAudioConfig.HuddleOutputs = (CHuddleOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleSpeakerOutput);
            if (objsArray != null) cAudioConfig.HuddleSpeakerOutputs = (CHuddleSpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleAuxTransmit);
            if (objsArray != null) cAudioConfig.HuddleAuxTransmits = (CHuddleAuxTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eHuddleProcBlock);
            if (objsArray != null) cAudioConfig.HuddleProcBlocks = (CHuddleProcBlock[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eBluetoothReceive);
            if (objsArray != null) cAudioConfig.BluetoothReceives = (CBluetoothReceive[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eBluetoothTransmit);
            if (objsArray != null) cAudioConfig.BluetoothTransmits = (CBluetoothTransmit[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCT2BeamformingMic);
            if (objsArray != null) cAudioConfig.CT2BeamFormingMicrophone = (CCT2BeamFormingMicrophone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eDialog360Mic);
            if (objsArray != null) cAudioConfig.Dialog360Microphone = (CDialog360Microphone[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eVoiceLift);
            if (objsArray != null) cAudioConfig.VoiceLifts = (CVoiceLift[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eCT2SpeakerOut);
            if (objsArray != null) cAudioConfig.CT2SpeakerOutput = (CCT2SpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eDialog360Out);
            if (objsArray != null) cAudioConfig.Dialog360SpeakerOutput = (CDialog360SpeakerOutput[])objsArray;
            objsArray = GetChannelPropertyObjectsArray(ERoutableType.eMixerBlock);
            if (objsArray != null) cAudioConfig.MixerBlock = (CMixerBlock[])objsArray;
            // Unlike the channel arrays, this array is always created, so a model with no mixer
            // block groups yields an empty array rather than null.
            cAudioConfig.MixerBlockGroup = new CMixerBlockGroup[_mixerBlockGroup.Count];
            // Position counter into the array; after the loop it equals _mixerBlockGroup.Count, so
            // every slot is filled.
            int mixerBlockGroupCount = 0;
            // Array order follows the enumeration order of _mixerBlockGroup; the UInt32 keys
            // themselves are not copied, only each MixerBlockProps conversion.
            foreach (KeyValuePair<UInt32, MixerBlockProps> kvp in _mixerBlockGroup)
            {
                // Each group converts itself through its own GetRmrObject, e.g. three groups fill
                // indexes 0, 1 and 2.
                cAudioConfig.MixerBlockGroup[mixerBlockGroupCount++] = kvp.Value.GetRmrObject();
            }
            // Gating group props, camera presets and truth configs are assigned only when their
            // getter returns a non-null array.
            CGatingGroupProps[] GGPropsObjs = GetGatingGroupPropsObjectArray();
            if (GGPropsObjs != null)
                cAudioConfig.GatingGroupPropsObjs = GGPropsObjs;
            CCameraPreset[] cameraPresetsObjs = GetCameraPresetArray();
            if (cameraPresetsObjs != null)
                cAudioConfig.CameraPreset = cameraPresetsObjs;
            CTruthConfig[] truthConfigObjs = GetTruthConfigObjectArray();
            if (truthConfigObjs != null)
                cAudioConfig.TruthConfig = truthConfigObjs;

            // Event actions and both output reference arrays are assigned without a null check, so
            // a null from the getter becomes null here.
            cAudioConfig.EventActions = GetEventActionArray();
            cAudioConfig.OutputRefCustomPropsArray = GetOutputRefCustomPropsArray();
            cAudioConfig.OutputRefPropsArray = GetOutputRefPropsArray();

            // The caller receives the fully built object; no state in this model changes while it
            // is built.
            return cAudioConfig;
        }

        /// <summary>
        /// Replaces this model's crosspoints with those derived from config and imports its
        /// property objects.
        /// </summary>
        public void ImportConfigObjects(Config config)
        {  
            // Both crosspoint collections are emptied first, so crosspoints already held here are
            // not mixed with those coming from config.
            _crosspoints.Clear();
            _crosspointsOutputs.Clear();
            // Crosspoints and property objects are copied from config by the base importer; the
            // three flags are passed as true on every call from this method.
            ImportConfigPropObjectsAndCrosspoints(config, true, true, true);
        }
    }
}
