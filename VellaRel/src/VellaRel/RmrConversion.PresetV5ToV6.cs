/*
 * Maps a preset object graph between the SellaLin and NorvaVex type families in both directions.
 * ConvertUp builds a NorvaVex.CPreset from a SellaLin.CPreset, and ConvertDown does the reverse.
 * Each array member of the source is rebuilt as a new array of the same length, and each element
 * comes from that element type's own ConvertUp or ConvertDown overload, so index positions are
 * kept. ID and Name are assigned directly, while LocationID goes through its own conversion. The
 * two methods walk the members in the same order and share no state, so either can be called
 * alone.
 */
using NorvaVex;
using SellaLin;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Extension on the SellaLin preset that returns a new NorvaVex preset; this method itself
		/// only reads obj. Each array member of obj is dereferenced for its Length, so a null
		/// source array throws NullReferenceException partway through building the result. An empty
		/// source array yields an empty target array.
		/// </summary>
		public static NorvaVex.CPreset ConvertUp(this SellaLin.CPreset obj)
		{
			// AECRefs is sized inside the object initializer, and its loop bounds on rtn's length;
			// since that length was taken from obj, the two bounds are equal.
			NorvaVex.CPreset rtn = new NorvaVex.CPreset()
			{
				AECRefs = new NorvaVex.COutputRef[obj.AECRefs.Length],
			};
			for (int i = 0; i < rtn.AECRefs.Length; i++)
			{
				rtn.AECRefs[i] = obj.AECRefs[i].ConvertUp();
			}

			// Each collection follows one pattern: allocate the target at the source length, then
			// fill slot i from source slot i. For example, a source with 3 BasicMicrophones gives
			// a 3-slot target whose slot 2 holds the conversion of source slot 2.
			rtn.BasicMicrophones = new NorvaVex.CBasicMicrophone[obj.BasicMicrophones.Length];
			for (int i = 0; i < obj.BasicMicrophones.Length; i++)
			{
				// A null element does not fail at this call site, because an extension method
				// receives null as its this argument; whatever the element's ConvertUp returns is
				// stored as is.
				rtn.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
			}
			rtn.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
			// Some loops use rtn's length and others use obj's length. Because the target was just
			// allocated from the source length, the two are equal, so either bound is correct as
			// long as allocation and loop stay paired.
			for (int i = 0; i < rtn.BeamFormingMicrophones.Length; i++)
			{
				rtn.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
			}
			rtn.ConvergeMatrixEvents = new NorvaVex.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
			{
				rtn.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
			}
			rtn.Crosspoints = new NorvaVex.CCrosspoint[obj.Crosspoints.Length];
			for (int i = 0; i < obj.Crosspoints.Length; i++)
			{
				rtn.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
			}
			rtn.DanteInput = new NorvaVex.CDanteInput[obj.DanteInput.Length];
			for (int i = 0; i < obj.DanteInput.Length; i++)
			{
				rtn.DanteInput[i] = obj.DanteInput[i].ConvertUp();
			}
			rtn.DanteOutput = new NorvaVex.CDanteOutput[obj.DanteOutput.Length];
			for (int i = 0; i < obj.DanteOutput.Length; i++)
			{
				rtn.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
			}
			// DeviceResourceIDs, GatingGroupIDs, GPIOIDs, LogicalComponentIDs and TimerIDs all map
			// to CIDList arrays, and each entry is converted separately by the CIDList overload.
			rtn.DeviceResourceIDs = new NorvaVex.CIDList[obj.DeviceResourceIDs.Length];
			for (int i = 0; i < rtn.DeviceResourceIDs.Length; i++)
			{
				rtn.DeviceResourceIDs[i] = obj.DeviceResourceIDs[i].ConvertUp();
			}
			rtn.EventActions = new NorvaVex.CEventAction[obj.EventActions.Length];
			for (int i = 0; i < obj.EventActions.Length; i++)
			{
				rtn.EventActions[i] = obj.EventActions[i].ConvertUp();
			}
			rtn.Faders = new NorvaVex.CFader[obj.Faders.Length];
			for (int i = 0; i < obj.Faders.Length; i++)
			{
				rtn.Faders[i] = obj.Faders[i].ConvertUp();
			}
			rtn.GatingGroupIDs = new NorvaVex.CIDList[obj.GatingGroupIDs.Length];
			for (int i = 0; i < rtn.GatingGroupIDs.Length; i++)
			{
				rtn.GatingGroupIDs[i] = obj.GatingGroupIDs[i].ConvertUp();
			}
			rtn.GatingGroupPropsObjs = new NorvaVex.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
			{
				rtn.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
			}
			rtn.GPIOIDs = new NorvaVex.CIDList[obj.GPIOIDs.Length];
			for (int i = 0; i < rtn.GPIOIDs.Length; i++)
			{
				rtn.GPIOIDs[i] = obj.GPIOIDs[i].ConvertUp();
			}
			// ID is assigned without any conversion call, so the source and target member types
			// must be assignment-compatible.
			rtn.ID = obj.ID;
			rtn.Inputs = new NorvaVex.CInput[obj.Inputs.Length];
			for (int i = 0; i < obj.Inputs.Length; i++)
			{
				rtn.Inputs[i] = obj.Inputs[i].ConvertUp();
			}
			// LocationID is a single object rather than an array, and it is converted through its
			// own ConvertUp overload instead of being assigned.
			rtn.LocationID = obj.LocationID.ConvertUp();
			rtn.LogicalComponentIDs = new NorvaVex.CIDList[obj.LogicalComponentIDs.Length];
			for (int i = 0; i < rtn.LogicalComponentIDs.Length; i++)
			{
				rtn.LogicalComponentIDs[i] = obj.LogicalComponentIDs[i].ConvertUp();
			}
			rtn.Microphones = new NorvaVex.CMicrophone[obj.Microphones.Length];
			for (int i = 0; i < obj.Microphones.Length; i++)
			{
				rtn.Microphones[i] = obj.Microphones[i].ConvertUp();
			}
			// Name, like ID, is assigned directly without conversion.
			rtn.Name = obj.Name;
			rtn.OutputGRs = new NorvaVex.COutputGR[obj.OutputGRs.Length];
			for (int i = 0; i < obj.OutputGRs.Length; i++)
			{
				rtn.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
			}
			// The two OutputRef property arrays stay separate members and are converted index by
			// index, so their relative positions are preserved.
			rtn.OutputRefCustomPropsArray = new NorvaVex.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
			for (int i = 0; i < rtn.OutputRefCustomPropsArray.Length; i++)
			{
				rtn.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
			}
			rtn.OutputRefPropsArray = new NorvaVex.COutputRefProps[obj.OutputRefPropsArray.Length];
			for (int i = 0; i < rtn.OutputRefPropsArray.Length; i++)
			{
				rtn.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
			}
			rtn.Outputs = new NorvaVex.COutput[obj.Outputs.Length];
			for (int i = 0; i < obj.Outputs.Length; i++)
			{
				rtn.Outputs[i] = obj.Outputs[i].ConvertUp();
			}
			rtn.ProcBlocks = new NorvaVex.CProcBlock[obj.ProcBlocks.Length];
			for (int i = 0; i < rtn.ProcBlocks.Length; i++)
			{
				rtn.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
			}
			rtn.SpeakerOutput = new NorvaVex.CSpeakerOutput[obj.SpeakerOutput.Length];
			for (int i = 0; i < rtn.SpeakerOutput.Length; i++)
			{
				rtn.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
			}
			rtn.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
			for (int i = 0; i < rtn.StandardMicrophone.Length; i++)
			{
				rtn.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
			}
			rtn.TelcoReceives = new NorvaVex.CTelcoReceive[obj.TelcoReceives.Length];
			for (int i = 0; i < obj.TelcoReceives.Length; i++)
			{
				rtn.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
			}
			rtn.TelcoTransmits = new NorvaVex.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (int i = 0; i < obj.TelcoTransmits.Length; i++)
			{
				rtn.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
			}
			rtn.TimerIDs = new NorvaVex.CIDList[obj.TimerIDs.Length];
			for (int i = 0; i < rtn.TimerIDs.Length; i++)
			{
				rtn.TimerIDs[i] = obj.TimerIDs[i].ConvertUp();
			}
			rtn.UsbReceives = new NorvaVex.CUsbReceive[obj.UsbReceives.Length];
			for (int i = 0; i < obj.UsbReceives.Length; i++)
			{
				rtn.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
			}
			rtn.UsbTransmits = new NorvaVex.CUsbTransmit[obj.UsbTransmits.Length];
			for (int i = 0; i < obj.UsbTransmits.Length; i++)
			{
				rtn.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
			}
			rtn.VoipReceives = new NorvaVex.CVoipReceive[obj.VoipReceives.Length];
			for (int i = 0; i < obj.VoipReceives.Length; i++)
			{
				rtn.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
			}
			rtn.VoipTransmits = new NorvaVex.CVoipTransmit[obj.VoipTransmits.Length];
			for (int i = 0; i < obj.VoipTransmits.Length; i++)
			{
				rtn.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
			}

			// The returned preset shares no array instance with obj, because every array member
			// was allocated above. Only ID, Name and whatever the element conversions return come
			// from the source.
			return rtn;
		}


		/// <summary>
		/// Mirrors ConvertUp, with the same member order and the same length-preserving loops, but
		/// each element goes through its ConvertDown overload to build a SellaLin preset. A null
		/// source array again throws when its Length is read.
		/// </summary>
		public static SellaLin.CPreset ConvertDown(this NorvaVex.CPreset obj)
		{
			// As in ConvertUp, AECRefs is allocated in the initializer at the source length before
			// its loop fills it.
			SellaLin.CPreset rtn = new SellaLin.CPreset()
			{
				AECRefs = new SellaLin.COutputRef[obj.AECRefs.Length],
			};
			for (int i = 0; i < rtn.AECRefs.Length; i++)
			{
				rtn.AECRefs[i] = obj.AECRefs[i].ConvertDown();
			}

			rtn.BasicMicrophones = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length];
			for (int i = 0; i < obj.BasicMicrophones.Length; i++)
			{
				rtn.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
			}
			rtn.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
			for (int i = 0; i < rtn.BeamFormingMicrophones.Length; i++)
			{
				rtn.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
			}
			rtn.ConvergeMatrixEvents = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
			{
				rtn.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
			}
			rtn.Crosspoints = new SellaLin.CCrosspoint[obj.Crosspoints.Length];
			for (int i = 0; i < obj.Crosspoints.Length; i++)
			{
				rtn.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
			}
			rtn.DanteInput = new SellaLin.CDanteInput[obj.DanteInput.Length];
			for (int i = 0; i < obj.DanteInput.Length; i++)
			{
				rtn.DanteInput[i] = obj.DanteInput[i].ConvertDown();
			}
			rtn.DanteOutput = new SellaLin.CDanteOutput[obj.DanteOutput.Length];
			for (int i = 0; i < obj.DanteOutput.Length; i++)
			{
				rtn.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
			}
			// The CIDList members map back through the CIDList ConvertDown overload, with one new
			// target array per member.
			rtn.DeviceResourceIDs = new SellaLin.CIDList[obj.DeviceResourceIDs.Length];
			for (int i = 0; i < rtn.DeviceResourceIDs.Length; i++)
			{
				rtn.DeviceResourceIDs[i] = obj.DeviceResourceIDs[i].ConvertDown();
			}
			rtn.EventActions = new SellaLin.CEventAction[obj.EventActions.Length];
			for (int i = 0; i < obj.EventActions.Length; i++)
			{
				rtn.EventActions[i] = obj.EventActions[i].ConvertDown();
			}
			rtn.Faders = new SellaLin.CFader[obj.Faders.Length];
			for (int i = 0; i < obj.Faders.Length; i++)
			{
				rtn.Faders[i] = obj.Faders[i].ConvertDown();
			}
			rtn.GatingGroupIDs = new SellaLin.CIDList[obj.GatingGroupIDs.Length];
			for (int i = 0; i < rtn.GatingGroupIDs.Length; i++)
			{
				rtn.GatingGroupIDs[i] = obj.GatingGroupIDs[i].ConvertDown();
			}
			rtn.GatingGroupPropsObjs = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
			{
				rtn.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
			}
			rtn.GPIOIDs = new SellaLin.CIDList[obj.GPIOIDs.Length];
			for (int i = 0; i < rtn.GPIOIDs.Length; i++)
			{
				rtn.GPIOIDs[i] = obj.GPIOIDs[i].ConvertDown();
			}
			// ID and Name are assigned directly in this direction too, so converting up and then
			// down leaves them unchanged.
			rtn.ID = obj.ID;
			rtn.Inputs = new SellaLin.CInput[obj.Inputs.Length];
			for (int i = 0; i < obj.Inputs.Length; i++)
			{
				rtn.Inputs[i] = obj.Inputs[i].ConvertDown();
			}
			// LocationID goes through its ConvertDown overload, matching the single-object
			// conversion in ConvertUp.
			rtn.LocationID = obj.LocationID.ConvertDown();
			rtn.LogicalComponentIDs = new SellaLin.CIDList[obj.LogicalComponentIDs.Length];
			for (int i = 0; i < rtn.LogicalComponentIDs.Length; i++)
			{
				rtn.LogicalComponentIDs[i] = obj.LogicalComponentIDs[i].ConvertDown();
			}
			rtn.Microphones = new SellaLin.CMicrophone[obj.Microphones.Length];
			for (int i = 0; i < obj.Microphones.Length; i++)
			{
				rtn.Microphones[i] = obj.Microphones[i].ConvertDown();
			}
			rtn.Name = obj.Name;
			rtn.OutputGRs = new SellaLin.COutputGR[obj.OutputGRs.Length];
			for (int i = 0; i < obj.OutputGRs.Length; i++)
			{
				rtn.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
			}
			rtn.OutputRefCustomPropsArray = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
			for (int i = 0; i < rtn.OutputRefCustomPropsArray.Length; i++)
			{
				rtn.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
			}
			rtn.OutputRefPropsArray = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length];
			for (int i = 0; i < rtn.OutputRefPropsArray.Length; i++)
			{
				rtn.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
			}
			rtn.Outputs = new SellaLin.COutput[obj.Outputs.Length];
			for (int i = 0; i < obj.Outputs.Length; i++)
			{
				rtn.Outputs[i] = obj.Outputs[i].ConvertDown();
			}
			// ProcBlocks, SpeakerOutput and StandardMicrophone loop on the target length, which
			// equals the source length set on the line before each loop.
			rtn.ProcBlocks = new SellaLin.CProcBlock[obj.ProcBlocks.Length];
			for (int i = 0; i < rtn.ProcBlocks.Length; i++)
			{
				rtn.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
			}
			rtn.SpeakerOutput = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length];
			for (int i = 0; i < rtn.SpeakerOutput.Length; i++)
			{
				rtn.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
			}
			rtn.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
			for (int i = 0; i < rtn.StandardMicrophone.Length; i++)
			{
				rtn.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
			}
			rtn.TelcoReceives = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length];
			for (int i = 0; i < obj.TelcoReceives.Length; i++)
			{
				rtn.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
			}
			rtn.TelcoTransmits = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (int i = 0; i < obj.TelcoTransmits.Length; i++)
			{
				rtn.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
			}
			rtn.TimerIDs = new SellaLin.CIDList[obj.TimerIDs.Length];
			for (int i = 0; i < rtn.TimerIDs.Length; i++)
			{
				rtn.TimerIDs[i] = obj.TimerIDs[i].ConvertDown();
			}
			rtn.UsbReceives = new SellaLin.CUsbReceive[obj.UsbReceives.Length];
			for (int i = 0; i < obj.UsbReceives.Length; i++)
			{
				rtn.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
			}
			rtn.UsbTransmits = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length];
			for (int i = 0; i < obj.UsbTransmits.Length; i++)
			{
				rtn.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
			}
			// VoipReceives and VoipTransmits close the sequence. Every array member set in
			// ConvertUp is also set here, so for non-null source arrays neither direction leaves a
			// target array null.
			rtn.VoipReceives = new SellaLin.CVoipReceive[obj.VoipReceives.Length];
			for (int i = 0; i < obj.VoipReceives.Length; i++)
			{
				rtn.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
			}
			rtn.VoipTransmits = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length];
			for (int i = 0; i < obj.VoipTransmits.Length; i++)
			{
				rtn.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
			}

			// As in ConvertUp, the result holds only newly allocated arrays, and ID and Name are
			// the only values assigned directly from obj.
			return rtn;
		}
	}
}
