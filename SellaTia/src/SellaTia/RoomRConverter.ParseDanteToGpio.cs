/*
 * Converts RoomR device and configuration objects (Dante channels, Dialog 20 receivers and
 * microphones, dividers, event actions, faders, gating groups and GPIO pins) into EPA protocol
 * records, and files them into collections shared by the whole converter and by E2RCommon. These
 * are keyed by configuration name, room name, channel name or pin model ID. Most Parse methods
 * build one record per input item, register it in _Groups under the first name seen, and draw
 * GLink or PLink numbers from running counters. A failing item sets error to
 * PartialConversionFailed and the loop moves on; the bool results shown here are never false. Call
 * order matters: ParseGPIOPins fills the pin dictionaries that ParseEventActions sorts against.
 * ParseDialog20DevicePropsArray and ParseGatingGroupPropsObjs change microphones that must already
 * sit in the E2RCommon stores, such as those ParseDialogMicrophones puts there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using RmrProtocol_V10;
using ZalviVio;
using Common;
using EEventType = Common.Utahsystem.EEventType;
using EGPIOPinType = Common.Utahsystem.EGPIOPinType;

namespace SellaTia
    {
    internal partial class RoomRConverter
        {
        /// <summary>
        /// Builds one Dante receive record per input and merges them into _DanteRxs under
        /// configName. subroomName is not read. An input that throws is left out, and error is set,
        /// but the other inputs are still converted.
        /// </summary>
        private bool ParseDanteInput(
            string subroomName, string configName, CDanteInput[] inputs, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            // Collects only the inputs that converted without throwing; it is what gets merged
            // into _DanteRxs at the end.
            var DntRxList = new List<CTIMP013Dante_Rx>();

            foreach (var dnt in inputs)
                {
                try
                    {
                    var EPADnt = new CTIMP013Dante_Rx();
                    CopyRoomRToEPA(dnt, ref EPADnt);
                    DntRxList.Add(EPADnt);

                    var GlinkList = new List<object>();
                    GlinkList.Add(EPADnt);

                    // The group name is the secondary channel name when it is not empty, otherwise
                    // the primary channel name. For example, ChannelName "Ch1" with
                    // ChannelSecondaryName "Lectern" is grouped as "Lectern".
                    var GroupKey = dnt.ChannelSecondaryName != string.Empty ? dnt.ChannelSecondaryName : dnt.ChannelName;
                    // The first record registered under a name keeps it. A later Dante channel,
                    // fader, microphone or GPIO pin with the same name is converted but gets no
                    // _Groups entry of its own.
                    if (!_Groups.ContainsKey(GroupKey))
                        _Groups.Add(GroupKey, GlinkList);
                    }
                catch
                    {
                    // Marks the whole conversion as partial and goes on with the next input.
                    // Records already added to DntRxList or _Groups for this input before the
                    // throw stay there.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            // Nothing is written for a config when no input converted, so an empty array leaves
            // _DanteRxs unchanged.
            if (DntRxList.Count > 0)
                {
                var ConfigName = configName;

                if (_DanteRxs.ContainsKey(ConfigName))
                    {
                    foreach (var DntRx in DntRxList)
                        {
                        // Repeated calls for the same config append to the existing list. Contains
                        // uses the receive record's equality, so a record that is already present
                        // is not added twice.
                        if (!_DanteRxs[ConfigName].Contains(DntRx))
                            _DanteRxs[ConfigName].Add(DntRx);
                        }
                    }
                else
                    _DanteRxs.Add(ConfigName, DntRxList);
                }
                
            // returnVal is never set to false, so failure shows only through error.
            return returnVal;
            }

        /// <summary>
        /// Same flow as ParseDanteInput for Dante transmit channels, stored in _DanteTxs. Each
        /// transmitter also gets a GLink number; receivers get none.
        /// </summary>
        private bool ParseDanteOutput(
            string subroomName, string configName, CDanteOutput[] outputs, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            var DntTxList = new List<CTIMP013Dante_Tx>();

            foreach (var dnt in outputs)
                {
                try
                    {
                    var EPADnt = new CTIMP013Dante_Tx();
                    CopyRoomRToEPA(dnt, ref EPADnt);
                    DntTxList.Add(EPADnt);

                    // The GLink key pairs the Dante_Tx sepn type with the record ID, and a new key
                    // takes the current _GLinkIndex before it is incremented. For example, with
                    // _GLinkIndex at 5, two new transmitters get 5 and 6 and the counter ends at
                    // 7; a repeated ID keeps its first number.
                    var GlinkKey = new Tuple<ushort, uint>((ushort)EEPATsepns.ETIMP013Dante_Tx, EPADnt.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(GlinkKey))
                        _GLinkAssignmentMapping.Add(GlinkKey, _GLinkIndex++);

                    var GlinkList = new List<object>();
                    GlinkList.Add(EPADnt);

                    var GroupKey = dnt.ChannelSecondaryName != string.Empty ? dnt.ChannelSecondaryName : dnt.ChannelName;
                    if (!_Groups.ContainsKey(GroupKey))
                        _Groups.Add(GroupKey, GlinkList);
                    }
                catch
                    {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            // Merges into _DanteTxs by the same rules as the receive side.
            if (DntTxList.Count > 0)
                {
                var ConfigName = configName;

                if (_DanteTxs.ContainsKey(ConfigName))
                    {
                    foreach (var DntTx in DntTxList)
                        {
                        if (!_DanteTxs[ConfigName].Contains(DntTx))
                            _DanteTxs[ConfigName].Add(DntTx);
                        }
                    }
                else
                    _DanteTxs.Add(ConfigName, DntTxList);
                }
                
            return returnVal;
            }

        /// <summary>
        /// Returns true without reading its arguments or changing error.
        /// </summary>
        private bool ParseDeviceResources(CDeviceResource[] deviceResources, ref EPAT2RoomR.EErrorCodes error)
            {
            return true;
            }

        /// <summary>
        /// Builds one Dialog 20 receiver record per device and copies its transmitter settings onto
        /// the matching Dialog 20 microphones. It then registers each receiver in
        /// E2RCommon._D20Receivers under every config whose microphones sit on that receiver. The
        /// receivers are kept only in _Groups and _D20Receivers; no list of them is stored by
        /// config. The matching reads E2RCommon._DialogMicrophones, so ParseDialogMicrophones must
        /// already have filled it.
        /// </summary>
        private bool ParseDialog20DevicePropsArray(
            CDialog20DeviceProps[] dialog20DevicePropsArray, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            var Dialog20MicList = new List<CTIMP013D20Microphone_Exp>();

            foreach (var d20Mic in dialog20DevicePropsArray)
                {
                try
                    {
                    var SerialNumber = d20Mic.SerialNumber;
                    // The receiver's ID is looked up from the virtual table by its location and
                    // serial number. The same serial is then written into the record's serial
                    // field.
                    var sepn = E2RCommon.GetSepnFromVTable(d20Mic.LocationID, SerialNumber, Kernel, VTable);

                    var EPAD20Mic = new CTIMP013D20Microphone_Exp();
                    EPAD20Mic.ID = sepn;
                    EPAD20Mic.TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = SerialNumber;

                    CopyRoomRToEPA(d20Mic, ref EPAD20Mic, false, SerialNumber);
                    // Changes microphones already held in E2RCommon._DialogMicrophones; a config
                    // not yet parsed gets no transmitter settings.
                    CopyTransmittersToD20Mics(d20Mic.Dialog20Transmitter);

                    Dialog20MicList.Add(EPAD20Mic);

                    var GlinkList = new List<object>();
                    GlinkList.Add(EPAD20Mic);

                    // Receivers are grouped by device name rather than channel name.
                    if (!_Groups.ContainsKey(d20Mic.Name))
                        _Groups.Add(d20Mic.Name, GlinkList);
                    }
                catch
                    {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            // Runs only when at least one receiver converted. It still walks every entry of
            // dialog20DevicePropsArray, and the inner check on rx.RmrLabel limits it to receivers
            // that were converted.
            if (Dialog20MicList.Count > 0)
                {
                // associate Dialog20 receivers with the config
                foreach (var d20Mic in dialog20DevicePropsArray)
                    {
                    foreach (CPhysicalRoom pRoom in this.Kernel.PhysicalRooms)
                        {
                        foreach (CSubroom subRoom in pRoom.Subrooms)
                            {
                            foreach (CAudioConfiguration cfg in subRoom.AudioConfigurations)
                                {
                                foreach (CDialogMicrophone dialogMic in cfg.DialogMicrophones)
                                    {
                                    // A microphone belongs to this receiver when the first two
                                    // nodes of their location IDs are equal. The third node is not
                                    // compared, so every microphone channel under the receiver
                                    // matches.
                                    if ((dialogMic.LocationID.IDNode[0].Equals(d20Mic.LocationID.IDNode[0])) &&
                                        (dialogMic.LocationID.IDNode[1]).Equals(d20Mic.LocationID.IDNode[1]))
                                        {
                                            // Searches the microphone lists of all configs.
                                            // item.Key is the config name that
                                            // ParseDialogMicrophones stored the list under, and it
                                            // becomes the key in _D20Receivers.
                                            foreach (var item in E2RCommon._DialogMicrophones)
                                                {
                                                foreach (var mic in item.Value)
                                                    {
                                                    if (mic.RmrLabel == dialogMic.ChannelName)
                                                        {
                                                        foreach (var rx in Dialog20MicList)
                                                            {
                                                            if (rx.RmrLabel == d20Mic.Name)
                                                                {
                                                                // Creates the config's receiver list the first time
                                                                // a receiver is found for it.
                                                                if (!E2RCommon._D20Receivers.ContainsKey(item.Key))
                                                                    E2RCommon._D20Receivers.Add(
                                                                        item.Key,
                                                                        new List<CTIMP013D20Microphone_Exp>());

                                                                // A receiver linked by several of its microphones in
                                                                // one config is listed once for that config.
                                                                if (!E2RCommon._D20Receivers[item.Key].Contains(rx))
                                                                    E2RCommon._D20Receivers[item.Key].Add(rx);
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

            return returnVal;
            }

        /// <summary>
        /// Copies each Dialog 20 transmitter's settings onto the converted microphone records for
        /// its channel. The Kernel rooms are searched for the dialog microphone at the
        /// transmitter's location. Every record in E2RCommon._DialogMicrophones whose label equals
        /// that microphone's channel name is updated, in whatever config it sits.
        /// </summary>
        private void CopyTransmittersToD20Mics(CDialog20Transmitter[] dialog20Transmitter)
            {
            foreach (CDialog20Transmitter tx in dialog20Transmitter)
                {
                foreach (CPhysicalRoom pRoom in this.Kernel.PhysicalRooms)
                    {
                    foreach (CSubroom subRoom in pRoom.Subrooms)
                        {
                        foreach (CAudioConfiguration cfg in subRoom.AudioConfigurations)
                            {
                            foreach (CDialogMicrophone dialogMic in cfg.DialogMicrophones)
                                {
                                // Unlike the receiver association, this also requires the third
                                // location node's ObjectID to match, so a transmitter maps only to
                                // its own channel under the receiver.
                                if ((dialogMic.LocationID.IDNode[0].Equals(tx.LocationID.IDNode[0])) &&
                                    (dialogMic.LocationID.IDNode[1]).Equals(tx.LocationID.IDNode[1]) && (dialogMic.LocationID.IDNode[2].ObjectID == tx.LocationID.IDNode[2].ObjectID))
                                    {
                                    // A channel name used in several configs gets the same
                                    // transmitter settings in each of them.
                                    foreach (var item in E2RCommon._DialogMicrophones)
                                        {
                                        foreach (var mic in item.Value)
                                            {
                                            if (mic.RmrLabel == dialogMic.ChannelName)
                                                {
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE = tx.TransmitterType;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK = tx.BodyPackTXControlsLock;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD = tx.HandheldTXControlsLock;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY = tx.BoundaryButtonMode;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM = tx.PodiumButtonMode;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE = tx.PowerSwitchMode;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER = tx.TransmitRFPower;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE = tx.RFStandbyMode;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE = tx.MuteMode;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE = tx.LEDMode;
                                                // Auto scan is written as 0 whatever the transmitter
                                                // holds; every other field is copied from tx.
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN =0;
                                                mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT = tx.LowCut;
                                                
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
        /// Builds one Dialog 20 microphone record per channel, numbers its PLink input channel per
        /// parent device, and stores the list in E2RCommon._DialogMicrophones under configName. The
        /// list replaces any list already stored for that config instead of being merged with it.
        /// </summary>
        private bool ParseDialogMicrophones(
            string subroomName, string configName, CDialogMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            var DMicList = new List<CTIMP013D20Microphone>();

            foreach (var mic in microphones)
                {
                try
                    {
                    // The parent is the ObjectID of the first location node. It is converted to
                    // UInt16, then used both as part of the PLink key and as the index into
                    // _PlinkUpIndex.
                    uint parent = MyConvert.ToUInt16(mic.LocationID.IDNode[0].ObjectID);
                    // The serial number is read from the channel's own node, or from its parent
                    // node when the channel has none; see GetSerialNumberFromParent.
                    var serialNumber = GetSerialNumberFromParent(mic.LocationID);
                    var sepn = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNumber, Kernel, VTable);

                    var plinkDnBKey = new Tuple<uint, ushort, ushort>(parent, (ushort)EEPATsepns.ETIMP013D20Microphone, sepn);
                    // Each parent has its own running PLink counter. For example, with
                    // _PlinkUpIndex[3] at 0, the first two new microphones under parent 3 get 0
                    // and 1. A microphone whose key is already mapped keeps its earlier number and
                    // does not advance the counter.
                    if (!_PLinkUpMapping.ContainsKey(plinkDnBKey))
                        _PLinkUpMapping.Add(plinkDnBKey, _PlinkUpIndex[(int)parent]++);

                    var EPAMic = new CTIMP013D20Microphone();
                    EPAMic.ID = sepn;
                    EPAMic.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = serialNumber;
                    // The input channel number is the PLink number just mapped for this
                    // microphone, converted to a byte.
                    EPAMic.TIMP013D20MicrophoneINPUT_CHANNEL.TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER =
                        MyConvert.ToByte(_PLinkUpMapping[plinkDnBKey]);

                    CopyRoomRToEPA(mic, ref EPAMic, false, serialNumber);

                    DMicList.Add(EPAMic);

                    var GlinkList = new List<object>();
                    GlinkList.Add(EPAMic);

                    if (!_Groups.ContainsKey(mic.ChannelName))
                        _Groups.Add(mic.ChannelName, GlinkList);
                    }
                catch
                    {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            // Only a non-empty result replaces the config's entry, so a call where every
            // microphone failed leaves the earlier list in place.
            if (DMicList.Count > 0)
                {
                if (E2RCommon._DialogMicrophones.ContainsKey(configName))
                    E2RCommon._DialogMicrophones.Remove(configName);

                E2RCommon._DialogMicrophones.Add(configName, DMicList);
                }

            return returnVal;
            }

        /// <summary>
        /// Returns the serial number for a location as text, or an empty string when none is found.
        /// </summary>
        private string GetSerialNumberFromParent(CLocationID locationID)
            {
            // Works on a copy so that trimming the node array below does not change the caller's
            // location ID.
            var seachID = new CLocationID(locationID);
            // Asks the Kernel for property 108 at the location itself first.
            var serial = Kernel.GetValue(seachID, 108);

            if (serial == null)
                {
                var IDNodes = seachID.IDNode;
                // Drops the last node so that the retry reads the same property from the parent
                // object. Only one level up is tried.
                Array.Resize(ref IDNodes, IDNodes.Length - 1);
                seachID.IDNode = IDNodes;

                serial = Kernel.GetValue(seachID, 108);
                }

            // A missing value at both levels gives an empty string, not null.
            return serial == null ? string.Empty : serial.ToString();
            }

        /// <summary>
        /// For each divider, records which room, system device and GPIO pin control it in
        /// _DividerGPIOAssignment. It also queues one ROOM command per divider in _RoomProperties
        /// under roomName. error is never set and the method returns true.
        /// </summary>
        private bool ParseDividers(CDivider[] dividers, uint roomNumber, string roomName, ref EPAT2RoomR.EErrorCodes error)
            {
            var RoomCmdList = new List<CROOMCmd>();

            foreach (var divider in dividers)
                {
                // A divider already assigned, for example by an earlier call, is skipped entirely
                // and gets no second command.
                if (!_DividerGPIOAssignment.ContainsKey(divider.ID))
                    {
                    // The system device number is Left / 100 / 0.5 - 1, that is, Left / 50 - 1.
                    // For example, Left = 150 gives 1.5 / 0.5 - 1 = 2, and Left = 100 gives 1.
                    var sysDevice = MyConvert.ToUInt32(divider.Left / 100m / (decimal).5 - 1);

                    foreach (var pin in this.Kernel.GPIOPins)
                        {
                        // The pin is matched by ModelID against the divider's GPIOPinID. A divider
                        // with no matching pin gets neither an assignment nor a command, so a
                        // later call will try it again.
                        if (pin.ModelID == divider.GPIOPinID)
                            {
                            ushort gPinNum;

                            // GetSepnFromGpioPin returns the pin's sepn and passes its pin number
                            // back through gPinNum; both go into the assignment table.
                            var sepn = GetSepnFromGpioPin(pin, out gPinNum);

                            var DivGPIOAssignment = new
                                sDivGPIOTable(roomNumber, sysDevice, gPinNum, sepn);

                            _DividerGPIOAssignment.Add(
                                    divider.ID, DivGPIOAssignment);

                            var RoomCmdObj = new CROOMCmd();
                            RoomCmdObj.ROOM.ROOM_RN = roomNumber;
                            RoomCmdObj.ROOM.ROOM_OPT = 12;
                            // V1 carries the system device number as text and V2 the open-on-high
                            // flag as "1" or "0". Each length field is taken from the string just
                            // set, so the two stay in step.
                            RoomCmdObj.ROOM.ROOM_V1 = E2RCommon.MyFormat("{0}", sysDevice);
                            RoomCmdObj.ROOM.ROOM_V1L = RoomCmdObj.ROOM.ROOM_V1.Length;
                            RoomCmdObj.ROOM.ROOM_V2 = divider.DividerOpenOnHigh ? "1" : "0";
                            RoomCmdObj.ROOM.ROOM_V2L = RoomCmdObj.ROOM.ROOM_V2.Length;
                            RoomCmdList.Add(RoomCmdObj);

                            // Stops at the first matching pin, so at most one command is made per
                            // divider.
                            break;
                            }
                        }
                    }
                }

            // Commands are appended to any already stored for the room.
            if (RoomCmdList.Count > 0)
                {
                if (_RoomProperties.ContainsKey(roomName))
                    {
                    foreach (var item in RoomCmdList)
                        _RoomProperties[roomName].Add(item);
                    }
                else
                    _RoomProperties.Add(roomName, RoomCmdList);
                }

            return true;
            }

        /// <summary>
        /// Sorts event actions by type into per-config lists for GPIO logic inputs, open collector
        /// outputs, powered logic outputs and timers. The GPIO buckets are decided by looking up
        /// EventID in the pin dictionaries that ParseGPIOPins fills, so that method must run first,
        /// or no GPIO event is kept.
        /// </summary>
        private bool ParseEventActions(
            string subroomName, string configName, CEventAction[] eventActions, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;

            var LogInputs = new List<CEventAction>();
            var OpenInputs = new List<CEventAction>();
            var PoweredInputs = new List<CEventAction>();
            var Timers = new List<CEventAction>();

            foreach (var eventAction in eventActions)
                {
                try
                    {
                    // Logical and None events are dropped, and any other value falls out of the
                    // switch without being stored.
                    switch ((EEventType)eventAction.EventType)
                        {
                        case EEventType.GPIOHigh:
                        case EEventType.GPIOLow:
                            // A GPIO event is kept only when its EventID is a pin ModelID known
                            // from ParseGPIOPins. If the same ID is in more than one pin
                            // dictionary, the event lands in each matching list.
                            if (_GpioLogicInput.ContainsKey(eventAction.EventID))
                                LogInputs.Add(eventAction);

                            if (_GpioOpenCollectorOutput.ContainsKey(eventAction.EventID))
                                OpenInputs.Add(eventAction);

                            if (_GpioPoweredLogicOutput.ContainsKey(eventAction.EventID))
                                PoweredInputs.Add(eventAction);
                            break;

                        case EEventType.Timer:
                            Timers.Add(eventAction);
                            break;

                        case EEventType.Logical:
                            break;

                        case EEventType.None:
                            break;
                        }
                    }
                catch
                    {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            // Each list is stored only when non-empty and with Add rather than a merge, unlike the
            // Dante and divider collections.
            if (LogInputs.Count > 0)
                _GpioLogicInputActions.Add(configName, LogInputs);

            if (OpenInputs.Count > 0)
                _GpioOpenControllerActions.Add(configName, OpenInputs);

            if (PoweredInputs.Count > 0)
                _GpioPoweredLogicActions.Add(configName, PoweredInputs);

            if (Timers.Count > 0)
                _TimerActions.Add(configName, Timers);

            return returnVal;
            }

        /// <summary>
        /// Builds one fader record per fader, gives each a GLink number in the same way
        /// ParseDanteOutput does, and stores the list in _Faders under configName. The list is
        /// stored only when at least one fader converted.
        /// </summary>
        private bool ParseFaders(string subroomName, string configName, CFader[] faders, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            var FaderList = new List<CTIMP013Fader>();

            foreach (var fader in faders)
                {
                try
                    {
                    var EPAFader = new CTIMP013Fader();
                    CopyRoomRToEPA(fader, ref EPAFader);
                    FaderList.Add(EPAFader);

                    // Shares _GLinkIndex with the Dante transmitters, so GLink numbers run on
                    // across both kinds. The fader sepn type in the key keeps fader and
                    // transmitter IDs apart.
                    var GlinkKey = new Tuple<ushort, uint>((ushort)EEPATsepns.ETIMP013Fader, EPAFader.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(GlinkKey))
                        _GLinkAssignmentMapping.Add(GlinkKey, _GLinkIndex++);

                    var GlinkList = new List<object>();
                    GlinkList.Add(EPAFader);

                    if (!_Groups.ContainsKey(fader.ChannelName))
                        _Groups.Add(fader.ChannelName, GlinkList);
                    }
                catch
                    {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                }

            if (FaderList.Count > 0)
                _Faders.Add(configName, FaderList);

            return returnVal;
            }

        /// <summary>
        /// Turns each gating group into four parameter records, numbered 1 to 4, and writes the
        /// group number onto every microphone the group lists. This method has no try/catch, so any
        /// exception leaves it and error is not set.
        /// </summary>
        private bool ParseGatingGroupPropsObjs(
            string subroomName, string configName, CGatingGroupProps[] gatingGroupProps, ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;
            var gList = new List<CGGMIC>();

            foreach (var gate in gatingGroupProps)
                {
                // Record 1 holds MaxMics. Every record carries the group number in GGN, 1 in BN,
                // an empty message, and lengths derived from the value and message strings.
                var EPAGate = new CGGMIC();
                EPAGate.GGMIC_GGN = gate.GatingGroupID;
                EPAGate.GGMIC_BN = 1;
                EPAGate.GGMIC_PN = 1;
                // Values are formatted with a fixed en-US culture, so the text does not follow the
                // machine's locale.
                EPAGate.GGMIC_PV = gate.MaxMics.ToString(new CultureInfo("en-US"));
                EPAGate.GGMIC_PVL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_PV.Length);
                EPAGate.GGMIC_MSG = string.Empty;
                EPAGate.GGMIC_MSGL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_MSG.Length);
                gList.Add(EPAGate);

                EPAGate = new CGGMIC();
                EPAGate.GGMIC_GGN = gate.GatingGroupID;
                EPAGate.GGMIC_BN = 1;
                EPAGate.GGMIC_PN = 2;
                // Record 2 holds the first-mic priority flag as a byte, written as "0" or "1" for
                // a boolean.
                EPAGate.GGMIC_PV = MyConvert.ToByte(gate.FirstMicPriorityEnable).ToString(new CultureInfo("en-US"));
                EPAGate.GGMIC_PVL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_PV.Length);
                EPAGate.GGMIC_MSG = string.Empty;
                EPAGate.GGMIC_MSGL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_MSG.Length);
                gList.Add(EPAGate);

                EPAGate = new CGGMIC();
                EPAGate.GGMIC_GGN = gate.GatingGroupID;
                EPAGate.GGMIC_BN = 1;
                EPAGate.GGMIC_PN = 3;
                // Record 3's value text comes from E2RCommon.GetLastMicProperty for this subroom
                // and config.
                EPAGate.GGMIC_PV = E2RCommon.GetLastMicProperty(Kernel, subroomName, configName, gate.LastMic);
                EPAGate.GGMIC_PVL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_PV.Length);
                EPAGate.GGMIC_MSG = string.Empty;
                EPAGate.GGMIC_MSGL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_MSG.Length);
                gList.Add(EPAGate);

                EPAGate = new CGGMIC();
                EPAGate.GGMIC_GGN = gate.GatingGroupID;
                EPAGate.GGMIC_BN = 1;
                EPAGate.GGMIC_PN = 4;
                // Record 4 holds NOM converted to a byte and written as text.
                EPAGate.GGMIC_PV = MyConvert.ToByte(gate.NOM).ToString(new CultureInfo("en-US"));
                EPAGate.GGMIC_PVL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_PV.Length);
                EPAGate.GGMIC_MSG = string.Empty;
                EPAGate.GGMIC_MSGL = E2RCommon.AdjustStringLength(EPAGate.GGMIC_MSG.Length);
                gList.Add(EPAGate);

                // Each listed microphone arrives as a sepn type and ID pair. The type decides
                // which E2RCommon store is searched, and only this config's list in that store is
                // searched. A microphone of any other type, or one not found, is left alone.
                foreach (var micSepn in E2RCommon.GetSepnsFromList(subroomName, configName, gate.MicIDs, Kernel))
                    {
                    if (micSepn.Item1 == (ushort)EEPATsepns.ETIMP013Microphone)
                        {
                        foreach (var item in E2RCommon._Microphones)
                            {
                            if (item.Key == configName)
                                {
                                foreach (var mic in item.Value)
                                    {
                                    if (mic.ID == micSepn.Item2)
                                        {
                                        mic.TIMP013MicrophoneGATING.GATING_GROUP = MyConvert.ToByte(gate.GatingGroupID);
                                        mic.TIMP013MicrophoneGATING.GATING_NONE = 0;
                                        // Sets the group and clears the not-gated flag on the
                                        // first microphone with this ID in the config, then stops
                                        // looking in that list.
                                        break;
                                        }
                                    }
                                }
                            }
                        }

                            
                    // The same update for SR microphones. Their gating fields have their own
                    // names, which is why each type has a separate block.
                    if (micSepn.Item1 == (ushort)EEPATsepns.ETIMP018SRMicrophone)
                        {
                        foreach (var item in E2RCommon._SRMicrophones)
                            {
                            if (item.Key == configName)
                                {
                                foreach (var mic in item.Value)
                                    {
                                    if (mic.ID == micSepn.Item2)
                                        {
                                        mic.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = MyConvert.ToByte(gate.GatingGroupID);
                                        mic.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                        }
                                    }
                                }
                            }
                        }

                    // The same update for beamforming microphones.
                    if (micSepn.Item1 == (ushort)EEPATsepns.ETIMP013Beamforming_Mic)
                        {
                        foreach (var item in E2RCommon._BeamFormingMicrophones)
                            {
                            if (item.Key == configName)
                                {
                                foreach (var mic in item.Value)
                                    {
                                    if (mic.ID == micSepn.Item2)
                                        {
                                        mic.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = MyConvert.ToByte(gate.GatingGroupID);
                                        mic.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                        }
                                    }
                                }
                            }
                        }

                    // Dialog 20 microphones are found in the store that ParseDialogMicrophones
                    // fills, so it must run before this method for them to be updated.
                    if (micSepn.Item1 == (ushort)EEPATsepns.ETIMP013D20Microphone)
                        {
                        foreach (var item in E2RCommon._DialogMicrophones)
                            {
                            if (item.Key == configName)
                                {
                                foreach (var mic in item.Value)
                                    {
                                    if (mic.ID == micSepn.Item2)
                                        {
                                        mic.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = MyConvert.ToByte(gate.GatingGroupID);
                                        mic.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 0;
                                        break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            // Four records per gating group are stored under the config; an empty input stores
            // nothing.
            if (gList.Count > 0)
                _GatingGroups.Add(configName, gList);

            return returnVal;
            }

        /// <summary>
        /// Returns true without reading its arguments or changing error.
        /// </summary>
        private bool ParseGatingGroups(CGatingGroup[] gatingGroups, ref EPAT2RoomR.EErrorCodes error)
            {
            return true;
            }

        /// <summary>
        /// Returns true without reading its arguments or changing error.
        /// </summary>
        private bool ParseGPIOControlPins(CGPIOPin[] gpioPins, ref EPAT2RoomR.EErrorCodes error)
            {
            return true;
            }

        /// <summary>
        /// Converts every GPIO pin in the Kernel, not a given array, into either an expander record
        /// or an onboard record. It also indexes each pin by ModelID in the logic input, open
        /// collector and powered output dictionaries that ParseEventActions reads. It has no
        /// try/catch, error is never set, and it returns true.
        /// </summary>
        private bool ParseGPIOPins(ref EPAT2RoomR.EErrorCodes error)
            {
            var returnVal = true;

            foreach (var pin in this.Kernel.GPIOPins)
                {
                var GPIO = new CTIMP013GPIO();
                var GPIOIn = new CTIMP013GPIO_Exp_Input();
                var GPIOOut = new CTIMP013GPIO_Exp_Output();

                // Pins on a PLink channel become expander input or output records with a serial
                // number and a _Groups entry. All other pins become onboard GPIO records without a
                // _Groups entry.
                if (IsPlinkChannel(pin.LocationID))
                    {
                    var SN = GetSerialNumberFromParent(pin.LocationID);
                    var sepn = E2RCommon.GetSepnFromVTable(pin.LocationID, SN, Kernel, VTable);

                    switch ((EGPIOPinType)pin.GPIOPinType)
                        {
                        case EGPIOPinType.Logic_Input:
                            // Unlike the open collector case, this adds without first checking
                            // whether the ModelID is already present.
                            _GpioLogicInput.Add(pin.ModelID, pin);
                            GPIOIn.ID = MyConvert.ToUInt32(sepn);
                            GPIOIn.RmrLabel = pin.Name;
                            GPIOIn.TIMP013GPIO_Exp_InputLEVEL.TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL = pin.Name;
                            GPIOIn.TIMP013GPIO_Exp_InputPIN.TIMP013GPIO_Exp_InputPIN_PIN_STATE = 0;
                            GPIOIn.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN = SN;

                            _GPIOExpInputs.Add(GPIOIn);

                            var GlinkList = new List<object>();
                            GlinkList.Add(GPIOIn);

                            if (!_Groups.ContainsKey(pin.Name))
                                _Groups.Add(pin.Name, GlinkList);

                            break;

                        case EGPIOPinType.Open_Collector_Output:
                            // Only this case checks for an existing ModelID before adding.
                            if (!_GpioOpenCollectorOutput.ContainsKey(pin.ModelID))
                                _GpioOpenCollectorOutput.Add(pin.ModelID, pin);

                            GPIOOut.ID = MyConvert.ToUInt32(sepn);
                            GPIOOut.RmrLabel = pin.Name;
                            GPIOOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = pin.Name;
                            GPIOOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = 0;
                            GPIOOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = SN;
                            
                            // Open collector and powered outputs both become the same expander
                            // output record type and go into _GPIOExpOutputs. Only the dictionary
                            // they are indexed in differs.
                            _GPIOExpOutputs.Add(GPIOOut);

                            var GlinkList1 = new List<object>();
                            GlinkList1.Add(GPIOOut);

                            if (!_Groups.ContainsKey(pin.Name))
                                _Groups.Add(pin.Name, GlinkList1);

                            break;

                        case EGPIOPinType.Powered_Logic_Output:
                            _GpioPoweredLogicOutput.Add(pin.ModelID, pin);
                            GPIOOut.ID = MyConvert.ToUInt32(sepn);
                            GPIOOut.RmrLabel = pin.Name;
                            GPIOOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = pin.Name;
                            GPIOOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = 0;
                            GPIOOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = SN;
                            _GPIOExpOutputs.Add(GPIOOut);

                            var GlinkList2 = new List<object>();
                            GlinkList2.Add(GPIOOut);

                            if (!_Groups.ContainsKey(pin.Name))
                                _Groups.Add(pin.Name, GlinkList2);

                            break;
                        }
                    }
                else
                    {
                    // For onboard pins the device comes from the first location node, mapped to
                    // the TIMP device and then to its virtual table entry.
                    var devTableEntryDstVSysDev =
                        E2RCommon.GetVTableDevFromTimpDev(E2RCommon.GetTimpDevFromIdNode(pin.LocationID.IDNode[0], Kernel), VTable);
                    // The pin's ID is passed plus one, so pin ID 0 is numbered as pin 1 of that
                    // device.
                    var sepn = E2RCommon.GetSystemNumbering(devTableEntryDstVSysDev.IDNode.ObjectID, pin.ID + 1);

                    switch ((EGPIOPinType)pin.GPIOPinType)
                        {
                        case EGPIOPinType.Logic_Input:
                            _GpioLogicInput.Add(pin.ModelID, pin);
                            GPIO.ID = MyConvert.ToUInt32(sepn);
                            GPIO.RmrLabel = pin.Name;
                            // The mode written per pin type is 1 for a logic input, 3 for an open
                            // collector output and 2 for a powered logic output. The pin state
                            // starts at 0 in every case.
                            GPIO.TIMP013GPIOPIN.PIN_MODE = 1;
                            GPIO.TIMP013GPIOPIN.PIN_STATE = 0;
                            break;

                        case EGPIOPinType.Open_Collector_Output:
                            _GpioOpenCollectorOutput.Add(pin.ModelID, pin);
                            GPIO.ID = MyConvert.ToUInt32(sepn);
                            GPIO.RmrLabel = pin.Name;
                            GPIO.TIMP013GPIOPIN.PIN_MODE = 3;
                            GPIO.TIMP013GPIOPIN.PIN_STATE = 0;
                            break;

                        case EGPIOPinType.Powered_Logic_Output:
                            _GpioPoweredLogicOutput.Add(pin.ModelID, pin);
                            GPIO.ID = MyConvert.ToUInt32(sepn);
                            GPIO.RmrLabel = pin.Name;
                            GPIO.TIMP013GPIOPIN.PIN_MODE = 2;
                            GPIO.TIMP013GPIOPIN.PIN_STATE = 0;
                            break;
                        }

                    // Added for every onboard pin. A pin type outside the three cases is added
                    // with its ID, label and mode left at their defaults.
                    _GPIOs.Add(GPIO);
                    }
                }

            return returnVal;
            }

        /// <summary>
        /// Returns true without reading its arguments or changing error.
        /// </summary>
        private bool ParseGPIOStatusPins(CGPIOPin[] gpioPins, ref EPAT2RoomR.EErrorCodes error)
            {
            return true;
            }
        }
    }
