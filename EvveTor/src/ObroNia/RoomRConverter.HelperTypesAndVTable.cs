/*
 * Helpers for the converter that write text lines to the output file, keep the box and vbox device
 * dictionaries, and build the virtual device table. UpdateVTable either refreshes the ObjectIDs of
 * an existing table by matching serial numbers against the Kernel's Timp and Huddle devices, or
 * fills the table through CreateVTable. CreateVTable makes one entry per Timp and Huddle device.
 * CreatePlinkDeviceList then attaches every peripheral whose first IDNode equals that host's first
 * IDNode. Serial numbers that are empty are generated and written back into the Kernel's property
 * objects, so a later UpdateVTable can match them. Enums for conversion kinds, weekday bits and
 * codecs close the file.
 */
using Common;
using static ObroNia.EPAT2RoomR;
using EvveTor;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using Constants = RmrProtocol_V10.Constants;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region HELPER STRUCTS
        /// <summary>
        /// Divider GPIO Conversion Table
        /// </summary>
        private struct SDivGPIOTable
        {
            public uint RoomNumber;
            public uint DividerNumber;
            public uint GpioEpt;
            public uint GpioSepn;

            /// <summary>
            /// Stores the four values in parameter order: room, divider, and the two GPIO numbers.
            /// </summary>
            public SDivGPIOTable(uint rm, uint dn, uint ept, uint sepn)
            {
                RoomNumber = rm;
                DividerNumber = dn;
                GpioEpt = ept;
                GpioSepn = sepn;
            }
        }

        /// <summary>
        /// Room and Divider State Conversion Table
        /// </summary>
        private struct SRoomDivStateTable
        {
            public uint RoomNumber;
            public string SubRoomName;
            public string MixName;
            public string DividerStates;

            /// <summary>
            /// DividerStates starts as an empty string rather than null, so it can be concatenated
            /// or compared without a null check.
            /// </summary>
            public SRoomDivStateTable(uint rn, string sn, string mn)
            {
                RoomNumber = rn;
                SubRoomName = sn;
                MixName = mn;
                DividerStates = string.Empty;
            }
        }
        #endregion

        #region Helper function

        /// <summary>
        /// Subroutine that cleans up the incoming macrostring and writes it to the file
        /// </summary>
        /// <param name="macrostring">String that needs in processing</param>
        /// <param name="fs"></param>
        private void MassageMacroStringAndWrite(string macrostring, FileStream fs)
        {
            // An empty string writes nothing at all, not even a newline.
            if (macrostring != string.Empty)
            {
                // Replace works left to right in one pass on non-overlapping pairs, so a run of
                // three commas becomes two. For example ",,a,,,b" becomes ",a,,b".
                macrostring = macrostring.Replace(",,", ",");
                // Removes every leading comma, so ",a,,b" becomes "a,,b". Trailing commas are
                // kept.
                macrostring = macrostring.TrimStart(',');
                // Uses the default addNewLine, so each massaged macro string ends up on its own
                // line.
                WriteToFile(fs, macrostring);
            }
        }

        /// <summary>
        /// Set boxdev in the boxdev dictionary
        /// </summary>
        /// <param name="did"></param>
        /// <param name="dev"></param>
        private void SetBoxDev(uint did, CBoxDev dev)
        {
            // Remove before Add makes the last call for a DID win and keeps Dictionary.Add from
            // throwing on a duplicate key.
            uint key = did;
            if (_Boxdevs.ContainsKey(key))
            {
                _Boxdevs.Remove(key);
            }
            _Boxdevs.Add(key, dev);
        }

        /// <summary>
        /// Set vbox devices in vbox dictionary
        /// </summary>
        /// <param name="did"></param>
        /// <param name="dev"></param>
        private void SetVBoxDev(uint did, CVTableDevice dev)
        {
            // Same replace-or-insert rule as SetBoxDev, applied to the vtable device dictionary.
            uint key = did;
            if (_Vtabledevs.ContainsKey(key))
            {
                _Vtabledevs.Remove(key);
            }
            _Vtabledevs.Add(key, dev);
        }

        #region Vtable
        /// <summary>
        /// vtable is passed by ref so a null table can be replaced by a new instance that the
        /// caller sees. A non-empty table is only refreshed: entries are neither added nor removed,
        /// and entries with no matching serial keep their old ObjectID.
        /// </summary>
        private void UpdateVTable(ref CVTable vtable)
        {
            if (vtable != null)
            {
                if (vtable.VTableDevice.Length > 0)
                {
                    // For each Kernel device, break stops at the first vtable entry with the same
                    // serial, so if two entries share a serial only the first one is updated.
                    foreach (CTimpDeviceProps inObj in Kernel.TimpDevicePropObjs)
                    {
                        foreach (CVTableDevice outObj in vtable.VTableDevice)
                        {
                            if (inObj.SerialNumber == outObj.SerialNumber)
                            {
                                // Timp DIDs are cast to uint here, while the Huddle DID below is
                                // assigned as is.
                                outObj.IDNode.ObjectID = (uint)inObj.DID;
                                break;
                            }
                        }
                    }

                    // The Huddle pass runs after the Timp pass, so if a serial appears in both
                    // collections the Huddle DID is the one left in ObjectID.
                    foreach (CHuddleDeviceProps inObj in Kernel.HuddleDeviceProps)
                    {
                        foreach (CVTableDevice outObj in vtable.VTableDevice)
                        {
                            if (inObj.SerialNumber == outObj.SerialNumber)
                            {
                                outObj.IDNode.ObjectID = inObj.DID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // An existing but empty table is filled in place on the same object.
                    CreateVTable(ref vtable);
                }
            }
            else
            {
                vtable = new CVTable();
                CreateVTable(ref vtable);
            }
        }

        /// <summary>
        /// Builds the device array from scratch and discards whatever VTableDevice held before.
        /// order runs across both loops: with 2 Timp devices and 1 Huddle device, GLinkOrder
        /// becomes 1, 2, 3.
        /// </summary>
        private void CreateVTable(ref CVTable vtable)
        {
            List<CVTableDevice> dataList = new List<CVTableDevice>();
            byte order = 1;

            foreach (CTimpDeviceProps timp in Kernel.TimpDevicePropObjs)
            {
                // Takes the first IDNode of the location and the first Ethernet entry's IP
                // address, so each device needs at least one of each.
                CVTableDevice @out = new CVTableDevice() { DeviceType = timp.DeviceType, GLinkOrder = order++, IDNode = timp.LocationID.IDNode[0], IPAddress = timp.EthernetValues[0].IPAddress, Name = timp.Name };
                if (timp.SerialNumber != String.Empty)
                {
                    @out.SerialNumber = timp.SerialNumber;
                }
                else
                {
                    // The chained assignment stores the generated serial in both the vtable entry
                    // and the Kernel's Timp object, so a later UpdateVTable can match it.
                    @out.SerialNumber = timp.SerialNumber = GenerateSerialNumber();
                }

                // Peripherals are attached by comparing their location with this device's
                // LocationID.
                @out.VTablePlink = CreatePlinkDeviceList(timp.LocationID);

                dataList.Add(@out);
            }

            foreach (CHuddleDeviceProps huddle in Kernel.HuddleDeviceProps)
            {
                CVTableDevice @out = new CVTableDevice() { DeviceType = huddle.DeviceType, GLinkOrder = order++, IDNode = huddle.LocationID.IDNode[0], IPAddress = huddle.EthernetValues[0].IPAddress, Name = huddle.Name };
                if (huddle.SerialNumber != String.Empty)
                {
                    @out.SerialNumber = huddle.SerialNumber;
                }
                else
                {
                    @out.SerialNumber = huddle.SerialNumber = GenerateSerialNumber();
                }

                @out.VTablePlink = CreatePlinkDeviceList(huddle.LocationID);

                dataList.Add(@out);
            }

            // The whole array is replaced, Timp entries first, then Huddle entries.
            vtable.VTableDevice = dataList.ToArray();
        }

        /// <summary>
        /// Handles creating Plink device type of DeviceLink id passed on LocationId
        /// </summary>
        /// <param name="cLocationID"></param>
        /// <returns></returns>
        private CVTablePlink[] CreatePlinkDeviceList(CLocationID cLocationID)
        {
            // Scans the peripheral collections in a fixed order: BeamForm2, CT, CTH, CT Dante,
            // GPIO expander, USB expander, Dialog20, Bluetooth. The returned list keeps that
            // order. Each matching device gets an ID from GetSystemNumbering(meta, instance). meta
            // is the first node's ObjectID and instance is the second node's ObjectID plus one, so
            // a matching peripheral needs at least two IDNodes.
            List<CVTablePlink> lstDevices = new List<CVTablePlink>();

            foreach (CBeamForm2DeviceProps prop in Kernel.BeamForm2DeviceProps)
            {
                // The Length check guards index 0 on the peripheral only. The host's IDNode[0] is
                // read without a check.
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    // Adds one to the second node's ObjectID, so an ObjectID of 0 becomes instance
                    // 1.
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    // Empty serials are generated and written back to the Kernel object, as for
                    // the host devices.
                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eBeamFormerPlink);
                    lstDevices.Add(d);
                }
            }

            // count is shared by the CT and CTH loops and not reset between them. It rises for
            // every device in each collection, matched or not. With 3 CT devices, the second CTH
            // device has count 4 and gets speakers 9 and 10.
            int count = 0;
            foreach (CCTBeamForm2DeviceProps prop in Kernel.CTBeamForm2DeviceProps)
            {
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eCTBeamFormerPlink);
                    lstDevices.Add(d);

                    // Each speaker is copied from the previous entry and overrides Name, Type and
                    // ID. For the first CT device with count 0, the speakers are
                    // "Name_CTSpeaker_1" and "Name_CTSpeaker_2".
                    for (int i = 0; i < 2; ++i)
                    {
                        uint speakerInstance = MyConvert.ToUInt32((uint)(count * 2 + i + 1));
                        d = new CVTablePlink(d) { Name = string.Format("{0}_CTSpeaker_{1}", prop.Name, speakerInstance), Type = MyConvert.ToUInt16(Constants.EDataType.eCTMonoSpeakerPlink), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, speakerInstance)) };
                        lstDevices.Add(d);
                    }
                }
                // Incremented outside the match test, so speaker numbering depends on the device's
                // position in the whole collection.
                count++;
            }

            foreach (CCTHBeamForm2DeviceProps prop in Kernel.CTHBeamForm2DeviceProps)
            {
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eCTHBeamFormerPlink);
                    lstDevices.Add(d);

                    for (int i = 0; i < 2; ++i)
                    {
                        // Continues the count left by the CT loop, so CTH speaker numbers follow
                        // all CT positions.
                        uint speakerInstance = MyConvert.ToUInt32((uint)(count * 2 + i + 1));
                        d = new CVTablePlink(d) { Name = string.Format("{0}_CTHSpeaker_{1}", prop.Name, speakerInstance), Type = MyConvert.ToUInt16(Constants.EDataType.eCTHMonoSpeakerPlink), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, speakerInstance)) };
                        lstDevices.Add(d);
                    }
                }
                // Incremented for every CTH device, matched or not, like the CT loop.
                count++;
            }

            foreach (CCTDanteBeamForm2DeviceProps prop in Kernel.CTDanteBeamForm2DeviceProps)
            {
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eCTDanteBeamFormerPlink);
                    lstDevices.Add(d);
                }
            }

            foreach (CCP2GPIOExpanderDeviceProps prop in Kernel.CP2GPIOExpanderDevicePropsArray)
            {
                // index restarts at 1 for each expander, so numbering depends only on that
                // expander's instance.
                uint index = 1;
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eGpioExpanderDevice);
                    lstDevices.Add(d);

                    // Each expander adds twelve GPIO numbers: index + 12 * (instance - 1).
                    // Instance 2 gives 13 to 24, so one expander yields 24 entries after its own.
                    for (int i = 0; i < 12; ++i)
                    {
                        uint gpioNumber = MyConvert.ToUInt32(index + (12 * (instance - 1)));
                        d = new CVTablePlink(d) { Type = MyConvert.ToUInt16(Constants.EDataType.eGPIOInput), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, gpioNumber)) };
                        lstDevices.Add(d);
                        // The output shares the input's ID and differs only by Type. Name is not
                        // set, so both keep the expander's name.
                        d = new CVTablePlink(d) { Type = MyConvert.ToUInt16(Constants.EDataType.EtGDIOOutput), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, gpioNumber)) };
                        lstDevices.Add(d);
                        index++;
                    }
                }
            }

            foreach (CCP2USBExpanderDeviceProps prop in Kernel.CP2USBExpanderDevicePropsArray)
            {
                uint index = 1;
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eUSBExpanderDevice);
                    lstDevices.Add(d);

                    for (int i = 0; i < 2; ++i)
                    {
                        // Two ports per USB expander. Instance 3 gives numbers 5 and 6, with names
                        // "X_Rx_5", "X_Tx_5", "X_Rx_6" and "X_Tx_6" for a device named X.
                        uint gpioNumber = MyConvert.ToUInt32(index + (2 * (instance - 1)));
                        d = new CVTablePlink(d) { Name = string.Format("{0}_Rx_{1}", prop.Name, index + (2 * (instance - 1))), Type = MyConvert.ToUInt16(Constants.EDataType.eUSBExpanderDeviceRx), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, gpioNumber)) };
                        lstDevices.Add(d);
                        d = new CVTablePlink(d) { Name = string.Format("{0}_Tx_{1}", prop.Name, index + (2 * (instance - 1))), Type = MyConvert.ToUInt16(Constants.EDataType.eUSBExpanderDeviceTx), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, gpioNumber)) };
                        // The Tx entry carries the same ID as the Rx entry for the same port
                        // number.
                        lstDevices.Add(d);
                        index++;
                    }
                }
            }

            foreach (CDialog20DeviceProps prop in Kernel.Dialog20DevicePropsArray)
            {
                // Restarts the LED count at 1 for each Dialog20 device.
                uint index = 1;
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eDialog20Device);
                    lstDevices.Add(d);

                    for (int i = 0; i < 2; ++i)
                    {
                        // Two LED outputs per Dialog20 device, numbered index + 2 * (instance -
                        // 1). Instance 1 gives 1 and 2, instance 2 gives 3 and 4.
                        uint ledNumber = MyConvert.ToUInt32(index + (2 * (instance - 1)));
                        d = new CVTablePlink(d) { Type = MyConvert.ToUInt16(Constants.EDataType.eLEDOutput), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, ledNumber)) };
                        lstDevices.Add(d);
                        index++;
                    }
                }
            }

            foreach (CBluetoothDeviceProps prop in Kernel.BluetoothDeviceProps)
            {
                // Restarts the fader count at 1 for each Bluetooth device.
                uint index = 1;
                if (prop.LocationID.IDNode.Length != 0 && prop.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
                {
                    CVTablePlink d = new CVTablePlink();
                    uint meta = MyConvert.ToUInt32(prop.LocationID.IDNode[0].ObjectID);
                    uint instance = MyConvert.ToUInt32(prop.LocationID.IDNode[1].ObjectID + 1);
                    d.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, instance));
                    d.Name = prop.Name;
                    d.PLinkOrder = prop.PLinkOrder;

                    if (prop.SerialNumber == String.Empty)
                        d.SerialNumber = prop.SerialNumber = GenerateSerialNumber();
                    else
                        d.SerialNumber = prop.SerialNumber;

                    d.Type = MyConvert.ToUInt16(Constants.EDataType.eBluetoothDevice);
                    lstDevices.Add(d);

                    for (int i = 0; i < 2; ++i)
                    {
                        // Two fader outputs per Bluetooth device, using the same two-per-instance
                        // formula as the LEDs.
                        uint outputNumber = MyConvert.ToUInt32(index + (2 * (instance - 1)));
                        d = new CVTablePlink(d) { Type = MyConvert.ToUInt16(Constants.EDataType.eFaderOutput), ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta, outputNumber)) };
                        lstDevices.Add(d);
                        index++;
                    }

                    // The music player is numbered with a fixed instance of 1 rather than the
                    // device's instance. It is copied from the last fader entry.
                    d = new CVTablePlink(d) { Type = MyConvert.ToUInt16(Constants.EDataType.eMusicPlayer),ID=MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(meta,1)) };
                    lstDevices.Add(d);
                }
            }

            return lstDevices.ToArray();
        }


        /// <summary>
        /// Guid.ToString() uses the 36-character hyphenated form, whose last 12 characters are the
        /// final group. The result is therefore 12 lowercase hex digits with no hyphen.
        /// </summary>
        private string GenerateSerialNumber()
        {
            string guid = System.Guid.NewGuid().ToString();

            return guid.Substring(guid.Length - 12);
        }
        #endregion

        /// <summary>
        /// Appends Environment.NewLine unless addNewLine is false, encodes the text as UTF-8
        /// without a byte-order mark, and writes at the stream's current position. Flushing and
        /// closing are left to the stream's owner.
        /// </summary>
        private void WriteToFile(FileStream fs, string line, bool addNewLine = true)
        {
            if (addNewLine)
            {
                line += Environment.NewLine;
            }

            byte[] buffer = Encoding.UTF8.GetBytes(line);
            fs.Write(buffer, 0, buffer.Length);
        }


        #endregion

        #region Helper Enums
        /// <summary>
        /// Each member is a distinct bit, so kinds can be OR-combined and tested with bit masks.
        /// For example VBoxTable | PLinkTable is 0x5.
        /// </summary>
        [Flags]
        private enum EConvertTypes
        {
            None = 0x0,
            VBoxTable = 0x1,
            SystemNumbering = 0x2,
            PLinkTable = 0x4,
            RoomCommands = 0x8,
            EndPointCommands = 0x10,
            MatrixCommands = 0x20,
            BoxCommands = 0x40,
            StackCommands = 0x80,
            VoipCommands = 0x100,
            ReferenceCommands = 0x200,
            DanteCommands = 0x400,
            NetworkPort = 0x800,
            GatingGroupCommands = 0x1000,
        }
        /// <summary>
        /// One bit per day, from Saturday as 1 up to Sunday as 64, so a set of days fits in a byte.
        /// Monday | Friday is 34. Without [Flags], ToString of such a combination prints the
        /// number.
        /// </summary>
        public enum EDays : byte
        {
            Saturday = 1,
            Friday = 2,
            Thursday = 4,
            Wednesday = 8,
            Tuesday = 16,
            Monday = 32,
            Sunday = 64
        }
        /// <summary>
        /// The values are explicit and not contiguous, so casting to int gives 0, 8 and 9.
        /// Renumbering the members would change those values.
        /// </summary>
        private enum ECodecs
        {
            G711_uLaw = 0,
            G711_aLaw = 8,
            G722 = 9
        }
        #endregion
    }
}
