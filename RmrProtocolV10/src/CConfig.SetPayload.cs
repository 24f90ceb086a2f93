/*
 * Rebuilds a CConfig from a config-type SPayload by walking its byte array with one running
 * offset. A nested name payload, a 4-byte ID and a 1-byte active flag come first. After them comes
 * a long fixed run of sections, each a 4-byte element count followed by that many nested payloads,
 * with one uncounted location payload in the middle. C1Packet.ByteArrayToPayload cuts out each
 * nested payload and advances the shared offset, and a freshly constructed element's own
 * SetPayloadData parses it, getting the same isCopy and sendNotifications flags. ReadElementCount
 * reads and bounds-checks every count, and ReadNewerPayload consumes whatever follows the last
 * section.
 */
using System;
using System.ComponentModel;
using System.Text;
using SPayload = RmrProtocol_V10.C1Packet.SPayload;

namespace RmrProtocol_V10 {
    public partial class CConfig : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Returns true only if every step succeeds. When isCopy is true, Name, ID and LocationID
        /// are left as they are but still read, so the offset stays aligned; all other fields and
        /// arrays are replaced either way. Parse errors end up as a false return via the catch
        /// block rather than as exceptions.
        /// </summary>
        public virtual bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true) {
            // A payload of any other type is rejected before any state is touched, so nothing is
            // changed and no flag is altered.
            if (payload.Header.PayloadType != PayloadTypes._kPT_Config)
                return false;

            // Starts true and is only ever cleared, so a single failing element or a failing
            // ReadNewerPayload call makes the whole call report false.
            bool successful = true;
            try {
                // With notifications suppressed, the instance flag _SendNotification stays false
                // for the whole parse and is set back to true on both the normal and the exception
                // path. When sendNotifications is true, the flag is left as it was.
                if (!sendNotifications)
                    _SendNotification = false;

                // Single cursor into payload.Payload shared by every read. ByteArrayToPayload
                // moves it forward through its ref parameter, while fixed-size reads move it by
                // hand, so every read depends on all earlier ones having advanced it exactly.
                uint offset = 0;

                // The name is itself a nested payload, whose bytes are decoded as UTF-8. It is
                // read even for a copy so the offset moves past it.
                SPayload name = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                if (!isCopy)
                    Name = Encoding.UTF8.GetString(name.Payload);
                // ID is four bytes read with BitConverter in the machine's byte order. The offset
                // advances by 4 after this guard, so a copy skips the bytes without storing them
                // and later fields stay aligned.
                if (!isCopy)
                    this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                offset += 4;
                // One byte; BitConverter.ToBoolean treats any nonzero byte as true. Unlike Name
                // and ID, this is applied to copies too.
                this.IsActive = BitConverter.ToBoolean(payload.Payload, (int)offset);
                offset += 1;
                // If the ID starts at offset N, the active flag sits at N+4 and this count
                // occupies N+5 to N+8, so the first input payload starts at N+9. ReadElementCount
                // does not move the offset, which is why each count read is followed by offset +=
                // 4.
                _InputsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                // The old array is replaced by a new one of exactly the counted size; a count of
                // zero gives an empty array rather than null.
                this._Inputs = new CInput[this._InputsCount];
                // Example: a count of 2 allocates two slots and consumes the next two nested
                // payloads, one per CInput.
                for (int i = 0; i < this._InputsCount; ++i) {

                    SPayload _input = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Inputs[i] = new CInput();
                    // On the first element that fails, the loop stops, the remaining slots of this
                    // array stay null and successful becomes false. Every later section repeats
                    // this count, allocate, parse and break pattern.
                    if (!this.Inputs[i].SetPayloadData(_input, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Microphones follow the inputs. Each section is read only after the previous
                // one's last element, so inserting, removing or reordering any section shifts
                // every later read.
                _MicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._Microphones = new CMicrophone[this._MicrophonesCount];
                for (int i = 0; i < this._MicrophonesCount; ++i) {

                    SPayload _microphone = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Microphones[i] = new CMicrophone();
                    if (!this.Microphones[i].SetPayloadData(_microphone, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Outputs come third among the counted sections.
                _OutputsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._Outputs = new COutput[this._OutputsCount];
                for (int i = 0; i < this._OutputsCount; ++i) {

                    SPayload _output = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Outputs[i] = new COutput();
                    if (!this.Outputs[i].SetPayloadData(_output, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Telco receive elements, each parsed by its own CTelcoReceive.SetPayloadData from
                // the nested payload cut out below.
                _TelcoReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._TelcoReceives = new CTelcoReceive[this._TelcoReceivesCount];
                for (int i = 0; i < this._TelcoReceivesCount; ++i) {

                    SPayload _telcoReceive = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.TelcoReceives[i] = new CTelcoReceive();
                    if (!this.TelcoReceives[i].SetPayloadData(_telcoReceive, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Telco transmits precede the two transmit sections that share the CVoipTransmit
                // element type.
                _TelcoTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._TelcoTransmits = new CTelcoTransmit[this._TelcoTransmitsCount];
                for (int i = 0; i < this._TelcoTransmitsCount; ++i) {

                    SPayload _telcoTransmit = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.TelcoTransmits[i] = new CTelcoTransmit();
                    if (!this.TelcoTransmits[i].SetPayloadData(_telcoTransmit, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // The elements here are CVoipTransmit, the same type used for VoipTransmits just
                // below; the two are kept in separate arrays with separate counts.
                _SkypeTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._SkypeTransmits = new CVoipTransmit[this._SkypeTransmitsCount];
                for (int i = 0; i < this._SkypeTransmitsCount; ++i) {

                    SPayload _skypeTransmit = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.SkypeTransmits[i] = new CVoipTransmit();
                    if (!this.SkypeTransmits[i].SetPayloadData(_skypeTransmit, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Second CVoipTransmit section, read right after the SkypeTransmits one.
                _VoipTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._VoipTransmits = new CVoipTransmit[this._VoipTransmitsCount];
                for (int i = 0; i < this._VoipTransmitsCount; ++i) {

                    SPayload _voipTransmits = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.VoipTransmits[i] = new CVoipTransmit();
                    if (!this.VoipTransmits[i].SetPayloadData(_voipTransmits, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // USB transmits, then processing blocks and faders, all in the same layout.
                _UsbTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._UsbTransmits = new CUsbTransmit[this._UsbTransmitsCount];
                for (int i = 0; i < this._UsbTransmitsCount; ++i) {

                    SPayload _usbTransmits = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.UsbTransmits[i] = new CUsbTransmit();
                    if (!this.UsbTransmits[i].SetPayloadData(_usbTransmits, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Each CProcBlock is created with its parameterless constructor and filled
                // entirely from its own nested payload.
                _ProcBlocksCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._ProcBlocks = new CProcBlock[this._ProcBlocksCount];
                for (int i = 0; i < this._ProcBlocksCount; ++i) {

                    SPayload _procBlocks = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.ProcBlocks[i] = new CProcBlock();
                    if (!this.ProcBlocks[i].SetPayloadData(_procBlocks, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Fader section; its count is checked against the bytes left after its own count
                // field, like every other count.
                _FadersCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._Faders = new CFader[this._FadersCount];
                for (int i = 0; i < this._FadersCount; ++i) {

                    SPayload _faders = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Faders[i] = new CFader();
                    if (!this.Faders[i].SetPayloadData(_faders, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // USB receives; a later section fills UsbReceiveExps with a different element
                // type.
                _UsbReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._UsbReceives = new CUsbReceive[this._UsbReceivesCount];
                for (int i = 0; i < this._UsbReceivesCount; ++i) {

                    SPayload _usbReceives = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.UsbReceives[i] = new CUsbReceive();
                    if (!this.UsbReceives[i].SetPayloadData(_usbReceives, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Uses CVoipReceive elements, the same type as the VoipReceives section read next.
                _SkypeReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._SkypeReceives = new CVoipReceive[this._SkypeReceivesCount];
                for (int i = 0; i < this._SkypeReceivesCount; ++i) {

                    SPayload _skypeReceive = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.SkypeReceives[i] = new CVoipReceive();
                    if (!this.SkypeReceives[i].SetPayloadData(_skypeReceive, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Second CVoipReceive section.
                _VoipReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._VoipReceives = new CVoipReceive[this._VoipReceivesCount];
                for (int i = 0; i < this._VoipReceivesCount; ++i) {

                    SPayload _voipReceive = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.VoipReceives[i] = new CVoipReceive();
                    if (!this.VoipReceives[i].SetPayloadData(_voipReceive, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Singular field names here still hold an array sized by the count field, like
                // every other section.
                _SpeakerOutputCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._SpeakerOutput = new CSpeakerOutput[this._SpeakerOutputCount];
                for (int i = 0; i < this._SpeakerOutputCount; ++i) {

                    SPayload __SpeakerOutput = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.SpeakerOutput[i] = new CSpeakerOutput();
                    if (!this.SpeakerOutput[i].SetPayloadData(__SpeakerOutput, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Beamforming microphones; two later sections fill the separate CT and CTD
                // beamforming arrays.
                _BeamFormingMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._BeamFormingMicrophones = new CBeamFormingMicrophone[this._BeamFormingMicrophonesCount];
                for (int i = 0; i < this._BeamFormingMicrophonesCount; ++i) {

                    SPayload _microphone = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
                    if (!this.BeamFormingMicrophones[i].SetPayloadData(_microphone, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Gating group property objects, each parsed by CGatingGroupProps.SetPayloadData.
                _GatingGroupPropsObjsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._GatingGroupPropsObjs = new CGatingGroupProps[this._GatingGroupPropsObjsCount];
                for (int i = 0; i < this._GatingGroupPropsObjsCount; ++i) {

                    SPayload _ggroup = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.GatingGroupPropsObjs[i] = new CGatingGroupProps();
                    if (!this.GatingGroupPropsObjs[i].SetPayloadData(_ggroup, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Crosspoint section, read between the gating groups and the basic microphones.
                _CrosspointsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._Crosspoints = new CCrosspoint[this._CrosspointsCount];
                for (int i = 0; i < this._CrosspointsCount; ++i) {

                    SPayload _cp = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Crosspoints[i] = new CCrosspoint();
                    if (!this.Crosspoints[i].SetPayloadData(_cp, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Basic microphones are the last counted section before the single location
                // payload.
                _BasicMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._BasicMicrophones = new CBasicMicrophone[this._BasicMicrophonesCount];
                for (int i = 0; i < this._BasicMicrophonesCount; ++i) {

                    SPayload _mic = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.BasicMicrophones[i] = new CBasicMicrophone();
                    if (!this.BasicMicrophones[i].SetPayloadData(_mic, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // The location is one nested payload with no count prefix. It is always read so
                // the offset passes it, but LocationID parses it only for a non-copy, and its
                // return value has no effect on the method's result.
                SPayload location = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                if (!isCopy)
                    LocationID.SetPayloadData(location, isCopy, sendNotifications);
                // Counted sections resume with Dante inputs right after the location payload.
                _DanteInputCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._DanteInput = new CDanteInput[this._DanteInputCount];
                for (int i = 0; i < this._DanteInputCount; ++i) {

                    SPayload _d = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.DanteInput[i] = new CDanteInput();
                    if (!this.DanteInput[i].SetPayloadData(_d, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // The AEC reference elements are COutputRef objects.
                _AECRefsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._AECRefs = new COutputRef[this._AECRefsCount];
                for (int i = 0; i < this._AECRefsCount; ++i) {

                    SPayload _aec = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.AECRefs[i] = new COutputRef();
                    if (!this.AECRefs[i].SetPayloadData(_aec, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Event actions, parsed one nested payload each.
                _EventActionsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._EventActions = new CEventAction[this._EventActionsCount];
                for (int i = 0; i < this._EventActionsCount; ++i) {

                    SPayload _ea = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.EventActions[i] = new CEventAction();
                    if (!this.EventActions[i].SetPayloadData(_ea, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Output elements of type COutputGR.
                _OutputGRsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._OutputGRs = new COutputGR[this._OutputGRsCount];
                for (int i = 0; i < this._OutputGRsCount; ++i) {

                    SPayload _outputGR = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.OutputGRs[i] = new COutputGR();
                    if (!this.OutputGRs[i].SetPayloadData(_outputGR, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Converge matrix events, each parsed by CConvergeMatrixEvent.SetPayloadData.
                _ConvergeMatrixEventsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._ConvergeMatrixEvents = new CConvergeMatrixEvent[this._ConvergeMatrixEventsCount];
                for (int i = 0; i < this._ConvergeMatrixEventsCount; ++i) {

                    SPayload _convergeMatrixEvents = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.ConvergeMatrixEvents[i] = new CConvergeMatrixEvent();
                    if (!this.ConvergeMatrixEvents[i].SetPayloadData(_convergeMatrixEvents, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Dante outputs, separated from Dante inputs by several sections, so both
                // positions have to be kept as they are.
                _DanteOutputCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._DanteOutput = new CDanteOutput[this._DanteOutputCount];
                for (int i = 0; i < this._DanteOutputCount; ++i) {

                    SPayload _d = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.DanteOutput[i] = new CDanteOutput();
                    if (!this.DanteOutput[i].SetPayloadData(_d, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Standard microphones, in the same count-prefixed layout.
                _StandardMicrophoneCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._StandardMicrophone = new CStandardMicrophone[this._StandardMicrophoneCount];
                for (int i = 0; i < this._StandardMicrophoneCount; ++i) {
                    SPayload _stdMic = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.StandardMicrophone[i] = new CStandardMicrophone();
                    if (!this.StandardMicrophone[i].SetPayloadData(_stdMic, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Custom output reference properties come before the plain output reference
                // properties read next.
                _OutputRefCustomPropsArrayCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._OutputRefCustomPropsArray = new COutputRefCustomProps[this._OutputRefCustomPropsArrayCount];
                for (int i = 0; i < this._OutputRefCustomPropsArrayCount; ++i) {
                    SPayload _c = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.OutputRefCustomPropsArray[i] = new COutputRefCustomProps();
                    if (!this.OutputRefCustomPropsArray[i].SetPayloadData(_c, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Plain output reference property objects.
                _OutputRefPropsArrayCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._OutputRefPropsArray = new COutputRefProps[this._OutputRefPropsArrayCount];
                for (int i = 0; i < this._OutputRefPropsArrayCount; ++i) {
                    SPayload _p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.OutputRefPropsArray[i] = new COutputRefProps();
                    if (!this.OutputRefPropsArray[i].SetPayloadData(_p, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // From here on, each nested payload goes into a local named _, which is an
                // ordinary variable scoped to its loop body.
                _DialogMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._DialogMicrophones = new CDialogMicrophone[this._DialogMicrophonesCount];
                for (int i = 0; i < this._DialogMicrophonesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.DialogMicrophones[i] = new CDialogMicrophone();
                    if (!this.DialogMicrophones[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Expanded USB receive elements, kept apart from the UsbReceives array read
                // earlier.
                _UsbReceiveExpsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._UsbReceiveExps = new CUsbReceiveExp[this._UsbReceiveExpsCount];
                for (int i = 0; i < this._UsbReceiveExpsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.UsbReceiveExps[i] = new CUsbReceiveExp();
                    if (!this.UsbReceiveExps[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Expanded USB transmit elements, kept apart from the UsbTransmits array.
                _UsbTransmitExpsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._UsbTransmitExps = new CUsbTransmitExp[this._UsbTransmitExpsCount];
                for (int i = 0; i < this._UsbTransmitExpsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.UsbTransmitExps[i] = new CUsbTransmitExp();
                    if (!this.UsbTransmitExps[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Start of the run of Huddle sections: aux receives, aux transmits, microphones,
                // outputs, line inputs and speaker outputs, in that order.
                _HuddleAuxReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleAuxReceives = new CHuddleAuxReceive[this._HuddleAuxReceivesCount];
                for (int i = 0; i < this._HuddleAuxReceivesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleAuxReceives[i] = new CHuddleAuxReceive();
                    if (!this.HuddleAuxReceives[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle aux transmits.
                _HuddleAuxTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleAuxTransmits = new CHuddleAuxTransmit[this._HuddleAuxTransmitsCount];
                for (int i = 0; i < this._HuddleAuxTransmitsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleAuxTransmits[i] = new CHuddleAuxTransmit();
                    if (!this.HuddleAuxTransmits[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle microphones.
                _HuddleMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleMicrophones = new CHuddleMicrophone[this._HuddleMicrophonesCount];
                for (int i = 0; i < this._HuddleMicrophonesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleMicrophones[i] = new CHuddleMicrophone();
                    if (!this.HuddleMicrophones[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle outputs.
                _HuddleOutputsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleOutputs = new CHuddleOutput[this._HuddleOutputsCount];
                for (int i = 0; i < this._HuddleOutputsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleOutputs[i] = new CHuddleOutput();
                    if (!this.HuddleOutputs[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle line inputs.
                _HuddleLineInputsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleLineInputs = new CHuddleLineInput[this._HuddleLineInputsCount];
                for (int i = 0; i < this._HuddleLineInputsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleLineInputs[i] = new CHuddleLineInput();
                    if (!this.HuddleLineInputs[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle speaker outputs close the first run of Huddle sections.
                _HuddleSpeakerOutputsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleSpeakerOutputs = new CHuddleSpeakerOutput[this._HuddleSpeakerOutputsCount];
                for (int i = 0; i < this._HuddleSpeakerOutputsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleSpeakerOutputs[i] = new CHuddleSpeakerOutput();
                    if (!this.HuddleSpeakerOutputs[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Bluetooth receives, followed directly by Bluetooth transmits.
                _BluetoothReceivesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._BluetoothReceives = new CBluetoothReceive[this._BluetoothReceivesCount];
                for (int i = 0; i < this._BluetoothReceivesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.BluetoothReceives[i] = new CBluetoothReceive();
                    if (!this.BluetoothReceives[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Bluetooth transmits.
                _BluetoothTransmitsCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._BluetoothTransmits = new CBluetoothTransmit[this._BluetoothTransmitsCount];
                for (int i = 0; i < this._BluetoothTransmitsCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.BluetoothTransmits[i] = new CBluetoothTransmit();
                    if (!this.BluetoothTransmits[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Huddle processing blocks, stored apart from the ProcBlocks array.
                _HuddleProcBlocksCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._HuddleProcBlocks = new CHuddleProcBlock[this._HuddleProcBlocksCount];
                for (int i = 0; i < this._HuddleProcBlocksCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.HuddleProcBlocks[i] = new CHuddleProcBlock();
                    if (!this.HuddleProcBlocks[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // CT beamforming microphones, stored separately from BeamFormingMicrophones and
                // the CTD array.
                _CTBeamformingMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._CTBeamformingMicrophones = new CCTBeamFormingMicrophone[this._CTBeamformingMicrophonesCount];
                for (int i = 0; i < this._CTBeamformingMicrophonesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.CTBeamformingMicrophones[i] = new CCTBeamFormingMicrophone();
                    if (!this.CTBeamformingMicrophones[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // CTD beamforming microphones.
                _CTDBeamformingMicrophonesCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[this._CTDBeamformingMicrophonesCount];
                for (int i = 0; i < this._CTDBeamformingMicrophonesCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.CTDBeamformingMicrophones[i] = new CCTDBeamFormingMicrophone();
                    if (!this.CTDBeamformingMicrophones[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }
                // Mixer blocks; their groups are read two sections later.
                _MixerBlockCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._MixerBlock = new CMixerBlock[this._MixerBlockCount];
                for (int i = 0; i < this._MixerBlockCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.MixerBlock[i] = new CMixerBlock();
                    if (!this.MixerBlock[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // CT speaker outputs, separate from SpeakerOutput.
                _CTSpeakerOutputCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._CTSpeakerOutput = new CCTSpeakerOutput[this._CTSpeakerOutputCount];
                for (int i = 0; i < this._CTSpeakerOutputCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.CTSpeakerOutput[i] = new CCTSpeakerOutput();
                    if (!this.CTSpeakerOutput[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // Mixer block groups are the last counted section handled in this method.
                _MixerBlockGroupCount = ReadElementCount(payload.Payload, offset);
                offset += 4;
                this._MixerBlockGroup = new CMixerBlockGroup[this._MixerBlockGroupCount];
                for (int i = 0; i < this._MixerBlockGroupCount; ++i) {
                    SPayload _ = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.MixerBlockGroup[i] = new CMixerBlockGroup();
                    if (!this.MixerBlockGroup[i].SetPayloadData(_, isCopy, sendNotifications)) {
                        successful = false;
                        break;
                    }
                }

                // ReadNewerPayload continues from the offset left after the last section and may
                // advance it further. Its result is ANDed in, so it can turn a success into
                // failure but cannot undo an earlier failure.
                successful &= ReadNewerPayload(payload.Payload, ref offset, isCopy, sendNotifications);
                // Only when notifications were suppressed is the flag restored and a single
                // "Config" change raised in place of the per-property ones.
                if (!sendNotifications) {
                    _SendNotification = true;
                    OnPropertyChanged("Config");
                }

            } catch {
                // Any exception lands here and turns into false. This includes the FormatException
                // from ReadElementCount and the ArgumentException BitConverter raises when the
                // offset runs past the end of the data. Arrays and fields already replaced keep
                // their new contents, and no "Config" change is raised on this path.
                successful = false;
                // The flag is restored here too, so a failed parse does not leave notifications
                // switched off.
                if (!sendNotifications)
                    _SendNotification = true;
            }
            // False for a wrong payload type, a failed element, a failed ReadNewerPayload call or
            // any exception.
            return successful;
        }

        /// <summary>
        /// Reads a 4-byte count at offset without advancing it and rejects a count larger than the
        /// number of bytes left after the count field. Example: with 100 bytes of data and offset
        /// 20, 76 bytes remain, so a count of 76 passes and 77 throws. This check stops a corrupt
        /// count from allocating a huge array before any element is parsed.
        /// </summary>
        private static uint ReadElementCount(byte[] data, uint offset) {
            uint count = BitConverter.ToUInt32(data, (int)offset);
            // The right side is computed as long, so the subtraction is signed and cannot wrap
            // around the way uint arithmetic would. A count of zero always passes once the four
            // count bytes could be read.
            if (count > (long)data.Length - offset - 4)
                throw new FormatException("Element count exceeds the remaining payload length.");
            return count;
        }
    }
}
