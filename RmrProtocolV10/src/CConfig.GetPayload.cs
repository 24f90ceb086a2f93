/*
 * Serializes a CConfig and all of its child object collections into one C1Packet payload, in two
 * passes over the same collections. The first pass asks each child for its own payload through the
 * same GetPayloadData contract, combines the success flags, and sums the child lengths. The second
 * pass allocates one byte array at the computed size. It writes the name, ID and active flag, then
 * for each collection a count field followed by that collection's child payloads, with the
 * LocationID payload placed between the BasicMicrophones and DanteInput groups. The size
 * expression and the write cursor must stay in step byte for byte, so every field added to one
 * needs a matching step in the other. Any exception raised while building turns into a false
 * result instead of propagating.
 */
using System;

namespace RmrProtocol_V10
{
	public partial class CConfig : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns true only when every child GetPayloadData returns true and no exception was raised
		/// while building the buffer. payload is assigned on every path, so a
		/// caller must check the result before using it.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			// Starts true and is only ever cleared, so one failing child, or one caught exception,
			// is enough to make the whole call return false.
			bool bSuccess = true;
			// Runs before the try so the out parameter is definitely assigned on the early return
			// and in the catch path, as C# requires; the two numeric arguments are passed to
			// InitPayload as they stand.
			C1Packet.InitPayload(out payload, 1070, 9);
			try
			{
				// The name becomes its own sub-payload; its Header.PayloadLength, not the string
				// length, is what both the size expression and the first cursor step use. A null
				// _Config throws here and lands in the catch.
				C1Packet.SPayload UniqueName = C1Packet.CreateStringPayload(this._Config.Name, 0);
				// Running total of the byte lengths of every child payload taken from the
				// collection arrays; LocationID is not added here, because its length enters
				// payload_length as a separate term.
				uint PacketLength = 0;
				// Each collection gets a payload array of the same length, so slot i always
				// belongs to child i; an empty collection gives an empty array and adds only its
				// count field later, while a null collection throws on Length and is caught.
				C1Packet.SPayload[] InputsPayload = new C1Packet.SPayload[this._Inputs.Length];
				for (int i=0; i<this._Inputs.Length; ++i)
				{
					// Uses & rather than &&, so every child's GetPayloadData still runs and every
					// slot gets filled even after an earlier child has failed; the combined flag
					// is only checked once all the gathering loops have finished.
					bSuccess &= this._Inputs[i].GetPayloadData(out InputsPayload[i]);
					// The header length is added even when the child just reported failure; the
					// sum is then unused because the method returns before allocating. Example:
					// three inputs of 20, 20 and 24 bytes add 64 to PacketLength.
					PacketLength += InputsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] MicrophonesPayload = new C1Packet.SPayload[this._Microphones.Length];
				for (int i=0; i<this._Microphones.Length; ++i)
				{
					// The order of these gathering loops does not affect the bytes; only the order
					// of the write blocks below decides the layout. So a new collection needs a
					// loop here, a sizeof(uint) term in payload_length and a write block at its
					// place in the sequence.
					bSuccess &= this._Microphones[i].GetPayloadData(out MicrophonesPayload[i]);
					PacketLength += MicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] OutputsPayload = new C1Packet.SPayload[this._Outputs.Length];
				for (int i=0; i<this._Outputs.Length; ++i)
				{
					bSuccess &= this._Outputs[i].GetPayloadData(out OutputsPayload[i]);
					PacketLength += OutputsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] TelcoReceivesPayload = new C1Packet.SPayload[this._TelcoReceives.Length];
				for (int i=0; i<this._TelcoReceives.Length; ++i)
				{
					// Every gathering block below follows the same shape: call each child, fold
					// its flag into bSuccess, add its header length to PacketLength. The only
					// difference between blocks is the collection they walk.
					bSuccess &= this._TelcoReceives[i].GetPayloadData(out TelcoReceivesPayload[i]);
					PacketLength += TelcoReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] TelcoTransmitsPayload = new C1Packet.SPayload[this._TelcoTransmits.Length];
				for (int i=0; i<this._TelcoTransmits.Length; ++i)
				{
					bSuccess &= this._TelcoTransmits[i].GetPayloadData(out TelcoTransmitsPayload[i]);
					PacketLength += TelcoTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] SkypeTransmitsPayload = new C1Packet.SPayload[this._SkypeTransmits.Length];
				for (int i=0; i<this._SkypeTransmits.Length; ++i)
				{
					bSuccess &= this._SkypeTransmits[i].GetPayloadData(out SkypeTransmitsPayload[i]);
					PacketLength += SkypeTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] VoipTransmitsPayload = new C1Packet.SPayload[this._VoipTransmits.Length];
				for (int i=0; i<this._VoipTransmits.Length; ++i)
				{
					bSuccess &= this._VoipTransmits[i].GetPayloadData(out VoipTransmitsPayload[i]);
					PacketLength += VoipTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] UsbTransmitsPayload = new C1Packet.SPayload[this._UsbTransmits.Length];
				for (int i=0; i<this._UsbTransmits.Length; ++i)
				{
					bSuccess &= this._UsbTransmits[i].GetPayloadData(out UsbTransmitsPayload[i]);
					PacketLength += UsbTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] ProcBlocksPayload = new C1Packet.SPayload[this._ProcBlocks.Length];
				for (int i=0; i<this._ProcBlocks.Length; ++i)
				{
					bSuccess &= this._ProcBlocks[i].GetPayloadData(out ProcBlocksPayload[i]);
					PacketLength += ProcBlocksPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] FadersPayload = new C1Packet.SPayload[this._Faders.Length];
				for (int i=0; i<this._Faders.Length; ++i)
				{
					bSuccess &= this._Faders[i].GetPayloadData(out FadersPayload[i]);
					PacketLength += FadersPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] UsbReceivesPayload = new C1Packet.SPayload[this._UsbReceives.Length];
				for (int i=0; i<this._UsbReceives.Length; ++i)
				{
					bSuccess &= this._UsbReceives[i].GetPayloadData(out UsbReceivesPayload[i]);
					PacketLength += UsbReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] SkypeReceivesPayload = new C1Packet.SPayload[this._SkypeReceives.Length];
				for (int i=0; i<this._SkypeReceives.Length; ++i)
				{
					bSuccess &= this._SkypeReceives[i].GetPayloadData(out SkypeReceivesPayload[i]);
					PacketLength += SkypeReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] VoipReceivesPayload = new C1Packet.SPayload[this._VoipReceives.Length];
				for (int i=0; i<this._VoipReceives.Length; ++i)
				{
					bSuccess &= this._VoipReceives[i].GetPayloadData(out VoipReceivesPayload[i]);
					PacketLength += VoipReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] SpeakerOutputPayload = new C1Packet.SPayload[this._SpeakerOutput.Length];
				for (int i=0; i<this._SpeakerOutput.Length; ++i)
				{
					bSuccess &= this._SpeakerOutput[i].GetPayloadData(out SpeakerOutputPayload[i]);
					PacketLength += SpeakerOutputPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] BeamFormingMicrophonesPayload = new C1Packet.SPayload[this._BeamFormingMicrophones.Length];
				for (int i=0; i<this._BeamFormingMicrophones.Length; ++i)
				{
					bSuccess &= this._BeamFormingMicrophones[i].GetPayloadData(out BeamFormingMicrophonesPayload[i]);
					PacketLength += BeamFormingMicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] GatingGroupPropsObjsPayload = new C1Packet.SPayload[this._GatingGroupPropsObjs.Length];
				for (int i=0; i<this._GatingGroupPropsObjs.Length; ++i)
				{
					bSuccess &= this._GatingGroupPropsObjs[i].GetPayloadData(out GatingGroupPropsObjsPayload[i]);
					PacketLength += GatingGroupPropsObjsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] CrosspointsPayload = new C1Packet.SPayload[this._Crosspoints.Length];
				for (int i=0; i<this._Crosspoints.Length; ++i)
				{
					bSuccess &= this._Crosspoints[i].GetPayloadData(out CrosspointsPayload[i]);
					PacketLength += CrosspointsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] BasicMicrophonesPayload = new C1Packet.SPayload[this._BasicMicrophones.Length];
				for (int i=0; i<this._BasicMicrophones.Length; ++i)
				{
					bSuccess &= this._BasicMicrophones[i].GetPayloadData(out BasicMicrophonesPayload[i]);
					PacketLength += BasicMicrophonesPayload[i].Header.PayloadLength;
				}
				// LocationID is a single object, not an array, so it has no loop, no entry in
				// PacketLength and no count field in the output.
				C1Packet.SPayload LocationID;
				// Its result still feeds bSuccess, so a failing LocationID blocks the whole
				// payload just as a failing array child does.
				bSuccess &= this._LocationID.GetPayloadData(out LocationID);
				// Gathering resumes with the remaining collections; in the output, all of these
				// groups are written after the LocationID bytes.
				C1Packet.SPayload[] DanteInputPayload = new C1Packet.SPayload[this._DanteInput.Length];
				for (int i=0; i<this._DanteInput.Length; ++i)
				{
					bSuccess &= this._DanteInput[i].GetPayloadData(out DanteInputPayload[i]);
					PacketLength += DanteInputPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] AECRefsPayload = new C1Packet.SPayload[this._AECRefs.Length];
				for (int i=0; i<this._AECRefs.Length; ++i)
				{
					bSuccess &= this._AECRefs[i].GetPayloadData(out AECRefsPayload[i]);
					PacketLength += AECRefsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] EventActionsPayload = new C1Packet.SPayload[this._EventActions.Length];
				for (int i=0; i<this._EventActions.Length; ++i)
				{
					bSuccess &= this._EventActions[i].GetPayloadData(out EventActionsPayload[i]);
					PacketLength += EventActionsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] OutputGRsPayload = new C1Packet.SPayload[this._OutputGRs.Length];
				for (int i=0; i<this._OutputGRs.Length; ++i)
				{
					bSuccess &= this._OutputGRs[i].GetPayloadData(out OutputGRsPayload[i]);
					PacketLength += OutputGRsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] ConvergeMatrixEventsPayload = new C1Packet.SPayload[this._ConvergeMatrixEvents.Length];
				for (int i=0; i<this._ConvergeMatrixEvents.Length; ++i)
				{
					bSuccess &= this._ConvergeMatrixEvents[i].GetPayloadData(out ConvergeMatrixEventsPayload[i]);
					PacketLength += ConvergeMatrixEventsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] DanteOutputPayload = new C1Packet.SPayload[this._DanteOutput.Length];
				for (int i=0; i<this._DanteOutput.Length; ++i)
				{
					bSuccess &= this._DanteOutput[i].GetPayloadData(out DanteOutputPayload[i]);
					PacketLength += DanteOutputPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] StandardMicrophonePayload = new C1Packet.SPayload[this._StandardMicrophone.Length];
				for (int i=0; i<this._StandardMicrophone.Length; ++i)
				{
					bSuccess &= this._StandardMicrophone[i].GetPayloadData(out StandardMicrophonePayload[i]);
					PacketLength += StandardMicrophonePayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] OutputRefCustomPropsArrayPayload = new C1Packet.SPayload[this._OutputRefCustomPropsArray.Length];
				for (int i=0; i<this._OutputRefCustomPropsArray.Length; ++i)
				{
					bSuccess &= this._OutputRefCustomPropsArray[i].GetPayloadData(out OutputRefCustomPropsArrayPayload[i]);
					PacketLength += OutputRefCustomPropsArrayPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] OutputRefPropsArrayPayload = new C1Packet.SPayload[this._OutputRefPropsArray.Length];
				for (int i=0; i<this._OutputRefPropsArray.Length; ++i)
				{
					bSuccess &= this._OutputRefPropsArray[i].GetPayloadData(out OutputRefPropsArrayPayload[i]);
					PacketLength += OutputRefPropsArrayPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] DialogMicrophonesPayload = new C1Packet.SPayload[this._DialogMicrophones.Length];
				for (int i=0; i<this._DialogMicrophones.Length; ++i)
				{
					bSuccess &= this._DialogMicrophones[i].GetPayloadData(out DialogMicrophonesPayload[i]);
					PacketLength += DialogMicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] UsbReceiveExpsPayload = new C1Packet.SPayload[this._UsbReceiveExps.Length];
				for (int i=0; i<this._UsbReceiveExps.Length; ++i)
				{
					bSuccess &= this._UsbReceiveExps[i].GetPayloadData(out UsbReceiveExpsPayload[i]);
					PacketLength += UsbReceiveExpsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] UsbTransmitExpsPayload = new C1Packet.SPayload[this._UsbTransmitExps.Length];
				for (int i=0; i<this._UsbTransmitExps.Length; ++i)
				{
					bSuccess &= this._UsbTransmitExps[i].GetPayloadData(out UsbTransmitExpsPayload[i]);
					PacketLength += UsbTransmitExpsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleAuxReceivesPayload = new C1Packet.SPayload[this._HuddleAuxReceives.Length];
				for (int i=0; i<this._HuddleAuxReceives.Length; ++i)
				{
					bSuccess &= this._HuddleAuxReceives[i].GetPayloadData(out HuddleAuxReceivesPayload[i]);
					PacketLength += HuddleAuxReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleAuxTransmitsPayload = new C1Packet.SPayload[this._HuddleAuxTransmits.Length];
				for (int i=0; i<this._HuddleAuxTransmits.Length; ++i)
				{
					bSuccess &= this._HuddleAuxTransmits[i].GetPayloadData(out HuddleAuxTransmitsPayload[i]);
					PacketLength += HuddleAuxTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleMicrophonesPayload = new C1Packet.SPayload[this._HuddleMicrophones.Length];
				for (int i=0; i<this._HuddleMicrophones.Length; ++i)
				{
					bSuccess &= this._HuddleMicrophones[i].GetPayloadData(out HuddleMicrophonesPayload[i]);
					PacketLength += HuddleMicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleOutputsPayload = new C1Packet.SPayload[this._HuddleOutputs.Length];
				for (int i=0; i<this._HuddleOutputs.Length; ++i)
				{
					bSuccess &= this._HuddleOutputs[i].GetPayloadData(out HuddleOutputsPayload[i]);
					PacketLength += HuddleOutputsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleLineInputsPayload = new C1Packet.SPayload[this._HuddleLineInputs.Length];
				for (int i=0; i<this._HuddleLineInputs.Length; ++i)
				{
					bSuccess &= this._HuddleLineInputs[i].GetPayloadData(out HuddleLineInputsPayload[i]);
					PacketLength += HuddleLineInputsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleSpeakerOutputsPayload = new C1Packet.SPayload[this._HuddleSpeakerOutputs.Length];
				for (int i=0; i<this._HuddleSpeakerOutputs.Length; ++i)
				{
					bSuccess &= this._HuddleSpeakerOutputs[i].GetPayloadData(out HuddleSpeakerOutputsPayload[i]);
					PacketLength += HuddleSpeakerOutputsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] BluetoothReceivesPayload = new C1Packet.SPayload[this._BluetoothReceives.Length];
				for (int i=0; i<this._BluetoothReceives.Length; ++i)
				{
					bSuccess &= this._BluetoothReceives[i].GetPayloadData(out BluetoothReceivesPayload[i]);
					PacketLength += BluetoothReceivesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] BluetoothTransmitsPayload = new C1Packet.SPayload[this._BluetoothTransmits.Length];
				for (int i=0; i<this._BluetoothTransmits.Length; ++i)
				{
					bSuccess &= this._BluetoothTransmits[i].GetPayloadData(out BluetoothTransmitsPayload[i]);
					PacketLength += BluetoothTransmitsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] HuddleProcBlocksPayload = new C1Packet.SPayload[this._HuddleProcBlocks.Length];
				for (int i=0; i<this._HuddleProcBlocks.Length; ++i)
				{
					bSuccess &= this._HuddleProcBlocks[i].GetPayloadData(out HuddleProcBlocksPayload[i]);
					PacketLength += HuddleProcBlocksPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] CTBeamformingMicrophonesPayload = new C1Packet.SPayload[this._CTBeamformingMicrophones.Length];
				for (int i=0; i<this._CTBeamformingMicrophones.Length; ++i)
				{
					bSuccess &= this._CTBeamformingMicrophones[i].GetPayloadData(out CTBeamformingMicrophonesPayload[i]);
					PacketLength += CTBeamformingMicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] CTDBeamformingMicrophonesPayload = new C1Packet.SPayload[this._CTDBeamformingMicrophones.Length];
				for (int i=0; i<this._CTDBeamformingMicrophones.Length; ++i)
				{
					bSuccess &= this._CTDBeamformingMicrophones[i].GetPayloadData(out CTDBeamformingMicrophonesPayload[i]);
					PacketLength += CTDBeamformingMicrophonesPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] MixerBlockPayload = new C1Packet.SPayload[this._MixerBlock.Length];
				for (int i=0; i<this._MixerBlock.Length; ++i)
				{
					bSuccess &= this._MixerBlock[i].GetPayloadData(out MixerBlockPayload[i]);
					PacketLength += MixerBlockPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload[] CTSpeakerOutputPayload = new C1Packet.SPayload[this._CTSpeakerOutput.Length];
				for (int i=0; i<this._CTSpeakerOutput.Length; ++i)
				{
					bSuccess &= this._CTSpeakerOutput[i].GetPayloadData(out CTSpeakerOutputPayload[i]);
					PacketLength += CTSpeakerOutputPayload[i].Header.PayloadLength;
				}
				// MixerBlockGroup is the last collection gathered and also the last group written
				// before AppendNewerPayload gets the buffer.
				C1Packet.SPayload[] MixerBlockGroupPayload = new C1Packet.SPayload[this._MixerBlockGroup.Length];
				for (int i=0; i<this._MixerBlockGroup.Length; ++i)
				{
					bSuccess &= this._MixerBlockGroup[i].GetPayloadData(out MixerBlockGroupPayload[i]);
					PacketLength += MixerBlockGroupPayload[i].Header.PayloadLength;
				}
				// Because every child has already been asked, a failure anywhere stops here before
				// any buffer is allocated, and payload keeps only what InitPayload put into it.
				if (!bSuccess)
					return false;
				// Write cursor into payload.Payload; each write below advances it by exactly the
				// bytes that payload_length reserved for that field.
				uint offset = 0;
				// Sum of the name payload, 4 bytes of ID, 1 byte for the bool flag, 4 bytes for
				// each collection count (18 before LocationID, 26 after), the LocationID payload
				// and the child total. Example: a 12-byte name, a 6-byte LocationID and all
				// collections empty give 12 + 4 + 1 + 176 + 6 = 199 bytes.
				uint payload_length = UniqueName.Header.PayloadLength +
					sizeof(uint) + //ID
					sizeof(bool) + //IsActive
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					LocationID.Header.PayloadLength +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					sizeof(uint) +
					PacketLength;
				// Allocated once at its final size; if a write below would run past the end,
				// Array.CopyTo throws, and the catch reports failure rather than returning a
				// half-written buffer as success.
				payload.Payload = new byte[payload_length];
				// PayloadToByteArray serializes the name sub-payload, and the cursor then moves by
				// its header's PayloadLength. That length and the array length must agree, or
				// every later field lands away from where the size expression placed it.
				C1Packet.PayloadToByteArray(UniqueName).CopyTo(payload.Payload, offset);
				offset += UniqueName.Header.PayloadLength;
				// BitConverter produces bytes in the host's native order, which is little-endian
				// on most platforms, so the low byte of the ID comes first there.
				BitConverter.GetBytes(this._Config.ID).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				// BitConverter.GetBytes for a bool yields a single byte, 1 or 0, which matches the
				// sizeof(bool) step that follows and the one byte reserved in payload_length.
				BitConverter.GetBytes(this._Config.IsActive).CopyTo(payload.Payload, (long)offset);
				// With a 12-byte name payload, the ID occupies offsets 12 to 15, the flag sits at
				// 16, and the inputs count starts at 17.
				offset += sizeof(bool);
				// The count written here comes from the separate _InputsCount field, not from
				// _Inputs.Length, which sized the payload array; payload_length reserves four
				// bytes for it either way.
				BitConverter.GetBytes(this._InputsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				// Child payloads are copied back to back, in array order, straight after the
				// count. With inputs of 20, 20 and 24 bytes after a count at 17, the children
				// start at 21, 41 and 61, and the microphones count starts at 85.
				for (int i=0; i<InputsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(InputsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += InputsPayload[i].Header.PayloadLength;
				}
				// The same count-then-children layout repeats for each collection below, and the
				// order of these write blocks is the order of the groups in the buffer.
				BitConverter.GetBytes(this._MicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<MicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(MicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += MicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._OutputsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<OutputsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(OutputsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += OutputsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._TelcoReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<TelcoReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(TelcoReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += TelcoReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._TelcoTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<TelcoTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(TelcoTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += TelcoTransmitsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._SkypeTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<SkypeTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(SkypeTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += SkypeTransmitsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._VoipTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<VoipTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(VoipTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += VoipTransmitsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._UsbTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<UsbTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(UsbTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += UsbTransmitsPayload[i].Header.PayloadLength;
				}
				// Write blocks only read the payload arrays filled in the first pass; no child's
				// GetPayloadData is called again here, so the bytes match the lengths that were
				// summed.
				BitConverter.GetBytes(this._ProcBlocksCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<ProcBlocksPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(ProcBlocksPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += ProcBlocksPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._FadersCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<FadersPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(FadersPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += FadersPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._UsbReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<UsbReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(UsbReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += UsbReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._SkypeReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<SkypeReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(SkypeReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += SkypeReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._VoipReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<VoipReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(VoipReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += VoipReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._SpeakerOutputCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<SpeakerOutputPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(SpeakerOutputPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += SpeakerOutputPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._BeamFormingMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<BeamFormingMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(BeamFormingMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += BeamFormingMicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._GatingGroupPropsObjsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<GatingGroupPropsObjsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(GatingGroupPropsObjsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += GatingGroupPropsObjsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._CrosspointsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<CrosspointsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(CrosspointsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += CrosspointsPayload[i].Header.PayloadLength;
				}
				// BasicMicrophones closes the first run of 18 count-plus-children groups; the next
				// bytes belong to LocationID.
				BitConverter.GetBytes(this._BasicMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<BasicMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(BasicMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += BasicMicrophonesPayload[i].Header.PayloadLength;
				}
				// LocationID is written raw, with no count before it, between the BasicMicrophones
				// children and the DanteInput count. The cursor advances by its header length, the
				// same term payload_length used for it.
				C1Packet.PayloadToByteArray(LocationID).CopyTo(payload.Payload, (long)offset);
				offset += LocationID.Header.PayloadLength;
				// DanteInput opens the second run of count-plus-children groups, which continues
				// without a break through MixerBlockGroup; that run accounts for the 26 trailing
				// sizeof(uint) terms in payload_length.
				BitConverter.GetBytes(this._DanteInputCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<DanteInputPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(DanteInputPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += DanteInputPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._AECRefsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<AECRefsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(AECRefsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += AECRefsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._EventActionsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<EventActionsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(EventActionsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += EventActionsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._OutputGRsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<OutputGRsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(OutputGRsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += OutputGRsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._ConvergeMatrixEventsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<ConvergeMatrixEventsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(ConvergeMatrixEventsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += ConvergeMatrixEventsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._DanteOutputCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<DanteOutputPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(DanteOutputPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += DanteOutputPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._StandardMicrophoneCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<StandardMicrophonePayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(StandardMicrophonePayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += StandardMicrophonePayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._OutputRefCustomPropsArrayCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<OutputRefCustomPropsArrayPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(OutputRefCustomPropsArrayPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += OutputRefCustomPropsArrayPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._OutputRefPropsArrayCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<OutputRefPropsArrayPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(OutputRefPropsArrayPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += OutputRefPropsArrayPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._DialogMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<DialogMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(DialogMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += DialogMicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._UsbReceiveExpsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<UsbReceiveExpsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(UsbReceiveExpsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += UsbReceiveExpsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._UsbTransmitExpsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<UsbTransmitExpsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(UsbTransmitExpsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += UsbTransmitExpsPayload[i].Header.PayloadLength;
				}
				// The Huddle, Bluetooth, CT and Mixer groups that follow use the same
				// count-then-children pattern; moving any of these blocks changes the byte layout
				// even though payload_length stays the same.
				BitConverter.GetBytes(this._HuddleAuxReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleAuxReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleAuxReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleAuxReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleAuxTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleAuxTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleAuxTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleAuxTransmitsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleMicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleOutputsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleOutputsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleOutputsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleOutputsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleLineInputsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleLineInputsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleLineInputsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleLineInputsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleSpeakerOutputsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleSpeakerOutputsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleSpeakerOutputsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleSpeakerOutputsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._BluetoothReceivesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<BluetoothReceivesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(BluetoothReceivesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += BluetoothReceivesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._BluetoothTransmitsCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<BluetoothTransmitsPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(BluetoothTransmitsPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += BluetoothTransmitsPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._HuddleProcBlocksCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<HuddleProcBlocksPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(HuddleProcBlocksPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += HuddleProcBlocksPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._CTBeamformingMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<CTBeamformingMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(CTBeamformingMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += CTBeamformingMicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._CTDBeamformingMicrophonesCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<CTDBeamformingMicrophonesPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(CTDBeamformingMicrophonesPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += CTDBeamformingMicrophonesPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._MixerBlockCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<MixerBlockPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(MixerBlockPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += MixerBlockPayload[i].Header.PayloadLength;
				}
				BitConverter.GetBytes(this._CTSpeakerOutputCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<CTSpeakerOutputPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(CTSpeakerOutputPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += CTSpeakerOutputPayload[i].Header.PayloadLength;
				}
				// Last count field covered by payload_length; once this group's loop ends, the
				// cursor has used every reserved byte and nothing more is written into this array.
				BitConverter.GetBytes(this._MixerBlockGroupCount).CopyTo(payload.Payload, (long)offset);
				offset += sizeof(uint);
				for (int i=0; i<MixerBlockGroupPayload.Length;++i)
				{
					C1Packet.PayloadToByteArray(MixerBlockGroupPayload[i]).CopyTo(payload.Payload, (long)offset);
					offset += MixerBlockGroupPayload[i].Header.PayloadLength;
				}
				// AppendNewerPayload receives the finished buffer, and its return value replaces
				// payload.Payload, so anything it adds follows the MixerBlockGroup data and lies
				// outside payload_length.
				payload.Payload = AppendNewerPayload(payload.Payload);
				// Called last, after the buffer is final, so whatever it computes from payload
				// reflects the appended buffer rather than the payload_length total.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, such as from a null collection, a null child or a copy past the
				// buffer end, is swallowed here; payload may then hold a partly written buffer,
				// and only the false result marks it unusable.
				bSuccess = false;
			}
			// True only when every child and LocationID succeeded and both passes, the append and
			// the length calculation finished without throwing.
			return bSuccess;
		}
	}
}
