/*
 * Converts parsed room records, from Kernel or from arrays passed in per configuration, into
 * ZenteZo objects and files each one into a per-kind collection on this converter or on E2RCommon.
 * Per-configuration lists are keyed by configName, and most converted objects are also registered
 * in _Groups under their channel or device name as a one-element list; the first name registered
 * wins and later objects with the same name are left out. Failures of a single record are caught
 * inside each loop, so the remaining records are still converted, and most methods report those
 * failures through the ref error code. ParseKernel calls the kernel-level parsers in a fixed
 * order, so channel names registered by those parsers take precedence over the device-name groups
 * it adds afterwards. Transmit, output, processing and speaker records also get an entry in
 * _GLinkAssignmentMapping that takes the next _GLinkIndex value.
 */
namespace CyviVia {
    using static Common.Utahsystem;
    using System;
    using System.Collections.Generic;
    using static CyviVia.EPAT2RoomR;
    using ZenteZo;

    internal partial class RoomRConverter {
        /// <summary>
        /// Walks every GPIO pin in Kernel and sends it down one of two paths: pins on a channel
        /// that IsPlinkChannel accepts become expander input or output records, and all other pins
        /// become on-board CTIMP013GPIO records. Each pin is also indexed by ModelID in the
        /// dictionary for its pin type. The method returns true in every case, so a failed pin
        /// shows up only as a missing entry.
        /// </summary>
        private bool ParseGPIOPins() {
            bool retVal = true;
            // All three target objects are created for each pin, but each path fills and stores at
            // most one of them.
            foreach (RmrProtocol_V10.CGPIOPin pin in Kernel.GPIOPins) {
                // Any exception for a pin is swallowed and the loop moves on to the next pin;
                // additions made before the failure stay in place.
                try {
                    ZenteZo.CTIMP013GPIO gpio = new ZenteZo.CTIMP013GPIO();
                    ZenteZo.CTIMP013GPIO_Exp_Input gpioExpIn = new ZenteZo.CTIMP013GPIO_Exp_Input();
                    ZenteZo.CTIMP013GPIO_Exp_Output gpioExpOut = new ZenteZo.CTIMP013GPIO_Exp_Output();
                    // Expander path: the serial number is taken from the pin's parent location and
                    // the ID comes from the VTable lookup for that serial, not from system
                    // numbering.
                    if (IsPlinkChannel(pin.LocationID)) {
                        string gpioExpSn = E2RCommon.GetSerialNumberFromParent(pin.LocationID, Kernel);
                        UInt16 sepn = E2RCommon.GetSepnFromVTable(pin.LocationID, gpioExpSn, Kernel, VTable);
                        // A pin type that matches none of these cases adds nothing on this path,
                        // and the continue below still skips the on-board path.
                        switch ((EGPIOPinType)pin.GPIOPinType) {
                            case EGPIOPinType.LogicInput:
                                // There is no ContainsKey guard here, so a repeated ModelID
                                // throws, the catch swallows it, and no expander input record or
                                // group is created for that pin.
                                _GpioLogicInput.Add(pin.ModelID, pin);
                                gpioExpIn.ID = MyConvert.ToUInt32(sepn);
                                gpioExpIn.RmrLabel = pin.Name;
                                gpioExpIn.TIMP013GPIO_Exp_InputLEVEL.TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL = pin.Name;
                                gpioExpIn.TIMP013GPIO_Exp_InputPIN.TIMP013GPIO_Exp_InputPIN_PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                gpioExpIn.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN = gpioExpSn;
                                _GPIOExpInputs.Add(gpioExpIn);
                                List<Object> gpioExpInList = new List<Object>() { gpioExpIn };
                                // The group key is the pin name, so a name already taken by an
                                // earlier pin or channel keeps its earlier object.
                                if (!_Groups.ContainsKey(pin.Name)) {
                                    _Groups.Add(pin.Name, gpioExpInList);
                                }
                                break;
                            case EGPIOPinType.OpenCollectorOutput:
                                // Only this case checks for a repeated ModelID, so a duplicate
                                // open-collector pin still gets its expander output record and
                                // group.
                                if (!_GpioOpenCollectorOutput.ContainsKey(pin.ModelID)) {
                                    _GpioOpenCollectorOutput.Add(pin.ModelID, pin);
                                }
                                gpioExpOut.ID = MyConvert.ToUInt32(sepn);
                                gpioExpOut.RmrLabel = pin.Name;
                                gpioExpOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = pin.Name;
                                gpioExpOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                gpioExpOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = gpioExpSn;
                                _GPIOExpOutputs.Add(gpioExpOut);
                                List<Object> gpioExpOutList = new List<Object>() { gpioExpOut };
                                if (!_Groups.ContainsKey(pin.Name)) {
                                    _Groups.Add(pin.Name, gpioExpOutList);
                                }
                                break;
                            case EGPIOPinType.PoweredLogicOutput:
                                // Without a guard, a repeated ModelID throws here before the
                                // output record is built, so the pin is dropped.
                                _GpioPoweredLogicOutput.Add(pin.ModelID, pin);
                                gpioExpOut.ID = MyConvert.ToUInt32(sepn);
                                gpioExpOut.RmrLabel = pin.Name;
                                gpioExpOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = pin.Name;
                                gpioExpOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                gpioExpOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = gpioExpSn;
                                _GPIOExpOutputs.Add(gpioExpOut);
                                List<Object> gpioExpOutListPoweredLogic = new List<Object>() { gpioExpOut };
                                if (!_Groups.ContainsKey(pin.Name)) {
                                    _Groups.Add(pin.Name, gpioExpOutListPoweredLogic);
                                }
                                break;
                        }
                        // Expander pins must not also produce an on-board GPIO record, so the rest
                        // of the loop body is skipped.
                        continue;
                    }
                    // On-board path: the owning device is found from the first IDNode of the pin's
                    // location and mapped to its VTable entry; if there is no VTable device, the
                    // pin is skipped without adding anything.
                    RmrProtocol_V10.CVTableDevice vBoxDevice = E2RCommon.GetVTableDevFromTimpDev(E2RCommon.GetTimpDevFromIdNode(pin.LocationID.IDNode[0], Kernel), VTable);
                    if (vBoxDevice != null) {
                        // The pin number is passed shifted up by one, and the device's ObjectID is
                        // passed with it to GetSystemNumbering, which forms the decimal ID that
                        // ToUInt32 narrows below.
                        decimal gpiopinID = EPPT2RoomRCommon.GetSystemNumbering(vBoxDevice.IDNode.ObjectID, pin.ID + 1);
                        // Each case sets the same ID, label and NO state, and differs only in
                        // PIN_MODE: Input, OutputNO or OutputP.
                        switch ((EGPIOPinType)pin.GPIOPinType) {
                            case EGPIOPinType.LogicInput:
                                _GpioLogicInput.Add(pin.ModelID, pin);
                                gpio.ID = MyConvert.ToUInt32(gpiopinID);
                                gpio.RmrLabel = pin.Name;
                                gpio.TIMP013GPIOPIN.PIN_MODE = (int)ETIMP013GPIOPinMode.Input;
                                gpio.TIMP013GPIOPIN.PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                break;
                            case EGPIOPinType.OpenCollectorOutput:
                                _GpioOpenCollectorOutput.Add(pin.ModelID, pin);
                                gpio.ID = MyConvert.ToUInt32(gpiopinID);
                                gpio.RmrLabel = pin.Name;
                                gpio.TIMP013GPIOPIN.PIN_MODE = (int)ETIMP013GPIOPinMode.OutputNO;
                                gpio.TIMP013GPIOPIN.PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                break;
                            case EGPIOPinType.PoweredLogicOutput:
                                _GpioPoweredLogicOutput.Add(pin.ModelID, pin);
                                gpio.ID = MyConvert.ToUInt32(gpiopinID);
                                gpio.RmrLabel = pin.Name;
                                gpio.TIMP013GPIOPIN.PIN_MODE = (int)ETIMP013GPIOPinMode.OutputP;
                                gpio.TIMP013GPIOPIN.PIN_STATE = (int)ETIMP013GPIOPinState.NO;
                                break;
                        }
                        // This Add is outside the switch, so a pin whose type matches no case is
                        // still added, with its ID, label and pin fields left at their defaults.
                        _GPIOs.Add(gpio);
                    }
                }catch{}
            }
            return retVal;
        }
        /// <summary>
        /// Does no work and reports success.
        /// </summary>
        private bool ParseGPIOStatusPins() {
            bool retVal = true;
            return retVal;
        }
        /// <summary>
        /// Converts each huddle aux receive with CopyRoomRToEPA, collects the results and groups
        /// each one by ChannelName. A record that throws sets PartialConversionFailed and is
        /// skipped, but the method still returns true.
        /// </summary>
        private bool ParseHuddleAuxReceives(string configName, RmrProtocol_V10.CHuddleAuxReceive[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001Mobile_Rx> list = new List<ZenteZo.CHUD001Mobile_Rx>();
            foreach (RmrProtocol_V10.CHuddleAuxReceive chuddleAuxReceive in robjs) {
                try {
                    ZenteZo.CHUD001Mobile_Rx cHUD001Mobile_Rx = new ZenteZo.CHUD001Mobile_Rx();
                    this.CopyRoomRToEPA(chuddleAuxReceive, ref cHUD001Mobile_Rx);
                    // The object joins the list before it is grouped, so it stays in the list even
                    // if the grouping step fails.
                    list.Add(cHUD001Mobile_Rx);
                    List<Object> lst = new List<Object>{ cHUD001Mobile_Rx };
                    if (!this._Groups.ContainsKey(chuddleAuxReceive.ChannelName)) {
                        this._Groups.Add(chuddleAuxReceive.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // The entry for configName is replaced only when at least one record converted; if
            // none did, an earlier list stored under that name is kept unchanged.
            if (list.Count > 0) {
                // Removing first lets the Add below overwrite an entry from an earlier call with
                // the same configName instead of failing on the duplicate key.
                if (this.E2RCommon._HuddleAuxRxs.ContainsKey(configName)) {
                    this.E2RCommon._HuddleAuxRxs.Remove(configName);
                }
                this.E2RCommon._HuddleAuxRxs.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Follows the same pattern as ParseHuddleAuxReceives, and also gives each transmit ID its
        /// own GLink index.
        /// </summary>
        private bool ParseHuddleAuxTransmits(string configName, RmrProtocol_V10.CHuddleAuxTransmit[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001Mobile_Tx> list = new List<ZenteZo.CHUD001Mobile_Tx>();
            foreach (RmrProtocol_V10.CHuddleAuxTransmit chuddleAuxTransmit in robjs) {
                try {
                    ZenteZo.CHUD001Mobile_Tx cHUD001Mobile_Tx = new ZenteZo.CHUD001Mobile_Tx();
                    this.CopyRoomRToEPA(chuddleAuxTransmit, ref cHUD001Mobile_Tx);
                    list.Add(cHUD001Mobile_Tx);
                    // The key pairs the fixed value 37 with the converted ID, so these keys stay
                    // separate from the 39, 40 and 41 keys made by the other huddle parsers even
                    // when IDs are equal.
                    Tuple<UInt16, uint> tuple = new Tuple<ushort, uint>(37, cHUD001Mobile_Tx.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(tuple)) {
                        this.E2RCommon.ThrowNotImplementedException("ParseHuddleAuxTransmits", string.Format("adding glink {0} for {1}", this._GLinkIndex, chuddleAuxTransmit.ChannelName), Slf.LogLevel.Info);
                        // The post-increment stores the current index and then advances the shared
                        // counter. For example, with _GLinkIndex at 5 and new IDs 3 and 4, the
                        // method maps (37,3)→5 and (37,4)→6 and leaves the counter at 7. A
                        // repeated tuple keeps its first index and uses no new number.
                        this._GLinkAssignmentMapping.Add(tuple, this._GLinkIndex++);
                    }
                    List<Object> lst = new List<Object>{ cHUD001Mobile_Tx };
                    if (!this._Groups.ContainsKey(chuddleAuxTransmit.ChannelName)) {
                        this._Groups.Add(chuddleAuxTransmit.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleAuxTxs.ContainsKey(configName)) {
                    this.E2RCommon._HuddleAuxTxs.Remove(configName);
                }
                this.E2RCommon._HuddleAuxTxs.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Copies each huddle device's properties into both its box device and its VTable device,
        /// found by the ObjectID of the first IDNode in its location. This is the only parser here
        /// that returns false when a record fails.
        /// </summary>
        private bool ParseHuddleDeviceProps(ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            // With an empty array nothing is touched, including the stack's virtual ID, and the
            // method returns true.
            if (Kernel.HuddleDeviceProps.Length > 0) {
                // Only the first entry sets the stack discovery virtual ID; later entries do not
                // change it.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
                foreach (RmrProtocol_V10.CHuddleDeviceProps huddleDeviceProps in Kernel.HuddleDeviceProps) {
                    try {
                        RmrProtocol_V10.Constants.EDataType type = (RmrProtocol_V10.Constants.EDataType)huddleDeviceProps.LocationID.IDNode[0].Type;
                        UInt32 objectID = huddleDeviceProps.LocationID.IDNode[0].ObjectID;

                        // Each record is fetched, updated by reference and stored back under the
                        // same ObjectID, so the update is kept by SetBoxDev rather than by the
                        // local variable.
                        ZenteZo.CBoxDev boxDev = GetBoxDev(objectID);
                        CopyRoomRToEPA(huddleDeviceProps, ref boxDev);
                        SetBoxDev(objectID, boxDev);

                        // The same fetch, copy and store sequence keeps the VTable device in step
                        // with the box device updated just above.
                        RmrProtocol_V10.CVTableDevice vBoxDev = GetVBoxDev(objectID);
                        CopyDevToVBox(huddleDeviceProps, ref vBoxDev);
                        SetVBoxDev(objectID, vBoxDev);
                    }
                    catch {
                        // The failure is recorded both in the shared error code and in the return
                        // value; the loop still goes on to the next record.
                        error = EErrorCodes.PartialConversionFailed;
                        retVal = false;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Converts huddle line inputs in the same pattern as ParseHuddleAuxReceives and stores
        /// them in E2RCommon._HuddleInputs under configName.
        /// </summary>
        private bool ParseHuddleLineInputs(string configName, RmrProtocol_V10.CHuddleLineInput[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001Input_Line> list = new List<ZenteZo.CHUD001Input_Line>();
            foreach (RmrProtocol_V10.CHuddleLineInput chuddleLineInput in robjs) {
                try {
                    ZenteZo.CHUD001Input_Line cHUD001Input_Line = new ZenteZo.CHUD001Input_Line();
                    this.CopyRoomRToEPA(chuddleLineInput, ref cHUD001Input_Line);
                    list.Add(cHUD001Input_Line);
                    List<Object> lst = new List<Object>{ cHUD001Input_Line };
                    if (!this._Groups.ContainsKey(chuddleLineInput.ChannelName)) {
                        this._Groups.Add(chuddleLineInput.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // An empty or fully failed batch leaves any earlier _HuddleInputs entry for configName
            // as it was.
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleInputs.ContainsKey(configName)) {
                    this.E2RCommon._HuddleInputs.Remove(configName);
                }
                this.E2RCommon._HuddleInputs.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Converts huddle microphones in the same pattern, and stores the list under configName in
        /// E2RCommon._HuddleMics, replacing an earlier list only when at least one record
        /// converted.
        /// </summary>
        private bool ParseHuddleMicrophones(string configName, RmrProtocol_V10.CHuddleMicrophone[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001HMicrophone> list = new List<ZenteZo.CHUD001HMicrophone>();
            foreach (RmrProtocol_V10.CHuddleMicrophone chuddleMicrophone in robjs) {
                try {
                    ZenteZo.CHUD001HMicrophone cHUD001HMicrophone = new ZenteZo.CHUD001HMicrophone();
                    this.CopyRoomRToEPA(chuddleMicrophone, ref cHUD001HMicrophone);
                    list.Add(cHUD001HMicrophone);
                    List<Object> lst = new List<Object>{ cHUD001HMicrophone };
                    if (!this._Groups.ContainsKey(chuddleMicrophone.ChannelName)) {
                        this._Groups.Add(chuddleMicrophone.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleMics.ContainsKey(configName)) {
                    this.E2RCommon._HuddleMics.Remove(configName);
                }
                this.E2RCommon._HuddleMics.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Converts huddle outputs, groups them by ChannelName and assigns each new output ID a
        /// GLink index under the key whose first element is 40.
        /// </summary>
        private bool ParseHuddleOutputs(string configName, RmrProtocol_V10.CHuddleOutput[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001HOutput_Line> list = new List<ZenteZo.CHUD001HOutput_Line>();
            foreach (RmrProtocol_V10.CHuddleOutput rObj in robjs) {
                try {
                    ZenteZo.CHUD001HOutput_Line timp = new ZenteZo.CHUD001HOutput_Line();
                    this.CopyRoomRToEPA(rObj, ref timp);
                    list.Add(timp);
                    // The GLink counter is shared with the other parsers that assign GLinks, so
                    // the numbers an output gets depend on how many GLinks were assigned before
                    // this call.
                    Tuple<UInt16, uint> tuple = new Tuple<ushort, uint>(40, timp.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(tuple)) {
                        this.E2RCommon.ThrowNotImplementedException("ParseHuddleOutputs", string.Format("adding glink {0} for {1}", this._GLinkIndex, rObj.ChannelName), Slf.LogLevel.Info);
                        this._GLinkAssignmentMapping.Add(tuple, this._GLinkIndex++);
                    }
                    List<Object> lst = new List<Object>{ timp };
                    if (!this._Groups.ContainsKey(rObj.ChannelName)) {
                        this._Groups.Add(rObj.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleOuts.ContainsKey(configName)) {
                    this.E2RCommon._HuddleOuts.Remove(configName);
                }
                this.E2RCommon._HuddleOuts.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Converts huddle processing blocks in the same pattern, using 39 as the first element of
        /// their GLink keys and storing the list in _HuddleProcs.
        /// </summary>
        private bool ParseHuddleProcBlocks(string configName, RmrProtocol_V10.CHuddleProcBlock[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001HProcessing> list = new List<ZenteZo.CHUD001HProcessing>();
            foreach (RmrProtocol_V10.CHuddleProcBlock rObj in robjs) {
                try {
                    ZenteZo.CHUD001HProcessing timp = new ZenteZo.CHUD001HProcessing();
                    this.CopyRoomRToEPA(rObj, ref timp);
                    list.Add(timp);
                    Tuple<UInt16, uint> tuple = new Tuple<ushort, uint>(39, timp.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(tuple)) {
                        this.E2RCommon.ThrowNotImplementedException("ParseHuddleProcBlocks", string.Format("adding glink {0} for {1}", this._GLinkIndex, rObj.ChannelName), Slf.LogLevel.Info);
                        this._GLinkAssignmentMapping.Add(tuple, this._GLinkIndex++);
                    }
                    List<Object> lst = new List<Object>{ timp };
                    if (!this._Groups.ContainsKey(rObj.ChannelName)) {
                        this._Groups.Add(rObj.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleProcs.ContainsKey(configName)) {
                    this.E2RCommon._HuddleProcs.Remove(configName);
                }
                this.E2RCommon._HuddleProcs.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Converts huddle speaker outputs in the same pattern, using 41 as the first element of
        /// their GLink keys and storing the list in _HuddleSpeakers.
        /// </summary>
        private bool ParseHuddleSpeakerOutputs(string configName, RmrProtocol_V10.CHuddleSpeakerOutput[] robjs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CHUD001HSpeaker> list = new List<ZenteZo.CHUD001HSpeaker>();
            foreach (RmrProtocol_V10.CHuddleSpeakerOutput rObj in robjs) {
                try {
                    ZenteZo.CHUD001HSpeaker timp = new ZenteZo.CHUD001HSpeaker();
                    this.CopyRoomRToEPA(rObj, ref timp);
                    list.Add(timp);
                    Tuple<UInt16, uint> tuple = new Tuple<ushort, uint>(41, timp.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(tuple)) {
                        this.E2RCommon.ThrowNotImplementedException("ParseHuddleSpeakerOutputs", string.Format("adding glink {0} for {1}", this._GLinkIndex, rObj.ChannelName), Slf.LogLevel.Info);
                        this._GLinkAssignmentMapping.Add(tuple, this._GLinkIndex++);
                    }
                    List<Object> lst = new List<Object>{ timp };
                    if (!this._Groups.ContainsKey(rObj.ChannelName)) {
                        this._Groups.Add(rObj.ChannelName, lst);
                    }
                }
                catch {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (list.Count > 0) {
                if (this.E2RCommon._HuddleSpeakers.ContainsKey(configName)) {
                    this.E2RCommon._HuddleSpeakers.Remove(configName);
                }
                this.E2RCommon._HuddleSpeakers.Add(configName, list);
            }
            return retVal;
        }
        /// <summary>
        /// Does no work and reports success.
        /// </summary>
        private bool ParseInputs() {
            bool retVal = true;
            return retVal;
        }
        /// <summary>
        /// Runs the kernel-level parsers in a fixed order, ignoring their return values and letting
        /// them write to the shared error code, then adds a _Groups entry for each beamforming,
        /// GPIO expander, USB expander and Dialog20 device whose name is not yet a key. It returns
        /// true whatever the parsers report.
        /// </summary>
        private bool ParseKernel(ref EPAT2RoomR.EErrorCodes error) {
            ParseBeamForm2DeviceProps();
            ParseBeamFormingMicrophones(string.Empty, Kernel.BeamFormingMicrophones, ref error);
            ParseCP2GPIOExpanderDevicePropsArray(Kernel.CP2GPIOExpanderDevicePropsArray, ref error);
            ParseCP2USBExpanderDevicePropsArray(Kernel.CP2USBExpanderDevicePropsArray, ref error);
            ParseDanteInput(string.Empty, Kernel.DanteBoxes, ref error);
            // GPIO pins are parsed before the device-name loops below, so a pin name that matches
            // a device name keeps the pin's group.
            ParseGPIOPins();
            ParseRooms(ref error);
            ParseStackSettings();
            ParseHuddleDeviceProps(ref error);
            ParseTimpDeviceProps(ref error);
            ParseDialog20DevicePropsArray(Kernel.Dialog20DevicePropsArray, ref error);

            // Each loop below builds a placeholder object that carries only its EPA ID, label and
            // level label, and adds it as a one-element group; names already present are skipped.
            foreach (RmrProtocol_V10.CBeamForm2DeviceProps bf in Kernel.BeamForm2DeviceProps) {
                if (!_Groups.ContainsKey(bf.Name)) {
                    // GetEpaId is called with true and with Kernel for every device kind below,
                    // deriving the ID from the device's location.
                    ZenteZo.CTIMP013Beamforming_Mic bform = new ZenteZo.CTIMP013Beamforming_Mic() {
                        ID = EPPT2RoomRCommon.GetEpaId(bf.LocationID, true, Kernel),
                        RmrLabel = bf.Name,
                    };
                    bform.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = bf.Name;
                    List<Object> lst = new List<Object> { bform };
                    _Groups.Add(bf.Name, lst);
                }
            }

            foreach (RmrProtocol_V10.CCP2GPIOExpanderDeviceProps gexp in Kernel.CP2GPIOExpanderDevicePropsArray) {
                if (!_Groups.ContainsKey(gexp.Name)) {
                    ZenteZo.CTIMP013GPIO_Exp gpioExp = new ZenteZo.CTIMP013GPIO_Exp() {
                        ID = EPPT2RoomRCommon.GetEpaId(gexp.LocationID, true, Kernel),
                        RmrLabel = gexp.Name,
                    };
                    gpioExp.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = gexp.Name;
                    List<Object> lst = new List<Object> { gpioExp };
                    _Groups.Add(gexp.Name, lst);
                }
            }

            foreach (RmrProtocol_V10.CCP2USBExpanderDeviceProps x in Kernel.CP2USBExpanderDevicePropsArray) {
                if (!_Groups.ContainsKey(x.Name)) {
                    ZenteZo.CTIMP013USB_Exp y = new ZenteZo.CTIMP013USB_Exp() {
                        ID = EPPT2RoomRCommon.GetEpaId(x.LocationID, true, Kernel),
                        RmrLabel = x.Name,
                    };
                    y.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = x.Name;
                    List<Object> lst = new List<Object> { y };
                    _Groups.Add(x.Name, lst);
                }
            }

            foreach (RmrProtocol_V10.CDialog20DeviceProps d20 in Kernel.Dialog20DevicePropsArray) {
                if (!_Groups.ContainsKey(d20.Name)) {
                    ZenteZo.CTIMP013D20Microphone_Exp dialog20 = new ZenteZo.CTIMP013D20Microphone_Exp() {
                        ID = EPPT2RoomRCommon.GetEpaId(d20.LocationID, true, Kernel),
                        RmrLabel = d20.Name,
                    };
                    dialog20.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = d20.Name;
                    List<Object> lst = new List<Object> { dialog20 };
                    _Groups.Add(d20.Name, lst);
                }
            }
            // Failures reach the caller only through the error code, because this is the only
            // return statement.
            return true;
        }
        /// <summary>
        /// Does no work and reports success.
        /// </summary>
        private bool ParseLogicalComponents() { return true; }
        /// <summary>
        /// Turns each macro's binary commands into command strings and stores them in _Macros under
        /// the macro name.
        /// </summary>
        private bool ParseMacros(RmrProtocol_V10.CMacro[] macros, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            // The command converter gets this converter's Kernel before any command is translated,
            // so translations resolve against the same kernel data.
            this.CommandConverter.Kernel = this.Kernel;
            int id = 0;
            // A new commands list is made for each macro, so strings from one macro never carry
            // over into the next.
            foreach (RmrProtocol_V10.CMacro macro in macros) {
                List<string> commands = new List<string>();
                try {
                    // Empty or null binary commands are skipped. A command with an XCmd element is
                    // read from it as the decoder wrote it (its type from CmdID), and the call is
                    // bound at run time through dynamic. Otherwise the raw bytes are decoded and
                    // the result is trimmed.
                    foreach (RmrProtocol_V10.CCommand command in macro.BinaryCommands) {
                        if (command.Cmd != null && command.Cmd.Length != 0) {
                            string tmpCmdString = string.Empty;
                            if (command.XCmd != null) {
                                retVal = GetMacroString((dynamic)Common.Helpers.Decoder.FromCCommand(command), ref tmpCmdString, ref error);
                            } else {
                                retVal = GetMacroString(GetCommandFromByteArray(command.Cmd), ref tmpCmdString, ref error, false);
                                tmpCmdString = tmpCmdString.Trim();
                            }
                            // retVal is overwritten by each translated command, so the value
                            // returned reflects only the last command processed, while error keeps
                            // the MacroTranslationFailed set by any earlier failure.
                            if (retVal) {
                                if (tmpCmdString != string.Empty) {
                                    commands.Add(tmpCmdString);
                                }
                            } else {
                                error = EErrorCodes.MacroTranslationFailed;
                            }
                        }
                    }
                } catch {
                    // An exception stops the remaining commands of this macro, but the macro is
                    // still stored below with the commands gathered so far.
                    error = EErrorCodes.PartialConversionFailed;
                }
                // This Add is outside the try, so it runs for every macro, including one whose
                // commands all failed or were empty, which is stored with an empty list.
                _Macros.Add(macro.Name, commands);
                id += 1;
            }
            return retVal;
        }
        /// <summary>
        /// Converts each microphone with CopyRoomRToEPA, groups it by ChannelName and stores the
        /// list under configName in E2RCommon._Microphones, replacing an earlier list only when at
        /// least one microphone converted.
        /// </summary>
        private bool ParseMicrophones(string configName, RmrProtocol_V10.CMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CTIMP013Microphone> tmpLst = new List<ZenteZo.CTIMP013Microphone>();
            foreach (RmrProtocol_V10.CMicrophone microphone in microphones) {
                // The signal generator gets the microphone's location nodes before the copy. This
                // call is outside the try, so an exception here is not caught by this method's
                // handler and leaves the method.
                microphone.SignalGenerator.SetLocationNodes(microphone.LocationID.IDNode, true);
                try {
                    ZenteZo.CTIMP013Microphone tmpOut = new ZenteZo.CTIMP013Microphone();
                    CopyRoomRToEPA(microphone, ref tmpOut);
                    tmpLst.Add(tmpOut);
                    List<Object> lstDev = new List<Object>() { tmpOut };
                    if (!_Groups.ContainsKey(microphone.ChannelName))
                        _Groups.Add(microphone.ChannelName, lstDev);
                } catch {
                    error = EErrorCodes.PartialConversionFailed;
                }    
            }
            // Removing the old entry before the Add lets a repeated configName replace the earlier
            // list.
            if (tmpLst.Count > 0) {
                if (E2RCommon._Microphones.ContainsKey(configName)) {
                    E2RCommon._Microphones.Remove(configName);
                }
                E2RCommon._Microphones.Add(configName, tmpLst);
            }
            return retVal;
        }
        /// <summary>
        /// Converts output lines with CopyRoomRToEPA and groups them by ChannelName, reporting
        /// failed lines through error.
        /// </summary>
        private bool ParseOutputGRs(string configName, RmrProtocol_V10.COutputGR[] outputGRs, ref EPAT2RoomR.EErrorCodes error) {
            bool retVal = true;
            List<ZenteZo.CTIMP013Output_Line> tmpLst = new List<ZenteZo.CTIMP013Output_Line>();
            foreach (RmrProtocol_V10.COutputGR outputGR in outputGRs) {
                try {
                    ZenteZo.CTIMP013Output_Line tmpOut = new ZenteZo.CTIMP013Output_Line();
                    CopyRoomRToEPA(outputGR, ref tmpOut);
                    tmpLst.Add(tmpOut);
                    // The group list is built only when the channel name is still free.
                    if (!_Groups.ContainsKey(outputGR.ChannelName)) {
                        List<Object> lstDev = new List<Object>() { tmpOut };
                        _Groups.Add(outputGR.ChannelName, lstDev);
                    }
                } catch {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // Unlike the other parsers here, no existing entry for configName is removed before
            // this Add.
            if (tmpLst.Count > 0) {
                E2RCommon._Outputs.Add(configName, tmpLst);
            }
            return retVal;
        }
    }
}
