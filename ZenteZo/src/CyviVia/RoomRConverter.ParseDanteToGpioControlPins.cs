/*
 * Converts arrays of parsed room-configuration items into ZenteZo device and command objects and
 * files them in shared registries; the items are Dante inputs and outputs, Dialog 20 devices and
 * microphones, faders, dividers, event actions and gating groups. Most parsers build one object
 * per item inside a try block, so a failing item sets error to PartialConversionFailed and is
 * skipped while the others continue; every method returns true on every path. Results land in this
 * class's maps (_Groups, the GLink and PLink index maps, _RoomProperties, the action lists) and in
 * static E2RCommon collections keyed by configuration name. Dialog 20 device parsing and gating
 * group parsing look up microphones already stored there for the config, so the microphone parsers
 * must run before them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        #region Methods def
        /// <summary>
        /// Converts each Dante input to a CTIMP013Dante_Rx, registers it in _Groups, and merges the
        /// batch into E2RCommon._DanteRxs under configName. status is never changed, so the method
        /// returns true; per-item failures surface only through error.
        /// </summary>
        private bool ParseDanteInput(string configName, CDanteInput[] inputs, ref EPAT2RoomR.EErrorCodes error)
        {
            var status = true;
            var danteRxs = new List<ZenteZo.CTIMP013Dante_Rx>();
            foreach (var input in inputs)
            {
                // Per-item try: an exception from CopyRoomRToEPA drops only this input, flags a
                // partial conversion and lets the loop continue.
                try
                {
                    var danteRx = new ZenteZo.CTIMP013Dante_Rx();
                    CopyRoomRToEPA(input, ref danteRx);
                    danteRxs.Add(danteRx);
                    var list = new List<object> { danteRx };
                    // The group key prefers the secondary channel name and falls back to
                    // ChannelName only when the secondary name is exactly empty.
                    var name = input.ChannelSecondaryName != string.Empty ? input.ChannelSecondaryName : input.ChannelName;
                    // The first object registered under a name keeps the _Groups slot; a later
                    // item with the same name is converted but not grouped.
                    if (!_Groups.ContainsKey(name))
                    {
                        _Groups.Add(name, list);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // Nothing is stored for a config when every input failed or the array was empty, so no
            // empty list is added to _DanteRxs.
            if (danteRxs.Count > 0)
            {
                var name = configName;
                // An existing entry for the config is extended rather than replaced, and the
                // Contains check keeps the same object from being added twice when inputs are
                // parsed again.
                if (E2RCommon._DanteRxs.ContainsKey(name))
                {
                    foreach (var danteRx in danteRxs)
                    {
                        if (!E2RCommon._DanteRxs[name].Contains(danteRx))
                        {
                            E2RCommon._DanteRxs[name].Add(danteRx);
                        }
                    }
                }
                else
                {
                    // The local list itself becomes the stored value, so later merges for this
                    // config append to this same list instance.
                    E2RCommon._DanteRxs.Add(name, danteRxs);
                }
            }
            return status;
        }

        /// <summary>
        /// Mirrors ParseDanteInput for outputs and also gives each Dante Tx a GLink index, so every
        /// distinct transmitter ID gets one sequential slot across all calls.
        /// </summary>
        private bool ParseDanteOutput(string configName, CDanteOutput[] outputs, ref EPAT2RoomR.EErrorCodes error)
        {
            var status = true;
            var danteTxs = new List<ZenteZo.CTIMP013Dante_Tx>();
            foreach (var output in outputs)
            {
                try
                {
                    var danteTx = new ZenteZo.CTIMP013Dante_Tx();
                    CopyRoomRToEPA(output, ref danteTx);
                    danteTxs.Add(danteTx);
                    // The GLink key pairs the fixed type number 26 with the object's ID; faders
                    // use 10, so equal IDs of the two kinds still get separate entries.
                    var id = new Tuple<ushort, uint>(26, danteTx.ID);
                    // Each new key takes the current _GLinkIndex and the counter then moves on.
                    // Example: with _GLinkIndex at 5, a new Tx ID maps to 5 and the counter
                    // becomes 6, while a Tx whose key is already mapped keeps its old index and
                    // uses no number.
                    if (!_GLinkAssignmentMapping.ContainsKey(id))
                    {
                        // The message is passed at Info level and names the index about to be
                        // assigned and the channel, before the mapping is added.
                        E2RCommon.ThrowNotImplementedException("ParseDanteOutput", $"adding glink {_GLinkIndex} for {output.ChannelName}", Slf.LogLevel.Info);
                        _GLinkAssignmentMapping.Add(id, _GLinkIndex++);
                    }
                    var list = new List<object> { danteTx };
                    var name = output.ChannelSecondaryName != string.Empty ? output.ChannelSecondaryName : output.ChannelName;
                    if (!_Groups.ContainsKey(name))
                    {
                        _Groups.Add(name, list);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // Same merge rule as for Rx: append new objects to an existing config entry, otherwise
            // store the local list.
            if (danteTxs.Count > 0)
            {
                var name = configName;
                if (E2RCommon._DanteTxs.ContainsKey(name))
                {
                    foreach (var danteTx in danteTxs)
                    {
                        if (!E2RCommon._DanteTxs[name].Contains(danteTx))
                        {
                            E2RCommon._DanteTxs[name].Add(danteTx);
                        }
                    }
                }
                else
                {
                    E2RCommon._DanteTxs.Add(name, danteTxs);
                }
            }
            return status;
        }

        /// <summary>
        /// Has no body beyond returning true, so calling it changes no state.
        /// </summary>
        private bool ParseDeviceResources()
        {
            return true;
        }

        /// <summary>
        /// Builds one CTIMP013D20Microphone_Exp per Dialog 20 device, pushes each device's
        /// transmitter settings onto the matching dialog microphones, then records which new
        /// receiver objects belong to which configuration in E2RCommon._D20Receivers. The
        /// microphones read here must already be in E2RCommon._DialogMicrophones, so
        /// ParseDialogMicrophones has to have run for the relevant configs.
        /// </summary>
        private bool ParseDialog20DevicePropsArray(CDialog20DeviceProps[] dialog20DevicePropsArray, ref EPAT2RoomR.EErrorCodes error)
        {
            var status = true;
            var microphones = new List<ZenteZo.CTIMP013D20Microphone_Exp>();
            foreach (var dialog20DeviceProps in dialog20DevicePropsArray)
            {
                try
                {
                    var sn = dialog20DeviceProps.SerialNumber;
                    // The ID is looked up from the VTable by location and serial number; the
                    // serial is also written into the EXP block on the next lines.
                    var id = E2RCommon.GetSepnFromVTable(dialog20DeviceProps.LocationID, sn, Kernel, VTable);
                    var dialogMicrophone = new ZenteZo.CTIMP013D20Microphone_Exp { ID = id };
                    dialogMicrophone.TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = sn;
                    CopyRoomRToEPA(dialog20DeviceProps, ref dialogMicrophone, sn);
                    // Runs before the object is added to microphones, so an exception from the
                    // transmitter copy leaves this receiver out of both the list and _Groups.
                    CopyTransmittersToD20Mics(dialog20DeviceProps.Dialog20Transmitter);
                    microphones.Add(dialogMicrophone);
                    var list = new List<object> { dialogMicrophone };
                    if (!_Groups.ContainsKey(dialog20DeviceProps.Name))
                    {
                        _Groups.Add(dialog20DeviceProps.Name, list);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // There is no direct reference to the D20 Receiver in RoomR, so the only way to find anything is to 
            // search all microphones and find the one with the matching identification
            if (microphones.Count > 0)
            {
                // This search sits outside any try, so an exception here (a config that is not a
                // CConfig, or a LocationID with fewer than two nodes) goes to the caller instead
                // of setting PartialConversionFailed.
                foreach (var dialog20DeviceProps in dialog20DevicePropsArray)
                {
                    foreach (var physicalRoom in Kernel.PhysicalRooms)
                    {
                        foreach (var subroom in physicalRoom.Subrooms)
                        {
                            foreach (var config in subroom.AudioConfigurations)
                            {
                                foreach (var dialogMicrophone in ((CConfig)config).DialogMicrophones)
                                {
                                    // A configured dialog microphone belongs to this device when
                                    // the first two LocationID nodes are equal; the device ID node
                                    // is not compared here, unlike in CopyTransmittersToD20Mics.
                                    if (dialogMicrophone.LocationID.IDNode[0].Equals(dialog20DeviceProps.LocationID.IDNode[0]) && // Model
                                        dialogMicrophone.LocationID.IDNode[1].Equals(dialog20DeviceProps.LocationID.IDNode[1]))   // Physical Location
                                    {
                                        // pair.Key is the configuration name, so a receiver is
                                        // filed under every config whose stored microphone label
                                        // equals the matched microphone's channel name.
                                        foreach (var pair in E2RCommon._DialogMicrophones)
                                        {
                                            foreach (var microphone in pair.Value)
                                            {
                                                if (microphone.RmrLabel == dialogMicrophone.ChannelName)
                                                {
                                                    foreach (var microphone2 in microphones)
                                                    {
                                                        // Only new receivers whose RmrLabel equals the
                                                        // device's Name are attached, so a device whose
                                                        // label differs from its Name is never filed as a
                                                        // receiver.
                                                        if (microphone2.RmrLabel == dialog20DeviceProps.Name)
                                                        {
                                                            // The list for a config is created on first use, and
                                                            // the Contains check stops the same receiver being
                                                            // added twice when several microphones of one device
                                                            // match.
                                                            if (!E2RCommon._D20Receivers.ContainsKey(pair.Key))
                                                            {
                                                                E2RCommon._D20Receivers.Add(pair.Key, new List<ZenteZo.CTIMP013D20Microphone_Exp>());
                                                            }
                                                            if (!E2RCommon._D20Receivers[pair.Key].Contains(microphone2))
                                                            {
                                                                E2RCommon._D20Receivers[pair.Key].Add(microphone2);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Copies each transmitter's settings onto every stored dialog microphone that sits at the
        /// transmitter's location. The result goes through configured microphones in Kernel and
        /// then the converted objects in E2RCommon._DialogMicrophones, which are updated in place
        /// in every config.
        /// </summary>
        private void CopyTransmittersToD20Mics(CDialog20Transmitter[] dialog20Transmitter)
        {
            foreach (var transmitter in dialog20Transmitter)
            {
                foreach (var physicalRoom in Kernel.PhysicalRooms)
                {
                    foreach (var subroom in physicalRoom.Subrooms)
                    {
                        foreach (var config in subroom.AudioConfigurations)
                        {
                            foreach (var dialogMicrophone in ((CConfig)config).DialogMicrophones)
                            {
                                // A match needs the model and physical-location nodes to be equal
                                // and the device node's ObjectID to be the same, so each
                                // LocationID must have at least three nodes; a shorter one throws,
                                // and the caller's try turns that into a partial failure.
                                if (dialogMicrophone.LocationID.IDNode[0].Equals(transmitter.LocationID.IDNode[0]) && // Model
                                    dialogMicrophone.LocationID.IDNode[1].Equals(transmitter.LocationID.IDNode[1]) &&   // Physical Location
                                    dialogMicrophone.LocationID.IDNode[2].ObjectID == transmitter.LocationID.IDNode[2].ObjectID)   // Device ID
                                {
                                    foreach (var pair in E2RCommon._DialogMicrophones)
                                    {
                                        foreach (var microphone in pair.Value)
                                        {
                                            // The converted microphone is linked to the configured
                                            // one only by label: RmrLabel must equal ChannelName,
                                            // and every config holding such a label gets the
                                            // settings.
                                            if (microphone.RmrLabel == dialogMicrophone.ChannelName)
                                            {
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE = transmitter.TransmitterType;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK = transmitter.BodyPackTXControlsLock;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD = transmitter.HandheldTXControlsLock;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY = transmitter.BoundaryButtonMode;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM = transmitter.PodiumButtonMode;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE = transmitter.PowerSwitchMode;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER = transmitter.TransmitRFPower;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE = transmitter.RFStandbyMode;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE = transmitter.MuteMode;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE = transmitter.LEDMode;
                                                // Auto scan is set to 0 on every match, whatever the
                                                // transmitter holds; the other fields copy straight
                                                // from the transmitter.
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN = 0;
                                                microphone.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT = transmitter.LowCut;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts dialog microphones for one config, gives each a PLink-up input channel number,
        /// and replaces the config's list in E2RCommon._DialogMicrophones. Later Dialog 20 device
        /// and gating group parsing read that list.
        /// </summary>
        private bool ParseDialogMicrophones(string configName, CDialogMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool status = true;
            var dialogMicrophones = new List<ZenteZo.CTIMP013D20Microphone>();
            foreach (var microphone in microphones)
            {
                try
                {
                    // The firmware device ID comes from the model node (IDNode[0]); the serial
                    // comes from the parent device and then selects the VTable ID.
                    var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, Kernel);
                    var sn = E2RCommon.GetSerialNumberFromParent(microphone.LocationID, Kernel);
                    var id = E2RCommon.GetSepnFromVTable(microphone.LocationID, sn, Kernel, VTable);
                    // The PLink key is (firmware device ID, fixed type 28, microphone ID), so the
                    // counters run separately for each firmware device.
                    var index = new Tuple<uint, ushort, ushort>(fwDid, 28, id);
                    // _PlinkUpIndex must already hold an entry for fwDid; otherwise the lookup
                    // throws and the catch marks this microphone as a partial failure. Example:
                    // with the counter for fwDid at 3, a new key maps to 3 and the counter moves
                    // to 4, while a repeated key reuses 3.
                    if (!_PLinkUpMapping.ContainsKey(index))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseDialogMicrophones", $"adding plink up {index} with value {_PlinkUpIndex[fwDid]} for {microphone.ChannelName}", Slf.LogLevel.Info);
                        _PLinkUpMapping.Add(index, _PlinkUpIndex[fwDid]++);
                    }
                    var dialogMicrophone = new ZenteZo.CTIMP013D20Microphone { ID = id };
                    dialogMicrophone.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = sn;
                    // The mapped PLink value becomes the input channel number, converted to a
                    // byte.
                    dialogMicrophone.TIMP013D20MicrophoneINPUT_CHANNEL.TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[index]);
                    CopyRoomRToEPA(microphone, ref dialogMicrophone, false, sn);
                    dialogMicrophones.Add(dialogMicrophone);
                    var list = new List<object> { dialogMicrophone };
                    // Microphones are grouped by ChannelName only, with no secondary-name
                    // fallback.
                    if (!_Groups.ContainsKey(microphone.ChannelName))
                    {
                        _Groups.Add(microphone.ChannelName, list);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (dialogMicrophones.Count > 0)
            {
                // Unlike the Dante parsers, an existing entry is dropped and replaced, so parsing
                // a config again discards earlier microphone objects for it.
                if (E2RCommon._DialogMicrophones.ContainsKey(configName))
                {
                    E2RCommon._DialogMicrophones.Remove(configName);
                }
                E2RCommon._DialogMicrophones.Add(configName, dialogMicrophones);
            }
            return status;
        }

        /// <summary>
        /// For each divider not yet in _DividerGPIOAssignment, works out its slot index from its
        /// position, binds it to a GPIO pin, and emits a room command with option 12. It then
        /// appends an option 2 command that carries a hex bitmask of the default-closed dividers,
        /// and adds all commands to the room's properties.
        /// </summary>
        private bool ParseDividers(CDivider[] dividers, uint roomNumber, string roomName)
        {
            ZenteZo.CROOMCmd roomCommand;
            var commands = new List<ZenteZo.CROOMCmd>();
            var propsFixed = 0;
            foreach (var divider in dividers)
            {
                // Dividers already assigned in an earlier call are skipped entirely: they get no
                // new command and do not count toward the default-closed mask.
                if (!_DividerGPIOAssignment.ContainsKey(divider.ID))
                {
                    // The slot comes from the left position in decimal arithmetic: Left / 100 /
                    // 0.5 - 1. Example: Left = 150 gives 1.5 / 0.5 - 1 = 2, and Left = 100 gives
                    // 1.
                    var index = MyConvert.ToInt32(divider.Left / 100 / 0.5m - 1);
                    // Only the first pin whose ModelID equals the divider's GPIOPinID is used; if
                    // no pin matches, the divider gets no assignment and no option 12 command.
                    foreach (var gpioPin in Kernel.GPIOPins)
                    {
                        if (gpioPin.ModelID == divider.GPIOPinID)
                        {
                            ushort gpioPinTypeID;
                            var gpioPinID = GetSepnFromGpioPin(gpioPin, out gpioPinTypeID);
                            // The assignment table keeps room number, slot index and the pin's
                            // type ID and ID as returned by GetSepnFromGpioPin.
                            var dividerGpioTable = new SDivGPIOTable(roomNumber, (uint)index, gpioPinTypeID, gpioPinID);
                            _DividerGPIOAssignment.Add(divider.ID, dividerGpioTable);
                            roomCommand = new ZenteZo.CROOMCmd();
                            roomCommand.ROOM.ROOM_RN = roomNumber;
                            roomCommand.ROOM.ROOM_OPT = 12;
                            roomCommand.ROOM.ROOM_V1 = EPPT2RoomRCommon.MyFormat("{0}", index);
                            roomCommand.ROOM.ROOM_V1L = roomCommand.ROOM.ROOM_V1.Length;
                            // Value 2 is "1" when the divider opens on a high level and "0"
                            // otherwise; each value is paired with its string length.
                            roomCommand.ROOM.ROOM_V2 = divider.DividerOpenOnHigh ? "1" : "0";
                            roomCommand.ROOM.ROOM_V2L = roomCommand.ROOM.ROOM_V2.Length;
                            commands.Add(roomCommand);
                            break;
                        }
                    }
                    // Runs whether or not a pin was found, so a default-closed divider sets its
                    // bit even without a GPIO assignment.
                    if (divider.DefaultClosed)
                    {
                        // Slot n sets bit n-1. Example: dividers in slots 2 and 4 give 2 + 8 = 10.
                        propsFixed += (1 << (index - 1));
                    }
                }
            }
            roomCommand = new ZenteZo.CROOMCmd();
            roomCommand.ROOM.ROOM_RN = roomNumber;
            roomCommand.ROOM.ROOM_OPT = 2;
            // The mask is written as uppercase hex, so 10 becomes "A". This command is appended
            // even when dividers is empty, and then carries "0".
            roomCommand.ROOM.ROOM_V1 = EPPT2RoomRCommon.MyFormat("{0:X}", propsFixed);
            roomCommand.ROOM.ROOM_V1L = roomCommand.ROOM.ROOM_V1.Length;
            commands.Add(roomCommand);
            // commands always holds at least the option 2 command, so this branch always runs.
            if (commands.Count > 0)
            {
                // An existing room entry gets the commands appended in order; otherwise this list
                // becomes the stored value.
                if (_RoomProperties.ContainsKey(roomName))
                {
                    foreach (var command in commands)
                    {
                        _RoomProperties[roomName].Add(command);
                    }
                }
                else
                {
                    _RoomProperties.Add(roomName, commands);
                }
            }
            return true;
        }

        /// <summary>
        /// Sorts a config's event actions by event type into GPIO logic input, open-collector
        /// output, powered logic output and timer lists, then stores each non-empty list under
        /// configName. The GPIO lookup maps (_GpioLogicInput and the others) must be filled before
        /// this runs, or edge events match nothing.
        /// </summary>
        private bool ParseEventActions(string configName, CEventAction[] eventActions, ref EPAT2RoomR.EErrorCodes error)
        {
            var status = true;
            var gpioLogicInput = new List<CEventAction>();
            var gpioOpenCollectorOutput = new List<CEventAction>();
            var gpioPoweredLogicOutput = new List<CEventAction>();
            var timerActions = new List<CEventAction>();
            foreach (var eventAction in eventActions)
            {
                try
                {
                    switch ((Common.Utahsystem.EEventType)eventAction.EventType)
                    {
                        case Common.Utahsystem.EEventType.GpioRisingEdge:
                        case Common.Utahsystem.EEventType.GpioFallingEdge:
                            // The three checks are independent, so an edge event whose ID appears
                            // in more than one GPIO map is added to each matching list, and one in
                            // none of them is dropped.
                            if (_GpioLogicInput.ContainsKey(eventAction.EventID))
                            {
                                gpioLogicInput.Add(eventAction);
                            }
                            if (_GpioOpenCollectorOutput.ContainsKey(eventAction.EventID))
                            {
                                gpioOpenCollectorOutput.Add(eventAction);
                            }
                            if (_GpioPoweredLogicOutput.ContainsKey(eventAction.EventID))
                            {
                                gpioPoweredLogicOutput.Add(eventAction);
                            }
                            break;
                        case Common.Utahsystem.EEventType.Timer:
                            timerActions.Add(eventAction);
                            break;
                        // Unknown and Module events are ignored on purpose, and any event type
                        // without a case falls through the switch with no effect.
                        case Common.Utahsystem.EEventType.Unknown:
                            break;
                        case Common.Utahsystem.EEventType.Module:
                            break;
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // Only non-empty lists are stored, so a config with no actions of a kind gets no entry
            // for it.
            if (gpioLogicInput.Count > 0)
            {
                _GpioLogicInputActions.Add(configName, gpioLogicInput);
            }
            if (gpioOpenCollectorOutput.Count > 0)
            {
                _GpioOpenControllerActions.Add(configName, gpioOpenCollectorOutput);
            }
            if (gpioPoweredLogicOutput.Count > 0)
            {
                _GpioPoweredLogicActions.Add(configName, gpioPoweredLogicOutput);
            }
            if (timerActions.Count > 0)
            {
                _TimerActions.Add(configName, timerActions);
            }
            return status;
        }

        /// <summary>
        /// Converts faders for one config into CTIMP013Fader objects, gives each a GLink index
        /// under type number 10, groups them by ChannelName, and stores the list in
        /// E2RCommon._Faders when at least one conversion worked.
        /// </summary>
        private bool ParseFaders(string configName, CFader[] faders, ref EPAT2RoomR.EErrorCodes error)
        {
            var status = true;
            var danteRxs = new List<ZenteZo.CTIMP013Fader>();
            foreach (var fader in faders)
            {
                try
                {
                    var dialogMicrophone = new ZenteZo.CTIMP013Fader();
                    CopyRoomRToEPA(fader, ref dialogMicrophone);
                    danteRxs.Add(dialogMicrophone);
                    var id = new Tuple<ushort, uint>(10, dialogMicrophone.ID);
                    // Shares _GLinkIndex with Dante outputs, so faders and Dante Tx take numbers
                    // from one running sequence in call order.
                    if (!_GLinkAssignmentMapping.ContainsKey(id))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseFaders", $"adding glink {_GLinkIndex} for {fader.ChannelName}", Slf.LogLevel.Info);
                        _GLinkAssignmentMapping.Add(id, _GLinkIndex++);
                    }
                    var list = new List<object> { dialogMicrophone };
                    if (!_Groups.ContainsKey(fader.ChannelName))
                    {
                        _Groups.Add(fader.ChannelName, list);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // Stored with Add rather than merged, unlike the Dante parsers.
            if (danteRxs.Count > 0)
            {
                E2RCommon._Faders.Add(configName, danteRxs);
            }
            return status;
        }

        /// <summary>
        /// For each gating group, emits four parameter records (numbers 1 to 4: max mics, first-mic
        /// priority, last mic, NOM) into E2RCommon._GatingGroups. It then finds each member
        /// microphone among the converted microphone lists for this config and writes the group
        /// number into it, clearing its no-gating flag. There is no per-item try, so any exception
        /// goes to the caller.
        /// </summary>
        private bool ParseGatingGroupPropsObjs(string subroomName, string configName, CGatingGroupProps[] gatingGroupProps)
        {
            var status = true;
            var gatingGroups = new List<ZenteZo.CGGMIC>();
            foreach (var gatingGroupProp in gatingGroupProps)
            {
                // Numbers are formatted with en-US culture so the text does not depend on the
                // thread's culture; all four records use block number 1 and an empty message.
                var obj = new ZenteZo.CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PN = 1,
                    GGMIC_PV = gatingGroupProp.MaxMics.ToString(new CultureInfo("en-US")),
                };
                // The length fields come from E2RCommon.AdjustStringLength applied to the string
                // length rather than from the raw length.
                obj.GGMIC_PVL = E2RCommon.AdjustStringLength(obj.GGMIC_PV.Length);
                obj.GGMIC_MSG = string.Empty;
                obj.GGMIC_MSGL = E2RCommon.AdjustStringLength(obj.GGMIC_MSG.Length);
                gatingGroups.Add(obj);
                obj = new ZenteZo.CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PN = 2,
                    GGMIC_PV = MyConvert.ToByte(gatingGroupProp.FirstMicPriorityEnable).ToString(new CultureInfo("en-US")),
                };
                obj.GGMIC_PVL = E2RCommon.AdjustStringLength(obj.GGMIC_PV.Length);
                obj.GGMIC_MSG = string.Empty;
                obj.GGMIC_MSGL = E2RCommon.AdjustStringLength(obj.GGMIC_MSG.Length);
                gatingGroups.Add(obj);
                obj = new ZenteZo.CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PN = 3,
                    GGMIC_PV = E2RCommon.GetLastMicProperty(Kernel, subroomName, configName, gatingGroupProp.LastMic),
                };
                obj.GGMIC_PVL = E2RCommon.AdjustStringLength(obj.GGMIC_PV.Length);
                obj.GGMIC_MSG = string.Empty;
                obj.GGMIC_MSGL = E2RCommon.AdjustStringLength(obj.GGMIC_MSG.Length);
                gatingGroups.Add(obj);
                obj = new ZenteZo.CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PN = 4,
                    GGMIC_PV = MyConvert.ToByte(gatingGroupProp.NOM).ToString(new CultureInfo("en-US")),
                };
                obj.GGMIC_PVL = E2RCommon.AdjustStringLength(obj.GGMIC_PV.Length);
                obj.GGMIC_MSG = string.Empty;
                obj.GGMIC_MSGL = E2RCommon.AdjustStringLength(obj.GGMIC_MSG.Length);
                gatingGroups.Add(obj);
                // Each returned pair holds a microphone type number (Item1) and a microphone ID
                // (Item2); type numbers not handled below are skipped.
                var sepns = E2RCommon.GetSepnsFromList(subroomName, configName, gatingGroupProp.MicIDs, Kernel);
                foreach(var sepn in sepns)
                {
                    // Only microphones already stored under this configName can be updated, so the
                    // matching microphone parser must run before this method; an ID that is not
                    // found is skipped without error.
                    if (sepn.Item1 == 1) // Analog Mic
                    {
                        foreach (var pair in E2RCommon._Microphones)
                        {
                            if (pair.Key == configName)
                            {
                                foreach (var microphone in pair.Value)
                                {
                                    if (microphone.ID == sepn.Item2)
                                    {
                                        microphone.TIMP013MicrophoneGATING.GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        microphone.TIMP013MicrophoneGATING.GATING_NONE = 0;
                                        // The break stops at the first microphone with this ID in
                                        // the config's list.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (sepn.Item1 == 24) // SR Mic
                    {
                        foreach (var pair in E2RCommon._SRMicrophones)
                        {
                            if (pair.Key == configName)
                            {
                                foreach (var microphone in pair.Value)
                                {
                                    if (microphone.ID == sepn.Item2)
                                    {
                                        microphone.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        microphone.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (sepn.Item1 == 13) // BeamForming Mic
                    {
                        foreach (var pair in E2RCommon._BeamFormingMicrophones)
                        {
                            if (pair.Key == configName)
                            {
                                foreach (var microphone in pair.Value)
                                {
                                    if (microphone.ID == sepn.Item2)
                                    {
                                        microphone.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        microphone.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (sepn.Item1 == 28) // Dialog20 Mic
                    {
                        foreach (var pair in E2RCommon._DialogMicrophones)
                        {
                            if (pair.Key == configName)
                            {
                                foreach (var microphone in pair.Value)
                                {
                                    if (microphone.ID == sepn.Item2)
                                    {
                                        microphone.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        microphone.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Each handled type has its own gating fields but follows the same rule: set
                    // the group number, then set the none flag to 0 so the group takes effect.
                    if (sepn.Item1 == 38) // VPA HUD Mic
                    {
                        foreach (var pair in E2RCommon._HuddleMics)
                        {
                            if (pair.Key == configName)
                            {
                                foreach (var microphone in pair.Value)
                                {
                                    if (microphone.ID == sepn.Item2)
                                    {
                                        microphone.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        microphone.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // With two gating groups this list holds eight records; it is stored only when the
            // input array was not empty.
            if (gatingGroups.Count > 0)
            {
                E2RCommon._GatingGroups.Add(configName, gatingGroups);
            }
            return status;
        }

        /// <summary>
        /// Returns true without touching any state.
        /// </summary>
        private bool ParseGatingGroups()
        {
            return true;
        }

        /// <summary>
        /// Returns true without touching any state; divider GPIO bindings come from ParseDividers.
        /// </summary>
        private bool ParseGPIOControlPins()
        {
            return true;
        }
        #endregion
    }
}
