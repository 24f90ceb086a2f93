/*
 * Converts room configuration objects (gating groups, GPIO pins and the huddle device's channels
 * and properties) into RmrProtocol_V10 objects and files them into shared stores. Those stores are
 * static dictionaries on E2RCommon keyed by configuration name, plus this converter's _Groups,
 * _GLinkAssignmentMapping and GPIO lists and dictionaries. Most huddle parsers share one pattern:
 * build an empty target object, fill it with CopyRoomRToEPA, collect it, register it under its
 * channel name, then swap the collected list into the per-configuration dictionary. The gating
 * group parser also edits microphones that are already stored, so the microphone parsers for a
 * configuration must run before it. A failing item in a huddle channel parser is caught and
 * recorded as PartialConversionFailed, and the remaining items are still converted.
 */
using System;
using System.Collections.Generic;
using Slf;
using Common;
using static Common.Utahsystem;
using System.Xml.Linq;
using System.Globalization;
using RmrProtocol_V10;
using EvveTor;
using static ObroNia.EPAT2RoomR;

namespace ObroNia
{
    public partial class RoomRConverter
    {

        /// <summary>
        /// Emits four parameter records per gating group, with parameter numbers 1 to 4 and bank
        /// number 1. It then stamps the group ID into every stored microphone that the group lists.
        /// The records for all groups are collected into one list for the configuration. The return
        /// value stays true in every case.
        /// </summary>
        private Boolean ParseGatingGroupPropsObjs(String subroomName, String configName, CGatingGroupProps[] gatingGroupProps)
        {
            Boolean retVal = true;

            // Collects records for every group in the input array, so two groups produce eight
            // records in order: 1, 2, 3, 4 for the first group, then 1, 2, 3, 4 for the second.
            List<CGGMIC> ggmics = new List<CGGMIC>();

            foreach (CGatingGroupProps ggp in gatingGroupProps)
            {
                // Parameter 1 holds MaxMics formatted with en-US rules, so a value of 4 is stored
                // as the string "4".
                CGGMIC ggmic = new CGGMIC()
                {
                    GGMIC_GGN = ggp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PV = ggp.MaxMics.ToString(new CultureInfo("en-US")),
                    GGMIC_PN = 1
                };
                // Each length field is derived from the length of the string it describes. The
                // caller never supplies lengths, so they cannot drift from the values.
                ggmic.GGMIC_PVL = E2RCommon.AdjustStringLength(ggmic.GGMIC_PV.Length);
                // Records carry an empty message, and its length field is still filled through
                // AdjustStringLength for a length of zero.
                ggmic.GGMIC_MSG = String.Empty;
                ggmic.GGMIC_MSGL = E2RCommon.AdjustStringLength(ggmic.GGMIC_MSG.Length);
                ggmics.Add(ggmic);

                // Parameter 2 stores the enable flag as a byte in decimal text, so a true flag
                // becomes "1" if MyConvert maps true to 1.
                ggmic = new CGGMIC()
                {
                    GGMIC_GGN = ggp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PV = MyConvert.ToByte(ggp.FirstMicPriorityEnable).ToString(CultureInfo.InvariantCulture),
                    GGMIC_PN = 2
                };
                ggmic.GGMIC_PVL = E2RCommon.AdjustStringLength(ggmic.GGMIC_PV.Length);
                ggmic.GGMIC_MSG = String.Empty;
                ggmic.GGMIC_MSGL = E2RCommon.AdjustStringLength(ggmic.GGMIC_MSG.Length);
                ggmics.Add(ggmic);

                // Parameter 3 is the only value that needs the subroom and configuration names,
                // because GetLastMicProperty also reads Kernel to resolve the last-mic reference.
                ggmic = new CGGMIC()
                {
                    GGMIC_GGN = ggp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PV = E2RCommon.GetLastMicProperty(Kernel, subroomName, configName, ggp.LastMic),
                    GGMIC_PN = 3
                };
                ggmic.GGMIC_PVL = E2RCommon.AdjustStringLength(ggmic.GGMIC_PV.Length);
                ggmic.GGMIC_MSG = String.Empty;
                ggmic.GGMIC_MSGL = E2RCommon.AdjustStringLength(ggmic.GGMIC_MSG.Length);
                ggmics.Add(ggmic);

                // Parameter 4 holds NOM as byte text, formatted the same way as parameter 2.
                ggmic = new CGGMIC()
                {
                    GGMIC_GGN = ggp.GatingGroupID,
                    GGMIC_BN = 1,
                    GGMIC_PV = MyConvert.ToByte(ggp.NOM).ToString(CultureInfo.InvariantCulture),
                    GGMIC_PN = 4
                };
                ggmic.GGMIC_PVL = E2RCommon.AdjustStringLength(ggmic.GGMIC_PV.Length);
                ggmic.GGMIC_MSG = String.Empty;
                ggmic.GGMIC_MSGL = E2RCommon.AdjustStringLength(ggmic.GGMIC_MSG.Length);
                ggmics.Add(ggmic);

                // Each tuple pairs an object type code with the ID of one listed microphone. The
                // type selects which microphone dictionary is searched, and the ID matches the
                // stored object's ID.
                foreach (Tuple<UInt16, Decimal> t in E2RCommon.GetSepnsFromList(subroomName, configName, ggp.MicIDs, Kernel))
                {
                    // Only lists stored under the current configName are searched. A microphone
                    // that was not already added for this configuration is left untouched, and no
                    // error is raised.
                    if(t.Item1 == (UInt16)ETTAGObjTypes.OBJT_MIC001)
                    {
                        foreach (KeyValuePair<String, List< CTIMP013Microphone>> kvp in E2RCommon._Microphones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CTIMP013Microphone m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        // Assigns the group by ID and clears the no-gating flag,
                                        // so the microphone is treated as gated by this group.
                                        m.TIMP013MicrophoneGATING.GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.TIMP013MicrophoneGATING.GATING_NONE = 0;
                                        // Stops at the first microphone with a matching ID in this
                                        // list.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Each branch below repeats the same search for another microphone type, each
                    // against its own E2RCommon dictionary and with its own gating field names.
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_SRMIC001)
                    {
                        foreach (KeyValuePair<String, List<CTIMP018SRMicrophone>> kvp in E2RCommon._SRMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CTIMP018SRMicrophone m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_BF001)
                    {
                        foreach (KeyValuePair<String, List<CTIMP013Beamforming_Mic>> kvp in E2RCommon._BeamFormingMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CTIMP013Beamforming_Mic m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_TTMC001)
                    {
                        foreach (KeyValuePair<String, List<CTIMP013CT_Beamforming_Mic>> kvp in E2RCommon._CTBeamFormingMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CTIMP013CT_Beamforming_Mic m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_TCTC001)
                    {
                        foreach (KeyValuePair<String, List<CHUD001CTH_Beamforming_Mic>> kvp in E2RCommon._CTHBeamFormingMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CHUD001CTH_Beamforming_Mic m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_D20MIC001)
                    {
                        foreach (KeyValuePair<String, List<CTIMP013D20Microphone>> kvp in E2RCommon._DialogMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CTIMP013D20Microphone m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Huddle microphones are filled by ParseHuddleMicrophones, so that parser must
                    // run for the configuration before this one, or the group assignment finds no
                    // target.
                    if (t.Item1 == (UInt16)ETTAGObjTypes.OBJT_HUDMIC001)
                    {
                        foreach (KeyValuePair<String, List<CHUD001HMicrophone>> kvp in E2RCommon._HuddleMics)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (CHUD001HMicrophone m in kvp.Value)
                                {
                                    if (m.ID == t.Item2)
                                    {
                                        m.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = MyConvert.ToByte(ggp.GatingGroupID);
                                        m.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // An empty input array leaves any existing entry for configName in place. A non-empty
            // one replaces the entry as a whole rather than merging into it.
            if (ggmics.Count > 0)
            {
                if (E2RCommon._GatingGroups.ContainsKey(configName)) E2RCommon._GatingGroups.Remove(configName);
                E2RCommon._GatingGroups.Add(configName, ggmics);
            }

            return retVal;
        }

        private Boolean ParseGatingGroups()
        {
            Boolean retVal = true;

            return retVal;
        }

        private Boolean ParseGPIOControlPins()
        {
            Boolean retVal = true;

            return retVal;
        }

        /// <summary>
        /// Walks every GPIO pin in Kernel and sorts it into one of two paths. Pins on a Plink
        /// channel become expander input or output objects tagged with the parent's serial number.
        /// All other pins become plain GPIO objects numbered from their host device.
        /// </summary>
        private Boolean ParseGPIOPins()
        {
            Boolean retVal = true;

            // Fresh objects are created for every pin, even though each path uses only one or two
            // of them.
            foreach (CGPIOPin ci in Kernel.GPIOPins)
            {
                CTIMP013GPIO gpioPin = new CTIMP013GPIO();
                CTIMP013GPIO_Exp_Input expPin = new CTIMP013GPIO_Exp_Input();
                CTIMP013GPIO_Exp_Output expOut = new CTIMP013GPIO_Exp_Output();

                // The Plink test decides the ID source: an SEPN looked up in VTable for Plink
                // channels, or the system numbering of the host device for the rest.
                if (IsPlinkChannel(ci.LocationID))
                {
                    // The serial number is read from the pin's parent. It is used both to find the
                    // SEPN and as the expander serial stored on the object.
                    String serialNumber = E2RCommon.GetSerialNumberFromParent(ci.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(ci.LocationID, serialNumber, Kernel, VTable);
                    switch ((EGPIOPinType)ci.GPIOPinType)
                    {
                        case EGPIOPinType.PIN_INPUT:
                            // Each pin type is also recorded by ModelID in its own dictionary,
                            // separately from the protocol objects.
                            _GpioLogicInput.Add(ci.ModelID, ci);
                            expPin.ID = MyConvert.ToUInt32(sepn);
                            expPin.RmrLabel = ci.Name;
                            expPin.TIMP013GPIO_Exp_InputLEVEL.TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL = ci.Name;
                            // Every expander pin starts with pin state 0.
                            expPin.TIMP013GPIO_Exp_InputPIN.TIMP013GPIO_Exp_InputPIN_PIN_STATE = 0;
                            expPin.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN = serialNumber;
                            _GPIOExpInputs.Add(expPin);

                            // Registers the pin under its name in _Groups. If the name is already
                            // present, the earlier object keeps the slot and this pin is not
                            // grouped.
                            List<object> objIPs = new List<object>() { expPin };
                            if (!_Groups.ContainsKey(ci.Name))
                            {
                                _Groups.Add(ci.Name, objIPs);
                            }
                            break;
                        // For open-collector pins, the ModelID dictionary is checked for the key
                        // before adding.
                        case EGPIOPinType.PIN_OUTPUT_OPENCOLLECTOR:
                            if (!_GpioOpenCollectorOutput.ContainsKey(ci.ModelID)) _GpioOpenCollectorOutput.Add(ci.ModelID, ci);
                            expOut.ID = MyConvert.ToUInt32(sepn);
                            expOut.RmrLabel = ci.Name;
                            expOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = ci.Name;
                            expOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = 0;
                            expOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = serialNumber;
                            _GPIOExpOutputs.Add(expOut);

                            List<object> objOEs = new List<object>() { expOut };
                            if (!_Groups.ContainsKey(ci.Name))
                            {
                                _Groups.Add(ci.Name, objOEs);
                            }
                            break;
                        // Powered-logic pins share _GPIOExpOutputs with open-collector pins.
                        // Nothing on the expander object records which of the two output types it
                        // came from.
                        case EGPIOPinType.PIN_OUTPUT_POWERED_LOGIC:
                            _GpioPoweredLogicOutput.Add(ci.ModelID, ci);
                            expOut.ID = MyConvert.ToUInt32(sepn);
                            expOut.RmrLabel = ci.Name;
                            expOut.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = ci.Name;
                            expOut.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = 0;
                            expOut.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = serialNumber;
                            _GPIOExpOutputs.Add(expOut);

                            List<object> objPOs = new List<object>() { expOut };
                            if (!_Groups.ContainsKey(ci.Name))
                            {
                                _Groups.Add(ci.Name, objPOs);
                            }
                            break;
                        default:
                            //ignoring
                            break;
                    }
                }
                else
                {
                    // The host is resolved from the first node of the location ID, through the
                    // TIMP device to its VTable entry. A pin whose host has no VTable entry is
                    // skipped completely.
                    CVTableDevice tableDev = E2RCommon.GetVTableDevFromTimpDev(E2RCommon.GetTimpDevFromIdNode(ci.LocationID.IDNode[0], Kernel), VTable);
                    if (tableDev != null)
                    {
                        // Passes the pin ID plus one, so a pin with ID 0 is numbered as pin 1 of
                        // the host device's object ID.
                        Decimal number = EPPT2RoomRCommon.GetSystemNumbering(tableDev.IDNode.ObjectID, ci.ID + 1);
                        switch ((EGPIOPinType)ci.GPIOPinType)
                        {
                            case EGPIOPinType.PIN_INPUT:
                                _GpioLogicInput.Add(ci.ModelID, ci);
                                gpioPin.ID = MyConvert.ToUInt32(number);
                                gpioPin.RmrLabel = ci.Name;
                                // The mode values come out as 1 for inputs, 3 for open-collector
                                // outputs and 2 for powered-logic outputs.
                                gpioPin.TIMP013GPIOPIN.PIN_MODE = 1 + 0;
                                gpioPin.TIMP013GPIOPIN.PIN_STATE = 0;
                                break;
                            case EGPIOPinType.PIN_OUTPUT_OPENCOLLECTOR:
                                _GpioOpenCollectorOutput.Add(ci.ModelID, ci);
                                gpioPin.ID = MyConvert.ToUInt32(number);
                                gpioPin.RmrLabel = ci.Name;
                                gpioPin.TIMP013GPIOPIN.PIN_MODE = 2 + 1;
                                gpioPin.TIMP013GPIOPIN.PIN_STATE = 0;
                                break;
                            case EGPIOPinType.PIN_OUTPUT_POWERED_LOGIC:
                                _GpioPoweredLogicOutput.Add(ci.ModelID, ci);
                                gpioPin.ID = MyConvert.ToUInt32(number);
                                gpioPin.RmrLabel = ci.Name;
                                gpioPin.TIMP013GPIOPIN.PIN_MODE = 1 + 1;
                                gpioPin.TIMP013GPIOPIN.PIN_STATE = 0;
                                break;
                            default:
                                //ignoring
                                break;
                        }
                        // Pins on this path go into _GPIOs only and are not registered in _Groups.
                        _GPIOs.Add(gpioPin);
                    }
                }
            }

            return retVal;
        }

        private Boolean ParseGPIOStatusPins()
        {
            Boolean retVal = true;

            return retVal;
        }

        /// <summary>
        /// Converts each huddle aux receive channel into a CHUD001Mobile_Rx and stores the list
        /// under configName. A failing item sets error to PartialConversionFailed and is skipped,
        /// but the return value stays true.
        /// </summary>
        private Boolean ParseHuddleAuxReceives(String configName, CHuddleAuxReceive[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001Mobile_Rx> huddleAuxRxs = new List<CHUD001Mobile_Rx>();

            foreach (CHuddleAuxReceive ha in robjs)
            {
                try
                {
                    CHUD001Mobile_Rx huddleAuxRx = new CHUD001Mobile_Rx();

                    // CopyRoomRToEPA fills the target object from the source. A throw here skips
                    // this item before it is listed or grouped.
                    CopyRoomRToEPA(ha, ref huddleAuxRx);

                    huddleAuxRxs.Add(huddleAuxRx);
                    List<object> objs = new List<object>() { huddleAuxRx };
                    // The first channel with a given name keeps its _Groups slot, and later
                    // channels with the same name are converted but not grouped.
                    if (!_Groups.ContainsKey(ha.ChannelName))
                    {
                        _Groups.Add(ha.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // Replaces the stored list only when at least one item converted, so a fully failing
            // or empty input keeps the previous entry.
            if (huddleAuxRxs.Count > 0)
            {
                if (E2RCommon._HuddleAuxRxs.ContainsKey(configName)) E2RCommon._HuddleAuxRxs.Remove(configName);
                E2RCommon._HuddleAuxRxs.Add(configName, huddleAuxRxs);
            }
            return retVal;
        }

        /// <summary>
        /// Works like ParseHuddleAuxReceives, and also gives each new transmit object a glink index
        /// keyed by its type and ID.
        /// </summary>
        private Boolean ParseHuddleAuxTransmits(String configName, CHuddleAuxTransmit[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001Mobile_Tx> huddleAuxTxs = new List<CHUD001Mobile_Tx>();

            foreach (CHuddleAuxTransmit ha in robjs)
            {
                try
                {
                    CHUD001Mobile_Tx huddleAuxTx = new CHUD001Mobile_Tx();

                    CopyRoomRToEPA(ha, ref huddleAuxTx);

                    huddleAuxTxs.Add(huddleAuxTx);

                    // The key pairs the object type code with the ID that CopyRoomRToEPA produced,
                    // so the same ID under another type gets its own index.
                    Tuple<UInt16, UInt32> t = new Tuple<UInt16, UInt32>((UInt16)ETTAGObjTypes.OBJT_HUDMMOBX, huddleAuxTx.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(t))
                    {
                        // Passes this method's name and the index being assigned to
                        // ThrowNotImplementedException at LogLevel.Info, before the mapping is
                        // added.
                        E2RCommon.ThrowNotImplementedException("ParseHuddleAuxTransmits", $"adding glink {_GLinkIndex} for {ha.ChannelName}", LogLevel.Info);
                        // Assigns the current index, then advances it. For example, if _GLinkIndex
                        // is 5, two new keys receive 5 and 6 and the index ends at 7. Keys already
                        // mapped keep their index and consume none.
                        _GLinkAssignmentMapping.Add(t, _GLinkIndex++);
                    }

                    List<object> objs = new List<object>() { huddleAuxTx };
                    if (!_Groups.ContainsKey(ha.ChannelName))
                    {
                        _Groups.Add(ha.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (huddleAuxTxs.Count > 0)
            {
                if (E2RCommon._HuddleAuxTxs.ContainsKey(configName)) E2RCommon._HuddleAuxTxs.Remove(configName);
                E2RCommon._HuddleAuxTxs.Add(configName, huddleAuxTxs);
            }
            return retVal;
        }

        /// <summary>
        /// Copies the huddle device properties onto the stored box devices and VTable devices.
        /// Unlike the channel parsers, a failure here sets both the error code and a false return
        /// value.
        /// </summary>
        private Boolean ParseHuddleDeviceProps(ref EErrorCodes error)
        {
            Boolean retVal = true;
            if (Kernel.HuddleDeviceProps.Length > 0)
            {
                // The discovery virtual ID is taken from the first entry only, even when there are
                // several.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
                foreach (CHuddleDeviceProps dp in Kernel.HuddleDeviceProps)
                {
                    try
                    {
                        // The serial that addresses both stores is the object ID of the first node
                        // in the location ID.
                        UInt32 serial = dp.LocationID.IDNode[0].ObjectID;
                        CBoxDev timpDev = GetBoxDev(serial);
                        CopyRoomRToEPA(dp, ref timpDev);
                        // Stores the edited device back under the same serial, so the change
                        // reaches the box device store. The VTable device follows the same get,
                        // copy and set order.
                        SetBoxDev(serial, timpDev);
                        CVTableDevice vTableDev = GetVBoxDev(serial);
                        CopyDevToVBox(dp, ref vTableDev);
                        SetVBoxDev(serial, vTableDev);
                    }
                    catch
                    {
                        error = EErrorCodes.PartialConversionFailed;
                        retVal = false;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Converts huddle line inputs into CHUD001Input_Line objects, registers them by channel
        /// name and replaces the configuration's list. It gives out no glink indexes.
        /// </summary>
        private Boolean ParseHuddleLineInputs(String configName, CHuddleLineInput[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001Input_Line> huddleLineInputs = new List<CHUD001Input_Line>();

            foreach (CHuddleLineInput hli in robjs)
            {
                try
                {
                    CHUD001Input_Line huddleLineInput = new CHUD001Input_Line();

                    CopyRoomRToEPA(hli, ref huddleLineInput);

                    huddleLineInputs.Add(huddleLineInput);
                    List<object> objs = new List<object>() { huddleLineInput };
                    if (!_Groups.ContainsKey(hli.ChannelName))
                    {
                        _Groups.Add(hli.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (huddleLineInputs.Count > 0)
            {
                if (E2RCommon._HuddleInputs.ContainsKey(configName))
                {
                    E2RCommon._HuddleInputs.Remove(configName);
                }
                E2RCommon._HuddleInputs.Add(configName, huddleLineInputs);
            }
            return retVal;
        }

        /// <summary>
        /// Converts huddle microphones and stores them in E2RCommon._HuddleMics, where
        /// ParseGatingGroupPropsObjs later looks them up by configuration and ID to assign gating
        /// groups.
        /// </summary>
        private Boolean ParseHuddleMicrophones(String configName, CHuddleMicrophone[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001HMicrophone> huddleMicrophones = new List<CHUD001HMicrophone>();

            foreach (CHuddleMicrophone hm in robjs)
            {
                try
                {
                    CHUD001HMicrophone huddleMicrophone = new CHUD001HMicrophone();

                    CopyRoomRToEPA(hm, ref huddleMicrophone);

                    huddleMicrophones.Add(huddleMicrophone);
                    List<object> objs = new List<object>() { huddleMicrophone };
                    if (!_Groups.ContainsKey(hm.ChannelName))
                    {
                        _Groups.Add(hm.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // A configuration whose huddle microphones all fail keeps its earlier list, so gating
            // assignment would then edit those earlier objects.
            if (huddleMicrophones.Count > 0)
            {
                if (E2RCommon._HuddleMics.ContainsKey(configName)) E2RCommon._HuddleMics.Remove(configName);
                E2RCommon._HuddleMics.Add(configName, huddleMicrophones);
            }
            return retVal;
        }

        /// <summary>
        /// Converts huddle line outputs and gives each new one a glink index keyed by the
        /// line-level type and its ID, in the same way as the aux transmits.
        /// </summary>
        private Boolean ParseHuddleOutputs(String configName, CHuddleOutput[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001HOutput_Line> huddleOutputs = new List<CHUD001HOutput_Line>();

            foreach (CHuddleOutput ho in robjs)
            {
                try
                {
                    CHUD001HOutput_Line huddleOutput = new CHUD001HOutput_Line();

                    CopyRoomRToEPA(ho, ref huddleOutput);

                    huddleOutputs.Add(huddleOutput);

                    Tuple<UInt16, UInt32> t = new Tuple<UInt16, UInt32>((UInt16)ETTAGObjTypes.OBJT_HUDLN_LEV, huddleOutput.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(t))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleOutputs", $"adding glink {_GLinkIndex} for {ho.ChannelName}", LogLevel.Info);
                        _GLinkAssignmentMapping.Add(t, _GLinkIndex++);
                    }

                    List<object> objs = new List<object>() { huddleOutput };
                    if (!_Groups.ContainsKey(ho.ChannelName))
                    {
                        _Groups.Add(ho.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (huddleOutputs.Count > 0)
            {
                if (E2RCommon._HuddleOuts.ContainsKey(configName)) E2RCommon._HuddleOuts.Remove(configName);
                E2RCommon._HuddleOuts.Add(configName, huddleOutputs);
            }
            return retVal;
        }

        /// <summary>
        /// Converts huddle processing blocks and gives each new one a glink index under the
        /// processing type code.
        /// </summary>
        private Boolean ParseHuddleProcBlocks(String configName, CHuddleProcBlock[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001HProcessing> huddleProcs = new List<CHUD001HProcessing>();

            foreach (CHuddleProcBlock hp in robjs)
            {
                try
                {
                    CHUD001HProcessing huddleProc = new CHUD001HProcessing();

                    CopyRoomRToEPA(hp, ref huddleProc);

                    huddleProcs.Add(huddleProc);

                    // Blocks share the _GLinkIndex counter with outputs, speakers and aux
                    // transmits, so the indexes they get depend on the order in which these
                    // parsers run.
                    Tuple<UInt16, UInt32> t = new Tuple<UInt16, UInt32>((UInt16)ETTAGObjTypes.OBJT_HUDPROC, huddleProc.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(t))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleProcBlocks", $"adding glink {_GLinkIndex} for {hp.ChannelName}", LogLevel.Info);
                        _GLinkAssignmentMapping.Add(t, _GLinkIndex++);
                    }

                    List<object> objs = new List<object>() { huddleProc };
                    if (!_Groups.ContainsKey(hp.ChannelName))
                    {
                        _Groups.Add(hp.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (huddleProcs.Count > 0)
            {
                if (E2RCommon._HuddleProcs.ContainsKey(configName)) E2RCommon._HuddleProcs.Remove(configName);
                E2RCommon._HuddleProcs.Add(configName, huddleProcs);
            }
            return retVal;
        }

        /// <summary>
        /// Converts huddle speaker outputs and gives each new one a glink index under the audio-out
        /// type code, in the same way as the other huddle output parsers.
        /// </summary>
        private Boolean ParseHuddleSpeakerOutputs(String configName, CHuddleSpeakerOutput[] robjs, ref EErrorCodes error)
        {
            Boolean retVal = true;

            List<CHUD001HSpeaker> huddleSpeakers = new List<CHUD001HSpeaker>();

            foreach (CHuddleSpeakerOutput hso in robjs)
            {
                try
                {
                    CHUD001HSpeaker huddleSpeaker = new CHUD001HSpeaker();

                    CopyRoomRToEPA(hso, ref huddleSpeaker);

                    huddleSpeakers.Add(huddleSpeaker);

                    Tuple<UInt16, UInt32> t = new Tuple<UInt16, UInt32>((UInt16)ETTAGObjTypes.OBJT_HUDAUDOUT, huddleSpeaker.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(t))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleSpeakerOutputs", $"adding glink {_GLinkIndex} for {hso.ChannelName}", LogLevel.Info);
                        _GLinkAssignmentMapping.Add(t, _GLinkIndex++);
                    }

                    List<object> objs = new List<object>() { huddleSpeaker };
                    if (!_Groups.ContainsKey(hso.ChannelName))
                    {
                        _Groups.Add(hso.ChannelName, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // As in the other parsers, the speaker list for configName is replaced only when this
            // call produced at least one speaker.
            if (huddleSpeakers.Count > 0)
            {
                if (E2RCommon._HuddleSpeakers.ContainsKey(configName)) E2RCommon._HuddleSpeakers.Remove(configName);
                E2RCommon._HuddleSpeakers.Add(configName, huddleSpeakers);
            }
            return retVal;
        }

        private Boolean ParseInputs()
        {
            Boolean retVal = true;

            return retVal;
        }
    }
}
