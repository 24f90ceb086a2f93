/*
 * Writes two baseline export files for the current stack and drives the export of each box device.
 * WriteBaselinePropertiesToFile walks every device in Kernel.TimpDevicePropObjs. For each numbered
 * endpoint kind it asks GetEndpointCount how many endpoints of that kind the device type has, and
 * writes one configuration string per endpoint into the endpoint table file. Along the way it
 * records each endpoint as a (kind, ID) pair in one or both of two lists. It then writes a matrix
 * file with one row for every pairing of an entry in the first list with an entry in the second.
 * WriteBoxDevsToFile works separately: it hands each _Boxdevs entry to WriteBoxDevToFile in turn
 * and stops at the first failure.
 */
namespace ObroNia
{
    using EvveTor;
    using RmrProtocol_V10;
    using System;
    using System.Collections.Generic;
    using Constants = RmrProtocol_V10.Constants;

    public partial class RoomRConverter
    {
        #region Private Functions
        /// <summary>
        /// Builds the endpoint table first and the matrix file second, because the matrix rows are
        /// made from the two lists that the endpoint pass fills. Problems in the file layer reach
        /// the caller only through error, which both FinishFile calls receive. The return value is
        /// true in every path through the method.
        /// </summary>
        private bool WriteBaselinePropertiesToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Holds the (kind, ID) pairs that supply the first two fields of each matrix row. The
            // list is shared across all devices, so the matrix also pairs endpoints that belong to
            // different devices.
            var matlist = new List<Tuple<ushort, ushort>>();
            // Holds the pairs that supply the third and fourth fields of each matrix row. Kinds 9,
            // 10, 25, 26 and 39 go into both lists. Kinds 20, 27, 33 and 34 go into neither, so
            // they still get a line in the endpoint table but never appear in the matrix.
            var setlist = new List<Tuple<ushort, ushort>>();

