/*
 * Writes a stack's generated configuration into three kinds of file: a baseline endpoint table, a
 * baseline matrix file, and one macro file per box device. For every entry in
 * Kernel.TimpDevicePropObjs, WriteBaselinePropertiesToFile asks GetEndpointCount how many
 * endpoints of each kind that device type has. It writes one config row per endpoint and records
 * each endpoint as a (kind, ID) pair in txEndpoints, rxEndpoints, both or neither. The two lists
 * then drive the matrix file, which gets one row per tx/rx pairing. WriteBoxDevsToFile passes each
 * entry of _Boxdevs to WriteBoxDevToFile, which writes a fixed, partly conditional sequence of
 * macro rows. Every file goes through CreateFile, then WriteToFile or MassageMacroStringAndWrite,
 * then FinishFile.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        #region INIT
        /// <summary>
        /// Returns true on every path; any problem reaches the caller only through error, which
        /// both FinishFile calls receive by ref. Rows in the endpoint table are ordered first by
        /// the order of Kernel.TimpDevicePropObjs. Within each device they follow the fixed kind
        /// order below, from Microphone to HUD Speaker. The matrix rows inherit the same ordering
        /// through the two lists.
        /// </summary>
        private bool WriteBaselinePropertiesToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Holds the (kind, ID) pairs that supply the first two columns of each matrix row. Rx
            // and input kinds go here. So do the kinds added to both lists: Processing, Fader,
            // Dante Rx, Dante Tx and HUD Processing.
            List<Tuple<ushort, ushort>> txEndpoints = new List<Tuple<ushort, ushort>>();
            // Holds the pairs that supply the last two matrix columns. Tx, output, speaker and
            // reference kinds go here, plus the same both-list kinds as txEndpoints. Both lists
            // keep insertion order.
            List<Tuple<ushort, ushort>> rxEndpoints = new List<Tuple<ushort, ushort>>();

            string outputstring;
            ushort endpointID;
            // The endpoint table's base name is the stack name followed by "_Baseline" with
            // _EndPointFileNameSuffix appended. The matrix file further down uses the same base
            // name, built through MyFormat, but with the "_MTCF" suffix instead.
            FileStream fs = CreateFile(Kernel.StackSettingsObj.StackName + "_Baseline", _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
            // When CreateFile returns null, the whole endpoint section is skipped and error is
            // left untouched. txEndpoints and rxEndpoints then stay empty, so the matrix file is
            // still attempted but receives no rows.
            if (fs != null)
            {
                // Every block inside follows one pattern. It looks up the count for this device
                // type and kind, then for each index writes one row and registers the endpoint in
                // the lists its kind belongs to. A device type with no mapping entry for a kind
                // gets a count of zero, so that block's loop body never runs.
                foreach (RmrProtocol_V10.CTimpDeviceProps prop in Kernel.TimpDevicePropObjs)
                {
                    // Microphone
                    var endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MICROPHONE_ID);
                    // i runs from 0 to endpointCount - 1 and the ID is built from 1 + i, so
                    // endpoint numbers start at 1 within each kind of each device.
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        // Cleared before each call so that the ref parameter starts empty for
                        // every endpoint and WriteToFile receives only this endpoint's row.
                        outputstring = string.Empty;
                        // The ID is the DID text followed by the 1-based index padded to at least
                        // two digits, then parsed as a number. DID 12 with i = 0 gives "12" + "01"
                        // = "1201", i.e. 1201, and i = 9 gives 1210. An index of 100 or more takes
                        // three digits, and the parsed value must fit the ushort range of 0 to
                        // 65535. Every kind on a device restarts at 01, so a device's first
                        // microphone and first line output both get 1201; only the kind in the
                        // pair tells them apart.
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Microphones are recorded only as matrix sources, so the pair goes into
                        // txEndpoints alone.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MICROPHONE_ID, endpointID));
                        // The endpoint object exists only to render its config row. The
                        // initializer sets just ID, so the row reflects whatever else that type
                        // sets up on its own.
                        new ZenteZo.CTIMP013Microphone { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        // One WriteToFile call per endpoint. The matrix section, by contrast,
                        // batches many rows into each write.
                        WriteToFile(fs, outputstring);
                    }

                    // Line Input
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_LINE_INPUT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Line inputs, like microphones, are recorded only as sources.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_LINE_INPUT_ID, endpointID));
                        new ZenteZo.CHUD001Input_Line { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Telco Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_TELCO_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Telco Rx counts as a source, while Telco Tx below counts as a
                        // destination.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_TELCO_ID, endpointID));
                        new ZenteZo.CTIMP013Telco_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Telco Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_TELCO_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Telco Tx goes into rxEndpoints, the opposite list from Telco Rx. The
                        // same split holds further down for VoIP, USB, USB Exp, PLink In/Out and
                        // Mobile: the Rx or In side is a source and the Tx or Out side a
                        // destination.
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_TELCO_TX_ID, endpointID));
                        new ZenteZo.CTIMP013Telco_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // VoIP Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VOIP_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VOIP_ID, endpointID));
                        new ZenteZo.CTIMP014VoIP_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // VoIP Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VOIP_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VOIP_TX_ID, endpointID));
                        new ZenteZo.CTIMP014VoIP_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Line Output
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_LINE_OUTPUT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Line outputs and speakers are recorded only as destinations.
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_LINE_OUTPUT_ID, endpointID));
                        new ZenteZo.CTIMP013Output_Line { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Speaker
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_SPEAKER_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_SPEAKER_ID, endpointID));
                        new ZenteZo.CTIMP017Speaker { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Processing
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PROCESSING_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Processing endpoints are added to both lists, so they take part as both
                        // source and destination. The Equals test in the matrix loop stops an
                        // endpoint from being paired with itself.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PROCESSING_ID, endpointID));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PROCESSING_ID, endpointID));
                        new ZenteZo.CTIMP013Processing { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Fader
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_FADER_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Faders follow the same both-list rule as Processing.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_FADER_ID, endpointID));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_FADER_ID, endpointID));
                        new ZenteZo.CTIMP013Fader { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Beamforming Mic
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_BEAMFORMING_MICROPHONE_ARRAY_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_BEAMFORMING_MICROPHONE_ARRAY_ID, endpointID));
                        new ZenteZo.CTIMP013Beamforming_Mic { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // USB Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_ID, endpointID));
                        new ZenteZo.CTIMP013USB_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // USB Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_TX_ID, endpointID));
                        new ZenteZo.CTIMP013USB_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Virtual Ref
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VIRTUAL_REFERENCE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // Virtual reference, AEC reference and, further down, PLink reference
                        // endpoints are destinations only.
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VIRTUAL_REFERENCE_ID, endpointID));
                        new ZenteZo.CTIMP013Virtual_Reference { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // AEC Ref
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_AEC_REFERENCE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_AEC_REFERENCE_ID, endpointID));
                        new ZenteZo.CTIMP013AEC_Reference { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // PLink In
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_ID, endpointID));
                        new ZenteZo.CTIMP013PLink_In { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // PLink Out
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_OUT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_OUT_ID, endpointID));
                        new ZenteZo.CTIMP013PLink_Out { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // VoIP UA
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_VOIP_USER_AGENT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // User agent endpoints get a row in the endpoint table but join neither
                        // list, so they never appear in the matrix. The same holds for SFB UA,
                        // Dial-20 MC and USB MC below.
                        new ZenteZo.CTIMP014User_Agent { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // PLink Reference
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_REFERENCE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_PLINK_REFERENCE_ID, endpointID));
                        new ZenteZo.CTIMP013PLinkReference { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // SR Microphone
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_SRMICROPHONE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_SRMICROPHONE_ID, endpointID));
                        // SR microphones, Dial-20 mics, HUD mics and beamforming mics are all
                        // recorded as sources only, like plain microphones.
                        new ZenteZo.CTIMP018SRMicrophone { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Dante Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_ID, endpointID));
                        // Dante Rx, and Dante Tx below, each go into both lists, unlike the other
                        // Rx/Tx pairs, which are split between the lists.
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_ID, endpointID));
                        new ZenteZo.CTIMP013Dante_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Dante Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_TX_ID, endpointID));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DANTE_TX_ID, endpointID));
                        new ZenteZo.CTIMP013Dante_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // SFB UA
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_SFB_USER_AGENT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        new ZenteZo.CTIMP014SFB_User_Agent { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Dial-20 Mic
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DIAL20_MICROPHONE_ARRAY_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DIAL20_MICROPHONE_ARRAY_ID, endpointID));
                        new ZenteZo.CTIMP013D20Microphone { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // USB Exp Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_EXP_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_EXP_ID, endpointID));
                        new ZenteZo.CTIMP013USB_Exp_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // USB Exp Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_EXP_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_EXP_TX_ID, endpointID));
                        new ZenteZo.CTIMP013USB_Exp_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Dial-20 MC
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_DIAL20_MICROPHONE_ARRAY_EXP_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        new ZenteZo.CTIMP013D20Microphone_Exp { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // USB MC
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_USB_EXP_MC_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        new ZenteZo.CTIMP013USB_Exp { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Mobile Rx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MOBILE_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MOBILE_ID, endpointID));
                        new ZenteZo.CHUD001Mobile_Rx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // Mobile Tx
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MOBILE_TX_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_MOBILE_TX_ID, endpointID));
                        new ZenteZo.CHUD001Mobile_Tx { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // HUD Mic
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_MIC_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_MIC_ID, endpointID));
                        new ZenteZo.CHUD001HMicrophone { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // HUD Processing
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_PROCESSING_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        // HUD Processing mirrors Processing and is recorded in both lists, while
                        // HUD Out and HUD Speaker below are destinations only.
                        txEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_PROCESSING_ID, endpointID));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_PROCESSING_ID, endpointID));
                        new ZenteZo.CHUD001HProcessing { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // HUD Out
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_LINE_OUTPUT_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_LINE_OUTPUT_ID, endpointID));
                        new ZenteZo.CHUD001HOutput_Line { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }

                    // HUD Speaker
                    endpointCount = GetEndpointCount(prop.DeviceType, (ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_SPEAKER_ID);
                    for (uint i = 0; i < endpointCount; ++i)
                    {
                        outputstring = string.Empty;
                        endpointID = MyConvert.ToUInt16(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", prop.DID, 1 + i));
                        rxEndpoints.Add(new Tuple<ushort, ushort>((ushort)RmrProtocol_V10.Constants.EBiDirectionalEndpoints.TXRX_HUDDLE_SPEAKER_ID, endpointID));
                        new ZenteZo.CHUD001HSpeaker { ID = endpointID }.GetEPAConfigString(ref outputstring);
                        WriteToFile(fs, outputstring);
                    }
                }
                // Ends the endpoint table with its end marker and passes any failure back through
                // error. The bool that FinishFile returns is not used by this method.
                FinishFile(fs, _EndPointTableEnd, ref error);
            }

            // create Matrix file
            fs = CreateFile(EPPT2RoomRCommon.MyFormat("{0}_Baseline", Kernel.StackSettingsObj.StackName), "_MTCF", _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
            // Created even when the endpoint table could not be. It uses its own header, table
            // start, column header and end marker.
            if (fs != null)
            {
                // One buffer is shared by all pairs and flushed in chunks, so the number of write
                // calls is far smaller than the number of rows.
                outputstring = string.Empty;
                // Crosses every tx pair with every rx pair, outer loop on tx. With 3 tx and 2 rx
                // entries there are 6 candidate rows. If one Processing endpoint sits in both
                // lists, its self-pairing is dropped, leaving 5 rows. The row count grows as the
                // tx count times the rx count.
                foreach (Tuple<ushort, ushort> txEndpoint in txEndpoints)
                {
                    foreach (Tuple<ushort, ushort> rxEndpoint in rxEndpoints)
                    {
                        // Tuple.Equals compares both items by value, so a pair is skipped only
                        // when kind and ID both match. Microphone 1201 to line output 1201 has
                        // different kinds and is kept.
                        if (!txEndpoint.Equals(rxEndpoint))
                        {
                            // Row layout is tx kind, tx ID, rx kind, rx ID, then the fixed fields
                            // 0, "." and ".", ended by Environment.NewLine. For example, kind
                            // values a and b with IDs 1201 and 1301 give "a,1201,b,1301,0,.,.".
                            outputstring += EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},0,.,.{4}", txEndpoint.Item1, txEndpoint.Item2, rxEndpoint.Item1,
                                                                      rxEndpoint.Item2, Environment.NewLine);

                            // Flushes once the buffer exceeds 2048 characters, so each chunk
                            // carries a little more than that. The threshold only decides where
                            // rows are split across writes; the file content stays the same.
                            if (outputstring.Length > 2048)
                            {
                                WriteToFile(fs, outputstring);
                                outputstring = string.Empty;
                            }
                        }
                    }
                }

                // Writes whatever is left after the last flush. The length test avoids an empty
                // write when there were no pairs at all or the final row had just triggered a
                // flush.
                if (outputstring.Length > 0)
                {
                    WriteToFile(fs, outputstring);
                }

                // Ends the matrix file with its end marker; as with the endpoint table, failure
                // reaches the caller only through error.
                FinishFile(fs, _MatrixTableEnd, ref error);
            }

            // Reached whether or not either file could be created.
            return true;
        }

        /// <summary>
        /// Returns how many endpoints of one kind a device type has, read from
        /// _DeviceEndpointCountMapping under the key (device type, kind). An unmapped pair returns
        /// 0, which makes the caller's loop run zero times.
        /// </summary>
        private uint GetEndpointCount(ushort deviceType, ushort endpoint)
        {
            uint endpointCount = 0;
            // deviceType arrives as a ushort and is cast to EDataType so the key matches the
            // mapping's key type. An enum cast in C# does not check that the value is a defined
            // member, so unknown types simply miss the lookup.
            var combinedKey = new Tuple<RmrProtocol_V10.Constants.EDataType, ushort>((RmrProtocol_V10.Constants.EDataType)deviceType, endpoint);
            // Testing for the key first lets unmapped pairs fall through to the initial value of 0
            // instead of reading a missing entry.
            if (_DeviceEndpointCountMapping.ContainsKey(combinedKey))
            {
                endpointCount = _DeviceEndpointCountMapping[combinedKey];
            }

            return endpointCount;
        }

        #endregion INIT

        #region BoxDev

        /// <summary>
        /// Writes one macro file per entry of _Boxdevs, in that collection's enumeration order. It
        /// stops at the first box whose file fails, leaving later boxes unwritten and error as the
        /// failing call set it.
        /// </summary>
        private bool WriteBoxDevsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Starts true so that an empty _Boxdevs counts as success.
            bool status = true;
            foreach (KeyValuePair<uint, ZenteZo.CBoxDev> boxDev in _Boxdevs)
            {
                // The box name is read from _Vtabledevs under the same key as the box, so every
                // box key needs a matching entry there. That name becomes the file name and part
                // of every macro row.
                status = WriteBoxDevToFile(boxDev.Value, _Vtabledevs[boxDev.Key].Name, ref error);
                if (!status)
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Creates a macro file named after the box with no suffix. It writes a sequence of macro
        /// rows, each requested from boxDev by a (group, item) number pair, then finishes the file.
        /// Which rows are included depends on two tests of boxDev.RmrLabel: VoIP devices get extra
        /// rows in groups 1, 9, 10, 15 and 16, and non-huddle devices get group 5. Returns
        /// FinishFile's result, or false with FileCreationFailed when the file cannot be created.
        /// </summary>
        private bool WriteBoxDevToFile(ZenteZo.CBoxDev boxDev, string boxName, ref EPAT2RoomR.EErrorCodes error)
        {
            bool status;
            FileStream fs = CreateFile(boxName, string.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                string outputMacroString = string.Empty;
                // Joins _DevicePrefix and the box name with a comma; a prefix P and box Room1 give
                // "P,Room1". Every GetEPAMacroString call below receives this string.
                string strippedDeviceName = EPPT2RoomRCommon.MyFormat("{0},{1}", _DevicePrefix, boxName);
                // Each row is produced into outputMacroString by GetEPAMacroString and then handed
                // to MassageMacroStringAndWrite, which writes it to fs. The same variable is
                // reused throughout, so each write must follow directly after the call that filled
                // it.
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 2u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 4u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 5u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 6u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 7u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 1u, 8u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);

                // VoIP boxes get one more group-1 row, item 9, placed right after item 8 so that
                // group 1 stays together in the file.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(strippedDeviceName, 1u, 9u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                }

                // Group 5, items 1 to 6, is written for every box that IsHuddleDevice does not
                // report as a huddle device.
                if (!IsHuddleDevice(boxDev.RmrLabel))
                {
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 1u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 2u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 3u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 4u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 5u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 5u, 6u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                }

                // Group 6 and groups 8, 11, 13, 18 and 19 are written for every box, whatever its
                // type.
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 2u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 3u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 4u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 5u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 6u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                // Rows appear in call order, which here is not numeric: item 16 comes before item
                // 8, and there is no item 7. Reordering these calls reorders the file.
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 16u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 6u, 8u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 8u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);

                // Second VoIP-only block, covering group 9 (items 1 to 11) and group 10 (items 1
                // to 5), placed between group 8 and group 11. The VoIP test is evaluated
                // separately for each of the three blocks, always on the same label.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 1u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 2u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 3u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 4u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 5u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 6u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 7u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 8u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 9u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 10u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 9u, 11u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);

                    boxDev.GetEPAMacroString(strippedDeviceName, 10u, 1u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 10u, 2u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 10u, 3u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 10u, 4u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 10u, 5u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                }

                // Groups 11 and 13 hold one row each and sit between the VoIP blocks.
                boxDev.GetEPAMacroString(strippedDeviceName, 11u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 13u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);

                // Third VoIP-only block, covering groups 15 and 16, placed between group 13 and
                // group 18.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 2u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 3u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 4u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 5u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 6u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    // Group 15 is written as items 2 to 6, then 15, 8, 9, 10, and item 1 last;
                    // there is no item 7, and the file keeps this order.
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 15u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 8u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 9u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 10u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 15u, 1u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);

                    boxDev.GetEPAMacroString(strippedDeviceName, 16u, 1u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 16u, 2u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 16u, 4u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    boxDev.GetEPAMacroString(strippedDeviceName, 16u, 5u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                    // Group 16 is written as items 1, 2, 4, 5 and then 3.
                    boxDev.GetEPAMacroString(strippedDeviceName, 16u, 3u, ref outputMacroString);
                    MassageMacroStringAndWrite(outputMacroString, fs);
                }

                // Groups 18 and 19 end every file, after any VoIP rows.
                boxDev.GetEPAMacroString(strippedDeviceName, 18u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 18u, 2u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                boxDev.GetEPAMacroString(strippedDeviceName, 19u, 1u, ref outputMacroString);
                MassageMacroStringAndWrite(outputMacroString, fs);
                // When the file was created, this is the method's only status. The row writes
                // above report nothing back here.
                status = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                // With no stream, no rows are written; the false returned here makes
                // WriteBoxDevsToFile stop before the remaining boxes.
                status = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return status;
        }

        #endregion BoxDev
    }
}
