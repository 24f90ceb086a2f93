/*
 * Writes the baseline endpoint table and the box-device entries to output files for the room
 * converter. WriteBaselinePropertiesToFile opens one file, walks every device in
 * Kernel.TimpDevicePropObjs, and for each endpoint-type code asks GetEndpointCount how many
 * endpoints of that type the device has. For each endpoint it builds a port number from the
 * device's DID and a 1-based index, then appends that endpoint's configuration string to the file.
 * The file is closed through FinishFile. WriteBoxDevsToFile walks _Boxdevs, pairs each entry with
 * the _Vtabledevs entry under the same key, and stops at the first write that reports failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DaldaVan;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region METHODS

        #region Base installable

        /// <summary>
        /// Returns true on every path: when the file cannot be created, and after FinishFile runs,
        /// even if FinishFile sets error. A caller must inspect error rather than the return value
        /// to learn whether anything failed. Output is ordered by device first, then by ascending
        /// endpoint-type code, then by index within each type.
        /// </summary>
        private bool WriteBaselinePropertiesToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Each entry pairs an endpoint-type code with the port number built for it. Codes 1,
            // 2, 3, 5, 13, 14, 18, 24, 28, 29, 36 and 38 go here, and 9, 10, 25, 26 and 39 go into
            // both lists.
            var outputlist = new List<Tuple<ushort, ushort>>();
            // Holds entries for codes 4, 6, 7, 8, 15, 16, 17, 19, 23, 30, 37 and 40 through 52,
            // plus the codes also added to outputlist. Codes 20, 27, 33 and 34 are written to the
            // file but added to neither list.
            var inputlist = new List<Tuple<ushort, ushort>>();

            // Reused as the ref buffer for every GetEPAConfigString call. Each loop body clears it
            // before use.
            var content = string.Empty;
            // The file name is the stack name with "_Baseline" appended. The endpoint suffix,
            // header, table start and table header fields are handed to CreateFile, so this table
            // shares its framing with the other endpoint files.
            FileStream fileObj = CreateFile(Kernel.StackSettingsObj.StackName + "_Baseline", _EndPointFileNameSuffix,
            _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
            // A null handle means no file could be opened. The method then writes nothing, leaves
            // error unchanged and still reports true.
            if (fileObj == null)
            {
                return true;
            }
            // A device whose type has no mapping entry for any of the codes below yields zero
            // endpoints. It contributes nothing to the file or the lists.
            foreach (var item in Kernel.TimpDevicePropObjs)
            {
                // Code 1 is the first endpoint type. Every block below repeats the same pattern:
                // look up the count for (device type, code), and when the count is 0 the loop body
                // never runs.
                uint count = GetEndpointCount(item.DeviceType, 1);
                for (uint i = 0; i < count; i++)
                {
                    // Cleared so the text produced for the previous endpoint is not passed back in
                    // by reference to the next GetEPAConfigString call.
                    content = string.Empty;
                    // The port number is the DID's digits followed by the 1-based index,
                    // zero-padded to at least two digits, then converted to ushort. For example,
                    // DID 3 with i = 0 gives "301", which is 301, and DID 12 with i = 4 gives
                    // "1205". An index of 100 or more prints three digits. The concatenated value
                    // must stay within the ushort range of 0 to 65535.
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    // Records the code and port number only. The configuration text itself goes to
                    // the file on the next two lines.
                    outputlist.Add(new Tuple<ushort, ushort>(1, pn));
                    // A fresh endpoint object is created with only ID set. Its configuration
                    // string is produced into content and then written out immediately, so the
                    // file order matches the loop order.
                    new CTIMP013Microphone { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 2 follows the same pattern. Indexes restart at 1 for each type, so a
                // microphone and a line input on the same device can both receive port number DID
                // followed by 01.
                count = GetEndpointCount(item.DeviceType, 2);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(2, pn));
                    new CHUD001Input_Line { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 3);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(3, pn));
                    new CTIMP013Telco_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 4 is the first type added to inputlist instead of outputlist. The port
                // number and file write are built exactly as for the output types.
                count = GetEndpointCount(item.DeviceType, 4);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    // Telco transmit endpoints are recorded only in inputlist.
                    inputlist.Add(new Tuple<ushort, ushort>(4, pn));
                    new CTIMP013Telco_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 5);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(5, pn));
                    new CTIMP014VoIP_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 6);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(6, pn));
                    new CTIMP014VoIP_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 7);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(7, pn));
                    new CTIMP013Output_Line { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 8);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(8, pn));
                    new CTIMP017Speaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Codes 9 and 10 are each recorded in both lists under the same code and port
                // number. This keeps one entry per list for each processing or fader endpoint.
                count = GetEndpointCount(item.DeviceType, 9);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(9, pn));
                    // Same tuple values as the outputlist entry just above, added to the second
                    // list.
                    inputlist.Add(new Tuple<ushort, ushort>(9, pn));
                    new CTIMP013Processing { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 10);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(10, pn));
                    inputlist.Add(new Tuple<ushort, ushort>(10, pn));
                    new CTIMP013Fader { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 13);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(13, pn));
                    new CTIMP013Beamforming_Mic { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 14);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(14, pn));
                    new CTIMP013USB_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 15);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(15, pn));
                    new CTIMP013USB_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 16);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(16, pn));
                    new CTIMP013Virtual_Reference { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 17);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(17, pn));
                    new CTIMP013AEC_Reference { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 18);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(18, pn));
                    new CTIMP013PLink_In { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 19);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(19, pn));
                    new CTIMP013PLink_Out { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 20 writes a configuration string for each endpoint but adds nothing to
                // either list.
                count = GetEndpointCount(item.DeviceType, 20);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    // The port number is still computed so the object's ID follows the same
                    // DID-plus-index scheme as the listed endpoints.
                    new CTIMP014User_Agent { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 23);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(23, pn));
                    new CTIMP013PLinkReference { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 24);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(24, pn));
                    new CTIMP018SRMicrophone { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 25);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(25, pn));
                    inputlist.Add(new Tuple<ushort, ushort>(25, pn));
                    new CTIMP013Dante_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 26);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(26, pn));
                    inputlist.Add(new Tuple<ushort, ushort>(26, pn));
                    new CTIMP013Dante_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 27 is handled like code 20: written to the file and added to neither list.
                count = GetEndpointCount(item.DeviceType, 27);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    new CTIMP014SFB_User_Agent { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 28);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(28, pn));
                    new CTIMP013D20Microphone { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 29);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(29, pn));
                    new CTIMP013USB_Exp_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 30);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(30, pn));
                    new CTIMP013USB_Exp_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Codes 33 and 34 are also written without list entries.
                count = GetEndpointCount(item.DeviceType, 33);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    new CTIMP013D20Microphone_Exp { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 34);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    new CTIMP013USB_Exp { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Codes 36 through 44 cover the CHUD001 endpoint classes. They use the same
                // port-number and ordering rules as the CTIMP blocks above.
                count = GetEndpointCount(item.DeviceType, 36);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(36, pn));
                    new CHUD001Mobile_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 37);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(37, pn));
                    new CHUD001Mobile_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 38);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(38, pn));
                    new CHUD001HMicrophone { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 39);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    outputlist.Add(new Tuple<ushort, ushort>(39, pn));
                    inputlist.Add(new Tuple<ushort, ushort>(39, pn));
                    new CHUD001HProcessing { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 40);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(40, pn));
                    new CHUD001HOutput_Line { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 41);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(41, pn));
                    new CHUD001HSpeaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 42);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(42, pn));
                    new CHUD001Bluetooth_Exp_Rx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 43);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(43, pn));
                    new CHUD001Bluetooth_Exp_Tx { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 44);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(44, pn));
                    new CHUD001Bluetooth_Exp { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 45);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(45, pn));
                    new CTIMP013CT_Beamforming_Mic { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 46 has no block, so codes 45 and 47 run back to back for the same device.
                count = GetEndpointCount(item.DeviceType, 47);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(47, pn));
                    new CTIMP013CT_Beamforming_Speaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 48);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(48, pn));
                    new CTIMP013Bma360_Mic { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 49);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(49, pn));
                    new CTIMP013Bma360_Speaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 50);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(50, pn));
                    new CHUD001CTH_Beamforming_Mic { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                count = GetEndpointCount(item.DeviceType, 51);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(51, pn));
                    new CHUD001CTH_Beamforming_Speaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }

                // Code 52 writes a CHUD001CTH_Beamforming_Speaker object under its own code and
                // port numbers, the same class used for code 51.
                count = GetEndpointCount(item.DeviceType, 52);
                for (uint i = 0; i < count; i++)
                {
                    content = string.Empty;
                    var pn = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", item.DID, i + 1));
                    inputlist.Add(new Tuple<ushort, ushort>(52, pn));
                    new CHUD001CTH_Beamforming_Speaker { ID = pn }.GetEPAConfigString(ref content);
                    WriteToFile(fileObj, content);
                }
            }

            // Closes the table with the end marker once every device has been processed. Any
            // failure here is reported only through error.
            FinishFile(fileObj, _EndPointTableEnd, ref error);
            // Reached both when all endpoints were written and when FinishFile set error.
            return true;
        }

        /// <summary>
        /// Looks up how many endpoints of a given type a device type has in
        /// _DeviceEndpointCountMapping. A missing pair yields 0, which makes the caller's loop run
        /// zero times. For example, if the mapping holds 4 for (device type, 1), the caller writes
        /// microphones with indexes 01 to 04.
        /// </summary>
        private uint GetEndpointCount(ushort deviceType, ushort endpoint)
        {
            uint count = 0;
            // The ushort device type is cast to Constants.EDataType so the key matches the
            // mapping's tuple type. Both parts must match for the lookup to succeed.
            var key = new Tuple<Constants.EDataType, ushort>((Constants.EDataType)deviceType, endpoint);
            // Checking ContainsKey first keeps an absent pair from reaching the indexer. The
            // default of 0 is returned instead.
            if (_DeviceEndpointCountMapping.ContainsKey(key))
            {
                count = _DeviceEndpointCountMapping[key];
            }

            // Either the mapped value or 0. No other adjustment is applied.
            return count;
        }

        /// <summary>
        /// Writes one file entry per box device by handing each _Boxdevs value, together with the
        /// Name of the _Vtabledevs entry under the same key, to WriteBoxDevToFile. Returns the last
        /// result obtained.
        /// </summary>
        private bool WriteBoxDevsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Starts true, so an empty _Boxdevs returns true without calling WriteBoxDevToFile.
            bool retVal = true;

            // Entries are processed in the collection's enumeration order. The box device that
            // fails is the last one attempted.
            foreach (var item in _Boxdevs)
            {
                // The same key indexes _Vtabledevs, so every box-device key needs a matching entry
                // there to supply the name.
                retVal = WriteBoxDevToFile(item.Value, _Vtabledevs[item.Key].Name, ref error);
                // A false result stops the loop, leaving later box devices unwritten. error keeps
                // whatever WriteBoxDevToFile set.
                if (!retVal)
                {
                    break;
                }
            }

            // false only when some WriteBoxDevToFile call returned false, otherwise true.
            return retVal;
        }
        #endregion Base installable
        #endregion METHODS
    }
}
