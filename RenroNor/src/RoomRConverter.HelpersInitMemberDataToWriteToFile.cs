/*
 * Resets the converter's working state and supplies helpers used while building output.
 * InitMemberData clears this instance's collections and the shared E2RCommon lists, then sizes the
 * per-device plink index arrays from the highest DID or ID found in Kernel. Small predicates
 * classify devices by name, type code or location path. UpdateVTable and CreateVTable build or
 * refresh a virtual device table from Kernel's device lists, and CreatePlinkDeviceList adds the
 * linked devices and their channels under each host. Missing serial numbers are generated and
 * written back into the Kernel property objects, and WriteToFile writes each line to the output
 * stream as UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

using Rmr = RmrProtocol_V10;
using Tmp = DaldaVan;
using EDataType = RmrProtocol_V10.Constants.EDataType;

using static RenroNor.MyConvert;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Private Methods

        /// <summary>
        /// Clears every per-conversion collection so that running the converter again does not keep
        /// entries from the last run. Device object lists on E2RCommon are cleared only when push
        /// is true, so without it they keep whatever they held before. Kernel may be null here: the
        /// ID scan is then skipped and both plink index arrays get length 1.
        /// </summary>
        private void InitMemberData(bool push = false)
        {
            // The stack info is replaced with a new instance instead of being cleared in place.
            _StackInfo          = new Tmp.CStackDev();

            //dividers

            _DividerGPIOAssignment.Clear();
            _RoomDividerState.Clear();
            _RoomProperties.Clear();
            _Boxdevs.Clear();
            _VoipSettings.Clear();
            _VoipBases.Clear();
            _Vtabledevs.Clear();
            
            // Clear Custom Event destination
            _CustomEventDestination     = string.Empty;

            //macros

            _Groups.Clear();
            _Macros.Clear();
            _Timers.Clear();

            //custom events

            _CustomEvents.Clear();

            //gpios

            _GPIOs.Clear();

            // The expander and per-kind GPIO lists are cleared together with their action lists
            // below, so no action is left pointing at a pin entry from an earlier run.
            _GPIOExpInputs.Clear();
            _GPIOExpOutputs.Clear();
            _GpioLogicInput.Clear();
            _GpioOpenCollectorOutput.Clear();
            _GpioPoweredLogicOutput.Clear();

            _GpioLogicInputActions.Clear();
            _GpioOpenControllerActions.Clear();
            _GpioPoweredLogicActions.Clear();

            // Timer actions are cleared here, apart from the timer list cleared above with the
            // macros.
            _TimerActions.Clear();
            // someone's calling converter twice.   That won't work.   clear.
            _CameraPresets.Clear();

            //devs

            E2RCommon._TruthTableEntries.Clear();
            // These lists are reached through the E2RCommon type rather than this instance, so
            // they are shared across converter runs and only start empty because they are cleared
            // here.
            E2RCommon._Faders.Clear();
            E2RCommon._ProcBlocks.Clear();
            E2RCommon._TelcoRxs.Clear();
            E2RCommon._TelcoTxs.Clear();
            E2RCommon._UsbRxs.Clear();
            E2RCommon._UsbTxs.Clear();
            E2RCommon._UsbExpRxs.Clear();
            E2RCommon._UsbExpTxs.Clear();
            E2RCommon._UserAgents.Clear();
            E2RCommon._VoipRxs.Clear();
            E2RCommon._VoipTxs.Clear();
            E2RCommon._DanteRxs.Clear();
            E2RCommon._DanteTxs.Clear();
            E2RCommon._GatingGroups.Clear();

            // clear data assigned to plink devices

            _GLinkIndex = 1;
            // Clears the GLink and plink mappings together, with the GLink counter restarted at 1
            // just above, so that new numbering does not mix with entries from an earlier run.
            _GLinkAssignmentMapping.Clear();
            _GLinkAssignmentReferenceMapping.Clear();
            _PLinkDownMapping.Clear();
            _PLinkUpMapping.Clear();

            // create/clear plink down and up indexes

            int highestIDFound = 0;

            // find index of highest ID in use

            if(Kernel != null)
            {
                // Both DID and ID are checked on every device, so the arrays below can be indexed
                // by either one. Example: DIDs 3 and 5 with an ID of 7 give highestIDFound 7 and
                // arrays of length 8, indexes 0 to 7.
                foreach(Rmr.CTimpDeviceProps tmpProps in Kernel.TimpDevicePropObjs)
                {
                    if (tmpProps.DID > highestIDFound)
                        highestIDFound = tmpProps.DID;

                    if (tmpProps.ID > highestIDFound)
                        highestIDFound = (int)tmpProps.ID;
                }

                // Huddle devices share the same ID range as the processors, so they are scanned
                // into the same maximum.
                foreach(Rmr.CHuddleDeviceProps huddleProps in Kernel.HuddleDeviceProps)
                {
                    if (huddleProps.DID > highestIDFound)
                        highestIDFound = (int)huddleProps.DID;

                    if (huddleProps.ID > highestIDFound)
                        highestIDFound = (int)huddleProps.ID;
                }

                // Dialog360 devices are scanned into the same maximum as well.
                foreach(Rmr.CDialog360DeviceProps d360props in Kernel.Dialog360DeviceProps)
                {
                    if (d360props.DID > highestIDFound)
                        highestIDFound = (int)d360props.DID;

                    if (d360props.ID > highestIDFound)
                        highestIDFound = (int)d360props.ID;
                }
            }

            // create plink index tables and initialize all entried to one

            _PlinkDownIndex = new ushort[highestIDFound + 1];

            // Every slot starts at 1, so the counters kept per device ID are 1-based. Slot 0 is
            // created too but is not used as a device's first value.
            for (int idx = 0; idx < _PlinkDownIndex.Length; ++idx)
                _PlinkDownIndex[idx] = 1;

            _PlinkUpIndex = new ushort[highestIDFound + 1];

            for (int idx = 0; idx < _PlinkUpIndex.Length; ++idx)
                _PlinkUpIndex[idx] = 1;
            
            // With push, the device object lists are emptied as well, so they can be rebuilt from
            // scratch.
            if (push)
            {
                // set all device object lists to empty

                E2RCommon._BeamFormingMicrophones.Clear();
                E2RCommon._Crosspoints.Clear();
                E2RCommon._Microphones.Clear();
                E2RCommon._SRMicrophones.Clear();
                E2RCommon._Outputs.Clear();
                E2RCommon._Speakers.Clear();
                E2RCommon._VirtualRefs.Clear();
                E2RCommon._DialogMicrophones.Clear();
                E2RCommon._D20Receivers.Clear();
                E2RCommon._GPIODevices.Clear();
                E2RCommon._USBDevices.Clear();

                // huddle-specific objects

                E2RCommon._HuddleAuxRxs.Clear();
                E2RCommon._HuddleAuxTxs.Clear();
                E2RCommon._HuddleInputs.Clear();
                E2RCommon._HuddleMics.Clear();
                E2RCommon._HuddleOuts.Clear();
                E2RCommon._HuddleProcs.Clear();
                E2RCommon._HuddleSpeakers.Clear();

                // ct2-specific objects

                E2RCommon._CT2BeamFormingMicrophones.Clear();
                E2RCommon._CT2Speakers.Clear();

                // cth-specific objects

                E2RCommon._CTBeamFormingMicrophones.Clear();
                E2RCommon._CTHBeamFormingMicrophones.Clear();
                E2RCommon._CTHSpeakers.Clear();
                E2RCommon._CT2SoundReinforcements.Clear();

                // dialog360-specific object

                E2RCommon._Dialog360Mics.Clear();
                E2RCommon._Dialog360Speakers.Clear();
            }
        }

        /// <summary>
        /// Finds a device with this name, searching processors first and then huddles, and
        /// classifies its DeviceType through the uint overload. The first match wins, and an
        /// unknown name returns false. Kernel is used without a null check.
        /// </summary>
        private bool IsDanteDevice(string name)
        {
            foreach (Rmr.CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs )
                if (tdp.Name == name)
                    return IsDanteDevice((uint)tdp.DeviceType);

            foreach (Rmr.CHuddleDeviceProps hdp in Kernel.HuddleDeviceProps)
                if (hdp.Name == name)
                    return IsDanteDevice((uint)hdp.DeviceType);

            return false;
        }

        /// <summary>
        /// Looks up a device by name the same way as IsDanteDevice and passes its DeviceType to the
        /// uint overload of IsHuddleDevice. An unknown name returns false.
        /// </summary>
        private bool IsHuddleDevice(string name)
        {
            foreach (Rmr.CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs)
                if (tdp.Name == name)
                    return IsHuddleDevice((uint)tdp.DeviceType);

            foreach (Rmr.CHuddleDeviceProps hdp in Kernel.HuddleDeviceProps)
                if (hdp.Name == name)
                    return IsHuddleDevice((uint)hdp.DeviceType);

            return false;
        }

        // returns true if the value at index is in between two valid 1's
        private bool IsInbetweenOnes(string[] vals, int index)
        {
            // Walks the whole array and sets the result only when it reaches index while a first
            // "1" has been seen and a second has not, and that slot is null. Entries that are
            // neither "1" nor null change nothing. Example: for {"1", null, null, "1", null},
            // index 2 gives true, while index 4 gives false because the second "1" already closed
            // the span. An index before the first "1", past the end, or on a non-null slot gives
            // false.
            bool retVal = false;
            bool foundFirstOne = false;
            bool foundSecondOne = false;

            for (int i = 0; i < vals.Length; ++i)
            {
                if (vals[i] == "1")
                {
                    // Only the first two "1" entries count. A third "1" does not reopen a span.
                    if (!foundFirstOne)
                        foundFirstOne = true;
                    else if (!foundSecondOne)
                        foundSecondOne = true;

                    continue;
                }

                if (vals[i] == null)
                {
                    if (foundFirstOne && !foundSecondOne && (i == index))
                        retVal = true;

                    continue;
                }

                continue;
            }

            return retVal;
        }

        /// <summary>
        /// True only when the location path has exactly three nodes and the middle node's type is
        /// one of the listed codes. Named EDataType values and bare numbers are matched alike, and
        /// any other path length returns false whatever the types are.
        /// </summary>
        private bool IsPlinkChannel(Rmr.CLocationID locationID)
        {
            if (locationID.IDNode.Length == 3)
            {
                switch (locationID.IDNode[1].Type)
                {
                    case (uint)EDataType.BEAMFORM_2:
                    case 1116:
                    case (uint)EDataType.D20_DIALOG20RCVR:
                    case (uint)EDataType.USB_EXP:
                    case (uint)EDataType.GPIO_EXP:
                    case 1140:
                    case (uint)EDataType.CT_BEAMFORM_2:
                    case 1162:
                    case (uint)EDataType.BLUETHOOTH_TRANSCEIVER:
                    case (uint)EDataType.CT2_BEAMFORM_2:
                    case 1177:
                    case (uint)EDataType.CTH_BEAMFORM_2:
                    case 1180:
                        return true;
                    default:
                        break;
                }
            }

            return false;
        }

        private bool IsTelcoDevice(ushort devType)
        {
            bool retVal = false;

            // The ushort is cast to the enum without a range check. Values that are not one of the
            // listed members fall to default and return false.
            EDataType tmpDevType = (EDataType)devType;

            switch(tmpDevType)
            {
                case EDataType.TELCORCVR_ROOMR:
                case EDataType.TELCOTX_ROOMR:
                case EDataType.TEAMCONNECT_CEILINGMIC:
                case EDataType.TEAMCONNECT_CONFERENCEMIC:
                case EDataType.TEAMCONNECT_INTELLIMIC:
                case EDataType.TEAMCONNECT_CEILINGTILEMIC:
                case EDataType.TEAMCONNECT_WIRELESSMIC:
                case EDataType.TEAMCONNECT_TABLETOP:
                    retVal = true;
                    break;
                default:
                    break;
            }

            return retVal;
        }

        private bool IsDanteDevice(uint deviceType)
        {
            // Only this fixed set of type codes counts as Dante. Every other code, including 0,
            // returns false.
            switch (deviceType)
            {
                case 60006:
                case 60007:
                case 60009:
                case 60013:
                case 60017:
                case 60019:
                case 60022:
                    return true;
                default:
                    break;
            }

            return false;
        }

        private bool IsHuddleDevice(uint deviceType)
        {
            // Exactly one type code counts as a huddle.
            if (deviceType == 60021)
                return true;

            return false;
        }

        /// <summary>
        /// Collapses doubled commas in one pass and strips leading commas before writing. Empty
        /// strings write nothing. Example: ",,a,,,b" becomes ",a,,b" after Replace, because the
        /// pairs are replaced without overlap, and then "a,,b" after TrimStart. Trailing commas
        /// stay.
        /// </summary>
        private void MassageMacroStringAndWrite(string macrostring, FileStream fs)
        {
            if (macrostring != string.Empty)
            {
                macrostring = macrostring.Replace(",,", ",");
                macrostring = macrostring.TrimStart(new char[] { ',' });
                WriteToFile(fs, macrostring);
            }
        }

        private void SetBoxDev(uint did, Tmp.CBoxDev dev)
        {
            uint idx = did;

            // The existing entry is removed first so that Add succeeds when the key is already
            // there. The last call for a given DID wins.
            if (_Boxdevs.ContainsKey(idx))
                _Boxdevs.Remove(idx);

            _Boxdevs.Add(idx, dev);
        }

        private void SetVBoxDev(uint did, Rmr.CVTableDevice dev)
        {
            uint idx = did;

            // The same replace-on-duplicate rule as SetBoxDev, keyed by DID.
            if (_Vtabledevs.ContainsKey(idx))
                _Vtabledevs.Remove(idx);

            _Vtabledevs.Add(idx, dev);
        }

        /// <summary>
        /// A null table is replaced by a new one and filled, which is why vtable is passed by ref.
        /// An existing table with no devices is filled in place. Otherwise only ObjectIDs are
        /// refreshed, by matching serial numbers against Kernel's devices.
        /// </summary>
        private void UpdateVTable(ref Rmr.CVTable vtable)
        {
            if (vtable != null)
            {
                if (vtable.VTableDevice.Length > 0)
                {
                    // For each processor, the first table entry with the same serial number gets
                    // its DID as ObjectID, and break stops at that entry. Entries with no matching
                    // serial keep their old ObjectID.
                    foreach (Rmr.CTimpDeviceProps tmpProp in Kernel.TimpDevicePropObjs)
                    {
                        foreach (Rmr.CVTableDevice vtabProp in vtable.VTableDevice)
                        {
                            if (tmpProp.SerialNumber == vtabProp.SerialNumber)
                            {
                                vtabProp.IDNode.ObjectID = (uint)tmpProp.DID;
                                break;
                            }
                        }
                    }

                    // Huddles are matched after processors, so if a serial number appears in both
                    // lists, the huddle's DID is the one left in place.
                    foreach (Rmr.CHuddleDeviceProps huddleProp in Kernel.HuddleDeviceProps)
                    {
                        foreach (Rmr.CVTableDevice vtabProp in vtable.VTableDevice)
                        {
                            if (huddleProp.SerialNumber == vtabProp.SerialNumber)
                            {
                                vtabProp.IDNode.ObjectID = huddleProp.DID;
                                break;
                            }
                        }
                    }
                }
                else
                    CreateVTable(ref vtable);
            }
            else
            {
                vtable = new Rmr.CVTable();
                CreateVTable(ref vtable);
            }
        }

        private void CreateVTable(ref Rmr.CVTable vtable)
        {
            // Builds a new device array from Kernel, with processors first and then huddles.
            // GLinkOrder counts up from 1 across both lists: two processors and one huddle get
            // orders 1, 2 and 3.
            List<Rmr.CVTableDevice> tmpList = new List<Rmr.CVTableDevice>();

            byte vtOrder = 1;

            // all devices go offline

            vtable.Offline = true;

            // first the processors

            foreach(Rmr.CTimpDeviceProps tmpProp in Kernel.TimpDevicePropObjs)
            {
                // A processor without a serial number gets a generated one, stored back on the
                // Kernel object so that a later UpdateVTable can match this entry by serial.
                if(string.IsNullOrEmpty(tmpProp.SerialNumber))
                    tmpProp.SerialNumber = GenerateSerialNumber();
                
                // The node and location are copied through their constructors. IP address and ID
                // node come from element 0 of the ethernet values and of the location's ID nodes,
                // so each processor needs at least one of both.
                Rmr.CVTableDevice tmpDev = new Rmr.CVTableDevice()
                {
                    DeviceType = tmpProp.DeviceType,
                    GLinkOrder = vtOrder++,
                    IDNode = new Rmr.CIDNode(tmpProp.LocationID.IDNode[0]),
                    IPAddress = tmpProp.EthernetValues[0].IPAddress,
                    SerialNumber = tmpProp.SerialNumber,
                    Name = tmpProp.Name,
                    LocationID = new Rmr.CLocationID(tmpProp.LocationID),
                    VTablePlink = CreatePlinkDeviceList(tmpProp.LocationID, (uint)tmpProp.DID)
                };

                // A DID of 0 leaves the ObjectID taken from the location's first node. Any other
                // DID overrides it.
                if (tmpProp.DID != 0)
                    tmpDev.IDNode.ObjectID = (uint)tmpProp.DID;

                tmpList.Add(tmpDev);
            }

            // then the huddles

            foreach(Rmr.CHuddleDeviceProps huddleProp in Kernel.HuddleDeviceProps)
            {
                // Huddle entries take the location's ID node and LocationID as they are, without
                // the copy constructors used for processors, and no DID override is applied. An
                // empty serial is replaced by a generated one, which the assignment inside the
                // conditional also stores on the huddle props.
                Rmr.CVTableDevice tmpDev = new Rmr.CVTableDevice()
                {
                    DeviceType = huddleProp.DeviceType,
                    GLinkOrder = vtOrder++,
                    IDNode = huddleProp.LocationID.IDNode[0],
                    IPAddress = huddleProp.EthernetValues[0].IPAddress,
                    Name = huddleProp.Name,
                    SerialNumber = (huddleProp.SerialNumber != string.Empty ? huddleProp.SerialNumber : huddleProp.SerialNumber = GenerateSerialNumber()),
                    LocationID = huddleProp.LocationID,
                    VTablePlink = CreatePlinkDeviceList(huddleProp.LocationID, huddleProp.DID)
                };

                tmpList.Add(tmpDev);
            }

            // that's all, so save the virtual box devices by VTable

            vtable.VTableDevice = tmpList.ToArray();
        }

        private Rmr.CVTablePlink[] CreatePlinkDeviceList(Rmr.CLocationID cLocationID, uint did)
        {
            // Collects the linked devices whose first location node has the same ObjectID as the
            // host, one device kind at a time. Each device gets a main entry, and most kinds also
            // get child channel entries. IDs come from GetSystemNumbering with the host's did and
            // a counter, and all three counters restart at 1 for each device kind.
            List<Rmr.CVTablePlink> retList = new List<Rmr.CVTablePlink>();

            // One counter numbers the main entries, and the input and output counters number the
            // child channels, so children of several devices of one kind on the same host keep
            // counting on.
            uint indexTracker = 1;
            uint inputIndexTracker = 1;
            uint outputIndexTracker = 1;

            // The filter keeps only devices located under this host, matched on the first ID
            // node's ObjectID.
            foreach (Rmr.CBeamForm2DeviceProps bf2 in Kernel.BeamForm2DeviceProps.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                // Because of the filter, this fallback takes the host's own ObjectID. Once did is
                // non-zero, it stays that way for every later device kind.
                if (did == 0)
                    did = bf2.LocationID.IDNode[0].ObjectID;

                // BEAMFORM_2 devices get a main entry only, with no child channels.
                Rmr.CVTablePlink bField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = bf2.Name,
                    PLinkOrder = bf2.PLinkOrder,
                    SerialNumber = (bf2.SerialNumber != string.Empty ? bf2.SerialNumber : bf2.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(bf2.LocationID),
                    Type = ToUInt16(EDataType.BEAMFORM_2)
                };

                retList.Add(bField);
            }

            // The counters restart, so the first CT beamformer on a host is numbered 1 again.
            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CCTBeamForm2DeviceProps ctbf in Kernel.CTBeamForm2DeviceProps.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = ctbf.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink ctBeamField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = ctbf.Name,
                    PLinkOrder = ctbf.PLinkOrder,
                    SerialNumber = (ctbf.SerialNumber != string.Empty ? ctbf.SerialNumber : ctbf.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(ctbf.LocationID),
                    Type = ToUInt16(EDataType.CT_BEAMFORM_2)
                };

                retList.Add(ctBeamField);

                // need to add the virtual references, AGAIN (who made this design??)
                for (int ctSpkrCntr = 0; ctSpkrCntr < 2; ctSpkrCntr++)
                {
                    // Each child starts as a copy of the entry added just before it and then
                    // overrides the listed fields. Example: two CT devices on one host get main
                    // IDs from 1 and 2 and speaker IDs from 1 to 4.
                    ctBeamField = new Rmr.CVTablePlink(ctBeamField)
                    {
                        Name = string.Format("{0}_CTSpeaker_{1}", ctbf.Name, inputIndexTracker),
                        Type = ToUInt16(EDataType.CT_OUT_SPEAKER_2),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(ctbf.CTSpeakerOutput[ctSpkrCntr].LocationID)
                    };

                    retList.Add(ctBeamField);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CCT2DeviceProps ct2 in Kernel.CT2DeviceProps.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = ct2.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink ct2Field = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = ct2.Name,
                    PLinkOrder = ct2.PLinkOrder,
                    SerialNumber = (ct2.SerialNumber != string.Empty ? ct2.SerialNumber : ct2.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(ct2.LocationID),
                    Type = ToUInt16(EDataType.CT2_BEAMFORM_2)
                };

                retList.Add(ct2Field);

                // need to add the virtual references, AGAIN (who made this design??)
                for (int ctSpkrCntr = 0; ctSpkrCntr < 4; ctSpkrCntr++)
                {
                    // Four passes, each adding a speaker child from the input counter and then a
                    // voice-lift child from the output counter. The list therefore alternates
                    // speaker 1, voice lift 1, speaker 2 and so on, and CT2SpeakerOutput and
                    // VoiceLift each need four elements.
                    ct2Field = new Rmr.CVTablePlink(ct2Field)
                    {
                        Name = string.Format("{0}_CT2Speaker_{1}", ct2.Name, inputIndexTracker),
                        Type = ToUInt16(EDataType.CT2_OUT_SPEAKER_2),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(ct2.CT2SpeakerOutput[ctSpkrCntr].LocationID)
                    };

                    retList.Add(ct2Field);

                    ct2Field = new Rmr.CVTablePlink(ct2Field)
                    {
                        Name = string.Format("{0}_CT2VoiceLift_{1}", ct2.Name, outputIndexTracker),
                        Type = ToUInt16(EDataType.CT2_OUT_VOICE_LIFT_2),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, outputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(ct2.VoiceLift[ctSpkrCntr].LocationID)
                    };

                    retList.Add(ct2Field);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CCTHBeamForm2DeviceProps ctb in Kernel.CTHBeamForm2DeviceProps.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = ctb.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink cthBeamField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = ctb.Name,
                    PLinkOrder = ctb.PLinkOrder,
                    SerialNumber = (ctb.SerialNumber != string.Empty ? ctb.SerialNumber : ctb.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(ctb.LocationID),
                    Type = ToUInt16(EDataType.CTH_BEAMFORM_2)
                };

                retList.Add(cthBeamField);

                // need to add the virtual references, AGAIN (who made this design??)
                for (int ctSpkrCntr = 0; ctSpkrCntr < 2; ctSpkrCntr++)
                {
                    // CTH beamformers follow the CT pattern, with two speaker children numbered
                    // from the input counter.
                    cthBeamField = new Rmr.CVTablePlink(cthBeamField)
                    {
                        Name = string.Format("{0}_CTHSpeaker_{1}", ctb.Name, inputIndexTracker),
                        Type = ToUInt16(EDataType.CTH_OUT_SPEAKER_2),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(ctb.CTHSpeakerOutput[ctSpkrCntr].LocationID)
                    };

                    retList.Add(cthBeamField);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CCP2GPIOExpanderDeviceProps cpgpio in Kernel.CP2GPIOExpanderDevicePropsArray.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = cpgpio.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink cpGpioField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = cpgpio.Name,
                    PLinkOrder = cpgpio.PLinkOrder,
                    SerialNumber = (cpgpio.SerialNumber != string.Empty ? cpgpio.SerialNumber : cpgpio.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(cpgpio.LocationID),
                    Type = ToUInt16(EDataType.GPIO_EXP)
                };

                retList.Add(cpGpioField);

                // add the virtual channel objects as well, AGANE
                for (int portCntr = 0; portCntr < 12; portCntr++)
                {
                    // Pins 0 to 11 become input-port entries and pins 12 to 23 become output
                    // entries, so GPIOPin needs at least 24 elements. Name is not overridden, so
                    // every pin entry carries the expander's name, and inputs and outputs
                    // alternate in the list.
                    cpGpioField = new Rmr.CVTablePlink(cpGpioField)
                    {
                        Type = ToUInt16(EDataType.INPUT_PORT),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(cpgpio.GPIOPin[portCntr].LocationID)
                    };

                    retList.Add(cpGpioField);

                    cpGpioField = new Rmr.CVTablePlink(cpGpioField)
                    {
                        Type = ToUInt16(EDataType.CGpioOutput),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, outputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(cpgpio.GPIOPin[portCntr + 12].LocationID)
                    };

                    retList.Add(cpGpioField);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CCP2USBExpanderDeviceProps cpusb in Kernel.CP2USBExpanderDevicePropsArray.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = cpusb.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink cpUsbField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = cpusb.Name,
                    PLinkOrder = cpusb.PLinkOrder,
                    SerialNumber = (cpusb.SerialNumber != string.Empty ? cpusb.SerialNumber : cpusb.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(cpusb.LocationID),
                    Type = ToUInt16(EDataType.USB_EXP)
                };

                retList.Add(cpUsbField);

                // add the virtual channel objects as well, AGANE
                for (int portCntr = 0; portCntr < 2; portCntr++)
                {
                    // Each of the two ports adds a named receive child and then a transmit child.
                    // The array elements are cast to their concrete receive and transmit types to
                    // read LocationID.
                    cpUsbField = new Rmr.CVTablePlink(cpUsbField)
                    {
                        Name = string.Format("{0}_Rx_{1}", cpusb.Name, inputIndexTracker),
                        Type = ToUInt16(EDataType.USB_RCVR_EXP),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(((Rmr.CUsbReceiveExp)cpusb.UsbReceiveExp[portCntr]).LocationID)
                    };

                    retList.Add(cpUsbField);

                    cpUsbField = new Rmr.CVTablePlink(cpUsbField)
                    {
                        Name = string.Format("{0}_Tx_{1}", cpusb.Name, outputIndexTracker),
                        Type = ToUInt16(EDataType.USB_TX_EXP),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, outputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(((Rmr.CUsbTransmitExp)cpusb.UsbTransmitExp[portCntr]).LocationID)
                    };

                    retList.Add(cpUsbField);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CDialog20DeviceProps d2Prop in Kernel.Dialog20DevicePropsArray.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = d2Prop.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink d2Field = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = d2Prop.Name,
                    PLinkOrder = d2Prop.PLinkOrder,
                    SerialNumber = (d2Prop.SerialNumber != string.Empty ? d2Prop.SerialNumber : d2Prop.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(d2Prop.LocationID),
                    Type = ToUInt16(EDataType.D20_DIALOG20RCVR)
                };

                retList.Add(d2Field);

                // and the virtual channel devices, sigh ...
                for(int d2micCntr = 0; d2micCntr < 2; ++d2micCntr)
                {
                    // The two microphone children keep the receiver's name, since Name is not
                    // overridden.
                    d2Field = new Rmr.CVTablePlink(d2Field)
                    {
                        Type = ToUInt16(EDataType.D20MIC_DIALOG20RCVR),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(d2Prop.DialogMicrophone[d2micCntr].LocationID)
                    };

                    retList.Add(d2Field);
                }
            }

            indexTracker = 1;
            inputIndexTracker = 1;
            outputIndexTracker = 1;
            foreach (Rmr.CBluetoothDeviceProps btdProp in Kernel.BluetoothDeviceProps.Where(d => d.LocationID.IDNode[0].ObjectID == cLocationID.IDNode[0].ObjectID).ToList())
            {
                if (did == 0)
                    did = btdProp.LocationID.IDNode[0].ObjectID;

                Rmr.CVTablePlink btField = new Rmr.CVTablePlink()
                {
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, indexTracker++)),
                    Name = btdProp.Name,
                    PLinkOrder = btdProp.PLinkOrder,
                    SerialNumber = (btdProp.SerialNumber != string.Empty ? btdProp.SerialNumber : btdProp.SerialNumber = GenerateSerialNumber()),
                    LocationID = new Rmr.CLocationID(btdProp.LocationID),
                    Type = ToUInt16(EDataType.BLUETHOOTH_TRANSCEIVER)
                };

                retList.Add(btField);

                // disposal of trash continues ...
                for (int rxcntr = 0; rxcntr < 2; ++rxcntr)
                {
                    // Two receive children are numbered from the input counter. The transmit entry
                    // below takes its ID from the output counter, which this loop never advances,
                    // so it is built from 1 for each Bluetooth device on the host.
                    btField = new Rmr.CVTablePlink(btField)
                    {
                        Type = ToUInt16(EDataType.BLUETOOTHRX_ROOMR),
                        ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, inputIndexTracker++)),
                        LocationID = new Rmr.CLocationID(btdProp.BluetoothReceive[rxcntr].LocationID)
                    };

                    retList.Add(btField);
                }

                btField = new Rmr.CVTablePlink(btField)
                {
                    Type = ToUInt16(EDataType.BLUETOOTHTX_ROOMR),
                    ID = ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, outputIndexTracker)),
                    LocationID = new Rmr.CLocationID(btdProp.BluetoothTransmit.LocationID)
                };

                retList.Add(btField);
            }
            
            // An empty array is returned when no linked device sits under the host.
            return retList.ToArray();
        }

        private string GenerateSerialNumber()
        {
            // a serial number for this device doesn't exist in the XML, so make one up
            // from the last 12 characters of a new GUID.
            string retString = Guid.NewGuid().ToString();

            // The default GUID text has 36 characters, and its last hyphen-separated group is 12
            // hex digits, so the result is that group with no hyphens.
            return retString.Substring(retString.Length - 12);
        }

        private void WriteToFile(FileStream fs, string line, bool addNewLine = true)
        {
            // By default the platform's newline sequence is appended, so each call writes one full
            // line.
            if (addNewLine)
                line += System.Environment.NewLine;

            // GetBytes does not emit a byte order mark even though the encoding is built with one,
            // so the bytes are just the line's UTF-8 encoding.
            Byte[] info = new UTF8Encoding(true).GetBytes(line);

            // Bytes are written at the stream's current position, so lines appear in the order of
            // the calls.
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// A value type holding a room number, a divider number and two GPIO values. The
        /// constructor assigns its four arguments in declaration order.
        /// </summary>
        private struct SDivGPIOTable
        {
            public uint RoomNumber;
            public uint DividerNumber;
            public uint GpioEpt;
            public uint GpioSepn;

            public SDivGPIOTable(uint rm, uint dn, uint ept, uint sepn)
            {
                this.RoomNumber = rm;
                this.DividerNumber = dn;
                this.GpioEpt = ept;
                this.GpioSepn = sepn;
            }
        }

        #endregion
    }
}
