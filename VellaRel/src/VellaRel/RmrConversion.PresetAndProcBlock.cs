namespace VellaRel
{
	public static partial class RmrConversion
	{

		public static RmrProtocol_V7.CPreset ConvertDown(this BradeTia.CPreset obj)
		{
			// Builds a fresh V7 preset and never writes to the V8 source. Every array is sized
			// from the source array, so the element counts and their order carry over one to one.
			// An empty source array gives an empty target array, and a null array in the source
			// throws on Length.
			RmrProtocol_V7.CPreset newObj = new RmrProtocol_V7.CPreset();
			newObj.AECRefs = new RmrProtocol_V7.COutputRef[obj.AECRefs.Length];
			// Some loops bound on the target length and others on the source length. Both are
			// equal because the target was just sized from the source.
			for (int i = 0; i < newObj.AECRefs.Length; i++)
			{
				newObj.AECRefs[i] = obj.AECRefs[i].ConvertDown();
			}
			newObj.AuxReceives = new RmrProtocol_V7.CAuxReceive[obj.AuxReceives.Length];
			for (int i = 0; i < newObj.AuxReceives.Length; i++)
			{
				newObj.AuxReceives[i] = obj.AuxReceives[i].ConvertDown();
			}
			newObj.AuxTransmits = new RmrProtocol_V7.CAuxTransmit[obj.AuxTransmits.Length];
			for (int i = 0; i < newObj.AuxTransmits.Length; i++)
			{
				newObj.AuxTransmits[i] = obj.AuxTransmits[i].ConvertDown();
			}
			newObj.BasicMicrophones = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophones.Length];
			for (int i = 0; i < obj.BasicMicrophones.Length; i++)
			{
				newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
			}
			newObj.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
			for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
			{
				newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
			}
			newObj.ConvergeMatrixEvents = new RmrProtocol_V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
			{
				newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
			}
			newObj.Crosspoints = new RmrProtocol_V7.CCrosspoint[obj.Crosspoints.Length];
			for (int i = 0; i < obj.Crosspoints.Length; i++)
			{
				newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
			}
			newObj.DanteInput = new RmrProtocol_V7.CDanteInput[obj.DanteInput.Length];
			for (int i = 0; i < obj.DanteInput.Length; i++)
			{
				newObj.DanteInput[i] = obj.DanteInput[i].ConvertDown();
			}
			newObj.DanteOutput = new RmrProtocol_V7.CDanteOutput[obj.DanteOutput.Length];
			for (int i = 0; i < obj.DanteOutput.Length; i++)
			{
				newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
			}
			newObj.DeviceResourceIDs = new RmrProtocol_V7.CIDList[obj.DeviceResourceIDs.Length];
			for (int i = 0; i < newObj.DeviceResourceIDs.Length; i++)
			{
				newObj.DeviceResourceIDs[i] = obj.DeviceResourceIDs[i].ConvertDown();
			}
			newObj.DialogMicrophones = new RmrProtocol_V7.CDialogMicrophone[obj.DialogMicrophones.Length];
			for (int i = 0; i < newObj.DialogMicrophones.Length; i++)
			{
				newObj.DialogMicrophones[i] = obj.DialogMicrophones[i].ConvertDown();
			}
			newObj.EventActions = new RmrProtocol_V7.CEventAction[obj.EventActions.Length];
			for (int i = 0; i < obj.EventActions.Length; i++)
			{
				newObj.EventActions[i] = obj.EventActions[i].ConvertDown();
			}
			newObj.Faders = new RmrProtocol_V7.CFader[obj.Faders.Length];
			for (int i = 0; i < obj.Faders.Length; i++)
			{
				newObj.Faders[i] = obj.Faders[i].ConvertDown();
			}
			newObj.GatingGroupIDs = new RmrProtocol_V7.CIDList[obj.GatingGroupIDs.Length];
			for (int i = 0; i < newObj.GatingGroupIDs.Length; i++)
			{
				newObj.GatingGroupIDs[i] = obj.GatingGroupIDs[i].ConvertDown();
			}
			newObj.GatingGroupPropsObjs = new RmrProtocol_V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
			{
				newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
			}
			newObj.GPIOIDs = new RmrProtocol_V7.CIDList[obj.GPIOIDs.Length];
			for (int i = 0; i < newObj.GPIOIDs.Length; i++)
			{
				newObj.GPIOIDs[i] = obj.GPIOIDs[i].ConvertDown();
			}
			// ID and Name are scalar values assigned directly; LocationID is an object and goes
			// through its own ConvertDown.
			newObj.ID = obj.ID;
			newObj.Inputs = new RmrProtocol_V7.CInput[obj.Inputs.Length];
			for (int i = 0; i < obj.Inputs.Length; i++)
			{
				newObj.Inputs[i] = obj.Inputs[i].ConvertDown();
			}
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.LogicalComponentIDs = new RmrProtocol_V7.CIDList[obj.LogicalComponentIDs.Length];
			for (int i = 0; i < newObj.LogicalComponentIDs.Length; i++)
			{
				newObj.LogicalComponentIDs[i] = obj.LogicalComponentIDs[i].ConvertDown();
			}
			newObj.Microphones = new RmrProtocol_V7.CMicrophone[obj.Microphones.Length];
			for (int i = 0; i < obj.Microphones.Length; i++)
			{
				newObj.Microphones[i] = obj.Microphones[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.OutputGRs = new RmrProtocol_V7.COutputGR[obj.OutputGRs.Length];
			for (int i = 0; i < obj.OutputGRs.Length; i++)
			{
				newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
			}
			newObj.OutputRefCustomPropsArray = new RmrProtocol_V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
			for (int i = 0; i < newObj.OutputRefCustomPropsArray.Length; i++)
			{
				newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
			}
			newObj.OutputRefPropsArray = new RmrProtocol_V7.COutputRefProps[obj.OutputRefPropsArray.Length];
			for (int i = 0; i < newObj.OutputRefPropsArray.Length; i++)
			{
				newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
			}
			newObj.Outputs = new RmrProtocol_V7.COutput[obj.Outputs.Length];
			for (int i = 0; i < obj.Outputs.Length; i++)
			{
				newObj.Outputs[i] = obj.Outputs[i].ConvertDown();
			}
			newObj.ProcBlocks = new RmrProtocol_V7.CProcBlock[obj.ProcBlocks.Length];
			for (int i = 0; i < newObj.ProcBlocks.Length; i++)
			{
				newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
			}
			// SkypeReceives and SkypeTransmits use the V7 Voip element types, the same types used
			// for VoipReceives and VoipTransmits further down.
			newObj.SkypeReceives = new RmrProtocol_V7.CVoipReceive[obj.SkypeReceives.Length];
			for (int i = 0; i < obj.SkypeReceives.Length; i++)
			{
				newObj.SkypeReceives[i] = obj.SkypeReceives[i].ConvertDown();
			}
			newObj.SkypeTransmits = new RmrProtocol_V7.CVoipTransmit[obj.SkypeTransmits.Length];
			for (int i = 0; i < obj.SkypeTransmits.Length; i++)
			{
				newObj.SkypeTransmits[i] = obj.SkypeTransmits[i].ConvertDown();
			}
			newObj.SpeakerOutput = new RmrProtocol_V7.CSpeakerOutput[obj.SpeakerOutput.Length];
			for (int i = 0; i < newObj.SpeakerOutput.Length; i++)
			{
				newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
			}
			newObj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
			for (int i = 0; i < newObj.StandardMicrophone.Length; i++)
			{
				newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
			}
			newObj.TelcoReceives = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceives.Length];
			for (int i = 0; i < obj.TelcoReceives.Length; i++)
			{
				newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
			}
			newObj.TelcoTransmits = new RmrProtocol_V7.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (int i = 0; i < obj.TelcoTransmits.Length; i++)
			{
				newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
			}
			newObj.TimerIDs = new RmrProtocol_V7.CIDList[obj.TimerIDs.Length];
			for (int i = 0; i < newObj.TimerIDs.Length; i++)
			{
				newObj.TimerIDs[i] = obj.TimerIDs[i].ConvertDown();
			}
			newObj.UsbReceiveExps = new RmrProtocol_V7.CUsbReceiveExp[obj.UsbReceiveExps.Length];
			for (int i = 0; i < obj.UsbReceiveExps.Length; i++)
			{
				newObj.UsbReceiveExps[i] = obj.UsbReceiveExps[i].ConvertDown();
			}
			newObj.UsbReceives = new RmrProtocol_V7.CUsbReceive[obj.UsbReceives.Length];
			for (int i = 0; i < obj.UsbReceives.Length; i++)
			{
				newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
			}
			newObj.UsbTransmitExps = new RmrProtocol_V7.CUsbTransmitExp[obj.UsbTransmitExps.Length];
			for (int i = 0; i < obj.UsbTransmitExps.Length; i++)
			{
				newObj.UsbTransmitExps[i] = obj.UsbTransmitExps[i].ConvertDown();
			}
			newObj.UsbTransmits = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmits.Length];
			for (int i = 0; i < obj.UsbTransmits.Length; i++)
			{
				newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
			}
			newObj.VoipReceives = new RmrProtocol_V7.CVoipReceive[obj.VoipReceives.Length];
			for (int i = 0; i < obj.VoipReceives.Length; i++)
			{
				newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
			}
			newObj.VoipTransmits = new RmrProtocol_V7.CVoipTransmit[obj.VoipTransmits.Length];
			for (int i = 0; i < obj.VoipTransmits.Length; i++)
			{
				newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
			}

			return newObj;
		}

		public static RmrProtocol_V10.CPreset
		ConvertUp(this WelsaTro.CPreset obj)
		{
			// V9 to V10 goes by an XML round trip rather than field by field, so any field the two
			// versions share is carried as long as both sides use the same XML element names. A
			// field that only V10 has keeps whatever the new CPreset constructor gives it.
			RmrProtocol_V10.CPreset newObj = new RmrProtocol_V10.CPreset();
			System.Xml.Linq.XElement x;
			// The wrapper element is only a container; ToXml writes the preset as a child node,
			// and FromXml reads back from FirstNode. If ToXml wrote nothing, FirstNode would be
			// null and the cast yields null, which is handed straight to FromXml.
			x = new System.Xml.Linq.XElement("CPreset");
			obj.ToXml(ref x, "", 0u);
			// The same empty prefix and the same flags are used in both directions, so up and down
			// conversion read the XML identically.
			newObj.FromXml(x.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CPreset
		ConvertDown(this RmrProtocol_V10.CPreset obj)
		{
			// Mirror of the V9 to V10 round trip: fields that only V10 has are dropped because
			// V9's FromXml has nowhere to put them, and fields only V9 has take their defaults.
			WelsaTro.CPreset newObj = new WelsaTro.CPreset();
			System.Xml.Linq.XElement x;
			x = new System.Xml.Linq.XElement("CPreset");
			obj.ToXml(ref x, "", 0u);
			newObj.FromXml(x.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}
		#endif



	        /// <summary>
	        /// Converts in place: the same V9 preset is returned with LocationID and every array
	        /// element replaced by its ConvertDown result. Array lengths are never changed, so an
	        /// element type whose ConvertDown returns the same type keeps each slot at its index.
	        /// </summary>
	        public static WelsaTro.CPreset
	        ConvertDown(this WelsaTro.CPreset newObj)
		{



			newObj.LocationID = newObj.LocationID.ConvertDown();

			for (int i = 0; i < newObj.AECRefs.Length; i++)
			{
				newObj.AECRefs[i] = newObj.AECRefs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.BasicMicrophones.Length; i++)
			{
				newObj.BasicMicrophones[i] = newObj.BasicMicrophones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
			{
				newObj.BeamFormingMicrophones[i] = newObj.BeamFormingMicrophones[i].ConvertDown();
			}

			for (int i = 0; i < newObj.ConvergeMatrixEvents.Length; i++)
			{
				newObj.ConvergeMatrixEvents[i] = newObj.ConvergeMatrixEvents[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Crosspoints.Length; i++)
			{
				newObj.Crosspoints[i] = newObj.Crosspoints[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DanteInput.Length; i++)
			{
				newObj.DanteInput[i] = newObj.DanteInput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DanteOutput.Length; i++)
			{
				newObj.DanteOutput[i] = newObj.DanteOutput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DeviceResourceIDs.Length; i++)
			{
				newObj.DeviceResourceIDs[i] = newObj.DeviceResourceIDs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DialogMicrophones.Length; i++)
			{
				newObj.DialogMicrophones[i] = newObj.DialogMicrophones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.EventActions.Length; i++)
			{
				newObj.EventActions[i] = newObj.EventActions[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Faders.Length; i++)
			{
				newObj.Faders[i] = newObj.Faders[i].ConvertDown();
			}
			for (int i = 0; i < newObj.GatingGroupIDs.Length; i++)
			{
				newObj.GatingGroupIDs[i] = newObj.GatingGroupIDs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.GatingGroupPropsObjs.Length; i++)
			{
				newObj.GatingGroupPropsObjs[i] = newObj.GatingGroupPropsObjs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.GPIOIDs.Length; i++)
			{
				newObj.GPIOIDs[i] = newObj.GPIOIDs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Inputs.Length; i++)
			{
				newObj.Inputs[i] = newObj.Inputs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.LogicalComponentIDs.Length; i++)
			{
				newObj.LogicalComponentIDs[i] = newObj.LogicalComponentIDs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Microphones.Length; i++)
			{
				newObj.Microphones[i] = newObj.Microphones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputGRs.Length; i++)
			{
				newObj.OutputGRs[i] = newObj.OutputGRs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputRefCustomPropsArray.Length; i++)
			{
				newObj.OutputRefCustomPropsArray[i] = newObj.OutputRefCustomPropsArray[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputRefPropsArray.Length; i++)
			{
				newObj.OutputRefPropsArray[i] = newObj.OutputRefPropsArray[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Outputs.Length; i++)
			{
				newObj.Outputs[i] = newObj.Outputs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.ProcBlocks.Length; i++)
			{
				newObj.ProcBlocks[i] = newObj.ProcBlocks[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SkypeReceives.Length; i++)
			{
				newObj.SkypeReceives[i] = newObj.SkypeReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SkypeTransmits.Length; i++)
			{
				newObj.SkypeTransmits[i] = newObj.SkypeTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SpeakerOutput.Length; i++)
			{
				newObj.SpeakerOutput[i] = newObj.SpeakerOutput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.StandardMicrophone.Length; i++)
			{
				newObj.StandardMicrophone[i] = newObj.StandardMicrophone[i].ConvertDown();
			}
			for (int i = 0; i < newObj.TelcoReceives.Length; i++)
			{
				newObj.TelcoReceives[i] = newObj.TelcoReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.TelcoTransmits.Length; i++)
			{
				newObj.TelcoTransmits[i] = newObj.TelcoTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.TimerIDs.Length; i++)
			{
				newObj.TimerIDs[i] = newObj.TimerIDs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbReceiveExps.Length; i++)
			{
				newObj.UsbReceiveExps[i] = newObj.UsbReceiveExps[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbReceives.Length; i++)
			{
				newObj.UsbReceives[i] = newObj.UsbReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbTransmitExps.Length; i++)
			{
				newObj.UsbTransmitExps[i] = newObj.UsbTransmitExps[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbTransmits.Length; i++)
			{
				newObj.UsbTransmits[i] = newObj.UsbTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VoipReceives.Length; i++)
			{
				newObj.VoipReceives[i] = newObj.VoipReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VoipTransmits.Length; i++)
			{
				newObj.VoipTransmits[i] = newObj.VoipTransmits[i].ConvertDown();
			}

			return newObj;
		}

		/// <summary>
		/// A V3 submix becomes a V4 processing block. Name and SecondaryName are mapped to
		/// ChannelName and ChannelSecondaryName, and the compressor and delay objects are converted
		/// up with their own methods.
		/// </summary>
		public static RmrProtocol_V4.CProcBlock
		ConvertUp(this IxteLix.CSubmix obj)

		{
			RmrProtocol_V4.CProcBlock newObj = new RmrProtocol_V4.CProcBlock()
			{
				ChannelName = obj.Name,
				ChannelSecondaryName = obj.SecondaryName,
				CompressorObject = obj.CompressorObject.ConvertUp(),
				DelayObject = obj.DelayObject.ConvertUp(),

			};

			// Filters are written into the Filter array that the V4 CProcBlock already holds after
			// construction; no new array is allocated here. The loop runs over the source count,
			// so the target array must have at least that many slots. For example, 5 V3 filters
			// need a V4 Filter array of length 5 or more, otherwise an IndexOutOfRangeException is
			// thrown. Any extra target slots keep their constructed values.
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			}

			// Gain and its limits are copied unchanged, with no rescaling or clamping. A V3 Gain
			// that lies outside GainMin and GainMax stays outside them in V4.
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.ID = obj.ID;
			// LocationID is an object and is upgraded through its own ConvertUp, while the
			// remaining fields here are copied as they are.
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.Mute = obj.Mute;

			return newObj;
		}
	}

}