            // The base name is the stack name plus "_Baseline". A null result skips the whole
            // endpoint pass, including the filling of both lists. In that case the matrix file
            // below gets only its header and end markers.
            var fs = CreateFile(Kernel.StackSettingsObj.StackName + "_Baseline", _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
            if (fs != null)
            {
                // Devices are handled in collection order, and within one device the kinds run in
                // ascending number. Together these fix the order of rows in the endpoint table and
                // the order of entries in both lists.
                foreach (var devkit in Kernel.TimpDevicePropObjs)
                {
                    // These two locals are reused by every kind block for this device. msg is
                    // reset to empty before each GetEPAConfigString call, so every call starts
                    // from an empty string.
                    string msg;
                    ushort tmp;
                    // Kind 1 is the first kind queried. A device type with no mapping entry for a
                    // kind gets 0, and that kind's loop is skipped entirely.
                    uint endpointcount = GetEndpointCount(devkit.DeviceType, 1);
                    if (endpointcount > 0)
                    {
                        // The loop index is 0-based, but the ID below uses i + 1, so the first
                        // endpoint of each kind is numbered 01.
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            // The ID is the device's DID followed by the 1-based endpoint index
                            // padded to at least two digits, read back as a number. For example,
                            // DID 3 with i = 0 gives "301", or 301, and DID 12 with i = 9 gives
                            // "1210". An index of 100 or more prints all its digits. Every kind
                            // uses the same scheme, so endpoints of different kinds on one device
                            // share ID values and are told apart only by the kind stored beside
                            // them.
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            // Kind 1 is recorded only in matlist, so its endpoints appear only in
                            // the first two fields of matrix rows.
                            matlist.Add(new Tuple<ushort, ushort>((ushort)1, tmp));
                            // The endpoint object exists only to carry the ID into
                            // GetEPAConfigString, which fills msg with that endpoint's text. The
                            // object is not kept after this line.
                            new CTIMP013Microphone { ID = tmp }.GetEPAConfigString(ref msg);
                            // Each endpoint's text is written as soon as it is produced. Unlike
                            // the matrix rows below, it is not buffered.
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 2 endpoints come from CHUD001Input_Line and, like kind 1, are recorded
                    // only in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 2);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            // Kind 2 pairs share ID values with kind 1 pairs of the same device,
                            // for example (1, 301) and (2, 301).
                            matlist.Add(new Tuple<ushort, ushort>((ushort)2, tmp));
                            new CHUD001Input_Line { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 3 endpoints come from CTIMP013Telco_Rx and are recorded only in
                    // matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 3);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)3, tmp));
                            new CTIMP013Telco_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 4 is the first kind that goes to setlist instead of matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 4);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            // Kind 4 entries supply the second half of matrix rows.
                            setlist.Add(new Tuple<ushort, ushort>((ushort)4, tmp));
                            new CTIMP013Telco_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 5 endpoints come from CTIMP014VoIP_Rx and are recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 5);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)5, tmp));
                            new CTIMP014VoIP_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 6 endpoints come from CTIMP014VoIP_Tx and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 6);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {

                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)6, tmp));
                            new CTIMP014VoIP_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 7 endpoints come from CTIMP013Output_Line and are recorded only in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 7);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)7, tmp));
                            new CTIMP013Output_Line { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 8 endpoints come from CTIMP017Speaker and are recorded only in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 8);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)8, tmp));
                            new CTIMP017Speaker { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 9 endpoints come from CTIMP013Processing and are recorded on both sides
                    // of the matrix.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 9);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            // Each Add creates its own Tuple, so kind 9 ends up with two separate
                            // objects of equal content, one in each list. As a result, a kind 9
                            // endpoint is also paired with itself in the matrix.
                            matlist.Add(new Tuple<ushort, ushort>((ushort)9, tmp));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)9, tmp));
                            new CTIMP013Processing { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 10 endpoints come from CTIMP013Fader and, like kind 9, are recorded in
                    // both lists.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 10);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)10, tmp));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)10, tmp));
                            new CTIMP013Fader { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kinds 11 and 12 are not queried, so the sequence jumps from 10 to 13. Kind
                    // 13 endpoints come from CTIMP013Beamforming_Mic and go to matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 13);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)13, tmp));
                            new CTIMP013Beamforming_Mic { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 14 endpoints come from CTIMP013USB_Rx and are recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 14);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)14, tmp));
                            new CTIMP013USB_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 15 endpoints come from CTIMP013USB_Tx and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 15);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)15, tmp));
                            new CTIMP013USB_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 16 endpoints come from CTIMP013Virtual_Reference and are recorded in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 16);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)16, tmp));
                            new CTIMP013Virtual_Reference { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 17 endpoints come from CTIMP013AEC_Reference and are recorded in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 17);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)17, tmp));
                            new CTIMP013AEC_Reference { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 18 endpoints come from CTIMP013PLink_In and are recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 18);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)18, tmp));
                            new CTIMP013PLink_In { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 19 endpoints come from CTIMP013PLink_Out and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 19);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)19, tmp));
                            new CTIMP013PLink_Out { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 20 endpoints are written to the table but added to neither list, so
                    // they never appear in the matrix.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 20);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            new CTIMP014User_Agent { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kinds 21 and 22 are not queried. Kind 23 endpoints come from
                    // CTIMP013PLinkReference and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 23);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)23, tmp));
                            new CTIMP013PLinkReference { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 24 endpoints come from CTIMP018SRMicrophone and are recorded in
                    // matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 24);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)24, tmp));
                            new CTIMP018SRMicrophone { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 25 endpoints come from CTIMP013Dante_Rx and are recorded in both lists.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 25);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)25, tmp));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)25, tmp));
                            new CTIMP013Dante_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 26 endpoints come from CTIMP013Dante_Tx and are also recorded in both
                    // lists.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 26);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)26, tmp));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)26, tmp));
                            new CTIMP013Dante_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 27 endpoints produce only table lines and are added to neither list.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 27);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            new CTIMP014SFB_User_Agent { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }

                    // Kind 28 endpoints come from CTIMP013D20Microphone and are recorded in
                    // matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 28);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)28, tmp));
                            new CTIMP013D20Microphone { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 29 endpoints come from CTIMP013USB_Exp_Rx and are recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 29);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)29, tmp));
                            new CTIMP013USB_Exp_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 30 endpoints come from CTIMP013USB_Exp_Tx and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 30);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)30, tmp));
                            new CTIMP013USB_Exp_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kinds 31 and 32 are not queried. Kind 33 endpoints are written but added to
                    // neither list.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 33);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            new CTIMP013D20Microphone_Exp { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 34 endpoints are likewise written only to the endpoint table.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 34);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            new CTIMP013USB_Exp { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 35 is not queried. Kind 36 endpoints come from CHUD001Mobile_Rx and are
                    // recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 36);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)36, tmp));
                            new CHUD001Mobile_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 37 endpoints come from CHUD001Mobile_Tx and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 37);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)37, tmp));
                            new CHUD001Mobile_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 38 endpoints come from CHUD001HMicrophone and are recorded in matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 38);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)38, tmp));
                            new CHUD001HMicrophone { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 39 endpoints come from CHUD001HProcessing and are recorded in both
                    // lists.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 39);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)39, tmp));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)39, tmp));
                            new CHUD001HProcessing { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 40 endpoints come from CHUD001HOutput_Line and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 40);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)40, tmp));
                            new CHUD001HOutput_Line { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 41 endpoints come from CHUD001HSpeaker and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 41);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)41, tmp));
                            new CHUD001HSpeaker { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 42 endpoints come from CHUD001Bluetooth_Exp_Rx and are recorded in
                    // matlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 42);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            matlist.Add(new Tuple<ushort, ushort>((ushort)42, tmp));
                            new CHUD001Bluetooth_Exp_Rx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 43 endpoints come from CHUD001Bluetooth_Exp_Tx and are recorded in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 43);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)43, tmp));
                            new CHUD001Bluetooth_Exp_Tx { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 44 endpoints come from CHUD001Bluetooth_Exp and are recorded in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 44);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)44, tmp));
                            new CHUD001Bluetooth_Exp { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 45 endpoints come from CTIMP013CT_Beamforming_Mic and are recorded in
                    // setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 45);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)45, tmp));
                            new CTIMP013CT_Beamforming_Mic { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 46 is not queried. Kind 47 endpoints come from
                    // CTIMP013CT_Beamforming_Speaker and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 47);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)47, tmp));
                            new CTIMP013CT_Beamforming_Speaker { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kinds 48 and 49 are not queried. Kind 50 endpoints come from
                    // CHUD001CTH_Beamforming_Mic and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 50);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)50, tmp));
                            new CHUD001CTH_Beamforming_Mic { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                    // Kind 51 is the last kind queried. Its endpoints come from
                    // CHUD001CTH_Beamforming_Speaker and are recorded in setlist.
                    endpointcount = GetEndpointCount(devkit.DeviceType, 51);
                    if (endpointcount > 0)
                    {
                        for (uint i = 0; i < endpointcount; i++)
                        {
                            msg = string.Empty;
                            tmp = MyConvert.ToUInt16((EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", devkit.DID, i + 1)));
                            setlist.Add(new Tuple<ushort, ushort>((ushort)51, tmp));
                            new CHUD001CTH_Beamforming_Speaker { ID = tmp }.GetEPAConfigString(ref msg);
                            WriteToFile(fs, msg, false);
                        }
                    }
                }
                // Closes the endpoint table with its end marker once all devices are done.
                // FinishFile may set error, but the method goes on to the matrix file regardless.
                FinishFile(fs, _EndPointTableEnd, ref error);
            }

            // Uses the same "_Baseline" base name as the endpoint file, this time built through
            // MyFormat. The "_MTCF" suffix and the matrix header and table markers set this file
            // apart.
            fs = CreateFile(EPPT2RoomRCommon.MyFormat("{0}_Baseline", Kernel.StackSettingsObj.StackName), "_MTCF",
                            _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
            if (fs != null)
            {
                // Rows are collected in one string and written in chunks rather than one write per
                // row.
                var msg = string.Empty;
                // The nested loops visit matlist.Count × setlist.Count pairs. For example, 3
                // entries in matlist and 4 in setlist give 12 rows. If either list is empty, no
                // rows are written and the file holds only its header and end.
                foreach (var mat in matlist)
                {
                    foreach (var set in setlist)
                    {
                        if (!ReferenceEquals(mat, set))
                        {
                            // For example, the pair (1, 301) with (8, 302) gives
                            // "1,301,8,302,0,.,." followed by a newline. The last three fields are
                            // the same fixed text on every row.
                            msg += EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},0,.,.{4}",
                                                                      mat.Item1, mat.Item2, set.Item1, set.Item2, Environment.NewLine);
                            // Flushes as soon as the buffer passes 2048 characters, so each chunk
                            // holds 2048 characters plus at most part of one row. This also limits
                            // how large the string grows under repeated +=.
                            if (msg.Length > 2048)
                            {
                                WriteToFile(fs, msg, false);
                                msg = string.Empty;
                            }
                        }
                    }
                }
                // Writes whatever remains after the last flush. Nothing is written when no rows
                // were produced, or when the final row happened to trigger a flush.
                if (msg.Length > 0)
                {
                    WriteToFile(fs, msg, false);
                }
                // Closes the matrix table. Any code FinishFile reports is left in error for the
                // caller.
                FinishFile(fs, _MatrixTableEnd, ref error);
            }
            // Returned even when one or both files could not be created. Callers must inspect
            // error to detect file problems.
            return true;
        }
        /// <summary>
        /// Looks up the number of endpoints of one kind for a device type in
        /// _DeviceEndpointCountMapping. The result is a count, not an ID. The baseline writer uses
        /// it as the upper bound of each kind's loop.
        /// </summary>
        private uint GetEndpointCount(ushort deviceType, ushort endpoint)
        {
            uint endpointcount = 0;
            // The ushort device type is cast to Constants.EDataType to form the key. Tuple
            // compares by contents, so this newly built key finds an entry stored under a
            // different Tuple instance with the same values.
            var key = new Tuple<Constants.EDataType, ushort>((Constants.EDataType)deviceType, endpoint);
            // Kinds or device types with no entry fall through to 0, which the callers treat as
            // having no endpoints of that kind.
            if (_DeviceEndpointCountMapping.ContainsKey(key))
            {
                endpointcount = _DeviceEndpointCountMapping[key];
            }
            return endpointcount;
        }
        /// <summary>
        /// Writes every box device through WriteBoxDevToFile and reports whether all of them
        /// succeeded. The error reference is shared by every call.
        /// </summary>
        private bool WriteBoxDevsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Starts true, so an empty _Boxdevs yields true without writing anything.
            var retval = true;
            // Box devices are written in the enumeration order of _Boxdevs.
            foreach (var nvp in _Boxdevs)
            {
                // The value is converted with as, so an entry that is not a CBoxDev is passed on
                // as null. The name comes from the _Vtabledevs entry under the same key, so each
                // key in _Boxdevs must also be present in _Vtabledevs.
                retval = WriteBoxDevToFile(nvp.Value as CBoxDev, _Vtabledevs[nvp.Key].Name, ref error);
                // Stops at the first box device that fails and leaves the later ones unwritten.
                // error then holds whatever that failing call set.
                if (!retval)
                {
                    break;
                }
            }
            // This is the result of the last call made, so it is true only when every box device
            // was written.
            return retval;
        }
        #endregion
    }
}
