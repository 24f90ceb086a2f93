/*
 * Resets, copies, compares, hashes, names and validates a CConfig that holds Name, ID and
 * IsActive, a location ID, and a long set of arrays of room objects such as inputs, microphones,
 * outputs, transmits, receives and processing blocks. SetDefaultValues empties each listed array
 * and zeroes its count field. SetValues replaces each array with a same-length array of elements
 * built from another CConfig's elements, then calls SetNewerValues. Equals walks the same arrays
 * in the same order through per-array helpers and ends with NewerEquals. The three methods list
 * the arrays in parallel, so an array added to the class needs a matching step in each.
 */
using System;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
	{
		/// <summary>
		/// Puts the config back to an empty state: blank name, ID 0, inactive, and every listed
		/// collection replaced by a zero-length array with its count field set to 0. Each
		/// collection follows the same three steps: zero the count, assign a new array, then run a
		/// loop that would create elements and number their IDs from 0. Because every array here
		/// has length 0, none of these loops runs; they only start doing work if a length other
		/// than 0 is used.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Name, ID and IsActive are assigned through their properties here, while Equals,
			// GetHashCode and IsValid read them through the _Config field.
			Name = "";
			ID = 0;
			IsActive = false;
			// The count field is zeroed separately from the array assignment below, so the two
			// stay in step only because both are set to zero here.
			_InputsCount = 0;
			// A zero-length array rather than null, so later code that reads Inputs.Length, such
			// as SetValues on another config copying from this one, gets 0 instead of failing.
			Inputs = new CInput[0];
			// The bound is read from the underscore field, not from the Inputs property just
			// assigned; with length 0 the test 0 < 0 is false and the body is skipped.
			for(int i = 0; i < _Inputs.Length; i++)
			{
				Inputs[i] = new CInput();
				// IDs would match array positions, so element 2 would get ID 2.
				Inputs[i].ID = (uint)i;
			}
			_MicrophonesCount = 0;
			Microphones = new CMicrophone[0];
			for(int i = 0; i < _Microphones.Length; i++)
			{
				Microphones[i] = new CMicrophone();
				Microphones[i].ID = (uint)i;
			}
			_OutputsCount = 0;
			Outputs = new COutput[0];
			for(int i = 0; i < _Outputs.Length; i++)
			{
				Outputs[i] = new COutput();
				Outputs[i].ID = (uint)i;
			}
			_TelcoReceivesCount = 0;
			TelcoReceives = new CTelcoReceive[0];
			for(int i = 0; i < _TelcoReceives.Length; i++)
			{
				TelcoReceives[i] = new CTelcoReceive();
				TelcoReceives[i].ID = (uint)i;
			}
			_TelcoTransmitsCount = 0;
			TelcoTransmits = new CTelcoTransmit[0];
			for(int i = 0; i < _TelcoTransmits.Length; i++)
			{
				TelcoTransmits[i] = new CTelcoTransmit();
				TelcoTransmits[i].ID = (uint)i;
			}
			// SkypeTransmits and VoipTransmits are two separate arrays that both hold
			// CVoipTransmit elements; resetting one leaves the other untouched.
			_SkypeTransmitsCount = 0;
			SkypeTransmits = new CVoipTransmit[0];
			for(int i = 0; i < _SkypeTransmits.Length; i++)
			{
				SkypeTransmits[i] = new CVoipTransmit();
				SkypeTransmits[i].ID = (uint)i;
			}
			_VoipTransmitsCount = 0;
			VoipTransmits = new CVoipTransmit[0];
			for(int i = 0; i < _VoipTransmits.Length; i++)
			{
				VoipTransmits[i] = new CVoipTransmit();
				VoipTransmits[i].ID = (uint)i;
			}
			_UsbTransmitsCount = 0;
			UsbTransmits = new CUsbTransmit[0];
			for (int i = 0; i < _UsbTransmits.Length; i++)
			{
				UsbTransmits[i] = new CUsbTransmit();
				UsbTransmits[i].ID = (uint)i;
			}
			_ProcBlocksCount = 0;
			ProcBlocks = new CProcBlock[0];
			for(int i = 0; i < _ProcBlocks.Length; i++)
			{
				ProcBlocks[i] = new CProcBlock();
				ProcBlocks[i].ID = (uint)i;
			}
			_FadersCount = 0;
			Faders = new CFader[0];
			for(int i = 0; i < _Faders.Length; i++)
			{
				Faders[i] = new CFader();
				Faders[i].ID = (uint)i;
			}
            _UsbReceivesCount = 0;
			UsbReceives = new CUsbReceive[0];
			for(int i = 0; i < _UsbReceives.Length; i++)
			{
				UsbReceives[i] = new CUsbReceive();
				UsbReceives[i].ID = (uint)i;
			}
			// SkypeReceives and VoipReceives likewise share the CVoipReceive element type but are
			// reset independently.
			_SkypeReceivesCount = 0;
			SkypeReceives = new CVoipReceive[0];
			for(int i = 0; i < _SkypeReceives.Length; i++)
			{
				SkypeReceives[i] = new CVoipReceive();
				SkypeReceives[i].ID = (uint)i;
			}
			_VoipReceivesCount = 0;
			VoipReceives = new CVoipReceive[0];
			for(int i = 0; i < _VoipReceives.Length; i++)
			{
				VoipReceives[i] = new CVoipReceive();
				VoipReceives[i].ID = (uint)i;
			}
			_SpeakerOutputCount = 0;
			SpeakerOutput = new CSpeakerOutput[0];
			for(int i = 0; i < _SpeakerOutput.Length; i++)
			{
				SpeakerOutput[i] = new CSpeakerOutput();
				SpeakerOutput[i].ID = (uint)i;
			}
			_BeamFormingMicrophonesCount = 0;
			BeamFormingMicrophones = new CBeamFormingMicrophone[0];
			for(int i = 0; i < _BeamFormingMicrophones.Length; i++)
			{
				BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
				BeamFormingMicrophones[i].ID = (uint)i;
			}
			_GatingGroupPropsObjsCount = 0;
			GatingGroupPropsObjs = new CGatingGroupProps[0];
			for(int i = 0; i < _GatingGroupPropsObjs.Length; i++)
			{
				GatingGroupPropsObjs[i] = new CGatingGroupProps();
				GatingGroupPropsObjs[i].ID = (uint)i;
			}
			_CrosspointsCount = 0;
			Crosspoints = new CCrosspoint[0];
			for(int i = 0; i < _Crosspoints.Length; i++)
			{
				Crosspoints[i] = new CCrosspoint();
				Crosspoints[i].ID = (uint)i;
			}
			_BasicMicrophonesCount = 0;
			BasicMicrophones = new CBasicMicrophone[0];
			for(int i = 0; i < _BasicMicrophones.Length; i++)
			{
				BasicMicrophones[i] = new CBasicMicrophone();
				BasicMicrophones[i].ID = (uint)i;
			}
			// LocationID is reset in place by calling its own SetDefaultValues, so it must already
			// be non-null here. SetValues, by contrast, replaces it with a new object.
			LocationID.SetDefaultValues();
			_DanteInputCount = 0;
			DanteInput = new CDanteInput[0];
			for(int i = 0; i < _DanteInput.Length; i++)
			{
				DanteInput[i] = new CDanteInput();
				DanteInput[i].ID = (uint)i;
			}
			_AECRefsCount = 0;
			AECRefs = new COutputRef[0];
			for(int i = 0; i < _AECRefs.Length; i++)
			{
				AECRefs[i] = new COutputRef();
				AECRefs[i].ID = (uint)i;
			}
			_EventActionsCount = 0;
			EventActions = new CEventAction[0];
			for(int i = 0; i < _EventActions.Length; i++)
			{
				EventActions[i] = new CEventAction();
				EventActions[i].ID = (uint)i;
			}
			_OutputGRsCount = 0;
			OutputGRs = new COutputGR[0];
			for(int i = 0; i < _OutputGRs.Length; i++)
			{
				OutputGRs[i] = new COutputGR();
				OutputGRs[i].ID = (uint)i;
			}
			_ConvergeMatrixEventsCount = 0;
			ConvergeMatrixEvents = new CConvergeMatrixEvent[0];
			// Unlike the other loops in this method, this one only creates elements and assigns no
			// ID.
			for(int i = 0; i < _ConvergeMatrixEvents.Length; i++)
				ConvergeMatrixEvents[i] = new CConvergeMatrixEvent();
			_DanteOutputCount = 0;
			DanteOutput = new CDanteOutput[0];
			for(int i = 0; i < _DanteOutput.Length; i++)
			{
				DanteOutput[i] = new CDanteOutput();
				DanteOutput[i].ID = (uint)i;
			}
			_StandardMicrophoneCount = 0;
			StandardMicrophone = new CStandardMicrophone[0];
			for(int i = 0; i < _StandardMicrophone.Length; i++)
			{
				StandardMicrophone[i] = new CStandardMicrophone();
				StandardMicrophone[i].ID = (uint)i;
			}
			_OutputRefCustomPropsArrayCount = 0;
			OutputRefCustomPropsArray = new COutputRefCustomProps[0];
			for(int i = 0; i < _OutputRefCustomPropsArray.Length; i++)
			{
				OutputRefCustomPropsArray[i] = new COutputRefCustomProps();
				OutputRefCustomPropsArray[i].ID = (uint)i;
			}
			_OutputRefPropsArrayCount = 0;
			OutputRefPropsArray = new COutputRefProps[0];
			for(int i = 0; i < _OutputRefPropsArray.Length; i++)
			{
				OutputRefPropsArray[i] = new COutputRefProps();
				OutputRefPropsArray[i].ID = (uint)i;
			}
			_DialogMicrophonesCount = 0;
			DialogMicrophones = new CDialogMicrophone[0];
			for(int i = 0; i < _DialogMicrophones.Length; i++)
			{
				DialogMicrophones[i] = new CDialogMicrophone();
				DialogMicrophones[i].ID = (uint)i;
			}
			_UsbReceiveExpsCount = 0;
			UsbReceiveExps = new CUsbReceiveExp[0];
			for(int i = 0; i < _UsbReceiveExps.Length; i++)
			{
				UsbReceiveExps[i] = new CUsbReceiveExp();
				UsbReceiveExps[i].ID = (uint)i;
			}
			_UsbTransmitExpsCount = 0;
			UsbTransmitExps = new CUsbTransmitExp[0];
			for(int i = 0; i < _UsbTransmitExps.Length; i++)
			{
				UsbTransmitExps[i] = new CUsbTransmitExp();
				UsbTransmitExps[i].ID = (uint)i;
			}
			// The Huddle, Bluetooth, CT, CTD and MixerBlock collections below follow the same
			// empty-array pattern as the ones above.
			_HuddleAuxReceivesCount = 0;
			HuddleAuxReceives = new CHuddleAuxReceive[0];
			for(int i = 0; i < _HuddleAuxReceives.Length; i++)
			{
				HuddleAuxReceives[i] = new CHuddleAuxReceive();
				HuddleAuxReceives[i].ID = (uint)i;
			}
			_HuddleAuxTransmitsCount = 0;
			HuddleAuxTransmits = new CHuddleAuxTransmit[0];
			for(int i = 0; i < _HuddleAuxTransmits.Length; i++)
			{
				HuddleAuxTransmits[i] = new CHuddleAuxTransmit();
				HuddleAuxTransmits[i].ID = (uint)i;
			}
			_HuddleMicrophonesCount = 0;
			HuddleMicrophones = new CHuddleMicrophone[0];
			for(int i = 0; i < _HuddleMicrophones.Length; i++)
			{
				HuddleMicrophones[i] = new CHuddleMicrophone();
				HuddleMicrophones[i].ID = (uint)i;
			}
			_HuddleOutputsCount = 0;
			HuddleOutputs = new CHuddleOutput[0];
			for(int i = 0; i < _HuddleOutputs.Length; i++)
			{
				HuddleOutputs[i] = new CHuddleOutput();
				HuddleOutputs[i].ID = (uint)i;
			}
			_HuddleLineInputsCount = 0;
			HuddleLineInputs = new CHuddleLineInput[0];
			for(int i = 0; i < _HuddleLineInputs.Length; i++)
			{
				HuddleLineInputs[i] = new CHuddleLineInput();
				HuddleLineInputs[i].ID = (uint)i;
			}
			_HuddleSpeakerOutputsCount = 0;
			HuddleSpeakerOutputs = new CHuddleSpeakerOutput[0];
			for(int i = 0; i < _HuddleSpeakerOutputs.Length; i++)
			{
				HuddleSpeakerOutputs[i] = new CHuddleSpeakerOutput();
				HuddleSpeakerOutputs[i].ID = (uint)i;
			}
			_BluetoothReceivesCount = 0;
			BluetoothReceives = new CBluetoothReceive[0];
			for(int i = 0; i < _BluetoothReceives.Length; i++)
			{
				BluetoothReceives[i] = new CBluetoothReceive();
				BluetoothReceives[i].ID = (uint)i;
			}
			_BluetoothTransmitsCount = 0;
			BluetoothTransmits = new CBluetoothTransmit[0];
			for(int i = 0; i < _BluetoothTransmits.Length; i++)
			{
				BluetoothTransmits[i] = new CBluetoothTransmit();
				BluetoothTransmits[i].ID = (uint)i;
			}
			_HuddleProcBlocksCount = 0;
			HuddleProcBlocks = new CHuddleProcBlock[0];
			for(int i = 0; i < _HuddleProcBlocks.Length; i++)
			{
				HuddleProcBlocks[i] = new CHuddleProcBlock();
				HuddleProcBlocks[i].ID = (uint)i;
			}
			_CTBeamformingMicrophonesCount = 0;
			CTBeamformingMicrophones = new CCTBeamFormingMicrophone[0];
			for(int i = 0; i < _CTBeamformingMicrophones.Length; i++)
			{
				CTBeamformingMicrophones[i] = new CCTBeamFormingMicrophone();
				CTBeamformingMicrophones[i].ID = (uint)i;
			}
			_CTDBeamformingMicrophonesCount = 0;
			CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[0];
			for(int i = 0; i < _CTDBeamformingMicrophones.Length; i++)
			{
				CTDBeamformingMicrophones[i] = new CCTDBeamFormingMicrophone();
				CTDBeamformingMicrophones[i].ID = (uint)i;
			}
			_MixerBlockCount = 0;
			MixerBlock = new CMixerBlock[0];
			for(int i = 0; i < _MixerBlock.Length; i++)
			{
				MixerBlock[i] = new CMixerBlock();
				MixerBlock[i].ID = (uint)i;
			}
			_CTSpeakerOutputCount = 0;
			CTSpeakerOutput = new CCTSpeakerOutput[0];
			for(int i = 0; i < _CTSpeakerOutput.Length; i++)
			{
				CTSpeakerOutput[i] = new CCTSpeakerOutput();
				CTSpeakerOutput[i].ID = (uint)i;
			}
			_MixerBlockGroupCount = 0;
			MixerBlockGroup = new CMixerBlockGroup[0];
			for(int i = 0; i < _MixerBlockGroup.Length; i++)
			{
				MixerBlockGroup[i] = new CMixerBlockGroup();
				// MixerBlockGroup is the last listed collection; SetValues and Equals also end
				// their array lists with it before handing off to the Newer methods.
				MixerBlockGroup[i].ID = (uint)i;
			}
		}

		/// <summary>
		/// Makes this config a copy of config. It takes the three scalar fields, then, for each
		/// listed collection, allocates a new array of the source's length and fills it with
		/// elements built by that element type's constructor from the matching source element. The
		/// arrays themselves are never shared with the source. If config is null, the first line
		/// throws. A null array inside config throws when its Length is read. Count fields are not
		/// assigned directly in this method.
		/// </summary>
		public void SetValues(CConfig config)
		{
			Name = config.Name;
			ID = config.ID;
			IsActive = config.IsActive;
			// Example: if config.Inputs has 3 elements, Inputs becomes a new array of length 3,
			// and Inputs[0..2] are new CInput objects built from config.Inputs[0..2].
			Inputs = new CInput[config.Inputs.Length];
			// The bound is the new array's Length, which equals the source length, so
			// config.Inputs[i] is always in range.
			for(int i = 0; i < Inputs.Length; i++)
				Inputs[i] = new CInput(config.Inputs[i]);
			Microphones = new CMicrophone[config.Microphones.Length];
			for(int i = 0; i < Microphones.Length; i++)
				Microphones[i] = new CMicrophone(config.Microphones[i]);
			Outputs = new COutput[config.Outputs.Length];
			for(int i = 0; i < Outputs.Length; i++)
				Outputs[i] = new COutput(config.Outputs[i]);
			TelcoReceives = new CTelcoReceive[config.TelcoReceives.Length];
			for(int i = 0; i < TelcoReceives.Length; i++)
				TelcoReceives[i] = new CTelcoReceive(config.TelcoReceives[i]);
			TelcoTransmits = new CTelcoTransmit[config.TelcoTransmits.Length];
			for(int i = 0; i < TelcoTransmits.Length; i++)
				TelcoTransmits[i] = new CTelcoTransmit(config.TelcoTransmits[i]);
			// Copies into SkypeTransmits only from config.SkypeTransmits, even though
			// VoipTransmits uses the same element type.
			SkypeTransmits = new CVoipTransmit[config.SkypeTransmits.Length];
			for(int i = 0; i < SkypeTransmits.Length; i++)
				SkypeTransmits[i] = new CVoipTransmit(config.SkypeTransmits[i]);
			VoipTransmits = new CVoipTransmit[config.VoipTransmits.Length];
			for(int i = 0; i < VoipTransmits.Length; i++)
				VoipTransmits[i] = new CVoipTransmit(config.VoipTransmits[i]);
			UsbTransmits = new CUsbTransmit[config.UsbTransmits.Length];
			for (int i = 0; i < UsbTransmits.Length; i++)
				UsbTransmits[i] = new CUsbTransmit(config.UsbTransmits[i]);
			ProcBlocks = new CProcBlock[config.ProcBlocks.Length];
			for(int i = 0; i < ProcBlocks.Length; i++)
				ProcBlocks[i] = new CProcBlock(config.ProcBlocks[i]);
			Faders = new CFader[config.Faders.Length];
			for(int i = 0; i < Faders.Length; i++)
				Faders[i] = new CFader(config.Faders[i]);
            UsbReceives = new CUsbReceive[config.UsbReceives.Length];
			for(int i = 0; i < UsbReceives.Length; i++)
				UsbReceives[i] = new CUsbReceive(config.UsbReceives[i]);
			SkypeReceives = new CVoipReceive[config.SkypeReceives.Length];
			for(int i = 0; i < SkypeReceives.Length; i++)
				SkypeReceives[i] = new CVoipReceive(config.SkypeReceives[i]);
			VoipReceives = new CVoipReceive[config.VoipReceives.Length];
			for(int i = 0; i < VoipReceives.Length; i++)
				VoipReceives[i] = new CVoipReceive(config.VoipReceives[i]);
			SpeakerOutput = new CSpeakerOutput[config.SpeakerOutput.Length];
			for(int i = 0; i < SpeakerOutput.Length; i++)
				SpeakerOutput[i] = new CSpeakerOutput(config.SpeakerOutput[i]);
			BeamFormingMicrophones = new CBeamFormingMicrophone[config.BeamFormingMicrophones.Length];
			for(int i = 0; i < BeamFormingMicrophones.Length; i++)
				BeamFormingMicrophones[i] = new CBeamFormingMicrophone(config.BeamFormingMicrophones[i]);
			GatingGroupPropsObjs = new CGatingGroupProps[config.GatingGroupPropsObjs.Length];
			for(int i = 0; i < GatingGroupPropsObjs.Length; i++)
				GatingGroupPropsObjs[i] = new CGatingGroupProps(config.GatingGroupPropsObjs[i]);
			Crosspoints = new CCrosspoint[config.Crosspoints.Length];
			for(int i = 0; i < Crosspoints.Length; i++)
				Crosspoints[i] = new CCrosspoint(config.Crosspoints[i]);
			BasicMicrophones = new CBasicMicrophone[config.BasicMicrophones.Length];
			for(int i = 0; i < BasicMicrophones.Length; i++)
				BasicMicrophones[i] = new CBasicMicrophone(config.BasicMicrophones[i]);
			// A new CLocationID is built from the source's location ID, unlike SetDefaultValues,
			// which resets the existing object in place.
			LocationID = new CLocationID(config.LocationID);
			DanteInput = new CDanteInput[config.DanteInput.Length];
			for(int i = 0; i < DanteInput.Length; i++)
				DanteInput[i] = new CDanteInput(config.DanteInput[i]);
			AECRefs = new COutputRef[config.AECRefs.Length];
			for(int i = 0; i < AECRefs.Length; i++)
				AECRefs[i] = new COutputRef(config.AECRefs[i]);
			EventActions = new CEventAction[config.EventActions.Length];
			for(int i = 0; i < EventActions.Length; i++)
				EventActions[i] = new CEventAction(config.EventActions[i]);
			OutputGRs = new COutputGR[config.OutputGRs.Length];
			for(int i = 0; i < OutputGRs.Length; i++)
				OutputGRs[i] = new COutputGR(config.OutputGRs[i]);
			// Here ConvergeMatrixEvents elements are built from source elements, so they take
			// whatever the CConfigConvergeMatrixEvent constructor copies, while SetDefaultValues
			// gives them no ID.
			ConvergeMatrixEvents = new CConvergeMatrixEvent[config.ConvergeMatrixEvents.Length];
			for(int i = 0; i < ConvergeMatrixEvents.Length; i++)
				ConvergeMatrixEvents[i] = new CConvergeMatrixEvent(config.ConvergeMatrixEvents[i]);
			DanteOutput = new CDanteOutput[config.DanteOutput.Length];
			for(int i = 0; i < DanteOutput.Length; i++)
				DanteOutput[i] = new CDanteOutput(config.DanteOutput[i]);
			StandardMicrophone = new CStandardMicrophone[config.StandardMicrophone.Length];
			for(int i = 0; i < StandardMicrophone.Length; i++)
				StandardMicrophone[i] = new CStandardMicrophone(config.StandardMicrophone[i]);
			OutputRefCustomPropsArray = new COutputRefCustomProps[config.OutputRefCustomPropsArray.Length];
			for(int i = 0; i < OutputRefCustomPropsArray.Length; i++)
				OutputRefCustomPropsArray[i] = new COutputRefCustomProps(config.OutputRefCustomPropsArray[i]);
			OutputRefPropsArray = new COutputRefProps[config.OutputRefPropsArray.Length];
			for(int i = 0; i < OutputRefPropsArray.Length; i++)
				OutputRefPropsArray[i] = new COutputRefProps(config.OutputRefPropsArray[i]);
			DialogMicrophones = new CDialogMicrophone[config.DialogMicrophones.Length];
			for(int i = 0; i < DialogMicrophones.Length; i++)
				DialogMicrophones[i] = new CDialogMicrophone(config.DialogMicrophones[i]);
			UsbReceiveExps = new CUsbReceiveExp[config.UsbReceiveExps.Length];
			for(int i = 0; i < UsbReceiveExps.Length; i++)
				UsbReceiveExps[i] = new CUsbReceiveExp(config.UsbReceiveExps[i]);
			UsbTransmitExps = new CUsbTransmitExp[config.UsbTransmitExps.Length];
			for(int i = 0; i < UsbTransmitExps.Length; i++)
				UsbTransmitExps[i] = new CUsbTransmitExp(config.UsbTransmitExps[i]);
			HuddleAuxReceives = new CHuddleAuxReceive[config.HuddleAuxReceives.Length];
			for(int i = 0; i < HuddleAuxReceives.Length; i++)
				HuddleAuxReceives[i] = new CHuddleAuxReceive(config.HuddleAuxReceives[i]);
			HuddleAuxTransmits = new CHuddleAuxTransmit[config.HuddleAuxTransmits.Length];
			for(int i = 0; i < HuddleAuxTransmits.Length; i++)
				HuddleAuxTransmits[i] = new CHuddleAuxTransmit(config.HuddleAuxTransmits[i]);
			HuddleMicrophones = new CHuddleMicrophone[config.HuddleMicrophones.Length];
			for(int i = 0; i < HuddleMicrophones.Length; i++)
				HuddleMicrophones[i] = new CHuddleMicrophone(config.HuddleMicrophones[i]);
			HuddleOutputs = new CHuddleOutput[config.HuddleOutputs.Length];
			for(int i = 0; i < HuddleOutputs.Length; i++)
				HuddleOutputs[i] = new CHuddleOutput(config.HuddleOutputs[i]);
			HuddleLineInputs = new CHuddleLineInput[config.HuddleLineInputs.Length];
			for(int i = 0; i < HuddleLineInputs.Length; i++)
				HuddleLineInputs[i] = new CHuddleLineInput(config.HuddleLineInputs[i]);
			HuddleSpeakerOutputs = new CHuddleSpeakerOutput[config.HuddleSpeakerOutputs.Length];
			for(int i = 0; i < HuddleSpeakerOutputs.Length; i++)
				HuddleSpeakerOutputs[i] = new CHuddleSpeakerOutput(config.HuddleSpeakerOutputs[i]);
			BluetoothReceives = new CBluetoothReceive[config.BluetoothReceives.Length];
			for(int i = 0; i < BluetoothReceives.Length; i++)
				BluetoothReceives[i] = new CBluetoothReceive(config.BluetoothReceives[i]);
			BluetoothTransmits = new CBluetoothTransmit[config.BluetoothTransmits.Length];
			for(int i = 0; i < BluetoothTransmits.Length; i++)
				BluetoothTransmits[i] = new CBluetoothTransmit(config.BluetoothTransmits[i]);
			HuddleProcBlocks = new CHuddleProcBlock[config.HuddleProcBlocks.Length];
			for(int i = 0; i < HuddleProcBlocks.Length; i++)
				HuddleProcBlocks[i] = new CHuddleProcBlock(config.HuddleProcBlocks[i]);
			CTBeamformingMicrophones = new CCTBeamFormingMicrophone[config.CTBeamformingMicrophones.Length];
			for(int i = 0; i < CTBeamformingMicrophones.Length; i++)
				CTBeamformingMicrophones[i] = new CCTBeamFormingMicrophone(config.CTBeamformingMicrophones[i]);
			CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[config.CTDBeamformingMicrophones.Length];
			for(int i = 0; i < CTDBeamformingMicrophones.Length; i++)
				CTDBeamformingMicrophones[i] = new CCTDBeamFormingMicrophone(config.CTDBeamformingMicrophones[i]);
			MixerBlock = new CMixerBlock[config.MixerBlock.Length];
			for(int i = 0; i < MixerBlock.Length; i++)
				MixerBlock[i] = new CMixerBlock(config.MixerBlock[i]);
			CTSpeakerOutput = new CCTSpeakerOutput[config.CTSpeakerOutput.Length];
			for(int i = 0; i < CTSpeakerOutput.Length; i++)
				CTSpeakerOutput[i] = new CCTSpeakerOutput(config.CTSpeakerOutput[i]);
			MixerBlockGroup = new CMixerBlockGroup[config.MixerBlockGroup.Length];
			for(int i = 0; i < MixerBlockGroup.Length; i++)
				MixerBlockGroup[i] = new CMixerBlockGroup(config.MixerBlockGroup[i]);
			// Runs last, after every array above is replaced, so any logic in SetNewerValues sees
			// this config already holding copies of the source's listed arrays.
			SetNewerValues(config);
		}

		/// <summary>
		/// Two configs are equal when the scalar fields match, each listed collection matches
		/// through its own Equals helper, the location IDs match, and NewerEquals agrees.
		/// </summary>
		public override bool Equals(object other)
		{
			// The is test returns false for null or any non-CConfig, and because && stops at the
			// first false, no cast or helper runs in that case. Checks run in the order listed, so
			// a mismatch in Name skips every array comparison. Each helper receives the other
			// config's backing field, not its property. The location-ID test calls
			// _LocationID.Equals on this object, so it needs this config's _LocationID to be
			// non-null.
			return ((other is CConfig) &&
				((CConfig)other)._Config.Name == _Config.Name &&
				((CConfig)other)._Config.ID == _Config.ID &&
				((CConfig)other)._Config.IsActive == _Config.IsActive &&
				InputsEquals(((CConfig)other)._Inputs) &&
				MicrophonesEquals(((CConfig)other)._Microphones) &&
				OutputsEquals(((CConfig)other)._Outputs) &&
				TelcoReceivesEquals(((CConfig)other)._TelcoReceives) &&
				TelcoTransmitsEquals(((CConfig)other)._TelcoTransmits) &&
				SkypeTransmitsEquals(((CConfig)other)._SkypeTransmits) &&
				VoipTransmitsEquals(((CConfig)other)._VoipTransmits) &&
				UsbTransmitsEquals(((CConfig)other)._UsbTransmits) &&
				ProcBlocksEquals(((CConfig)other)._ProcBlocks) &&
				FadersEquals(((CConfig)other)._Faders) &&
				UsbReceivesEquals(((CConfig)other)._UsbReceives) &&
				SkypeReceivesEquals(((CConfig)other)._SkypeReceives) &&
				VoipReceivesEquals(((CConfig)other)._VoipReceives) &&
				SpeakerOutputEquals(((CConfig)other)._SpeakerOutput) &&
				BeamFormingMicrophonesEquals(((CConfig)other)._BeamFormingMicrophones) &&
				GatingGroupPropsObjsEquals(((CConfig)other)._GatingGroupPropsObjs) &&
				CrosspointsEquals(((CConfig)other)._Crosspoints) &&
				BasicMicrophonesEquals(((CConfig)other)._BasicMicrophones) &&
				_LocationID.Equals(((CConfig)other)._LocationID) &&
				DanteInputEquals(((CConfig)other)._DanteInput) &&
				AECRefsEquals(((CConfig)other)._AECRefs) &&
				EventActionsEquals(((CConfig)other)._EventActions) &&
				OutputGRsEquals(((CConfig)other)._OutputGRs) &&
				ConvergeMatrixEventsEquals(((CConfig)other)._ConvergeMatrixEvents) &&
				DanteOutputEquals(((CConfig)other)._DanteOutput) &&
				StandardMicrophoneEquals(((CConfig)other)._StandardMicrophone) &&
				OutputRefCustomPropsArrayEquals(((CConfig)other)._OutputRefCustomPropsArray) &&
				OutputRefPropsArrayEquals(((CConfig)other)._OutputRefPropsArray) &&
				DialogMicrophonesEquals(((CConfig)other)._DialogMicrophones) &&
				UsbReceiveExpsEquals(((CConfig)other)._UsbReceiveExps) &&
				UsbTransmitExpsEquals(((CConfig)other)._UsbTransmitExps) &&
				HuddleAuxReceivesEquals(((CConfig)other)._HuddleAuxReceives) &&
				HuddleAuxTransmitsEquals(((CConfig)other)._HuddleAuxTransmits) &&
				HuddleMicrophonesEquals(((CConfig)other)._HuddleMicrophones) &&
				HuddleOutputsEquals(((CConfig)other)._HuddleOutputs) &&
				HuddleLineInputsEquals(((CConfig)other)._HuddleLineInputs) &&
				HuddleSpeakerOutputsEquals(((CConfig)other)._HuddleSpeakerOutputs) &&
				BluetoothReceivesEquals(((CConfig)other)._BluetoothReceives) &&
				BluetoothTransmitsEquals(((CConfig)other)._BluetoothTransmits) &&
				HuddleProcBlocksEquals(((CConfig)other)._HuddleProcBlocks) &&
				CTBeamformingMicrophonesEquals(((CConfig)other)._CTBeamformingMicrophones) &&
				CTDBeamformingMicrophonesEquals(((CConfig)other)._CTDBeamformingMicrophones) &&
				MixerBlockEquals(((CConfig)other)._MixerBlock) &&
				CTSpeakerOutputEquals(((CConfig)other)._CTSpeakerOutput) &&
				MixerBlockGroupEquals(((CConfig)other)._MixerBlockGroup) &&
				NewerEquals((CConfig)other));
		}

		/// <summary>
		/// Hashes the ID, which Equals compares, so two configs that Equals reports equal hash
		/// the same.
		/// </summary>
		public override int GetHashCode()
		{
			return _Config.ID.GetHashCode();
		}

		/// <summary>
		/// Uses the name as the display text, falling back to base.ToString() when the name is
		/// exactly the empty string.
		/// </summary>
		public override string ToString()
		{
			string result = Name;
			// A null Name does not equal String.Empty, so in that case the method returns null
			// rather than the fallback.
			if(result == String.Empty)
				result = base.ToString();
			return result;
		}

		/// <summary>
		/// Returns true only when all three checks pass, so a config with a valid name but an
		/// invalid ID or active flag is not valid. Once a check fails, the checks after it are
		/// not evaluated.
		/// </summary>
		public virtual bool IsValid()
		{
			// Each check gets its value from the _Config field, the same source Equals uses for
			// these three fields.
			return (IsValidName(_Config.Name) &&
			        IsValidID(_Config.ID) &&
			        IsValidIsActive(_Config.IsActive));
		}
	}
}
