/*
 * Builds a BradeTia.CPreset from an RmrProtocol_V7.CPreset by copying or converting each field in
 * turn. Array fields are handled one at a time: a target array of the same length is created, then
 * each element is passed through its own ConvertUp extension. ID and Name are assigned directly,
 * and LocationID is converted as a single value. Each step reads only from the source and writes
 * one field of the new object, so no step depends on another step's result. The method returns
 * only after every field is filled, and the source is never modified.
 */
namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// The source must not be null, and neither may any of its array fields. A null array makes
		/// its Length access throw a NullReferenceException, and the partly built result is then
		/// lost. Element conversion is delegated to the matching ConvertUp overload for each
		/// element type, so what happens to a null element depends on that overload.
		/// </summary>
		public static BradeTia.CPreset ConvertUp(this RmrProtocol_V7.CPreset obj)
		{
			// The result starts as a fresh object and is filled field by field. Any target field
			// that has no matching assignment below keeps whatever value the CPreset constructor
			// gives it.
			var _return = new BradeTia.CPreset();
			// Each target array is sized from the source array, so the two lengths always match.
			// An empty source gives an empty target and the loop below never runs; for example,
			// zero AEC refs give a zero-length COutputRef array.
			_return.AECRefs = new BradeTia.COutputRef[obj.AECRefs.Length];
			// Some loops are bounded by the target length and others by the source length. These
			// are equal because the target was just created from the source length, so either
			// bound visits every index.
			for (var _arrayCounter = 0; _arrayCounter < _return.AECRefs.Length; _arrayCounter++)
			{
				_return.AECRefs[_arrayCounter] = obj.AECRefs[_arrayCounter].ConvertUp();
			}
			_return.AuxReceives = new BradeTia.CAuxReceive[obj.AuxReceives.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.AuxReceives.Length; _arrayCounter++)
			{
				_return.AuxReceives[_arrayCounter] = obj.AuxReceives[_arrayCounter].ConvertUp();
			}
			_return.AuxTransmits = new BradeTia.CAuxTransmit[obj.AuxTransmits.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.AuxTransmits.Length; _arrayCounter++)
			{
				_return.AuxTransmits[_arrayCounter] = obj.AuxTransmits[_arrayCounter].ConvertUp();
			}
			// From here the loop bound is the source array's length. For three basic microphones,
			// the loop converts indices 0, 1 and 2 into a new array of three.
			_return.BasicMicrophones = new BradeTia.CBasicMicrophone[obj.BasicMicrophones.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.BasicMicrophones.Length; _arrayCounter++)
			{
				_return.BasicMicrophones[_arrayCounter] = obj.BasicMicrophones[_arrayCounter].ConvertUp();
			}
			_return.BeamFormingMicrophones = new BradeTia.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.BeamFormingMicrophones.Length; _arrayCounter++)
			{
				_return.BeamFormingMicrophones[_arrayCounter] = obj.BeamFormingMicrophones[_arrayCounter].ConvertUp();
			}
			_return.ConvergeMatrixEvents = new BradeTia.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.ConvergeMatrixEvents.Length; _arrayCounter++)
			{
				_return.ConvergeMatrixEvents[_arrayCounter] = obj.ConvergeMatrixEvents[_arrayCounter].ConvertUp();
			}
			_return.Crosspoints = new BradeTia.CCrosspoint[obj.Crosspoints.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.Crosspoints.Length; _arrayCounter++)
			{
				_return.Crosspoints[_arrayCounter] = obj.Crosspoints[_arrayCounter].ConvertUp();
			}
			_return.DanteInput = new BradeTia.CDanteInput[obj.DanteInput.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.DanteInput.Length; _arrayCounter++)
			{
				_return.DanteInput[_arrayCounter] = obj.DanteInput[_arrayCounter].ConvertUp();
			}
			_return.DanteOutput = new BradeTia.CDanteOutput[obj.DanteOutput.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.DanteOutput.Length; _arrayCounter++)
			{
				_return.DanteOutput[_arrayCounter] = obj.DanteOutput[_arrayCounter].ConvertUp();
			}
			// This is the first of several ID lists that all convert to BradeTia.CIDList. The
			// others are GatingGroupIDs, GPIOIDs, LogicalComponentIDs and TimerIDs. The lists stay
			// in separate fields and are never merged.
			_return.DeviceResourceIDs = new BradeTia.CIDList[obj.DeviceResourceIDs.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.DeviceResourceIDs.Length; _arrayCounter++)
			{
				_return.DeviceResourceIDs[_arrayCounter] = obj.DeviceResourceIDs[_arrayCounter].ConvertUp();
			}
			_return.DialogMicrophones = new BradeTia.CDialogMicrophone[obj.DialogMicrophones.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.DialogMicrophones.Length; _arrayCounter++)
			{
				_return.DialogMicrophones[_arrayCounter] = obj.DialogMicrophones[_arrayCounter].ConvertUp();
			}
			_return.EventActions = new BradeTia.CEventAction[obj.EventActions.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.EventActions.Length; _arrayCounter++)
			{
				_return.EventActions[_arrayCounter] = obj.EventActions[_arrayCounter].ConvertUp();
			}
			_return.Faders = new BradeTia.CFader[obj.Faders.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.Faders.Length; _arrayCounter++)
			{
				_return.Faders[_arrayCounter] = obj.Faders[_arrayCounter].ConvertUp();
			}
			// Gating group IDs and gating group properties are converted as two independent
			// arrays. Any index pairing between them is carried over only because each array keeps
			// its source order.
			_return.GatingGroupIDs = new BradeTia.CIDList[obj.GatingGroupIDs.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.GatingGroupIDs.Length; _arrayCounter++)
			{
				_return.GatingGroupIDs[_arrayCounter] = obj.GatingGroupIDs[_arrayCounter].ConvertUp();
			}
			_return.GatingGroupPropsObjs = new BradeTia.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.GatingGroupPropsObjs.Length; _arrayCounter++)
			{
				_return.GatingGroupPropsObjs[_arrayCounter] = obj.GatingGroupPropsObjs[_arrayCounter].ConvertUp();
			}
			_return.GPIOIDs = new BradeTia.CIDList[obj.GPIOIDs.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.GPIOIDs.Length; _arrayCounter++)
			{
				_return.GPIOIDs[_arrayCounter] = obj.GPIOIDs[_arrayCounter].ConvertUp();
			}
			// The ID is assigned as is, with no conversion. A change to the ID's type in either
			// protocol means this line must change too.
			_return.ID = obj.ID;
			_return.Inputs = new BradeTia.CInput[obj.Inputs.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.Inputs.Length; _arrayCounter++)
			{
				_return.Inputs[_arrayCounter] = obj.Inputs[_arrayCounter].ConvertUp();
			}
			// LocationID is one value rather than an array, so it goes through a single ConvertUp
			// call with no length handling.
			_return.LocationID = obj.LocationID.ConvertUp();
			_return.LogicalComponentIDs = new BradeTia.CIDList[obj.LogicalComponentIDs.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.LogicalComponentIDs.Length; _arrayCounter++)
			{
				_return.LogicalComponentIDs[_arrayCounter] = obj.LogicalComponentIDs[_arrayCounter].ConvertUp();
			}
			_return.Microphones = new BradeTia.CMicrophone[obj.Microphones.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.Microphones.Length; _arrayCounter++)
			{
				_return.Microphones[_arrayCounter] = obj.Microphones[_arrayCounter].ConvertUp();
			}
			// Name is assigned directly, like ID. The shown code does not change or check it.
			_return.Name = obj.Name;
			_return.OutputGRs = new BradeTia.COutputGR[obj.OutputGRs.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.OutputGRs.Length; _arrayCounter++)
			{
				_return.OutputGRs[_arrayCounter] = obj.OutputGRs[_arrayCounter].ConvertUp();
			}
			// OutputRefCustomPropsArray and OutputRefPropsArray are converted separately. Each
			// keeps its own length and element order from the source.
			_return.OutputRefCustomPropsArray = new BradeTia.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.OutputRefCustomPropsArray.Length; _arrayCounter++)
			{
				_return.OutputRefCustomPropsArray[_arrayCounter] = obj.OutputRefCustomPropsArray[_arrayCounter].ConvertUp();
			}
			_return.OutputRefPropsArray = new BradeTia.COutputRefProps[obj.OutputRefPropsArray.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.OutputRefPropsArray.Length; _arrayCounter++)
			{
				_return.OutputRefPropsArray[_arrayCounter] = obj.OutputRefPropsArray[_arrayCounter].ConvertUp();
			}
			_return.Outputs = new BradeTia.COutput[obj.Outputs.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.Outputs.Length; _arrayCounter++)
			{
				_return.Outputs[_arrayCounter] = obj.Outputs[_arrayCounter].ConvertUp();
			}
			_return.ProcBlocks = new BradeTia.CProcBlock[obj.ProcBlocks.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.ProcBlocks.Length; _arrayCounter++)
			{
				_return.ProcBlocks[_arrayCounter] = obj.ProcBlocks[_arrayCounter].ConvertUp();
			}
			// This array converts to CVoipReceive, the same element type as VoipReceives further
			// down. The two still fill separate fields, so neither overwrites the other.
			_return.SkypeReceives = new BradeTia.CVoipReceive[obj.SkypeReceives.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.SkypeReceives.Length; _arrayCounter++)
			{
				_return.SkypeReceives[_arrayCounter] = obj.SkypeReceives[_arrayCounter].ConvertUp();
			}
			// As with the receive array above, this one converts to CVoipTransmit, the type
			// VoipTransmits also uses, but it is stored in its own field.
			_return.SkypeTransmits = new BradeTia.CVoipTransmit[obj.SkypeTransmits.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.SkypeTransmits.Length; _arrayCounter++)
			{
				_return.SkypeTransmits[_arrayCounter] = obj.SkypeTransmits[_arrayCounter].ConvertUp();
			}
			// Speaker outputs and standard microphones are converted index by index. Element order
			// in the result matches the source order.
			_return.SpeakerOutput = new BradeTia.CSpeakerOutput[obj.SpeakerOutput.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.SpeakerOutput.Length; _arrayCounter++)
			{
				_return.SpeakerOutput[_arrayCounter] = obj.SpeakerOutput[_arrayCounter].ConvertUp();
			}
			_return.StandardMicrophone = new BradeTia.CStandardMicrophone[obj.StandardMicrophone.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.StandardMicrophone.Length; _arrayCounter++)
			{
				_return.StandardMicrophone[_arrayCounter] = obj.StandardMicrophone[_arrayCounter].ConvertUp();
			}
			_return.TelcoReceives = new BradeTia.CTelcoReceive[obj.TelcoReceives.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.TelcoReceives.Length; _arrayCounter++)
			{
				_return.TelcoReceives[_arrayCounter] = obj.TelcoReceives[_arrayCounter].ConvertUp();
			}
			_return.TelcoTransmits = new BradeTia.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.TelcoTransmits.Length; _arrayCounter++)
			{
				_return.TelcoTransmits[_arrayCounter] = obj.TelcoTransmits[_arrayCounter].ConvertUp();
			}
			// TimerIDs is the last ID list converted to CIDList, in the same way as the other ID
			// lists above.
			_return.TimerIDs = new BradeTia.CIDList[obj.TimerIDs.Length];
			for (var _arrayCounter = 0; _arrayCounter < _return.TimerIDs.Length; _arrayCounter++)
			{
				_return.TimerIDs[_arrayCounter] = obj.TimerIDs[_arrayCounter].ConvertUp();
			}
			// Expansion and plain USB receives and transmits are four distinct arrays, each with
			// its own element type and its own ConvertUp overload.
			_return.UsbReceiveExps = new BradeTia.CUsbReceiveExp[obj.UsbReceiveExps.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.UsbReceiveExps.Length; _arrayCounter++)
			{
				_return.UsbReceiveExps[_arrayCounter] = obj.UsbReceiveExps[_arrayCounter].ConvertUp();
			}
			_return.UsbReceives = new BradeTia.CUsbReceive[obj.UsbReceives.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.UsbReceives.Length; _arrayCounter++)
			{
				_return.UsbReceives[_arrayCounter] = obj.UsbReceives[_arrayCounter].ConvertUp();
			}
			_return.UsbTransmitExps = new BradeTia.CUsbTransmitExp[obj.UsbTransmitExps.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.UsbTransmitExps.Length; _arrayCounter++)
			{
				_return.UsbTransmitExps[_arrayCounter] = obj.UsbTransmitExps[_arrayCounter].ConvertUp();
			}
			_return.UsbTransmits = new BradeTia.CUsbTransmit[obj.UsbTransmits.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.UsbTransmits.Length; _arrayCounter++)
			{
				_return.UsbTransmits[_arrayCounter] = obj.UsbTransmits[_arrayCounter].ConvertUp();
			}
			// Voip receives and transmits are converted last. Their element types match those used
			// for the two earlier receive and transmit arrays.
			_return.VoipReceives = new BradeTia.CVoipReceive[obj.VoipReceives.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.VoipReceives.Length; _arrayCounter++)
			{
				_return.VoipReceives[_arrayCounter] = obj.VoipReceives[_arrayCounter].ConvertUp();
			}
			_return.VoipTransmits = new BradeTia.CVoipTransmit[obj.VoipTransmits.Length];
			for (var _arrayCounter = 0; _arrayCounter < obj.VoipTransmits.Length; _arrayCounter++)
			{
				_return.VoipTransmits[_arrayCounter] = obj.VoipTransmits[_arrayCounter].ConvertUp();
			}
			// Reaching this point means every array loop finished and every field was assigned.
			// The caller gets a new object that shares no array instance with the source.
			return _return;
		}
	}
}
