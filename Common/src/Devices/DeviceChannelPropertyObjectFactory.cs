/*
 * Returns the settings object for one part of a device, such as a channel, an output reference, a
 * GPIO pin, a VoIP base or a Dante channel, given the product model and the part's kind and
 * position. For the TIMP, Huddle and Dialog360 models, each getter first calls
 * InitTimpLocIDDevice. Under a lock, that method creates the model's single static instance if it
 * is missing, stamps it with the caller's device ID and rewrites its counts from a new DeviceInfo.
 * The getter then reads the requested object from that instance. For the GreenRiver product IDs,
 * the channel getter and the two Dante getters build and resize their own two CGreenRiver
 * instances inline, outside that lock. All devices of one model share one instance, so its ID and
 * counts are those of the latest call, and every object handed out stays attached to it.
 */
namespace Common.Devices
{
    using RmrProtocol_V10;

    /// <summary>
    /// Hands out the settings object for one channel of a device, chosen by product model and
    /// channel kind. Each model has a single cached instance in a static field. That instance is
    /// created on first use and shared by every device of that model. Each lookup stamps it with
    /// the caller's device ID and re-reads its channel counts from the catalogue, so it always
    /// reflects the most recent caller. Unknown models and channel kinds a model does not have give
    /// null rather than an exception.
    /// </summary>
    public class DeviceChannelPropertyObjectFactory
    {
        /// <summary>
        /// Serves the three GreenRiver location ID product IDs in GetPropertyObject. It is a
        /// separate object from _greenRiverLocIDMaxDantes, so sizing one never changes the counts
        /// of the other.
        /// </summary>
        private static CGreenRiver _greenRiverLocIDDevice = null;
        /// <summary>
        /// Serves the GreenRiver product IDs in the two Dante getters. Its Dante counts include the
        /// maximum expansion card channels on top of the base channels, which
        /// _greenRiverLocIDDevice does not.
        /// </summary>
        private static CGreenRiver _greenRiverLocIDMaxDantes = null;
        /// <summary>
        /// The fields from here to _dialog360 hold one instance per model. InitTimpLocIDDevice
        /// creates each one under _lock the first time its model is asked for. They are private and
        /// nothing in this class sets them back to null, so once created an instance lives for the
        /// rest of the process.
        /// </summary>
        private static CTimp128T _timp128T = null;
        /// <summary>
        /// Serves product ID TS128. It has no VoIP, telephone or Dante counts, so
        /// GetCVoipBaseObject and both Dante getters give null for TS128. The channel, output
        /// reference and GPIO lookups read this field only after InitTimpLocIDDevice has created it
        /// and refreshed its counts.
        /// </summary>
        private static CTimp128 _timp128 = null;
        /// <summary>
        /// Serves product ID TS128D. Its Dante lists are read in two places: by
        /// GetDanteInputPropObject and GetDanteOutputPropObject, and by the ExpDanteInput and
        /// ExpDanteOutput kinds of GetPropertyObject. Both paths therefore reach the same objects.
        /// It has no VoIP base, so GetCVoipBaseObject gives null for this model.
        /// </summary>
        private static CTimp128D _timp128D = null;
        /// <summary>
        /// Serves product ID TS128TD. It is sized with both telephone and Dante counts but no VoIP
        /// counts. The Dante getters, the expansion Dante kinds and the telephone kinds all read
        /// it.
        /// </summary>
        private static CTimp128TD _timp128TD = null;
        /// <summary>
        /// Serves product ID TS128V. It is the instance whose first VoIP base GetCVoipBaseObject
        /// hands out for TS128V. It has no Dante counts, so the Dante getters give null for this
        /// model.
        /// </summary>
        private static CTimp128V _timp128V = null;
        /// <summary>
        /// Serves product ID TS128VD. It carries both VoIP and Dante counts, so GetCVoipBaseObject,
        /// both Dante getters, the channel lookup, the output reference lookup and the GPIO lookup
        /// all read it.
        /// </summary>
        private static CTimp128VD _timp128VD = null;
        /// <summary>
        /// Serves product ID TS120. Its sizing sets no output count, yet it still has output
        /// reference counts, so the output reference lookup serves it even though the Output
        /// channel kind gives null.
        /// </summary>
        private static CTimp120 _timp120 = null;
        /// <summary>
        /// Serves product ID TS48T.
        /// </summary>
        private static CTimp48T _timp48T = null;
        /// <summary>
        /// Serves product ID TSH12V, not a model with 48 in its product ID.
        /// </summary>
        private static CTimp48V _timp48V = null;
        /// <summary>
        /// Serves product ID TS128SR. It is sized with a standard microphone count instead of a
        /// microphone count. Its DspCore output reference lookup reads the device's own custom
        /// settings whatever pLinkDevID holds.
        /// </summary>
        private static CTimp128SR _timp128SR = null;
        /// <summary>
        /// Serves product ID TS128SRD. Both Dante getters read it for inputs and outputs.
        /// GetPropertyObject, however, serves only the output side as ExpDanteOutput, and
        /// ExpDanteInput gives null there.
        /// </summary>
        private static CTimp128SRD _timp128SRD = null;
        /// <summary>
        /// Serves product ID TS012. Its sizing sets neither microphone count, and GetPropertyObject
        /// gives null for both microphone kinds on this model.
        /// </summary>
        private static CTimp012 _timp012 = null;
        /// <summary>
        /// Serves product ID TSH48V2.
        /// </summary>
        private static CTimp128V2 _timp128V2 = null;
        /// <summary>
        /// Serves product ID TSH48V2D.
        /// </summary>
        private static CTimp128VD2 _timp128VD2 = null;
        /// <summary>
        /// Serves product ID TS128TV. It carries telephone and VoIP counts but no Dante counts, so
        /// it has a VoIP base but the Dante getters give null for it.
        /// </summary>
        private static CTimp128TV _timp128TV = null;
        /// <summary>
        /// Serves product ID TS128TVD. It carries telephone, VoIP and Dante counts, so every getter
        /// in this class except the GreenRiver-only paths can read it.
        /// </summary>
        private static CTimp128TVD _timp128TVD = null;
        /// <summary>
        /// Serves product ID TS48TV. It is one of the four instances whose sizing sets
        /// SpeakerOutputCount, alongside telephone and VoIP counts.
        /// </summary>
        private static CTimp48TV _timp48TV = null;
        /// <summary>
        /// Serves product ID TS48TVD. It is sized like TS48TV plus Dante counts, so it is reachable
        /// from the Dante getters as well as through its speaker output, telephone and VoIP kinds.
        /// </summary>
        private static CTimp48TVD _timp48TVD = null;
        /// <summary>
        /// Serves product IDs HUDL and Huddle. Its channel kinds are the Huddle ones, not the base
        /// microphone and output kinds.
        /// </summary>
        private static CHuddle _huddle = null;
        /// <summary>
        /// Serves only product ID DialogE360. It is sized with USB and Dialog360 microphone counts
        /// only.
        /// </summary>
        private static CDialog360 _dialog360 = null;

        #region Methods

        /// <summary>
        /// Returns a new CLocationID for the cached device of this model after stamping that device
        /// with IDofDevice. It returns null for the GreenRiver product IDs and for any model
        /// InitTimpLocIDDevice does not handle.
        /// </summary>
        public static CLocationID GetLocationIDofDeviceObject(DeviceInfo.ProductID productID, uint IDofDevice)
        {
            // Creating and sizing the cached instance is a side effect of this call, so later
            // lookups for the same model find the field already set.
            return InitTimpLocIDDevice(productID, IDofDevice);
        }

        /// <summary>
        /// Returns the first VoIP base of the cached device for this model, or null when the model
        /// has no VoIP. The returned object belongs to the shared instance, so every caller for the
        /// same model gets the same object.
        /// </summary>
        public static CVoipBase GetCVoipBaseObject(DeviceInfo.ProductID productID, uint IDOfDevice)
        {
            // Initialize timp data.
            CLocationID locationID = InitTimpLocIDDevice(productID, IDOfDevice);

            // By the time this switch runs, InitTimpLocIDDevice has already created the field for
            // every VoIP model. The product ID to field pairing is not one to one by name: TSH48V2
            // uses _timp128V2, TSH48V2D uses _timp128VD2 and TSH12V uses _timp48V.
            switch (productID)
            {
                // TS128V: just before this switch, InitTimpLocIDDevice refreshed the VoIP counts
                // of _timp128V from this product ID's catalogue entry. The base returned below
                // belongs to that sized instance.
                case DeviceInfo.ProductID.TS128V:
                    {
                        if (_timp128V == null)
                        {
                            _timp128V = new CTimp128V();
                        }

                        // The index is fixed at 0, so only the first VoIP base can be reached
                        // through this method whatever the device has.
                        return _timp128V.GetVoipBase(0);
                    }
                // TS128VD has VoIP as well as Dante. Only the VoIP side matters here, and its
                // Dante counts play no part in this lookup.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        if (_timp128VD == null)
                        {
                            _timp128VD = new CTimp128VD();
                        }

                        // Same fixed index 0 as TS128V: whatever VoipReceiveCount the catalogue
                        // gives this model, only base 0 is returned.
                        return _timp128VD.GetVoipBase(0);
                    }
                // The TSH48V2 product ID maps to _timp128V2, which InitTimpLocIDDevice sized from
                // the TSH48V2 catalogue entry, not from any TS128 entry.
                case DeviceInfo.ProductID.TSH48V2:
                    {
                        if (_timp128V2 == null)
                        {
                            _timp128V2 = new CTimp128V2();
                        }

                        // Returns base 0 of the shared _timp128V2, so two TSH48V2 devices asking
                        // here get the same object.
                        return _timp128V2.GetVoipBase(0);
                    }
                // The TSH48V2D product ID maps to _timp128VD2. Like TS128VD, this model carries
                // Dante counts as well, which do not affect this lookup.
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        if (_timp128VD2 == null)
                        {
                            _timp128VD2 = new CTimp128VD2();
                        }

                        return _timp128VD2.GetVoipBase(0);
                    }
                // The TSH12V product ID maps to _timp48V, the only VoIP model here whose field
                // name does not contain its own product code.
                case DeviceInfo.ProductID.TSH12V:
                    {
                        if (_timp48V == null)
                        {
                            _timp48V = new CTimp48V();
                        }

                        // Base 0 of _timp48V. Its sizing also set speaker output counts, which do
                        // not affect this lookup.
                        return _timp48V.GetVoipBase(0);
                    }
                // TS128TV is sized with both telephone and VoIP counts. Only the VoIP base is
                // reached here.
                case DeviceInfo.ProductID.TS128TV:
                    {
                        if (_timp128TV == null)
                        {
                            _timp128TV = new CTimp128TV();
                        }

                        return _timp128TV.GetVoipBase(0);
                    }
                // TS128TVD adds Dante to the TS128TV counts. Its VoIP base is read the same way.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        if (_timp128TVD == null)
                        {
                            _timp128TVD = new CTimp128TVD();
                        }

                        return _timp128TVD.GetVoipBase(0);
                    }
                // TS48TV carries speaker output, telephone and VoIP counts. Only its first VoIP
                // base is returned.
                case DeviceInfo.ProductID.TS48TV:
                    {
                        if (_timp48TV == null)
                        {
                            _timp48TV = new CTimp48TV();
                        }

                        return _timp48TV.GetVoipBase(0);
                    }
                // TS48TVD, the last VoIP model in this switch, maps to _timp48TVD.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        if (_timp48TVD == null)
                        {
                            _timp48TVD = new CTimp48TVD();
                        }

