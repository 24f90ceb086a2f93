/*
 * Converts RoomR camera presets, truth tables, microphones, Bluetooth devices, component groups
 * and CP2 expanders into EPA device objects. It stores them in tables shared across the converter,
 * keyed by configuration or audio configuration name. Each parser walks its input array and finds
 * serial numbers and sepn values through E2RCommon and VTable. For channelled devices it draws
 * plink up and down channel numbers from per-firmware counters and glink indices from one shared
 * counter, so the order of parser calls decides the numbers each device gets. Failing items set
 * error to PartialConversionFailed while every parser returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Slf;
using DaldaVan;
using System.Reflection;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using ICSharpCode.SharpZipLib.Core;
using static RenroNor.EPAT2RoomR;
// common and deprecated : 2015Sep16
using System.Xml.Linq;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Records one entry per usable camera preset in _CameraPresets[configName], appending in
        /// input order with no duplicate check. A preset is skipped when it is null, has no
        /// location nodes, or has a device whose gating group ID is zero; these skips set no error
        /// code, and the method returns true.
        /// </summary>
        bool ParseCameraPreset(string configName, CCameraPreset[] presets, ref EPAT2RoomR.EErrorCodes error )
        {
            bool rval = true;
            foreach (var preset in presets)
            {
                // An empty IDNode array is skipped here because the device lookup below reads
                // IDNode[0].
                if (preset == null || preset.LocationID == (CLocationID)null || preset.LocationID.IDNode == null || preset.LocationID.IDNode.Length == 0)
                    continue;

                // The device is found from the first node of the preset location alone.
                var device = E2RCommon.GetTimpDevFromIdNode(preset.LocationID.IDNode[0], Kernel);
                if (device == null)
                {
                    // The missing device is passed to E2RCommon.ThrowNotImplementedException; when
                    // control returns, the preset is skipped.
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Device not found for camera preset " + preset.Name);
                    continue;
                }
                // Presets on devices whose CameraProps.GatingGroupID is zero never reach
                // _CameraPresets.
                if (device.CameraProps.GatingGroupID == 0)
                    continue;

                //remove the gf. from the ID NODE
                var sn = new CLocationID(preset.LocationID);
                var snNodes = sn.IDNode;
                // Array.Resize allocates a new, shorter array, so the preset's own location keeps
                // its last node and only the copy sn loses it before the parent lookup; a one-node
                // location becomes empty.
                Array.Resize(ref snNodes, snNodes.Length - 1);
                sn.IDNode = snNodes;

                // The object at the shortened location must be a CCameraProps; anything else, or
                // nothing, is reported and the preset skipped.
                var cam = Kernel.GetLocalObject(sn) as CCameraProps;

                if (cam == null)
                {
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Camera not found for camera preset " + preset.Name);
                    continue;
                }

                // The list for a configuration name is created with its first preset and reused by
                // later calls with the same name.
                if (!_CameraPresets.ContainsKey(configName))
                    _CameraPresets.Add(configName, new List<Tuple<string, string, uint, bool, string, string>>());

                // Fields are device name, camera name, preset ID plus one (ID 0 is stored as 1),
                // enabled flag, preset name and hex string.
                var tuple = new Tuple<string, string, uint, bool, string, string>(device.Name, cam.Camera.Name, preset.ID + 1, preset.IsEnabled, preset.Name, preset.HexString);
                _CameraPresets[configName].Add(tuple);
            }


            return rval;
        }



        /// <summary>
        /// Builds truth table entries in E2RCommon._TruthTableEntries[configName], keyed by device
        /// name, preset number, channel type, sepn, channel name and a virtual flag. No try block
        /// guards this loop, so an exception from a lookup or from UpdateConfigState leaves the
        /// method; a lookup that only finds nothing sets error instead.
        /// </summary>
        bool ParseTruthTable(string configName, CTruthConfig[] truthConfigs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            foreach (var truthConfig in truthConfigs)
            {
                // Entries whose TruthConfigState is zero are never stored.
                if (truthConfig.TruthConfigState != 0)
                {
                // A missing device, preset or channel marks the conversion as partial and skips
                // this entry.
                var device = E2RCommon.GetTimpDevFromIdNode(truthConfig.CameraPresetLocationID.IDNode[0], Kernel);
                var presset = Kernel.GetLocalObject(truthConfig.CameraPresetLocationID) as CCameraPreset;
                // The endpoint type comes from the Type of the controller location's last node; a
                // result of 0 marks the channel as virtual below.
                var channelType = E2RCommon.GetEPAEndPointTypeFromRoomr(truthConfig.ControllerLocationID.IDNode[truthConfig.ControllerLocationID.IDNode.Length - 1].Type);

                var serialNum = E2RCommon.GetSerialNumberFromParent(truthConfig.ControllerLocationID, Kernel);
                // Serial number and sepn are first taken for the full controller location; the
                // virtual branch replaces both.
                uint sepn = E2RCommon.GetSepnFromVTable(truthConfig.ControllerLocationID, serialNum, Kernel, VTable);


                bool flagivelvirtual = false;
                if (channelType == 0)
                {
                    // For a virtual channel the endpoint type comes from the next-to-last node, so
                    // the controller location needs at least two nodes here.
                    flagivelvirtual = true;
                    //below few lines are to obtain the channel type from parent location ID
                    channelType = E2RCommon.GetEPAEndPointTypeFromRoomr(truthConfig.ControllerLocationID.IDNode[truthConfig.ControllerLocationID.IDNode.Length - 2].Type);
                }

                IRChannel chan;
                if (flagivelvirtual)
                {
                    //REMOVE the last level
                    var ll = new CLocationID(truthConfig.ControllerLocationID);
                    var llNodes = ll.IDNode;
                    // As with camera presets, Array.Resize gives ll a new array one node shorter
                    // and leaves the truth config's own location unchanged.
                    Array.Resize(ref llNodes, llNodes.Length - 1);
                    ll.IDNode = llNodes;

                    // The kernel searches every physical room for the controller channel.
                    chan = Kernel.GetLocalObject(ll) as IRChannel;
                    //get the new serial number and sepn
                    serialNum = E2RCommon.GetSerialNumberFromParent(ll, Kernel);
                    // Sepn and serial number now belong to the parent channel, so all virtual
                    // drivers under one parent build the same key for a given device and preset.
                    sepn = E2RCommon.GetSepnFromVTable(ll, serialNum, Kernel, VTable);
                }
                else
                {
                    chan = Kernel.GetLocalObject(truthConfig.ControllerLocationID) as IRChannel;

                }



                // All lookups run before this check; if any of the three found nothing, this entry
                // is dropped and the whole conversion is marked partial, but later entries still
                // run.
                if (device == null || presset == null || chan == null)
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
                // Preset IDs are stored plus one, matching the numbering used in
                // ParseCameraPreset.
                var key = new Tuple<string, uint, ushort, uint, string, bool>(device.Name, presset.ID + 1, channelType, sepn, chan.ChannelName, flagivelvirtual);


                // The per-configuration dictionary is created on first use and kept across calls
                // with the same name.
                if (!E2RCommon._TruthTableEntries.ContainsKey(configName))
                    E2RCommon._TruthTableEntries.Add(configName, new Dictionary<Tuple<string, uint, ushort, uint, string,bool>, string>());

                // Virtual drivers of one parent share a key, so each writes one character of a
                // shared twelve-character string. A new key starts from twelve zeros and later
                // drivers update it in place: driver 0 with state 1 gives "000000000001", then
                // driver 3 with state 2 gives "000000002001".
                if (flagivelvirtual)
                {
                    if (E2RCommon._TruthTableEntries[configName].ContainsKey(key))
                        E2RCommon._TruthTableEntries[configName][key] = UpdateConfigState(E2RCommon._TruthTableEntries[configName][key], truthConfig.TruthConfigState, truthConfig.ControllerLocationID);
                    else
                        E2RCommon._TruthTableEntries[configName].Add(key, CreateTruthState(truthConfig.TruthConfigState, truthConfig.ControllerLocationID));
                }
                else
                {
                    // Non-virtual keys hold the state as decimal text, and a later entry with the
                    // same key overwrites the earlier one.
                    if (E2RCommon._TruthTableEntries[configName].ContainsKey(key))
                        E2RCommon._TruthTableEntries[configName][key] = string.Format("{0}", truthConfig.TruthConfigState);
                    else
                        E2RCommon._TruthTableEntries[configName].Add(key, string.Format("{0}", truthConfig.TruthConfigState));
                }
                }
            }


            return rval;
        }

        /// <summary>
        /// Starts every new virtual entry from twelve '0' characters, one per driver position, then
        /// writes this driver's state into it.
        /// </summary>
        private string CreateTruthState(short truthConfigState, CLocationID locID)
        {
            string newstring = "000000000000";

            newstring = UpdateConfigState(newstring, truthConfigState, locID);

            return newstring;
        }

        /// <summary>
        /// Writes the state digit at index 11 - driver, where driver is the ObjectID of the
        /// location's last node, so driver 0 is the rightmost character and driver 11 the leftmost.
        /// Example: "000000000000" with driver 2 and state 1 becomes "000000000100".
        /// </summary>
        private string UpdateConfigState(string currentState, short truthConfigState, CLocationID locID)
        {
            int driver = (int)locID.IDNode[locID.IDNode.Length - 1].ObjectID;

            System.Text.StringBuilder sb;
            // A null or empty current state starts from twelve dots, so positions not yet written
            // show '.' rather than '0'.
            if (string.IsNullOrEmpty(currentState))
                sb = new System.Text.StringBuilder("............");
            else
                sb = new System.Text.StringBuilder(currentState);

            // Convert.ToChar accepts only a one-character string, so a state outside 0 to 9 throws
            // FormatException; a driver outside 0 to 11 gives an index the StringBuilder indexer
            // rejects.
            sb[11 - driver] = Convert.ToChar(   string.Format("{0}", truthConfigState));

            return sb.ToString();

        }

        /// <summary>
        /// Converts each basic microphone into a CTIMP013Microphone and stores the configuration's
        /// list in E2RCommon._Microphones when at least one converted.
        /// </summary>
        bool ParseBasicMicrophones(string configName, CBasicMicrophone[] basicMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<CTIMP013Microphone> micsForConfig = new List<CTIMP013Microphone>();
            foreach (var mic in basicMicrophones)
            {
                try
                {
                    var newMic = new CTIMP013Microphone();

                    CopyRoomRToEPA(mic, ref newMic);

                    // A microphone whose copy throws is never added; the catch marks the
                    // conversion partial and the loop goes on.
                    micsForConfig.Add(newMic);

                    //string ref TIMP013 names
                    List<object> list = new List<object>(1) { newMic };
                    // _Groups keeps the first object registered under a name; a later device with
                    // the same name is still converted but not grouped.
                    if (!_Groups.ContainsKey(mic.ChannelName))
                        _Groups.Add(mic.ChannelName, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;

                }
            }

            // A repeated configuration name replaces the earlier list.
            if (micsForConfig.Count > 0)
                E2RCommon._Microphones[configName] = micsForConfig;

            return rval;
        }


        bool ParseBeamForm2DeviceProps()
        {
            bool rval = true;



            return rval;
        }
        /// <summary>
        /// For each beamforming microphone, assigns plink up and down channel numbers and builds a
        /// CTIMP013Beamforming_Mic with serial number, channels and locate timeout. It gives its
        /// down channel a glink index and stores the configuration's list in
        /// E2RCommon._BeamFormingMicrophones.
        /// </summary>
        bool ParseBeamFormingMicrophones(string configName, CBeamFormingMicrophone[] bfmMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<CTIMP013Beamforming_Mic> bfMicsForConfig = new List<CTIMP013Beamforming_Mic>();


            foreach (var mic in bfmMicrophones)
            {
                try
                {

                    // The first node's ObjectID is the model ID that GetFwDidFromModelID turns
                    // into the firmware ID keying every mapping below.
                    var driverID = (uint)mic.LocationID.IDNode[0].ObjectID;
                    uint fwID = EPPT2RoomRCommon.GetFwDidFromModelID(driverID, Kernel);
                    var serialNum = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNum, Kernel, VTable);
                    // Up and down keys hold the same values but go into separate maps with
                    // separate counters, so one microphone can get different up and down channel
                    // numbers.
                    var pLinkUpKey = new Tuple<uint, ushort, ushort>(fwID, (ushort)djnContentType.EJuceMicChannel, sepn);
                    var pLinkDownKey = new Tuple<uint, ushort, ushort>(fwID, (ushort)djnContentType.EJuceMicChannel, sepn);



                    //make entries for plinkup/down mappings

                    if (!_PLinkUpMapping.ContainsKey(pLinkUpKey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones",
                            string.Format("adding plink up {0} with value {1} for {2}", pLinkUpKey, _PlinkUpIndex[fwID], mic.ChannelName), Slf.LogLevel.DEBUG1);
                        // The post-increment stores the counter's current value, then advances it
                        // for this firmware ID: if _PlinkUpIndex[fwID] is 4, this key gets 4 and
                        // the next new key gets 5. A key already present keeps its number, so the
                        // same microphone parsed for another configuration reuses its channel.
                        _PLinkUpMapping.Add(pLinkUpKey, _PlinkUpIndex[fwID]++);
                    }

                    if (!_PLinkDownMapping.ContainsKey(pLinkDownKey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones",
                            string.Format("adding plink down {0} with value {1} for {2}", pLinkDownKey, _PlinkDownIndex[fwID], mic.ChannelName), Slf.LogLevel.DEBUG1);
                        _PLinkDownMapping.Add(pLinkDownKey, _PlinkDownIndex[fwID]++);
                    }

                    //make the mic
                    CTIMP013Beamforming_Mic epatimpmic = new CTIMP013Beamforming_Mic()
                    {
                        ID = sepn
                    };

                    epatimpmic.TIMP013Beamforming_MicEXP.EXP_SN = serialNum;
                    // Channel numbers are read back from the mappings, so a repeated key gets the
                    // number from its first registration.
                    epatimpmic.TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER = _PLinkUpMapping[pLinkUpKey].ToByte();
                    epatimpmic.TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER = _PLinkDownMapping[pLinkDownKey].ToByte();


                    // The locate timeout comes from the beamforming device props whose serial
                    // number matches this microphone's parent serial number.
                    CopyRoomRToEPA(mic, ref epatimpmic, false, serialNum, GetLocateTimeoutFromParent(mic, serialNum));



                    bfMicsForConfig.Add(epatimpmic);

                    // The glink key pairs the GPIO_PLinkDown content type with the system number
                    // built from the firmware ID and down channel. Each new key takes the next
                    // value of _GLinkIndex, the one counter shared with both Bluetooth channel
                    // parsers.
                    var glinkPlinkDown = new Tuple<ushort, uint>((ushort)EContentType.GPIO_PLinkDown, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwID, _PLinkDownMapping[pLinkDownKey])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkPlinkDown))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones",
                            string.Format("adding glink {0} for {1}", _GLinkIndex, mic.ChannelName), Slf.LogLevel.DEBUG1);
                        _GLinkAssignmentMapping.Add(glinkPlinkDown, _GLinkIndex++);

                    }

                    //string ref TIMP013 names
                    List<object> list = new List<object>(1) { epatimpmic };
                    if (!_Groups.ContainsKey(mic.ChannelName))
                        _Groups.Add(mic.ChannelName, list);
                }
                catch
                {
                    // Any exception for this microphone, including an unsupported type in
                    // GetLocateTimeoutFromParent, skips it, while mapping entries already added
                    // for it stay.
                    error = EErrorCodes.PartialConversionFailed;
                }



            }

            if (bfMicsForConfig.Count > 0)
            {
                // A configuration parsed again replaces its earlier list, as for _Microphones.
                if (E2RCommon._BeamFormingMicrophones.ContainsKey(configName))
                    E2RCommon._BeamFormingMicrophones.Remove(configName);

                E2RCommon._BeamFormingMicrophones.Add(configName, bfMicsForConfig);
            }

            return rval;
        }

        /// <summary>
        /// Finds the LocateTimeout of the device props whose SerialNumber equals sn, picking the
        /// props collection by the runtime type of robj. The loops do not stop at a match, so with
        /// repeated serial numbers the last match wins. The byte cast keeps only the low eight bits
        /// in an unchecked context.
        /// </summary>
        private byte GetLocateTimeoutFromParent(object robj, string sn)
        {
            // 0xFF marks that no match has been found.
            byte locateTimeout = 0xFF;
            if (robj is CBeamFormingMicrophone)
            {
                foreach (CBeamForm2DeviceProps beamForm2 in Kernel.BeamForm2DeviceProps)
                {
                    if (beamForm2.SerialNumber == sn)
                        locateTimeout = (byte)beamForm2.LocateTimeout;
                }
            }
            else if (robj is CCTBeamFormingMicrophone)
            {
                foreach (CCTBeamForm2DeviceProps cTBeamForm2 in Kernel.CTBeamForm2DeviceProps)
                {
                    if (cTBeamForm2.SerialNumber == sn)
                        locateTimeout = (byte)cTBeamForm2.LocateTimeout;
                }
            }
            else if (robj is CCT2BeamFormingMicrophone)
            {
                foreach (CCT2DeviceProps cT2DeviceProps in Kernel.CT2DeviceProps)
                {
                    if (cT2DeviceProps.SerialNumber == sn)
                        locateTimeout = (byte)cT2DeviceProps.LocateTimeout;
                }
            }
            else if (robj is CCTHBeamFormingMicrophone)
            {
                foreach (CCTHBeamForm2DeviceProps cTHBeamForm2 in Kernel.CTHBeamForm2DeviceProps)
                {
                    if (cTHBeamForm2.SerialNumber == sn)
                        locateTimeout = (byte)cTHBeamForm2.LocateTimeout;
                }
            }
            else if (robj is CDialog360Microphone)
            {
                foreach (CDialog360MicDeviceProps dialog360 in Kernel.Dialog360MicDeviceProps)
                {
                    if (dialog360.SerialNumber == sn)
                        locateTimeout = (byte)dialog360.LocateTimeout;
                }
            }
            else
            {
                // Any other type throws; ParseBeamFormingMicrophones catches this as a partial
                // failure.
                throw new ArgumentOutOfRangeException("robj", string.Format("Type {0} not implemented", robj.GetType()));
            }

            // A stored timeout of 255 cannot be told from no match, so it too is reported and
            // replaced by 30.
            if (locateTimeout == 0xFF)
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("Could not find locate timeout for {0} with parent {1}", robj.GetType(), sn));
                locateTimeout = 30;
            }

            return locateTimeout;
        }


        /// <summary>
        /// Builds one CHUD001Bluetooth_Exp per device prop, then files each exp whose label equals
        /// a device prop name in E2RCommon._BluetoothExps. It goes under every _BluetoothTxs key
        /// whose list holds a transmit labelled like some BluetoothTransmit channel in the kernel's
        /// audio configurations.
        /// </summary>
        bool ParseBluetoothDeviceProps(CBluetoothDeviceProps[] deviceProps, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;

            List<CHUD001Bluetooth_Exp> bt_expsForConfig = new List<CHUD001Bluetooth_Exp>();
            foreach (var deviceProp in deviceProps)
            {
                try
                {
                    // make an exp for each device prop
                    string serialNumber = deviceProp.SerialNumber;
                    // Sepn comes from the device prop's own location and serial number, whereas
                    // the channel parsers take the serial number from the parent.
                    ushort sepn = E2RCommon.GetSepnFromVTable(deviceProp.LocationID, serialNumber, Kernel, VTable);

                    CHUD001Bluetooth_Exp expForDeviceProp = new CHUD001Bluetooth_Exp()
                    {
                        ID = sepn
                    };
                    expForDeviceProp.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN = serialNumber;
                    CopyRoomRToEPA(deviceProp, ref expForDeviceProp, serialNumber);

                    bt_expsForConfig.Add(expForDeviceProp);

                    List<object> list = new List<object>(1) { expForDeviceProp };
                    if (!_Groups.ContainsKey(deviceProp.Name))
                        _Groups.Add(deviceProp.Name, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;

                }
            }

            // For each configuration in each subroom, for each BluetoothTransmit in each configuration, match the channel up with the corresponding exp of the passed in deviceProps.
            if (bt_expsForConfig.Count > 0)
            {
                // _BluetoothTxs must already hold lists from ParseBluetoothTransmits; if it is
                // empty nothing is linked. Matching compares label text only, and the nesting
                // repeats the same matches per device prop, room and transmit.
                foreach (var deviceProp in deviceProps)
                {
                    foreach (var room in Kernel.PhysicalRooms)
                    {
                        foreach (var subroom in room.Subrooms)
                        {
                            foreach (var audioConfig in subroom.AudioConfigurations)
                            {
                                foreach (var transmit in audioConfig.BluetoothTransmits)
                                {
                                    foreach (var keyValue in E2RCommon._BluetoothTxs)
                                    {
                                        foreach (var bt_exp_tx in keyValue.Value)
                                        {
                                            if (bt_exp_tx.RmrLabel == transmit.ChannelName)
                                            {
                                                foreach (var bt_exp in bt_expsForConfig)
                                                {
                                                    if (bt_exp.RmrLabel == deviceProp.Name)
                                                    {
                                                        if (!E2RCommon._BluetoothExps.ContainsKey(keyValue.Key))
                                                            E2RCommon._BluetoothExps.Add(keyValue.Key, new List<CHUD001Bluetooth_Exp>());

                                                        // Contains keeps each exp object once per
                                                        // configuration list despite those repeated matches.
                                                        if (!E2RCommon._BluetoothExps[keyValue.Key].Contains(bt_exp))
                                                        {
                                                            E2RCommon._BluetoothExps[keyValue.Key].Add(bt_exp);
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

            return rval;
        }

        /// <summary>
        /// Works like ParseBeamFormingMicrophones, but builds CHUD001Bluetooth_Exp_Rx objects keyed
        /// by the Bluetooth receive content type, with no locate timeout. It stores the list in
        /// E2RCommon._BluetoothRxs, replacing any list already held for configName.
        /// </summary>
        bool ParseBluetoothReceives(string configName, CBluetoothReceive[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<CHUD001Bluetooth_Exp_Rx> bt_expsForConfig = new List<CHUD001Bluetooth_Exp_Rx>();
            foreach (var robj in robjs)
            {
                try
                {
                    CHUD001Bluetooth_Exp_Rx epatimp;

                    var driverID = (uint)robj.LocationID.IDNode[0].ObjectID;
                    uint fwID = EPPT2RoomRCommon.GetFwDidFromModelID(driverID, Kernel);
                    var serialNum = E2RCommon.GetSerialNumberFromParent(robj.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(robj.LocationID, serialNum, Kernel, VTable);

                    var pLinkUpKey = new Tuple<uint, ushort, ushort>(fwID, (ushort)djnContentType.EHUD001BluetoothRx, sepn);
                    var pLinkDownKey = new Tuple<uint, ushort, ushort>(fwID, (ushort)djnContentType.EHUD001BluetoothRx, sepn);


                    //make entries for plinkup/down mappings

                    if (!_PLinkUpMapping.ContainsKey(pLinkUpKey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives",
                            string.Format("adding plink up {0} with value {1} for {2}", pLinkUpKey, _PlinkUpIndex[fwID], robj.ChannelName), Slf.LogLevel.DEBUG1);
                        // Receives draw from the same per-firmware counters as microphones and
                        // transmits, so their channel numbers continue from those already handed
                        // out for that firmware ID.
                        _PLinkUpMapping.Add(pLinkUpKey, _PlinkUpIndex[fwID]++);
                    }

                    if (!_PLinkDownMapping.ContainsKey(pLinkDownKey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives",
                            string.Format("adding plink down {0} with value {1} for {2}", pLinkDownKey, _PlinkDownIndex[fwID], robj.ChannelName), Slf.LogLevel.DEBUG1);
                        _PLinkDownMapping.Add(pLinkDownKey, _PlinkDownIndex[fwID]++);
                    }



                    //making expander device
                    epatimp = new CHUD001Bluetooth_Exp_Rx()
                    {
                        ID = sepn
                    };

                    epatimp.HUD001Bluetooth_Exp_RxINPUT_CHANNEL.HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = _PLinkUpMapping[pLinkUpKey].ToByte();
                    epatimp.HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL.HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = _PLinkDownMapping[pLinkDownKey].ToByte();


                    CopyRoomRToEPA(robj, ref epatimp, serialNum);


                    bt_expsForConfig.Add(epatimp);


                    // Each new down channel also takes the next shared glink index.
                    var glinkPlinkDown = new Tuple<ushort, uint>((ushort)EContentType.GPIO_PLinkDown, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwID, _PLinkDownMapping[pLinkDownKey])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkPlinkDown))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives",
                            string.Format("adding glink {0} for {1}", _GLinkIndex, robj.ChannelName), Slf.LogLevel.DEBUG1);
                        _GLinkAssignmentMapping.Add(glinkPlinkDown, _GLinkIndex++);

                    }



                    //string ref TIMP013 names
                    List<object> list = new List<object>(1) { epatimp };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                        _Groups.Add(robj.ChannelName, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;

                }
            }

            // An empty input, or one where every item failed, leaves any earlier list for this
            // configuration in place.
            if (bt_expsForConfig.Count > 0)
            {
                if (E2RCommon._BluetoothRxs.ContainsKey(configName))
                    E2RCommon._BluetoothRxs.Remove(configName);

                E2RCommon._BluetoothRxs.Add(configName, bt_expsForConfig);
            }

            return rval;
        }
        #region AUDIO
        /// <summary>
        /// Builds CHUD001Bluetooth_Exp_Tx objects with only a plink down channel, labelled with
        /// their channel name. It stores the list in E2RCommon._BluetoothTxs[configName], replacing
        /// an earlier one; ParseBluetoothDeviceProps later matches those labels.
        /// </summary>
        bool ParseBluetoothTransmits(string configName, CBluetoothTransmit[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<CHUD001Bluetooth_Exp_Tx> bt_expsForConfig = new List<CHUD001Bluetooth_Exp_Tx>();
            foreach (var robj in robjs)
            {
                try
                {
                    CHUD001Bluetooth_Exp_Tx epatimp;

                    var driverID = (uint)robj.LocationID.IDNode[0].ObjectID;
                    uint fwID = EPPT2RoomRCommon.GetFwDidFromModelID(driverID, Kernel);

                    var serialNum = E2RCommon.GetSerialNumberFromParent(robj.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(robj.LocationID, serialNum, Kernel, VTable);


                    // Transmits use only the down direction, so the up counter is not advanced for
                    // them.
                    var pLinkDownKey = new Tuple<uint, ushort, ushort>(fwID, (ushort)djnContentType.EHUD001BluetoothTx, sepn);


                    //make entries for plinkup/down mappings

                    if (!_PLinkDownMapping.ContainsKey(pLinkDownKey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothTransmits",
                            string.Format("adding plink down {0} with value {1} for {2}", pLinkDownKey, _PlinkDownIndex[fwID], robj.ChannelName), Slf.LogLevel.DEBUG1);
                        _PLinkDownMapping.Add(pLinkDownKey, _PlinkDownIndex[fwID]++);
                    }

                    //making expander device
                    epatimp = new CHUD001Bluetooth_Exp_Tx()
                    {
                        ID = sepn,
                        RmrLabel = robj.ChannelName
                    };


                    CopyRoomRToEPA(robj, ref epatimp, serialNum);
                    // The output channel is written after CopyRoomRToEPA, so the mapped number
                    // stands even if the copy sets that field.
                    epatimp.HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL.HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = _PLinkDownMapping[pLinkDownKey].ToByte();


                    bt_expsForConfig.Add(epatimp);


                    var glinkPlinkDown = new Tuple<ushort, uint>((ushort)EContentType.GPIO_PLinkDown, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwID, _PLinkDownMapping[pLinkDownKey])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkPlinkDown))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothTransmits",
                            string.Format("adding glink {0} for {1}", _GLinkIndex, robj.ChannelName), Slf.LogLevel.DEBUG1);
                        _GLinkAssignmentMapping.Add(glinkPlinkDown, _GLinkIndex++);
                    }

                    //string ref TIMP013 names
                    List<object> list = new List<object>(1) { epatimp };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                        _Groups.Add(robj.ChannelName, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;

                }
            }

            if (bt_expsForConfig.Count > 0)
            {
                if (E2RCommon._BluetoothTxs.ContainsKey(configName))
                    E2RCommon._BluetoothTxs.Remove(configName);

                E2RCommon._BluetoothTxs.Add(configName, bt_expsForConfig);
            }

            return rval;
        }
        #endregion AUDIO

        bool ParseCommands()
        {
            bool rval = true;

            return rval;
        }

        /// <summary>
        /// Builds one _Groups entry per component group, holding the room's channel objects that
        /// the member IDs resolve to. The group type is converted once and used for every member
        /// lookup; members that resolve to null are left out, so a group can end up empty.
        /// </summary>
        bool ParseComponentGroups(CPhysicalRoom room, CComponentGroup[] componentGroups, ref EPAT2RoomR.EErrorCodes error)
        {
            foreach (var group in componentGroups)
            {
                try
                {
                    var refs = new List<object>();
                    string groupName = group.Name;
                    var routableComponentGrpType = E2RCommon.ConvertRoutableTypeToEObject(group.RoutableComponentGrpType);
                    foreach (var id in group.MemberIDs)
                    {
                        object channel = GetChannelFromRoom(room, routableComponentGrpType, id.ID);
                        if (channel != null)
                        {
                            refs.Add(channel);
                        }
                    }
                    // An exception from the member lookups or from this Add lands in the catch,
                    // which marks the conversion partial and moves on to the next group.
                    _Groups.Add(groupName, refs);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // Returns true even when groups failed; failures show only through error.
            return true;
        }
        bool ParseControllers()
        {
            bool rval = true;



            return rval;
        }

        /// <summary>
        /// Builds a CTIMP013GPIO_Exp per CP2 GPIO expander, then adds each one whose label matches
        /// an expander name to E2RCommon._GPIODevices. It goes under every audio configuration name
        /// in every subroom of every physical room.
        /// </summary>
        bool ParseCP2GPIOExpanderDevicePropsArray(CCP2GPIOExpanderDeviceProps[] cP2GPIOExpanderDevicePropsArray, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<CTIMP013GPIO_Exp> gpioExpsForConfig = new List<CTIMP013GPIO_Exp>();
            foreach (var expProps in cP2GPIOExpanderDevicePropsArray)
            {
                try
                {
                    string serialNumber = expProps.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(expProps.LocationID, serialNumber, Kernel, VTable);

                    CTIMP013GPIO_Exp expForExpProps = new CTIMP013GPIO_Exp()
                    {
                        ID = sepn
                    };
                    // The one serial number fills both the expander and the unit serial fields.
                    expForExpProps.TIMP013GPIO_ExpEXP.TIMP013GPIO_ExpEXP_EXP_SN = serialNumber;
                    expForExpProps.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN = serialNumber;
                    CopyRoomRToEPA(expProps, ref expForExpProps, false);
                    gpioExpsForConfig.Add(expForExpProps);
                    List<object> list = new List<object>(1) { expForExpProps };
                    if (!_Groups.ContainsKey(expProps.Name))
                        _Groups.Add(expProps.Name, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // Lists are keyed by audio configuration name, not by a configuration argument, so a
            // matching expander is listed for every audio configuration at once; Contains stops
            // one object being listed twice in one list.
            if (gpioExpsForConfig.Count > 0)
            {
                foreach (var expProp in cP2GPIOExpanderDevicePropsArray)
                {
                    foreach (var room in Kernel.PhysicalRooms)
                    {
                        foreach (var subroom in room.Subrooms)
                        {
                            foreach (var audioConfig in subroom.AudioConfigurations)
                            {
                                foreach (var gpio_exp in gpioExpsForConfig)
                                {
                                    if (gpio_exp.RmrLabel == expProp.Name)
                                    {
                                        if (!E2RCommon._GPIODevices.ContainsKey(audioConfig.Name))
                                            E2RCommon._GPIODevices.Add(audioConfig.Name, new List<CTIMP013GPIO_Exp>());

                                        if (!E2RCommon._GPIODevices[audioConfig.Name].Contains(gpio_exp))
                                        {
                                            E2RCommon._GPIODevices[audioConfig.Name].Add(gpio_exp);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return rval;

        }

      /// <summary>
      /// Works like the GPIO parser for CP2 USB expanders: only the expander serial field is set,
      /// the serial number also goes to CopyRoomRToEPA, and matched objects go to
      /// E2RCommon._USBDevices for every audio configuration name.
      /// </summary>
      bool ParseCP2USBExpanderDevicePropsArray(CCP2USBExpanderDeviceProps[] cP2USBExpanderDevicePropsArray, ref EPAT2RoomR.EErrorCodes error)
            {
            bool rval = true;
            List<CTIMP013USB_Exp> usbExpsForConfig = new List<CTIMP013USB_Exp>();
            foreach (var expProps in cP2USBExpanderDevicePropsArray)
            {
                try
                {
                    string serialNumber = expProps.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(expProps.LocationID, serialNumber, Kernel, VTable);

                    CTIMP013USB_Exp expForExpProps = new CTIMP013USB_Exp()
                    {
                        ID = sepn
                    };
                    expForExpProps.TIMP013USB_ExpEXP.TIMP013USB_ExpEXP_EXP_SN = serialNumber;
                    CopyRoomRToEPA(expProps, ref expForExpProps, false, serialNumber);
                    usbExpsForConfig.Add(expForExpProps);
                    List<object> list = new List<object>(1) { expForExpProps };
                    if (!_Groups.ContainsKey(expProps.Name))
                        _Groups.Add(expProps.Name, list);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // When no expander converted, _USBDevices is left as it was.
            if (usbExpsForConfig.Count > 0)
            {
                foreach (var expProp in cP2USBExpanderDevicePropsArray)
                {
                    foreach (var room in Kernel.PhysicalRooms)
                    {
                        foreach (var subroom in room.Subrooms)
                        {
                            foreach (var audioConfig in subroom.AudioConfigurations)
                            {
                                foreach (var usb_exp in usbExpsForConfig)
                                {
                                    if (usb_exp.RmrLabel == expProp.Name)
                                    {
                                        if (!E2RCommon._USBDevices.ContainsKey(audioConfig.Name))
                                            E2RCommon._USBDevices.Add(audioConfig.Name, new List<CTIMP013USB_Exp>());

                                        if (!E2RCommon._USBDevices[audioConfig.Name].Contains(usb_exp))
                                        {
                                            E2RCommon._USBDevices[audioConfig.Name].Add(usb_exp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return rval;

        }
        }
}