                        // Every VoIP case ends in the same GetVoipBase(0) call on its own model's
                        // instance. A new VoIP model needs a case of this shape here, or it falls
                        // to the null default.
                        return _timp48TVD.GetVoipBase(0);
                    }
                // Models without VoIP give null here. That covers TS128, TS128T, TS128D, TS128TD,
                // TS120, TS48T, the SR models, TS012, HUDL, DialogE360 and the GreenRiver IDs,
                // even though the call above may still have created and stamped their instance.
                default:
                    {
                        // Callers must check for null. A non-VoIP model gives null even though
                        // InitTimpLocIDDevice has already stamped its instance with IDOfDevice.
                        return null;
                    }
            }
        }

        /// <summary>
        /// Looks up one channel settings object. For plain kinds, connectorIndex picks the channel.
        /// For accessory kinds (CT2, CT beamforming, Bluetooth, Dialog360), connectorIndex picks
        /// the attached accessory and index picks the channel inside it. Index is ignored for every
        /// other kind and defaults to 0. The result is null when the model is unknown or does not
        /// have that kind. Apart from the GreenRiver Microphone and Output cases, the object
        /// returned is owned by the shared cached instance, so changes to it are seen by every
        /// later caller for the same model.
        /// </summary>
        public static IRChannel GetPropertyObject(DeviceInfo.ProductID productID, uint IDOfDevice, ERoutableType routableType, ushort connectorIndex, ushort index = 0)
        {
            // Every model case except GreenRiver calls InitTimpLocIDDevice before it reads its
            // field. That call is what guarantees the field is not null. A new case that left the
            // call out would dereference a null field on the first lookup for its model.
            switch (productID)
            {
                // All three GreenRiver product IDs share one instance, which is resized from the
                // productID of each call. A lookup under one ID therefore changes the counts on
                // the same instance that lookups under the other two IDs use.
                case DeviceInfo.ProductID.GreenRiverLocationIDDevice:
                // GreenRiverLocationIDMaxDanteDevice shares this body. Its counts come from its
                // own catalogue entry because productID is passed to every DeviceInfo call below.
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxDanteDevice:
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxAllDantes:
                    {
                        // Created here rather than in InitTimpLocIDDevice, which returns null for
                        // these product IDs and is not called on this path, so this creation takes
                        // no lock.
                        if (_greenRiverLocIDDevice == null)
                        {
                            // The first lookup under any of the three GreenRiver IDs creates this
                            // instance. Nothing in the class sets the field back to null, so later
                            // calls keep resizing the same object.
                            _greenRiverLocIDDevice = new CGreenRiver();
                        }

                        // Written on every call, not only when the instance is first created.
                        _greenRiverLocIDDevice.GRDevice.DeviceType = 60001;

                        // A fresh DeviceInfo per call. The counts below come from the catalogue
                        // for this productID.
                        DeviceInfo info = new DeviceInfo();

                        // Input and output get the same value from GetDanteChannelCount. If the
                        // catalogue lists 8 channels for this product ID, both counts are 8.
                        _greenRiverLocIDDevice.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                        _greenRiverLocIDDevice.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                        // The basic microphone and GR output counts are refreshed on every call,
                        // before the getter below reads them.
                        _greenRiverLocIDDevice.BasicMicrophoneCount = (uint)info.GetBasicMicrophoneCount(productID);
                        _greenRiverLocIDDevice.OutputGRCount = (uint)info.GetOutputGRCount(productID);

                        // ID, DeviceID and ObjectID all take the caller's device ID, so the three
                        // stay equal after every call.
                        _greenRiverLocIDDevice.GRDevice.ID = IDOfDevice;
                        _greenRiverLocIDDevice.GRDevice.DeviceID = IDOfDevice;
                        _greenRiverLocIDDevice.GRDevice.ObjectID = IDOfDevice;
                        // Only BasicMicrophone and OutputGR are read from the GreenRiver instance.
                        // Dante channels for these product IDs come from GetDanteInputPropObject
                        // and GetDanteOutputPropObject, so the Dante kinds give null here.
                        switch (routableType)
                        {
                            // Runs after the counts and IDs above are written, so the microphone
                            // comes from an instance stamped with this call's IDOfDevice and sized
                            // for this call's productID.
                            case ERoutableType.BasicMicrophone:
                                // ConnectorIndex selects the basic microphone on the shared
                                // instance, sized just above from GetBasicMicrophoneCount.
                                return _greenRiverLocIDDevice.GetBasicMicrophone(connectorIndex);
                            case ERoutableType.OutputGR:
                                // ConnectorIndex selects the GR output on the shared instance,
                                // sized just above from GetOutputGRCount.
                                return _greenRiverLocIDDevice.GetOutputGR(connectorIndex);
                            // Microphone and Output build a new object with default values on
                            // every call, ignoring connectorIndex. Nothing here keeps it, so
                            // changes a caller makes to it are not seen by later lookups.
                            case ERoutableType.Microphone:
                                // The result is typed IRChannel like the cached objects, so a
                                // caller cannot tell from the type that this CMicrophone is not
                                // held by the shared instance.
                                return new CMicrophone();
                            case ERoutableType.Output:
                                // A new COutput each call, with its default values. Two calls with
                                // the same arguments return two different objects.
                                return new COutput();
                            // Every other kind, including any not named in this list, gives null.
                            case ERoutableType.NA:
                            // ExpDanteInput and ExpDanteOutput also give null here. For
                            // GreenRiver, expansion channels are reached through the Dante getters
                            // by passing a card type other than NONE.
                            case ERoutableType.DanteInput:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.ProcBlock:
                            case ERoutableType.Fader:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.Bluetooth_Receive:
                            case ERoutableType.Bluetooth_Transmit:
                            case ERoutableType.UsbReceive:
                            case ERoutableType.UsbTransmit:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            case ERoutableType.GpioPin:
                            case ERoutableType.CT_2_VoiceLift:
                            case ERoutableType.CT_2_SpeakerOutput:
                            case ERoutableType.CT_2_BeamFormingMicrophone:
                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Dialog360_Microphone:
                            case ERoutableType.Bluetooth_Pair:
                            // Because default shares this body, a kind added to ERoutableType
                            // later also gives null for GreenRiver without changes here.
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128 offers microphones, outputs, processing blocks, faders, USB and the
                // accessory kinds. It has no VoIP, telephone or Dante, so those kinds fall to
                // null.
                case DeviceInfo.ProductID.TS128:
                    {
                        // Called only for its side effect of creating _timp128 on first use and
                        // stamping and sizing it. The location ID it returns is not needed here.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Each branch returns an object held on the shared _timp128. Two TS128
                        // devices asking for the same kind and connectorIndex therefore get the
                        // same object, and a change made through one is seen through the other.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // ConnectorIndex is passed to the getter unchanged as the
                                // microphone position. Index plays no part for the plain kinds.
                                return _timp128.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                // OutputCount was set from GetOutputCount during the call above,
                                // so the output list matches this product ID's catalogue entry.
                                return _timp128.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                // Processing blocks follow the ProcBlock catalogue count set by
                                // InitTimpLocIDDevice.
                                return _timp128.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                // Faders follow the Fader catalogue count, set fresh on every
                                // call.
                                return _timp128.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                // UsbReceiveCount was refreshed from the UsbReceive catalogue
                                // entry in the call above.
                                return _timp128.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                // USB transmit channels are selected by connectorIndex, like USB
                                // receive.
                                return _timp128.GetUsbTransmit(connectorIndex);

                            // For the CT2 kinds, connectorIndex selects the attached CT2 accessory
                            // and index selects the voice lift channel inside it.
                            case ERoutableType.CT_2_VoiceLift:
                                // Worked example: connectorIndex 1 with index 3 reads VoiceLift[3]
                                // on the accessory GetCT2DeviceProps(1) returns. Leaving index out
                                // gives VoiceLift[0].
                                return _timp128.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            // Speaker outputs of a CT2 accessory are indexed by index, like voice
                            // lift.
                            case ERoutableType.CT_2_SpeakerOutput:
                                // With connectorIndex 2 and index 0, this reads
                                // CT2SpeakerOutput[0] of the accessory GetCT2DeviceProps(2)
                                // returns.
                                return _timp128.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            // A CT2 accessory has a single beamforming microphone, so index is not
                            // used for this kind.
                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            // CT beamforming accessories are selected by connectorIndex, and their
                            // speaker outputs by index.
                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                // GetCTBeamForm2DeviceProps is sized by
                                // CTBeamForm2DevicePropsCount, which comes from the
                                // CTBeamsForm2Device catalogue entry.
                                return _timp128.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            // The beamforming microphone of a CT beamforming accessory is a single
                            // object, so index is not used.
                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            // Bluetooth receive channels are indexed by index within the accessory
                            // that connectorIndex selects. Bluetooth transmit is a single object.
                            case ERoutableType.Bluetooth_Receive:
                                // Example: connectorIndex 0 and index 1 read BluetoothReceive[1]
                                // of Bluetooth accessory 0. The Bluetooth accessory count comes
                                // from the Bluetooth catalogue entry.
                                return _timp128.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                // Index is ignored here. Every value of index returns the same
                                // BluetoothTransmit object for a given connectorIndex.
                                return _timp128.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            // Dialog360 microphone accessories are selected by connectorIndex, and
                            // each has one microphone object.
                            case ERoutableType.Dialog360_Microphone:
                                // Each connectorIndex selects one Dialog360 microphone accessory
                                // and returns its single microphone object. Index is not used.
                                return _timp128.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Catches every kind not matched above, among them VoIP, telephone,
                            // Dante, GPIO, speaker output and the Huddle and Dialog360 speaker
                            // kinds, so the TS128 lookup gives null for them.
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128V has the TS128 kinds plus VoIP receive and transmit.
                case DeviceInfo.ProductID.TS128V:
                    {
                        // Creates and sizes _timp128V, including its VoIP counts, before the
                        // getters below run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Same shape as the TS128 switch, but it reads _timp128V, which
                        // InitTimpLocIDDevice also sized with VoIP receive and transmit counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // The lookup returns the microphone held on the shared _timp128V,
                                // not a copy.
                                return _timp128V.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128V.GetOutput(connectorIndex);

                            // Processing blocks on TS128V are counted from the ProcBlock entry for
                            // TS128V.
                            case ERoutableType.ProcBlock:
                                return _timp128V.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128V.GetFader(connectorIndex);

                            // USB kinds are present on every TIMP model in this switch, TS128V
                            // included.
                            case ERoutableType.UsbReceive:
                                return _timp128V.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128V.GetUsbTransmit(connectorIndex);

                            // VoIP channels are selected by connectorIndex on the device itself,
                            // not through an accessory.
                            case ERoutableType.VoipReceive:
                                return _timp128V.GetVoipReceive(connectorIndex);

                            // VoIP transmit uses the VoipTransmitCount set by InitTimpLocIDDevice
                            // for this model.
                            case ERoutableType.VoipTransmit:
                                return _timp128V.GetVoipTransmit(connectorIndex);

                            // VoipReceive2 goes through the same getter as VoipReceive, and
                            // VoipTransmit2 through the same getter as VoipTransmit. The two kinds
                            // differ only in the connectorIndex the caller passes.
                            case ERoutableType.VoipReceive2:
                                return _timp128V.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                // VoipTransmit2 and VoipTransmit return the same object when given
                                // the same connectorIndex.
                                return _timp128V.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // Accessory kinds on TS128V follow the same connectorIndex and
                                // index rules as on TS128.
                                return _timp128V.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128V.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                // A single beamforming microphone per CT2 accessory. Index is not
                                // used.
                                return _timp128V.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128V.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                // CT beamforming accessories on TS128V are counted from the
                                // CTBeamsForm2Device entry for this model.
                                return _timp128V.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128V.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                // One transmit object per Bluetooth accessory, chosen by
                                // connectorIndex.
                                return _timp128V.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                // The Dialog360 microphone of the accessory chosen by
                                // connectorIndex.
                                return _timp128V.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // These named kinds and default share one body. Removing a name from
                            // this list changes nothing as long as default stays, and adding a
                            // kind to ERoutableType also yields null here.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128VD has the TS128V kinds plus the expansion Dante kinds. Plain DanteInput
                // and DanteOutput give null here and are served by the dedicated Dante getters.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        // Creates and sizes _timp128VD, including its Dante counts from
                        // GetDanteChannelCount, before the getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128VD, which carries VoIP and Dante counts. Its expansion
                        // Dante kinds return the same objects the dedicated Dante getters return.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // The microphone comes from the shared _timp128VD, so the result
                                // is the same object for every TS128VD device at this
                                // connectorIndex.
                                return _timp128VD.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128VD.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128VD.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128VD.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128VD.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128VD.GetUsbTransmit(connectorIndex);

                            // VoIP receive channels on TS128VD are sized from the VoipReceive
                            // catalogue entry.
                            case ERoutableType.VoipReceive:
                                return _timp128VD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp128VD.GetVoipTransmit(connectorIndex);

                            // Both expansion Dante kinds read the device's own Dante lists, so
                            // ExpDanteInput and a DanteInput lookup through
                            // GetDanteInputPropObject reach the same objects for the same index.
                            case ERoutableType.ExpDanteInput:
                                return _timp128VD.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                // ExpDanteOutput at connectorIndex n returns the same object as
                                // GetDanteOutputPropObject with danteIndex n for this model.
                                return _timp128VD.GetDanteOutput(connectorIndex);

                            // The second VoIP kinds share the first kinds' getters here too, so
                            // connectorIndex alone tells them apart.
                            case ERoutableType.VoipReceive2:
                                return _timp128VD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp128VD.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // Accessory lookups follow the TS128 pattern: connectorIndex
                                // chooses the accessory, and index chooses the channel within it.
                                return _timp128VD.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128VD.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128VD.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128VD.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128VD.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                // Bluetooth receive uses the same indexer path as on the other
                                // TIMP models, not the method used for HUDL.
                                return _timp128VD.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128VD.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128VD.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // This model has no named list of null kinds. Every kind not matched
                            // above, plain DanteInput and DanteOutput among them, reaches null
                            // through default.
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128T has the TS128 kinds plus telephone receive and transmit, and no VoIP or
                // Dante.
                case DeviceInfo.ProductID.TS128T:
                    {
                        // Creates and sizes _timp128T, including its telephone counts, before the
                        // getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128T, which InitTimpLocIDDevice sized with telephone counts
                        // but no VoIP or Dante counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // Microphones on TS128T come from the MicrophoneCount set a moment
                                // ago for this product ID.
                                return _timp128T.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128T.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128T.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128T.GetFader(connectorIndex);

                            // Telephone channels are selected by connectorIndex on the device
                            // itself.
                            case ERoutableType.TelcoReceive:
                                return _timp128T.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                // Telephone transmit uses TelcoTransmitCount, which
                                // InitTimpLocIDDevice refreshed on this call.
                                return _timp128T.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.UsbReceive:
                                // USB channels on TS128T follow the same rule as on TS128.
                                return _timp128T.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128T.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel within it.
                                return _timp128T.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128T.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128T.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128T.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128T.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                // Bluetooth receive: connectorIndex chooses the accessory, and
                                // index chooses the receive channel.
                                return _timp128T.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128T.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                // The Dialog360 microphone on TS128T, chosen by connectorIndex.
                                return _timp128T.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // VoipReceive and VoipTransmit are named in this list because TS128T
                            // has no VoIP. VoipReceive2 and VoipTransmit2 are not named but reach
                            // the same null through default.
                            case ERoutableType.NA:

                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128D has the TS128 kinds plus the expansion Dante kinds, and no VoIP or
                // telephone.
                case DeviceInfo.ProductID.TS128D:
                    {
                        // Creates and sizes _timp128D, including its Dante counts, before the
                        // getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128D, which has Dante counts but no VoIP or telephone counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp128D.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128D.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128D.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128D.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128D.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128D.GetUsbTransmit(connectorIndex);

                            // Expansion Dante kinds read the same Dante lists that
                            // GetDanteInputPropObject and GetDanteOutputPropObject return for this
                            // model.
                            case ERoutableType.ExpDanteInput:
                                // Example: ExpDanteInput with connectorIndex 4 returns the same
                                // CDanteInput as GetDanteInputPropObject(TS128D, id, any card
                                // type, 4).
                                return _timp128D.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                return _timp128D.GetDanteOutput(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // The accessory kinds on TS128D follow the TS128 rules.
                                return _timp128D.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128D.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128D.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128D.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128D.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128D.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128D.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128D.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Plain DanteInput and DanteOutput are named here, so on this model
                            // Dante channels are only reachable as the expansion kinds or through
                            // the Dante getters.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128TD has the TS128 kinds plus telephone and the expansion Dante kinds, and no
                // VoIP.
                case DeviceInfo.ProductID.TS128TD:
                    {
                        // Creates and sizes _timp128TD, including its telephone and Dante counts,
                        // before the getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128TD, sized with both telephone and Dante counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp128TD.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128TD.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128TD.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128TD.GetFader(connectorIndex);

                            // Telephone receive on TS128TD comes from the TelcoReceive catalogue
                            // entry.
                            case ERoutableType.TelcoReceive:
                                return _timp128TD.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp128TD.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128TD.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128TD.GetUsbTransmit(connectorIndex);

                            // The expansion Dante kinds map to the device's own Dante lists here
                            // too.
                            case ERoutableType.ExpDanteInput:
                                return _timp128TD.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                return _timp128TD.GetDanteOutput(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp128TD.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128TD.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128TD.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128TD.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128TD.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128TD.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128TD.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128TD.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // VoIP kinds are named here because TS128TD has no VoIP counts. The
                            // second VoIP kinds reach null through default.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TSH48V2 is served by _timp128V2 and offers the same kinds as TS128V: base
                // channels, USB, VoIP and accessories.
                case DeviceInfo.ProductID.TSH48V2:
                    {
                        // Creates and sizes _timp128V2 under this product ID's catalogue counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128V2. It offers the TS128V kinds and adds nothing beyond
                        // them.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // The field name says 128V2, but its counts come from the TSH48V2
                                // catalogue entry, because InitTimpLocIDDevice receives this
                                // productID.
                                return _timp128V2.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128V2.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128V2.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128V2.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128V2.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128V2.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                // VoIP receive on TSH48V2 uses the VoipReceiveCount set for this
                                // model.
                                return _timp128V2.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp128V2.GetVoipTransmit(connectorIndex);

                            // The second VoIP kinds share the first kinds' getters, so
                            // connectorIndex alone tells them apart.
                            case ERoutableType.VoipReceive2:
                                return _timp128V2.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp128V2.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp128V2.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128V2.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128V2.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128V2.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128V2.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128V2.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128V2.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128V2.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Telephone and Dante kinds are named here, since TSH48V2 is sized
                            // without either.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TSH48V2D is served by _timp128VD2 and offers the TSH48V2 kinds plus the
                // expansion Dante kinds.
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        // Creates and sizes _timp128VD2, including its Dante counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128VD2, the TSH48V2D instance, sized with VoIP and Dante
                        // counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp128VD2.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128VD2.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128VD2.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128VD2.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128VD2.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128VD2.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                return _timp128VD2.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp128VD2.GetVoipTransmit(connectorIndex);

                            // The expansion Dante kinds read the device's own Dante lists.
                            case ERoutableType.ExpDanteInput:
                                return _timp128VD2.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                return _timp128VD2.GetDanteOutput(connectorIndex);

                            // The two VoIP2 kinds follow the Dante cases here. Order does not
                            // matter in a C# switch, because each label is distinct.
                            case ERoutableType.VoipReceive2:
                                return _timp128VD2.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp128VD2.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp128VD2.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128VD2.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128VD2.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128VD2.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128VD2.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128VD2.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128VD2.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128VD2.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Plain DanteInput and DanteOutput give null here. Dante channels for
                            // this model come through the expansion kinds or the Dante getters.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS120 has no Output kind, so Output gives null. This matches
                // InitTimpLocIDDevice, which sets no output count for this model.
                case DeviceInfo.ProductID.TS120:
                    {
                        // Creates and sizes _timp120 before the getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp120. There is no Output case in this switch, so Output
                        // reaches the null list below.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Microphones on TS120 come from its MicrophoneCount, refreshed on
                                // this call.
                                return _timp120.GetMicrophone(connectorIndex);

                            case ERoutableType.ProcBlock:
                                // Processing blocks on TS120 are counted from the ProcBlock
                                // catalogue entry.
                                return _timp120.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp120.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp120.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp120.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // Accessory kinds are present on TS120 even though the Output kind
                                // is not.
                                return _timp120.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp120.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp120.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp120.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp120.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp120.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp120.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                return _timp120.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // VoipReceive2 and VoipTransmit2 are not named here. They reach the
                            // same null through default.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.Output:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS48T has the TS128T kinds plus SpeakerOutput.
                case DeviceInfo.ProductID.TS48T:
                    {
                        // Creates and sizes _timp48T, including its speaker output count.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp48T. Besides the TS128T kinds, this switch adds
                        // SpeakerOutput.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp48T.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp48T.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp48T.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp48T.GetFader(connectorIndex);

                            case ERoutableType.TelcoReceive:
                                // Telephone receive on TS48T uses TelcoReceiveCount from this
                                // model's catalogue entry.
                                return _timp48T.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp48T.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp48T.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp48T.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp48T.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp48T.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp48T.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp48T.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp48T.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp48T.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp48T.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            // SpeakerOutput is served only for TS48T, TSH12V, TS48TV and TS48TVD,
                            // the models whose sizing sets SpeakerOutputCount. Every other model
                            // gives null for this kind.
                            case ERoutableType.SpeakerOutput:
                                return _timp48T.GetSpeakerOutput(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp48T.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // SpeakerOutput is absent from this list because it is served above.
                            // The named kinds below return null.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TSH12V is served by _timp48V. It offers base channels, VoIP, USB, speaker
                // outputs and accessories, and has no telephone or Dante.
                case DeviceInfo.ProductID.TSH12V:
                    {
                        // Creates and sizes _timp48V under this product ID's catalogue counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp48V for product ID TSH12V. It offers VoIP, speaker outputs,
                        // USB and accessories, and no telephone or Dante.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:

                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp48V.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp48V.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp48V.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp48V.GetFader(connectorIndex);

                            case ERoutableType.VoipReceive:
                                // VoIP receive on TSH12V uses the VoipReceiveCount set from this
                                // product ID's entry.
                                return _timp48V.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp48V.GetVoipTransmit(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp48V.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp48V.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                return _timp48V.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp48V.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp48V.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp48V.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp48V.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp48V.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp48V.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.SpeakerOutput:
                                // Served because the TSH12V sizing sets SpeakerOutputCount on
                                // _timp48V.
                                return _timp48V.GetSpeakerOutput(connectorIndex);

                            // The second VoIP kinds share the first kinds' getters, so
                            // connectorIndex alone tells them apart.
                            case ERoutableType.VoipReceive2:
                                return _timp48V.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp48V.GetVoipTransmit(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp48V.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Telephone and Dante kinds are named here because the TSH12V sizing
                            // sets neither telephone nor Dante counts.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.StandardMicrophone:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128SR uses StandardMicrophone in place of Microphone, so Microphone gives null
                // for this model. Outputs, processing blocks, faders, USB and accessories are as
                // on TS128.
                case DeviceInfo.ProductID.TS128SR:
                    {
                        // Creates and sizes _timp128SR. Its microphone count comes from
                        // GetStandardMicrophoneCount rather than GetMicrophoneCount.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128SR. There is no Microphone case; this model serves
                        // StandardMicrophone instead.
                        switch (routableType)
                        {
                            case ERoutableType.Output:
                                // Outputs on TS128SR come from the OutputCount set for this
                                // product ID.
                                return _timp128SR.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128SR.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128SR.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128SR.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128SR.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp128SR.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128SR.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128SR.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128SR.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128SR.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128SR.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128SR.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            // Standard microphones are selected by connectorIndex and sized from
                            // GetStandardMicrophoneCount.
                            case ERoutableType.StandardMicrophone:
                                return _timp128SR.GetStandardMicrophone(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128SR.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Microphone is in this list, so on this model only StandardMicrophone
                            // returns a microphone object.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.Microphone:
                            case ERoutableType.TelcoReceive:
                            case ERoutableType.TelcoTransmit:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.ExpDanteOutput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128SRD offers the TS128SR kinds plus ExpDanteOutput.
                case DeviceInfo.ProductID.TS128SRD:
                    {
                        // Creates and sizes _timp128SRD, including its standard microphone and
                        // Dante counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128SRD. Of the expansion Dante kinds, it serves only
                        // ExpDanteOutput.
                        switch (routableType)
                        {
                            case ERoutableType.Output:
                                // Returns the shared instance's output at connectorIndex.
                                return _timp128SRD.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128SRD.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128SRD.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128SRD.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128SRD.GetUsbTransmit(connectorIndex);

                            // ExpDanteInput gives null below on this model, yet
                            // GetDanteInputPropObject does serve TS128SRD Dante inputs from this
                            // same instance.
                            case ERoutableType.ExpDanteOutput:
                                return _timp128SRD.GetDanteOutput(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                return _timp128SRD.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128SRD.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128SRD.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128SRD.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128SRD.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128SRD.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128SRD.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            // Standard microphones take the place of Microphone on this model as
                            // well.
                            case ERoutableType.StandardMicrophone:
                                // StandardMicrophoneCount came from GetStandardMicrophoneCount
                                // when InitTimpLocIDDevice ran for this call.
                                return _timp128SRD.GetStandardMicrophone(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128SRD.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // Microphone is not named here, but it still reaches null through
                            // default, as on TS128SR.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:
                            case ERoutableType.OutputGR:
                            case ERoutableType.DanteInput:
                            case ERoutableType.DanteOutput:
                            case ERoutableType.ExpDanteInput:
                            case ERoutableType.GpioPin:
                            case ERoutableType.SpeakerOutput:
                            case ERoutableType.BluetoothAvailable:
                            case ERoutableType.HuddleMicrophone:
                            case ERoutableType.HuddleOutput:
                            case ERoutableType.HuddleLineInput:
                            case ERoutableType.HuddleProcBlock:
                            case ERoutableType.HuddleSpeakerOutput:
                            case ERoutableType.HuddleAuxReceive:
                            case ERoutableType.HuddleAuxTransmit:
                            case ERoutableType.Dialog360_SpeakerOutput:
                            case ERoutableType.Bluetooth_Pair:
                            case ERoutableType.VoipReceive:
                            case ERoutableType.VoipTransmit:
                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS012 has no microphone kinds at all. It offers outputs, processing blocks,
                // faders, USB and the accessory kinds.
                case DeviceInfo.ProductID.TS012:
                    {
                        // Creates and sizes _timp012. No microphone count is set for this model.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp012. No microphone kind is served; outputs, processing
                        // blocks, faders, USB and accessories are.
                        switch (routableType)
                        {
                            case ERoutableType.Output:
                                // Returns the shared instance's output at connectorIndex, sized
                                // from this model's OutputCount.
                                return _timp012.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp012.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp012.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp012.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp012.GetUsbTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp012.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp012.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp012.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp012.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp012.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp012.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp012.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.Dialog360_Microphone:
                                // Dialog360 microphone accessories are reachable on TS012 even
                                // though the model has no microphone kinds of its own.
                                return _timp012.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            // Both microphone kinds give null for this model, in line with its
                            // sizing.
                            case ERoutableType.Microphone:
                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.TelcoReceive:

                            case ERoutableType.TelcoTransmit:

                            case ERoutableType.ExpDanteInput:

                            case ERoutableType.ExpDanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.SpeakerOutput:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.NA:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            case ERoutableType.VoipReceive:

                            case ERoutableType.VoipTransmit:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128TV offers base channels, USB, VoIP, telephone and accessories, and has no
                // Dante.
                case DeviceInfo.ProductID.TS128TV:
                    {
                        // Creates and sizes _timp128TV, including its telephone and VoIP counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128TV. It offers VoIP and telephone kinds, and no Dante.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp128TV.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128TV.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128TV.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128TV.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128TV.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128TV.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                // VoIP receive uses the VoipReceiveCount set for TS128TV.
                                return _timp128TV.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp128TV.GetVoipTransmit(connectorIndex);

                            // The second VoIP kinds share the first kinds' getters, so
                            // connectorIndex alone tells them apart.
                            case ERoutableType.VoipReceive2:
                                return _timp128TV.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp128TV.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                return _timp128TV.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128TV.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128TV.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128TV.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128TV.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128TV.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128TV.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.TelcoReceive:
                                // Telephone kinds come after the accessory cases here. They still
                                // use TelcoReceiveCount and TelcoTransmitCount from the sizing.
                                return _timp128TV.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp128TV.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128TV.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            // Dante kinds of every form are named here, since TS128TV is sized
                            // without Dante counts.
                            case ERoutableType.NA:

                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.ExpDanteInput:

                            case ERoutableType.ExpDanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.SpeakerOutput:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS128TVD offers the TS128TV kinds plus the expansion Dante kinds.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        // Creates and sizes _timp128TVD, including its telephone, VoIP and Dante
                        // counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp128TVD, sized with telephone, VoIP and Dante counts.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp128TVD.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp128TVD.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp128TVD.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp128TVD.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp128TVD.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp128TVD.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                return _timp128TVD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp128TVD.GetVoipTransmit(connectorIndex);

                            // The expansion Dante kinds read the device's own Dante lists.
                            case ERoutableType.ExpDanteInput:
                                return _timp128TVD.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                return _timp128TVD.GetDanteOutput(connectorIndex);

                            case ERoutableType.VoipReceive2:
                                return _timp128TVD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp128TVD.GetVoipTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                // CT2 voice lift: connectorIndex chooses the accessory, and index
                                // chooses the channel.
                                return _timp128TVD.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp128TVD.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp128TVD.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp128TVD.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp128TVD.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp128TVD.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp128TVD.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.TelcoReceive:
                                // Telephone receive on TS128TVD uses the TelcoReceiveCount set for
                                // this model.
                                return _timp128TVD.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp128TVD.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp128TVD.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            // Plain DanteInput and DanteOutput give null. Dante on this model goes
                            // through the expansion kinds or the Dante getters.
                            case ERoutableType.NA:
                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.SpeakerOutput:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS48TV offers the TS128TV kinds plus SpeakerOutput.
                case DeviceInfo.ProductID.TS48TV:
                    {
                        // Creates and sizes _timp48TV, including its speaker output count.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp48TV. It has telephone, VoIP and speaker output kinds, and no
                        // Dante.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp48TV.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp48TV.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp48TV.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp48TV.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp48TV.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp48TV.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                return _timp48TV.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp48TV.GetVoipTransmit(connectorIndex);

                            // The second VoIP kinds share the first kinds' getters, so
                            // connectorIndex alone tells them apart.
                            case ERoutableType.VoipReceive2:
                                return _timp48TV.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp48TV.GetVoipTransmit(connectorIndex);

                            case ERoutableType.TelcoReceive:
                                // Telephone receive uses the TelcoReceiveCount set for TS48TV.
                                return _timp48TV.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp48TV.GetTelcoTransmit(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                return _timp48TV.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp48TV.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp48TV.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp48TV.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp48TV.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp48TV.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp48TV.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.SpeakerOutput:
                                // Served because the TS48TV sizing sets SpeakerOutputCount.
                                return _timp48TV.GetSpeakerOutput(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp48TV.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            // All Dante kinds are named here, since TS48TV has no Dante counts.
                            case ERoutableType.NA:

                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.ExpDanteInput:

                            case ERoutableType.ExpDanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // TS48TVD offers the TS48TV kinds plus the expansion Dante kinds.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        // Creates and sizes _timp48TVD, including its speaker output and Dante
                        // counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _timp48TVD. It offers the widest set of kinds among the TIMP
                        // models here: telephone, VoIP, Dante and speaker outputs.
                        switch (routableType)
                        {
                            case ERoutableType.Microphone:
                                // Returns the shared instance's microphone at connectorIndex.
                                return _timp48TVD.GetMicrophone(connectorIndex);

                            case ERoutableType.Output:
                                return _timp48TVD.GetOutput(connectorIndex);

                            case ERoutableType.ProcBlock:
                                return _timp48TVD.GetProcBlock(connectorIndex);

                            case ERoutableType.Fader:
                                return _timp48TVD.GetFader(connectorIndex);

                            case ERoutableType.UsbReceive:
                                return _timp48TVD.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _timp48TVD.GetUsbTransmit(connectorIndex);

                            case ERoutableType.VoipReceive:
                                return _timp48TVD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit:
                                return _timp48TVD.GetVoipTransmit(connectorIndex);

                            case ERoutableType.VoipReceive2:
                                return _timp48TVD.GetVoipReceive(connectorIndex);

                            case ERoutableType.VoipTransmit2:
                                return _timp48TVD.GetVoipTransmit(connectorIndex);

                            case ERoutableType.TelcoReceive:
                                return _timp48TVD.GetTelcoReceive(connectorIndex);

                            case ERoutableType.TelcoTransmit:
                                return _timp48TVD.GetTelcoTransmit(connectorIndex);

                            // The expansion Dante kinds read the device's own Dante lists.
                            case ERoutableType.ExpDanteInput:
                                // ExpDanteInput at connectorIndex n gives the same object as
                                // GetDanteInputPropObject with danteIndex n for TS48TVD.
                                return _timp48TVD.GetDanteInput(connectorIndex);

                            case ERoutableType.ExpDanteOutput:
                                return _timp48TVD.GetDanteOutput(connectorIndex);

                            case ERoutableType.CT_2_VoiceLift:
                                return _timp48TVD.GetCT2DeviceProps(connectorIndex).VoiceLift[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                return _timp48TVD.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                return _timp48TVD.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            case ERoutableType.CT_BeamForming_SpeakerOutput:
                                return _timp48TVD.GetCTBeamForm2DeviceProps(connectorIndex).CTSpeakerOutput[index];

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:
                                return _timp48TVD.GetCTBeamForm2DeviceProps(connectorIndex).CTBeamFormingMicrophone;

                            case ERoutableType.Bluetooth_Receive:
                                return _timp48TVD.GetBluetoothDeviceProps(connectorIndex).BluetoothReceive[index];

                            case ERoutableType.Bluetooth_Transmit:
                                return _timp48TVD.GetBluetoothDeviceProps(connectorIndex).BluetoothTransmit;

                            case ERoutableType.SpeakerOutput:
                                // Speaker outputs come from the SpeakerOutputCount set for
                                // TS48TVD.
                                return _timp48TVD.GetSpeakerOutput(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                return _timp48TVD.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            case ERoutableType.NA:
                            // TSB_DeviceBase is named only in this model's list. For the other
                            // models it reaches null through default instead.
                            case ERoutableType.TSB_DeviceBase:

                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.GpioPin:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // HUDL offers only the Huddle kinds, USB, Bluetooth, CT2 beamforming microphone
                // and speaker output, and CTH beamforming. All base kinds, VoIP, telephone, Dante,
                // GPIO and CT2 voice lift give null.
                case DeviceInfo.ProductID.HUDL:
                // HUDL and Huddle share _huddle. Each call passes its own productID to
                // InitTimpLocIDDevice, so the counts reflect whichever of the two IDs was used
                // last.
                case DeviceInfo.ProductID.Huddle:
                    {
                        // Creates and sizes _huddle from the Huddle counts before the getters run.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Base kinds such as Microphone and Output are not served here. This
                        // model's channels go through the Huddle kinds.
                        switch (routableType)
                        {
                            // Huddle microphones, line inputs, outputs and processing blocks are
                            // selected by connectorIndex and sized from their own catalogue
                            // entries.
                            case ERoutableType.HuddleMicrophone:
                                return _huddle.GetHuddleMicrophone(connectorIndex);

                            case ERoutableType.HuddleLineInput:
                                // Line inputs are counted from the HuddleLineInput catalogue
                                // entry.
                                return _huddle.GetHuddleLineInput(connectorIndex);

                            case ERoutableType.HuddleOutput:
                                // Huddle outputs are counted from the HuddleOutput catalogue
                                // entry.
                                return _huddle.GetHuddleOutput(connectorIndex);

                            case ERoutableType.HuddleProcBlock:
                                return _huddle.GetHuddleProcBlock(connectorIndex);

                            case ERoutableType.UsbReceive:
                                // USB receive on HUDL uses the UsbReceiveCount set in the HUDL
                                // sizing.
                                return _huddle.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _huddle.GetUsbTransmit(connectorIndex);

                            case ERoutableType.HuddleSpeakerOutput:
                                // Huddle speaker outputs are counted from the HuddleSpeakerOutput
                                // catalogue entry.
                                return _huddle.GetHuddleSpeakerOutput(connectorIndex);

                            // There are twice as many aux receive channels as aux transmit
                            // channels (see the sizing), so the valid connectorIndex range differs
                            // between these two kinds.
                            case ERoutableType.HuddleAuxReceive:
                                // Example: with 2 aux channels in the catalogue, connectorIndex
                                // can select among 4 aux receive channels here, but only 2 for
                                // HuddleAuxTransmit below.
                                return _huddle.GetHuddleAuxReceive(connectorIndex);

                            case ERoutableType.HuddleAuxTransmit:
                                return _huddle.GetHuddleAuxTransmit(connectorIndex);

                            // Bluetooth always comes from accessory 0 here. ConnectorIndex picks
                            // the receive channel through a method rather than through an indexer,
                            // and index is not used.
                            case ERoutableType.Bluetooth_Receive:
                                return _huddle.GetBluetoothDeviceProps(0).GetBluetoothReceive(connectorIndex);

                            // Bluetooth transmit is a single object on accessory 0.
                            case ERoutableType.Bluetooth_Transmit:
                                return _huddle.GetBluetoothDeviceProps(0).BluetoothTransmit;

                            // The CTH beamforming microphone always comes from accessory 0,
                            // whatever connectorIndex is. The CTH speaker output below does use
                            // connectorIndex and index.
                            case ERoutableType.CTH_BeamForming_BeamFormingMicrophone:
                                return _huddle.GetCTHBeamForm2DeviceProps(0).CTHBeamFormingMicrophone;

                            // CT2 accessories on this model are selected by connectorIndex, as on
                            // the TIMP models.
                            case ERoutableType.CT_2_BeamFormingMicrophone:
                                // CT2DevicePropsCount for _huddle comes from the CT2 entry of the
                                // HUDL sizing.
                                return _huddle.GetCT2DeviceProps(connectorIndex).CT2BeamFormingMicrophone;

                            // ConnectorIndex selects the CTH accessory and index selects the
                            // speaker output within it.
                            case ERoutableType.CTH_BeamForming_SpeakerOutput:
                                // CTHBeamForm2DevicePropsCount, set from the CTHBeamsForm2Device
                                // entry, is the count for these accessories.
                                return _huddle.GetCTHBeamForm2DeviceProps(connectorIndex).CTHSpeakerOutput[index];

                            case ERoutableType.CT_2_SpeakerOutput:
                                // Of the CT2 kinds, HUDL serves only speaker outputs and the
                                // beamforming microphone. CT_2_VoiceLift gives null below.
                                return _huddle.GetCT2DeviceProps(connectorIndex).CT2SpeakerOutput[index];

                            case ERoutableType.Dialog360_Microphone:
                                // This reads Dialog360 microphone accessories through _huddle,
                                // although the HUDL sizing sets no Dialog360 accessory count.
                                return _huddle.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;
                            // CT_BeamForming kinds are named here, since HUDL uses the CTH
                            // beamforming kinds instead.
                            case ERoutableType.NA:

                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.Microphone:

                            case ERoutableType.Output:

                            case ERoutableType.ProcBlock:

                            case ERoutableType.Fader:

                            case ERoutableType.TelcoReceive:

                            case ERoutableType.TelcoTransmit:

                            case ERoutableType.VoipReceive:

                            case ERoutableType.VoipTransmit:

                            case ERoutableType.ExpDanteInput:

                            case ERoutableType.ExpDanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.CT_2_VoiceLift:

                            case ERoutableType.CT_BeamForming_SpeakerOutput:

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:

                            case ERoutableType.SpeakerOutput:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.Dialog360_SpeakerOutput:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // DialogE360 offers only USB and the two Dialog360 kinds. Everything else,
                // Bluetooth included, gives null.
                case DeviceInfo.ProductID.DialogE360:
                    {
                        // Creates and sizes _dialog360 from its USB and Dialog360 microphone
                        // counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // Reads _dialog360. Only USB and the two Dialog360 kinds are served.
                        switch (routableType)
                        {
                            case ERoutableType.UsbReceive:
                                // USB receive on DialogE360 uses the UsbReceiveCount set in its
                                // sizing.
                                return _dialog360.GetUsbReceive(connectorIndex);

                            case ERoutableType.UsbTransmit:
                                return _dialog360.GetUsbTransmit(connectorIndex);

                            case ERoutableType.Dialog360_Microphone:
                                // Dialog360MicDevicePropsCount, set from the Dialog360Microphone
                                // catalogue entry, is the count for these accessories.
                                return _dialog360.GetDialog360MicDeviceProps(connectorIndex).Dialog360Microphone;

                            // ConnectorIndex selects the microphone accessory and index selects
                            // the speaker output within it.
                            case ERoutableType.Dialog360_SpeakerOutput:
                                return _dialog360.GetDialog360MicDeviceProps(connectorIndex).Dialog360SpeakerOutput[index];
                            // Bluetooth kinds are in this list, so a DialogE360 lookup never
                            // reaches a Bluetooth accessory.
                            case ERoutableType.NA:

                            case ERoutableType.BasicMicrophone:

                            case ERoutableType.OutputGR:

                            case ERoutableType.DanteInput:

                            case ERoutableType.DanteOutput:

                            case ERoutableType.Microphone:

                            case ERoutableType.Output:

                            case ERoutableType.ProcBlock:

                            case ERoutableType.Fader:

                            case ERoutableType.TelcoReceive:

                            case ERoutableType.TelcoTransmit:

                            case ERoutableType.VoipReceive:

                            case ERoutableType.VoipTransmit:

                            case ERoutableType.ExpDanteInput:

                            case ERoutableType.ExpDanteOutput:

                            case ERoutableType.GpioPin:

                            case ERoutableType.CT_2_VoiceLift:

                            case ERoutableType.CT_2_SpeakerOutput:

                            case ERoutableType.CT_2_BeamFormingMicrophone:

                            case ERoutableType.CT_BeamForming_SpeakerOutput:

                            case ERoutableType.CT_BeamForming_BeamFormingMicrophone:

                            case ERoutableType.SpeakerOutput:

                            case ERoutableType.StandardMicrophone:

                            case ERoutableType.BluetoothAvailable:

                            case ERoutableType.HuddleMicrophone:

                            case ERoutableType.HuddleOutput:

                            case ERoutableType.HuddleLineInput:

                            case ERoutableType.HuddleProcBlock:

                            case ERoutableType.HuddleSpeakerOutput:

                            case ERoutableType.HuddleAuxReceive:

                            case ERoutableType.HuddleAuxTransmit:

                            case ERoutableType.Bluetooth_Receive:

                            case ERoutableType.Bluetooth_Transmit:

                            case ERoutableType.Bluetooth_Pair:

                            default:
                                {
                                    return null;
                                }
                        }
                    }
                // Unknown product IDs give null, and no instance is created for them.
                default:
                    {
                        // Returns before any lock or catalogue read, so an unknown productID
                        // leaves every static field as it was.
                        return null;
                    }
            }
        }

        /// <summary>
        /// Method to call getter of property object that corrensponding to the passed product id
        /// This retrieves outputRef dynamically
        /// </summary>
        /// <param name="productID">The product ID.</param>
        /// <param name="IDOfDevice">The identifier of device.</param>
        /// <param name="outputRefIndex">The output reference index of property object to be retrieved.</param>
        /// <returns>RmrProtocol_V10.COutputRefProps or RmrProtocol_V10.COutputRefCustomProps or System.Object</returns>
        public static object GetPropertyObject(DeviceInfo.ProductID productID, uint IDOfDevice, uint pLinkDevID, EOutputRefType outputRefType, ushort outputRefIndex)
        {
            // Each case calls InitTimpLocIDDevice first, so the field it reads is set. Output
            // returns the device's output reference settings at outputRefIndex. DspCore returns
            // custom output reference settings. When pLinkDevID is non-zero those come from a CT2
            // accessory; otherwise they come from the device itself.
            switch (productID)
            {
                // TS128: InitTimpLocIDDevice refreshes OutputRefPropsCount and
                // OutputRefCustomPropsCount before either branch below reads them.
                case DeviceInfo.ProductID.TS128:
                    {
                        // Creates and sizes _timp128, including both output reference counts,
                        // before either branch runs.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        // The result is typed object, so the caller must cast it to the output
                        // reference settings type it expects.
                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    // OutputRefIndex is passed unchanged into the list sized by
                                    // OutputRefPropsCount.
                                    return _timp128.GetOutputRefProps(outputRefIndex);
                                }
                            // A pLinkDevID of 0 means the device itself. Any other value names the
                            // CT2 accessory whose custom settings are wanted.
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // The cast keeps only the low 16 bits: a pLinkDevID of
                                        // 65537 becomes 1. The null-conditional operator returns
                                        // null instead of throwing when GetCT2DeviceProps gives
                                        // null.
                                        return _timp128.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        // Custom settings of the device itself, sized from
                                        // OutputRefCustomPropsCount.
                                        return _timp128.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            // Any other EOutputRefType, including InputReference, which only the
                            // HUDL case handles, gives null for TS128.
                            default:
                                return null;
                        }
                    }
                // TS128V follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128V:
                    {
                        // Creates and sizes _timp128V, including both output reference counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    // InitTimpLocIDDevice above has already created _timp128V, so
                                    // this check always finds it set.
                                    if (_timp128V == null)
                                    {
                                        _timp128V = new CTimp128V();
                                    }

                                    // Output references of the shared _timp128V at outputRefIndex.
                                    return _timp128V.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // Example of the cast: a pLinkDevID of 65536 passes the >
                                        // 0 test yet becomes 0 as a ushort, so it reads CT2
                                        // accessory 0.
                                        return _timp128V.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        // A pLinkDevID of 0 reads the custom settings of _timp128V
                                        // itself.
                                        return _timp128V.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128VD follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        // Creates and sizes _timp128VD before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    // Output references of the shared _timp128VD at
                                    // outputRefIndex.
                                    return _timp128VD.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // As on TS128, ?. turns a null accessory into a null
                                        // result.
                                        return _timp128VD.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128VD.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128T follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128T:
                    {
                        // Creates and sizes _timp128T before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    // By this point InitTimpLocIDDevice has already set _timp128T,
                                    // as with _timp128V above.
                                    if (_timp128T == null)
                                    {
                                        _timp128T = new CTimp128T();
                                    }

                                    return _timp128T.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero, after the same ushort cast.
                                        return _timp128T.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128T.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128D follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128D:
                    {
                        // Creates and sizes _timp128D before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128D == null)
                                    {
                                        _timp128D = new CTimp128D();
                                    }

                                    return _timp128D.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp128D.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128D.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128TD follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128TD:
                    {
                        // Creates and sizes _timp128TD before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128TD == null)
                                    {
                                        _timp128TD = new CTimp128TD();
                                    }

                                    return _timp128TD.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp128TD.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128TD.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TSH48V2 is served by _timp128V2 under the same Output and DspCore rules.
                case DeviceInfo.ProductID.TSH48V2:
                    {
                        // Creates and sizes _timp128V2 from the TSH48V2 catalogue entry.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128V2 == null)
                                    {
                                        _timp128V2 = new CTimp128V2();
                                    }

                                    // Output references of _timp128V2, counted from the TSH48V2
                                    // entry.
                                    return _timp128V2.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        return _timp128V2.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128V2.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TSH48V2D is served by _timp128VD2 under the same Output and DspCore rules.
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        // Creates and sizes _timp128VD2 from the TSH48V2D catalogue entry.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128VD2 == null)
                                    {
                                        _timp128VD2 = new CTimp128VD2();
                                    }

                                    return _timp128VD2.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp128VD2.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128VD2.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS120 follows the same Output and DspCore rules, even though it has no Output
                // channel kind in GetPropertyObject.
                case DeviceInfo.ProductID.TS120:
                    {
                        // TS120 sizing still sets both output reference counts, so both branches
                        // below have lists to read.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp120 == null)
                                    {
                                        _timp120 = new CTimp120();
                                    }

                                    // OutputRefPropsCount for TS120 comes from the OutputRefProps
                                    // catalogue entry.
                                    return _timp120.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        return _timp120.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp120.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS48T follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS48T:
                    {
                        // Creates and sizes _timp48T before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp48T == null)
                                    {
                                        _timp48T = new CTimp48T();
                                    }

                                    return _timp48T.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp48T.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp48T.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TSH12V is served by _timp48V under the same Output and DspCore rules.
                case DeviceInfo.ProductID.TSH12V:
                    {
                        // The TSH12V product ID is served by _timp48V, sized here.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp48V == null)
                                    {
                                        _timp48V = new CTimp48V();
                                    }

                                    // Output references of _timp48V at outputRefIndex.
                                    return _timp48V.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        return _timp48V.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp48V.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128SR ignores pLinkDevID. DspCore always reads the device's own custom
                // settings.
                case DeviceInfo.ProductID.TS128SR:
                    {
                        // Creates and sizes _timp128SR before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128SR == null)
                                    {
                                        _timp128SR = new CTimp128SR();
                                    }

                                    // Output references of _timp128SR at outputRefIndex.
                                    return _timp128SR.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    // No CT2 accessory lookup on this model, whatever pLinkDevID
                                    // holds.
                                    return _timp128SR.GetOutputRefCustomProps(outputRefIndex);
                                }
                            default:
                                return null;
                        }
                    }
                // TS128SRD also ignores pLinkDevID for DspCore.
                case DeviceInfo.ProductID.TS128SRD:
                    {
                        // Creates and sizes _timp128SRD before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128SRD == null)
                                    {
                                        _timp128SRD = new CTimp128SRD();
                                    }

                                    return _timp128SRD.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    // Any pLinkDevID, zero or not, reads the device's own custom
                                    // settings here.
                                    return _timp128SRD.GetOutputRefCustomProps(outputRefIndex);
                                }
                            default:
                                return null;
                        }
                    }
                // TS012 also ignores pLinkDevID for DspCore.
                case DeviceInfo.ProductID.TS012:
                    {
                        // Creates and sizes _timp012 before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp012 == null)
                                    {
                                        _timp012 = new CTimp012();
                                    }

                                    return _timp012.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    // Any pLinkDevID reads the device's own custom settings on
                                    // TS012.
                                    return _timp012.GetOutputRefCustomProps(outputRefIndex);
                                }
                            default:
                                return null;
                        }
                    }
                // TS128TV follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128TV:
                    {
                        // Creates and sizes _timp128TV, including output reference counts.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128TV == null)
                                    {
                                        _timp128TV = new CTimp128TV();
                                    }

                                    return _timp128TV.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp128TV.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128TV.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS128TVD follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        // Creates and sizes _timp128TVD before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp128TVD == null)
                                    {
                                        _timp128TVD = new CTimp128TVD();
                                    }

                                    return _timp128TVD.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp128TVD.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp128TVD.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS48TV follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS48TV:
                    {
                        // Creates and sizes _timp48TV before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp48TV == null)
                                    {
                                        _timp48TV = new CTimp48TV();
                                    }

                                    return _timp48TV.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp48TV.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp48TV.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // TS48TVD follows the same Output and DspCore rules as TS128.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        // Creates and sizes _timp48TVD before the lookup.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                                {
                                    if (_timp48TVD == null)
                                    {
                                        _timp48TVD = new CTimp48TVD();
                                    }

                                    return _timp48TVD.GetOutputRefProps(outputRefIndex);
                                }
                            case EOutputRefType.DspCore:
                                {
                                    if (pLinkDevID > 0)
                                    {
                                        // CT2 accessory custom settings when pLinkDevID is
                                        // non-zero.
                                        return _timp48TVD.GetCT2DeviceProps((ushort)pLinkDevID)?.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                    else
                                    {
                                        return _timp48TVD.GetOutputRefCustomProps(outputRefIndex);
                                    }
                                }
                            default:
                                return null;
                        }
                    }
                // HUDL offers only Output references (the new-project wizard's InputReference), so
                // DspCore gives null and pLinkDevID is not used.
                case DeviceInfo.ProductID.HUDL:
                case DeviceInfo.ProductID.Huddle:
                    {
                        // HUDL and Huddle share _huddle, which is sized from whichever of the two
                        // IDs this call passes.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            case EOutputRefType.Output:
                            // InputReference shares the Output body, so both kinds return the same
                            // object for the same outputRefIndex.
                            case EOutputRefType.InputReference:
                                {
                                    // Sized from OutputRefPropsCount in the HUDL branch of
                                    // InitTimpLocIDDevice.
                                    return _huddle.GetOutputRefProps(outputRefIndex);
                                }
                            default:
                                return null;
                        }
                    }
                // DialogE360 has no output references and always gives null. The call above still
                // creates the instance and stamps it with the device ID.
                case DeviceInfo.ProductID.DialogE360:
                    {
                        // Called for its side effect of creating and stamping _dialog360. The
                        // returned location ID is discarded.
                        InitTimpLocIDDevice(productID, IDOfDevice);

                        switch (outputRefType)
                        {
                            // A switch with only default, so every outputRefType gives null for
                            // DialogE360.
                            default:
                                return null;
                        }
                    }
                // Unknown product IDs and the GreenRiver IDs give null.
                default:
                    {
                        // For the GreenRiver IDs, nothing is created or resized on this path.
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns a device-level object for a model. Only GPIO pins are served, selected by
        /// itemIndex. Every other objectType gives null, as do HUDL, DialogE360, the GreenRiver IDs
        /// and unknown models.
        /// </summary>
        public static object GetDeviceObject(DeviceInfo.ProductID productID, uint IDOfDevice, Constants.EDataType objectType, ushort itemIndex)
        {
            // Every branch below only breaks, so this variable carries the result to the single
            // return at the end.
            object propObject = null;

            // Initialize timp data.
            CLocationID locationID = InitTimpLocIDDevice(productID, IDOfDevice);

            // InitTimpLocIDDevice has already run for every model, so the field read in each case
            // is set. A model it does not handle leaves the result null.
            switch (productID)
            {
                // TS128: _timp128 was set by InitTimpLocIDDevice above, so GetGPIOPin runs on a
                // sized instance.
                case DeviceInfo.ProductID.TS128:
                    {
                        switch (objectType)
                        {
                            // GPIO pins live on the shared instance, so every device of the same
                            // model gets the same pin object for the same itemIndex.
                            case Constants.EDataType.Gpio:
                                propObject = _timp128.GetGPIOPin(itemIndex);
                                break;
                            // Any EDataType other than Gpio leaves propObject null for TS128.
                            default:
                                break;
                        }
                    }
                    break;

                // TS128V: GPIO pin at itemIndex on the shared _timp128V.
                case DeviceInfo.ProductID.TS128V:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128V.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128VD: GPIO pin on the shared _timp128VD.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128VD.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128T: GPIO pin on the shared _timp128T.
                case DeviceInfo.ProductID.TS128T:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128T.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128D: GPIO pin on the shared _timp128D.
                case DeviceInfo.ProductID.TS128D:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128D.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128TD: GPIO pin on the shared _timp128TD.
                case DeviceInfo.ProductID.TS128TD:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128TD.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TSH48V2: GPIO pin on _timp128V2.
                case DeviceInfo.ProductID.TSH48V2:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128V2.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TSH48V2D: GPIO pin on _timp128VD2.
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128VD2.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS120: GPIO pin on the shared _timp120.
                case DeviceInfo.ProductID.TS120:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp120.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS48T: GPIO pin on the shared _timp48T.
                case DeviceInfo.ProductID.TS48T:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp48T.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TSH12V: GPIO pin on _timp48V.
                case DeviceInfo.ProductID.TSH12V:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp48V.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128SR: GPIO pin on the shared _timp128SR.
                case DeviceInfo.ProductID.TS128SR:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128SR.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128SRD: GPIO pin on the shared _timp128SRD.
                case DeviceInfo.ProductID.TS128SRD:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128SRD.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS012: GPIO pin on the shared _timp012.
                case DeviceInfo.ProductID.TS012:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp012.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128TV: GPIO pin on the shared _timp128TV.
                case DeviceInfo.ProductID.TS128TV:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128TV.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS128TVD: GPIO pin on the shared _timp128TVD.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp128TVD.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS48TV: GPIO pin on the shared _timp48TV.
                case DeviceInfo.ProductID.TS48TV:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp48TV.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;

                // TS48TVD: GPIO pin on the shared _timp48TVD.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        switch (objectType)
                        {
                            case Constants.EDataType.Gpio:
                                propObject = _timp48TVD.GetGPIOPin(itemIndex);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                // HUDL has no GPIO pins and falls through to null for every objectType.
                case DeviceInfo.ProductID.HUDL:
                    {
                        // Only default exists, so propObject stays null for every objectType on
                        // HUDL.
                        switch (objectType)
                        {
                            default:
                                break;
                        }
                    }
                    break;
                // Huddle, DialogE360, the GreenRiver IDs and unknown IDs arrive here.
                // InitTimpLocIDDevice has still created and stamped the Huddle and DialogE360
                // instances before this point.
                default:
                    break;
            }

            // Null unless a GPIO pin was found for a TIMP model.
            return propObject;
        }

        /// <summary>
        /// Returns the Dante input at danteIndex. DevCardType matters only for the GreenRiver
        /// product IDs. For the TIMP models it is ignored and the device's own Dante list is read.
        /// </summary>
        public static CDanteInput GetDanteInputPropObject(DeviceInfo.ProductID productID, uint IDofDevice, DeviceCardInfo.DeviceCardType devCardType, ushort danteIndex)
        {
            // The TIMP cases ignore devCardType. The GreenRiver case uses devCardType both to size
            // the expansion lists and to choose which list danteIndex reads.
            switch (productID)
            {
                // TS128D: InitTimpLocIDDevice refreshes DanteInputCount from GetDanteChannelCount
                // before the read.
                case DeviceInfo.ProductID.TS128D:
                    {
                        // Creates _timp128D and sizes its Dante lists from GetDanteChannelCount
                        // before the lookup.
                        InitTimpLocIDDevice(productID, IDofDevice);

                        // The same object that GetPropertyObject returns for ExpDanteInput at the
                        // same index on TS128D.
                        return _timp128D.GetDanteInput(danteIndex);
                    }
                // TS128TD: sized, then read from its own Dante input list.
                case DeviceInfo.ProductID.TS128TD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128TD.GetDanteInput(danteIndex);
                    }
                // TS128VD: sized, then read from its own Dante input list.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128VD.GetDanteInput(danteIndex);
                    }
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        // The TSH48V2D product ID is served by _timp128VD2.
                        return _timp128VD2.GetDanteInput(danteIndex);
                    }
                // TS128SRD is served here even though GetPropertyObject gives null for its
                // ExpDanteInput kind.
                case DeviceInfo.ProductID.TS128SRD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128SRD.GetDanteInput(danteIndex);
                    }
                // TS48TVD: sized, then read from its own Dante input list.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        return _timp48TVD.GetDanteInput(danteIndex);
                    }
                // TS128TVD: sized, then read from its own Dante input list.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        return _timp128TVD.GetDanteInput(danteIndex);
                    }
                // All three GreenRiver IDs share _greenRiverLocIDMaxDantes, which is resized on
                // every call from the productID and devCardType passed in.
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxDanteDevice:
                // The three GreenRiver IDs share one body. The counts differ between them only
                // through the productID passed to DeviceInfo.
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxAllDantes:
                case DeviceInfo.ProductID.GreenRiverLocationIDDevice:
                    {
                        // Created here, outside InitTimpLocIDDevice and without a lock, because
                        // that method returns null for these IDs.
                        if (_greenRiverLocIDMaxDantes == null)
                        {
                            // The first Dante lookup, input or output, under any GreenRiver ID
                            // creates this instance. Both Dante getters then share it.
                            _greenRiverLocIDMaxDantes = new CGreenRiver();
                        }

                        // A new catalogue reader for each call, so counts never carry over from an
                        // earlier productID.
                        DeviceInfo info = new DeviceInfo();

                        // The same DeviceType value the GetPropertyObject GreenRiver branch writes
                        // on _greenRiverLocIDDevice.
                        _greenRiverLocIDMaxDantes.GRDevice.DeviceType = 60001;
                        // Base channels plus the largest expansion card the product can take. With
                        // 8 base channels and a 64-channel maximum the count is 72. The output
                        // count below gets the same value.
                        _greenRiverLocIDMaxDantes.DanteInputCount = (uint)info.GetDanteChannelCount(productID) +
                                                                    info.GetMaxDanteExpansionCardChannelCount(productID);
                        _greenRiverLocIDMaxDantes.DanteOutputCount = (uint)info.GetDanteChannelCount(productID) +
                                                                     info.GetMaxDanteExpansionCardChannelCount(productID);
                        // Basic microphone and GR output counts are refreshed too, so this
                        // instance matches the catalogue for the current productID.
                        _greenRiverLocIDMaxDantes.BasicMicrophoneCount = (uint)info.GetBasicMicrophoneCount(productID);
                        // OutputGRCount is refreshed here too. An input lookup therefore also
                        // resets the GR output count that other users of this instance see.
                        _greenRiverLocIDMaxDantes.OutputGRCount = (uint)info.GetOutputGRCount(productID);
                        // Expansion counts follow devCardType, so a call with another card type
                        // resizes the expansion lists on the shared instance.
                        _greenRiverLocIDMaxDantes.ExpDanteInputCount = (uint)DeviceCardInfo.GetDanteChannelCount(devCardType);
                        // Input and output expansion counts take the same value from the card
                        // type. A call with another card resizes both.
                        _greenRiverLocIDMaxDantes.ExpDanteOutputCount = (uint)DeviceCardInfo.GetDanteChannelCount(devCardType);

                        // With no card, danteIndex reads the base Dante list. With any card, it
                        // reads the expansion list instead.
                        if (devCardType == DeviceCardInfo.DeviceCardType.NONE)
                        {
                            // The base list was given base plus maximum expansion channels just
                            // above, for example 8 + 64 = 72, so it holds more entries than the
                            // base channels alone.
                            return _greenRiverLocIDMaxDantes.GetDanteInput(danteIndex);
                        }
                        else
                        {
                            // The expansion entry is copied into a new CDanteInput so the return
                            // type stays the same in both branches. Only ID, LocationID and the
                            // two names are carried over (Name becomes ChannelName). Edits to the
                            // copy do not reach the expansion entry.
                            CExpDanteInput expDanteInput = _greenRiverLocIDMaxDantes.GetExpDanteInput(danteIndex);
                            // The caller receives a CDanteInput whether or not a card is fitted,
                            // so a single return type covers both lists.
                            return new CDanteInput()
                            {
                                ID = expDanteInput.ID,
                                LocationID = expDanteInput.LocationID,
                                ChannelName = expDanteInput.Name,
                                ChannelSecondaryName = expDanteInput.SecondaryName
                            };
                        }
                    }
                // Models without Dante, and unknown ones, give null.
                default:
                    // Covers models without Dante counts, HUDL, DialogE360 and unknown IDs.
                    // InitTimpLocIDDevice is not called for them here.
                    return null;
            }
        }

        /// <summary>
        /// Returns the Dante output at danteIndex. DevCardType matters only for the GreenRiver
        /// product IDs.
        /// </summary>
        public static CDanteOutput GetDanteOutputPropObject(DeviceInfo.ProductID productID, uint IDofDevice, DeviceCardInfo.DeviceCardType devCardType, ushort danteIndex)
        {
            // Mirrors GetDanteInputPropObject case for case, reading output lists instead of input
            // lists.
            switch (productID)
            {
                // TS128D: sized, then read from its own Dante output list.
                case DeviceInfo.ProductID.TS128D:
                    {
                        // Creates _timp128D and sizes its Dante lists before the lookup.
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128D.GetDanteOutput(danteIndex);
                    }
                // TS128TD: sized, then read from its own Dante output list.
                case DeviceInfo.ProductID.TS128TD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128TD.GetDanteOutput(danteIndex);
                    }
                // TS128VD: sized, then read from its own Dante output list.
                case DeviceInfo.ProductID.TS128VD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128VD.GetDanteOutput(danteIndex);
                    }
                case DeviceInfo.ProductID.TSH48V2D:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        // The TSH48V2D product ID is served by _timp128VD2.
                        return _timp128VD2.GetDanteOutput(danteIndex);
                    }
                // TS128SRD: sized, then read from its own Dante output list, the same list
                // GetPropertyObject reaches as ExpDanteOutput.
                case DeviceInfo.ProductID.TS128SRD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);

                        return _timp128SRD.GetDanteOutput(danteIndex);
                    }
                // TS48TVD: sized, then read from its own Dante output list.
                case DeviceInfo.ProductID.TS48TVD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        return _timp48TVD.GetDanteOutput(danteIndex);
                    }
                // TS128TVD: sized, then read from its own Dante output list.
                case DeviceInfo.ProductID.TS128TVD:
                    {
                        InitTimpLocIDDevice(productID, IDofDevice);
                        return _timp128TVD.GetDanteOutput(danteIndex);
                    }
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxDanteDevice:
                case DeviceInfo.ProductID.GreenRiverLocationIDMaxAllDantes:
                // All three GreenRiver IDs share _greenRiverLocIDMaxDantes with the input getter,
                // and each call resizes it for its own productID.
                case DeviceInfo.ProductID.GreenRiverLocationIDDevice:
                    {
                        // Shares _greenRiverLocIDMaxDantes with GetDanteInputPropObject, so either
                        // getter may be the one that creates it.
                        if (_greenRiverLocIDMaxDantes == null)
                        {
                            if (_greenRiverLocIDMaxDantes == null)
                            {
                                _greenRiverLocIDMaxDantes = new CGreenRiver();
                            }
                        }

                        {
                            // A new catalogue reader for each call, as in the input getter.
                            DeviceInfo info = new DeviceInfo();

                            // The same DeviceType constant used in the other two GreenRiver paths.
                            _greenRiverLocIDMaxDantes.GRDevice.DeviceType = 60001;

                            // Same sum as for inputs: base channels plus the largest expansion
                            // card, for example 8 + 64 = 72.
                            _greenRiverLocIDMaxDantes.DanteInputCount = (uint)info.GetDanteChannelCount(productID) +
                                info.GetMaxDanteExpansionCardChannelCount(productID);
                            _greenRiverLocIDMaxDantes.DanteOutputCount = (uint)info.GetDanteChannelCount(productID) +
                                info.GetMaxDanteExpansionCardChannelCount(productID);
                            // The basic microphone and GR output counts are rewritten by output
                            // lookups as well as input lookups.
                            _greenRiverLocIDMaxDantes.BasicMicrophoneCount = (uint)info.GetBasicMicrophoneCount(productID);
                            _greenRiverLocIDMaxDantes.OutputGRCount = (uint)info.GetOutputGRCount(productID);
                            // Expansion counts follow devCardType, so an output lookup with a new
                            // card type also resizes the expansion input list.
                            _greenRiverLocIDMaxDantes.ExpDanteInputCount = (uint)DeviceCardInfo.GetDanteChannelCount(devCardType);
                            _greenRiverLocIDMaxDantes.ExpDanteOutputCount = (uint)DeviceCardInfo.GetDanteChannelCount(devCardType);
                        }


                        // With no card, danteIndex reads the base Dante outputs. With any card, it
                        // reads the expansion outputs.
                        if (devCardType == DeviceCardInfo.DeviceCardType.NONE)
                        {
                            // Reads the base output list, which holds base plus maximum expansion
                            // channels.
                            return _greenRiverLocIDMaxDantes.GetDanteOutput(danteIndex);
                        }
                        else
                        {
                            // The expansion entry is copied into a new CDanteOutput with only ID,
                            // LocationID and the two names. Edits to the copy do not reach the
                            // expansion entry.
                            CExpDanteOutput expDanteOutput = _greenRiverLocIDMaxDantes.GetExpDanteOutput(danteIndex);
                            // Returned as a CDanteOutput in both branches. With a card, this copy
                            // stands in for the expansion entry.
                            return new CDanteOutput()
                            {
                                ID = expDanteOutput.ID,
                                LocationID = expDanteOutput.LocationID,
                                ChannelName = expDanteOutput.Name,
                                ChannelSecondaryName = expDanteOutput.SecondaryName
                            };
                        }
                    }
                // Models without Dante, and unknown ones, give null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Initializes the timp loc identifier device.
        /// </summary>
        /// <param name="productID">The product ID.</param>
        /// <param name="IDOfDevice">The identifier of device.</param>
        /// <returns>CLocationID object</returns>
        private static CLocationID InitTimpLocIDDevice(DeviceInfo.ProductID productID, uint IDOfDevice)
        {
            // Creation and sizing of the TIMP, Huddle and Dialog360 instances all happen under
            // this lock, so two threads asking for the same model at once share one creation. The
            // object a caller gets back is used after the lock is released.
            lock (_lock)
            {
                // A new DeviceInfo for each call. Every count below is read from the catalogue
                // each time, not only when the instance is first created.
                DeviceInfo info = new DeviceInfo();

                // Each case sets only the counts its model's channel kinds need. A count left
                // unset keeps whatever value the instance held before.
                switch (productID)
                {
                    // TS128: microphones, outputs, processing blocks, faders, USB, output
                    // references and the accessory counts.
                    case DeviceInfo.ProductID.TS128:
                        {
                            if (_timp128 == null)
                            {
                                // The instance is created while _lock is held. A second thread
                                // waiting on the lock then finds the field set and skips creation.
                                _timp128 = new CTimp128();
                            }

                            // A local whose name differs from the parameter only in letter case.
                            // Both hold the same value.
                            uint IDofDevice = IDOfDevice;
                            // ID and ObjectID both take the caller's device ID on every call. A
                            // shared instance therefore carries the ID of the last device that
                            // asked, not the one that caused its creation.
                            _timp128.TimpDeviceProps.ID = _timp128.TimpDeviceProps.ObjectID = IDofDevice;
                            // Counts are refreshed from the catalogue, so a change in the
                            // catalogue takes effect on the next lookup without recreating the
                            // instance.
                            _timp128.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            // Outputs follow the catalogue's output count for this productID.
                            _timp128.OutputCount = (uint)info.GetOutputCount(productID);
                            // The count for the processing blocks that GetPropertyObject reads for
                            // ProcBlock.
                            _timp128.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            // The count for the faders that GetPropertyObject reads for Fader.
                            _timp128.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // The count for the USB receive channels served through UsbReceive.
                            _timp128.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            // Sizes the lists that GetPropertyObject reads for
                            // EOutputRefType.Output and DspCore.
                            _timp128.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            // Accessory counts bound how many CT2, CT beamforming and Bluetooth
                            // accessories the connectorIndex of an accessory kind can select.
                            _timp128.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            // The count for the accessories that GetCTBeamForm2DeviceProps selects
                            // by connectorIndex in the CT_BeamForming kinds.
                            _timp128.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            // The count for the accessories that GetBluetoothDeviceProps selects
                            // in the Bluetooth kinds.
                            _timp128.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            // The count for the accessories reached through GetCT2DeviceProps,
                            // both by connectorIndex in the CT_2 kinds and by a non-zero
                            // pLinkDevID in the output reference lookup.
                            _timp128.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            // A new CLocationID wrapping the location ID of the device settings,
                            // so each caller gets its own wrapper.
                            return new CLocationID(_timp128.TimpDeviceProps.LocationID);
                        }

                    // TS128V is sized like TS128 plus VoIP receive and transmit counts.
                    case DeviceInfo.ProductID.TS128V:
                        {
                            if (_timp128V == null)
                            {
                                _timp128V = new CTimp128V();
                            }

                            uint IDofDevice = IDOfDevice;
                            // The instance ID and object ID are overwritten on every call, as for
                            // TS128.
                            _timp128V.TimpDeviceProps.ID = _timp128V.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128V.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128V.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128V.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128V.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // The count for the VoIP receive channels that GetPropertyObject and
                            // GetCVoipBaseObject rely on for this model.
                            _timp128V.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128V.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128V.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128V.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128V.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128V.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128V.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128V.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128V.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128V.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128V.TimpDeviceProps.LocationID);
                        }

                    // TS128VD is sized like TS128V plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS128VD:
                        {
                            if (_timp128VD == null)
                            {
                                _timp128VD = new CTimp128VD();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128VD.TimpDeviceProps.ID = _timp128VD.TimpDeviceProps.ObjectID = IDofDevice;
                            // TS128VD microphones follow its own catalogue count.
                            _timp128VD.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128VD.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128VD.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128VD.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128VD.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128VD.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            // Input and output both take GetDanteChannelCount, so they are always
                            // equal for this model.
                            _timp128VD.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128VD.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128VD.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128VD.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128VD.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128VD.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128VD.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128VD.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128VD.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128VD.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128VD.TimpDeviceProps.LocationID);
                        }

                    // TS128T is sized like TS128 plus telephone receive and transmit counts.
                    case DeviceInfo.ProductID.TS128T:
                        {
                            if (_timp128T == null)
                            {
                                _timp128T = new CTimp128T();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128T.TimpDeviceProps.ID = _timp128T.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128T.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128T.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128T.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128T.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // The count for the telephone receive channels that TelcoReceive reads
                            // on TS128T.
                            _timp128T.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128T.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128T.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128T.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128T.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128T.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128T.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128T.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128T.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128T.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128T.TimpDeviceProps.LocationID);
                        }

                    // TS128D is sized like TS128 plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS128D:
                        {
                            if (_timp128D == null)
                            {
                                _timp128D = new CTimp128D();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128D.TimpDeviceProps.ID = _timp128D.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128D.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128D.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128D.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128D.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // Dante input and output both take GetDanteChannelCount, so on TS128D
                            // the two lists always have the same count.
                            _timp128D.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128D.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128D.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128D.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128D.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128D.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128D.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128D.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128D.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128D.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128D.TimpDeviceProps.LocationID);
                        }

                    // TS128TD is sized like TS128T plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS128TD:
                        {
                            if (_timp128TD == null)
                            {
                                _timp128TD = new CTimp128TD();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128TD.TimpDeviceProps.ID = _timp128TD.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128TD.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128TD.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128TD.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128TD.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128TD.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128TD.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            // TS128TD is sized with Dante counts after its telephone counts. The
                            // order of these assignments does not affect the result.
                            _timp128TD.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128TD.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128TD.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TD.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TD.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128TD.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128TD.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128TD.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128TD.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128TD.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128TD.TimpDeviceProps.LocationID);
                        }

                    // TSH48V2 fills _timp128V2, sized like TS128V but from this product ID's
                    // catalogue entries.
                    case DeviceInfo.ProductID.TSH48V2:
                        {
                            if (_timp128V2 == null)
                            {
                                _timp128V2 = new CTimp128V2();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128V2.TimpDeviceProps.ID = _timp128V2.TimpDeviceProps.ObjectID = IDofDevice;
                            // Counts come from the TSH48V2 entry because productID is passed
                            // through unchanged.
                            _timp128V2.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128V2.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128V2.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128V2.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128V2.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128V2.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128V2.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128V2.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128V2.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128V2.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128V2.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128V2.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128V2.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128V2.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128V2.TimpDeviceProps.LocationID);
                        }

                    // TSH48V2D fills _timp128VD2, sized like TS128VD but from this product ID's
                    // catalogue entries.
                    case DeviceInfo.ProductID.TSH48V2D:
                        {
                            if (_timp128VD2 == null)
                            {
                                _timp128VD2 = new CTimp128VD2();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128VD2.TimpDeviceProps.ID = _timp128VD2.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128VD2.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128VD2.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128VD2.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128VD2.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128VD2.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128VD2.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            // The Dante counts of _timp128VD2 come from the TSH48V2D entry.
                            _timp128VD2.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128VD2.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128VD2.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128VD2.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128VD2.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128VD2.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128VD2.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128VD2.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128VD2.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128VD2.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128VD2.TimpDeviceProps.LocationID);
                        }

                    // TS120 gets no output count, which matches GetPropertyObject giving null for
                    // Output on this model.
                    case DeviceInfo.ProductID.TS120:
                        {
                            if (_timp120 == null)
                            {
                                _timp120 = new CTimp120();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp120.TimpDeviceProps.ID = _timp120.TimpDeviceProps.ObjectID = IDofDevice;
                            // This is TS120's only channel count before the processing block
                            // count. No OutputCount assignment follows.
                            _timp120.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp120.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp120.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp120.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp120.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp120.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp120.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp120.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp120.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp120.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp120.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp120.TimpDeviceProps.LocationID);
                        }

                    // TS48T is sized like TS128T plus a speaker output count.
                    case DeviceInfo.ProductID.TS48T:
                        {
                            if (_timp48T == null)
                            {
                                _timp48T = new CTimp48T();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp48T.TimpDeviceProps.ID = _timp48T.TimpDeviceProps.ObjectID = IDofDevice;
                            // TS48T microphones follow its own catalogue count.
                            _timp48T.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp48T.OutputCount = (uint)info.GetOutputCount(productID);
                            // Only the 48 models and TSH12V set SpeakerOutputCount, which
                            // GetPropertyObject needs for the SpeakerOutput kind.
                            _timp48T.SpeakerOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                            _timp48T.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp48T.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp48T.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp48T.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp48T.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48T.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48T.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp48T.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp48T.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp48T.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp48T.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp48T.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp48T.TimpDeviceProps.LocationID);
                        }

                    // TSH12V fills _timp48V, sized with speaker output and VoIP counts and no
                    // telephone or Dante.
                    case DeviceInfo.ProductID.TSH12V:
                        {
                            if (_timp48V == null)
                            {
                                _timp48V = new CTimp48V();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp48V.TimpDeviceProps.ID = _timp48V.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp48V.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp48V.OutputCount = (uint)info.GetOutputCount(productID);
                            // The TSH12V speaker output count feeds the SpeakerOutput kind of
                            // _timp48V.
                            _timp48V.SpeakerOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                            _timp48V.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp48V.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // VoIP receive for TSH12V, the only VoIP model sized with a speaker
                            // output count and no telephone count.
                            _timp48V.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp48V.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp48V.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48V.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48V.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp48V.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp48V.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp48V.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp48V.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp48V.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp48V.TimpDeviceProps.LocationID);
                        }

                    // TS128SR is sized with a standard microphone count in place of a microphone
                    // count.
                    case DeviceInfo.ProductID.TS128SR:
                        {
                            if (_timp128SR == null)
                            {
                                _timp128SR = new CTimp128SR();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128SR.TimpDeviceProps.ID = _timp128SR.TimpDeviceProps.ObjectID = IDofDevice;
                            // Bounds the connectorIndex that GetPropertyObject accepts for
                            // StandardMicrophone on this model.
                            _timp128SR.StandardMicrophoneCount = (uint)info.GetStandardMicrophoneCount(productID);
                            _timp128SR.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128SR.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128SR.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128SR.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128SR.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128SR.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128SR.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128SR.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128SR.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128SR.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128SR.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128SR.TimpDeviceProps.LocationID);
                        }

                    // TS128SRD is sized like TS128SR plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS128SRD:
                        {
                            if (_timp128SRD == null)
                            {
                                _timp128SRD = new CTimp128SRD();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128SRD.TimpDeviceProps.ID = _timp128SRD.TimpDeviceProps.ObjectID = IDofDevice;
                            // TS128SRD takes a standard microphone count, like TS128SR, before its
                            // Dante counts.
                            _timp128SRD.StandardMicrophoneCount = (uint)info.GetStandardMicrophoneCount(productID);
                            _timp128SRD.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128SRD.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128SRD.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            // Dante input count for TS128SRD. The Dante getters serve this list.
                            _timp128SRD.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128SRD.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128SRD.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128SRD.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128SRD.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128SRD.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128SRD.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128SRD.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128SRD.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128SRD.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128SRD.TimpDeviceProps.LocationID);
                        }

                    // TS012 gets no microphone count of either kind, which matches
                    // GetPropertyObject giving null for both microphone kinds.
                    case DeviceInfo.ProductID.TS012:
                        {
                            if (_timp012 == null)
                            {
                                _timp012 = new CTimp012();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp012.TimpDeviceProps.ID = _timp012.TimpDeviceProps.ObjectID =IDofDevice;
                            // TS012 sizing begins with outputs. No microphone count is set.
                            _timp012.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp012.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp012.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp012.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp012.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp012.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp012.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp012.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp012.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp012.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp012.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp012.TimpDeviceProps.LocationID);
                        }
                    // TS128TV is sized with telephone and VoIP counts and no Dante.
                    case DeviceInfo.ProductID.TS128TV:
                        {
                            if (_timp128TV == null)
                            {
                                _timp128TV = new CTimp128TV();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128TV.TimpDeviceProps.ID = _timp128TV.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128TV.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128TV.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128TV.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128TV.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128TV.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TV.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TV.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128TV.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            // TS128TV sets its telephone counts after the output reference counts.
                            // Order does not matter here.
                            _timp128TV.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128TV.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128TV.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128TV.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128TV.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128TV.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128TV.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128TV.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128TV.TimpDeviceProps.LocationID);
                        }
                    // TS128TVD is sized like TS128TV plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS128TVD:
                        {
                            if (_timp128TVD == null)
                            {
                                _timp128TVD = new CTimp128TVD();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp128TVD.TimpDeviceProps.ID = _timp128TVD.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp128TVD.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp128TVD.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp128TVD.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp128TVD.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp128TVD.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TVD.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp128TVD.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp128TVD.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp128TVD.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128TVD.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp128TVD.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp128TVD.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            // TS128TVD Dante counts, equal for input and output.
                            _timp128TVD.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128TVD.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp128TVD.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp128TVD.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp128TVD.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp128TVD.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp128TVD.TimpDeviceProps.LocationID);
                        }
                    // TS48TV is sized like TS128TV plus a speaker output count.
                    case DeviceInfo.ProductID.TS48TV:
                        {
                            if (_timp48TV == null)
                            {
                                _timp48TV = new CTimp48TV();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp48TV.TimpDeviceProps.ID = _timp48TV.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp48TV.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp48TV.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp48TV.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp48TV.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp48TV.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48TV.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48TV.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp48TV.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp48TV.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp48TV.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            // TS48TV speaker output count, set between its telephone and VoIP
                            // counts.
                            _timp48TV.SpeakerOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                            _timp48TV.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp48TV.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp48TV.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp48TV.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp48TV.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp48TV.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp48TV.TimpDeviceProps.LocationID);
                        }
                    // TS48TVD is sized like TS48TV plus Dante input and output counts.
                    case DeviceInfo.ProductID.TS48TVD:
                        {
                            if (_timp48TVD == null)
                            {
                                _timp48TVD = new CTimp48TVD();
                            }

                            uint IDofDevice = IDOfDevice;
                            _timp48TVD.TimpDeviceProps.ID = _timp48TVD.TimpDeviceProps.ObjectID = IDofDevice;
                            _timp48TVD.MicrophoneCount = (uint)info.GetMicrophoneCount(productID);
                            _timp48TVD.OutputCount = (uint)info.GetOutputCount(productID);
                            _timp48TVD.ProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.ProcBlock);
                            _timp48TVD.FaderCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Fader);
                            _timp48TVD.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48TVD.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _timp48TVD.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            _timp48TVD.OutputRefCustomPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefCustomProps);
                            _timp48TVD.TelcoReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            _timp48TVD.TelcoTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.TelcoReceive);
                            // TS48TVD speaker output count, served by its SpeakerOutput kind.
                            _timp48TVD.SpeakerOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.SpeakerOutput);
                            _timp48TVD.VoipReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            _timp48TVD.VoipTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VoipReceive);
                            // TS48TVD Dante counts, equal for input and output.
                            _timp48TVD.DanteInputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp48TVD.DanteOutputCount = (uint)info.GetDanteChannelCount(productID);
                            _timp48TVD.BeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.BeamsForm2Device);
                            _timp48TVD.CTBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTBeamsForm2Device);
                            _timp48TVD.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            _timp48TVD.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_timp48TVD.TimpDeviceProps.LocationID);
                        }
                    // HUDL uses its own Huddle counts and HuddleDeviceProps instead of the TIMP
                    // ones.
                    case DeviceInfo.ProductID.HUDL:
                    // Both Huddle product IDs land here and share _huddle.
                    case DeviceInfo.ProductID.Huddle:
                        {
                            if (_huddle == null)
                            {
                                // Created under _lock, like the TIMP instances.
                                _huddle = new CHuddle();
                            }

                            uint IDofDevice = IDOfDevice;
                            // ID and ObjectID are stamped on HuddleDeviceProps, the object whose
                            // LocationID is returned below.
                            _huddle.HuddleDeviceProps.ID = _huddle.HuddleDeviceProps.ObjectID = IDofDevice;
                            // The count for the Huddle microphones that HuddleMicrophone reads by
                            // connectorIndex.
                            _huddle.HuddleMicrophoneCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleMicrophone);
                            _huddle.HuddleOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleOutput);
                            _huddle.HuddleLineInputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleLineInput);
                            _huddle.HuddleProcBlockCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleProcBlock);
                            _huddle.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _huddle.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            // The count for the output references that the output reference lookup
                            // returns for both Output and InputReference on HUDL.
                            _huddle.OutputRefPropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.OutputRefProps);
                            // The count for the Huddle speaker outputs served through
                            // HuddleSpeakerOutput.
                            _huddle.HuddleSpeakerOutputCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleSpeakerOutput);
                            // Two aux receive channels per aux channel: with 2 aux channels in the
                            // catalogue this gives 4 receive channels and 2 transmit channels.
                            _huddle.HuddleAuxReceiveCount = 2 * (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleAuxChannel);
                            // The transmit count equals the catalogue's aux channel count, half of
                            // the receive count set above.
                            _huddle.HuddleAuxTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.HuddleAuxChannel);
                            // HUDL is sized for CTH beamforming accessories rather than the
                            // BeamForm2 and CT beamforming counts the TIMP models use.
                            _huddle.CTHBeamForm2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CTHBeamsForm2Device);
                            // The count for Bluetooth accessories. GetPropertyObject reads only
                            // accessory 0 for HUDL.
                            _huddle.BluetoothDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Bluetooth);
                            // The count for CT2 accessories, which HUDL reaches by connectorIndex
                            // for its speaker output and beamforming microphone.
                            _huddle.CT2DevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.CT2);
                            return new CLocationID(_huddle.HuddleDeviceProps.LocationID);
                        }

                    // DialogE360 is sized with USB and Dialog360 microphone counts only. It sets
                    // no output reference count, which matches the output reference lookup giving
                    // null for this model.
                    case DeviceInfo.ProductID.DialogE360:
                        {
                            if (_dialog360 == null)
                            {
                                // Created under _lock. This is the only instance with no
                                // microphone, output or processing block counts of its own.
                                _dialog360 = new CDialog360();
                            }

                            uint IDofDevice = IDOfDevice;
                            // ID and ObjectID are stamped on Dialog360DeviceProps, whose
                            // LocationID is returned below.
                            _dialog360.Dialog360DeviceProps.ID = _dialog360.Dialog360DeviceProps.ObjectID = IDofDevice;
                            // USB receive count for DialogE360.
                            _dialog360.UsbReceiveCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            _dialog360.UsbTransmitCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.UsbReceive);
                            // The count for the Dialog360 microphone accessories that
                            // GetPropertyObject selects by connectorIndex.
                            _dialog360.Dialog360MicDevicePropsCount = (uint)info.GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.Dialog360Microphone);
                            return new CLocationID(_dialog360.Dialog360DeviceProps.LocationID);
                        }

                    // GreenRiver and unknown product IDs create nothing and return null.
                    // GetLocationIDofDeviceObject passes that null straight on to its caller.
                    default:
                        // Also reached by the three GreenRiver IDs, whose instances are built in
                        // the getters instead.
                        return null;
                }
            }
        }

        /// <summary>
        /// Static field initialisers run before any static field of the class is first read, so
        /// _lock is set before the first lock statement, even though it is declared last.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion

        /// <summary>
        /// Model: the property object of a device's channel at connector 0.
        /// </summary>
        public static IRChannel GetPropertyObject(DeviceInfo.ProductID productID, uint IDOfDevice, ERoutableType routableType)
        {
            // Passes connectorIndex 0 and leaves index at its default of 0, so an accessory kind
            // reads entry 0 of accessory 0.
            return GetPropertyObject(productID, IDOfDevice, routableType, 0);
        }
    }
}
