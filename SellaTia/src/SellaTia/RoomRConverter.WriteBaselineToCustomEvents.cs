/*
 * Generates the text export files for a stack: a baseline endpoint table with its routing matrix,
 * one macro file per box device, one macro file per configuration preset, one matrix file per
 * crosspoint list, and a custom events file. Every writer follows the same sequence. CreateFile
 * writes the header, table start and table header, and a null result means the file could not be
 * made; WriteToFile then adds the rows, and FinishFile closes the file with the table-end marker.
 * The baseline writer collects input and output channel pairs while writing endpoints, then
 * crosses them to build its matrix. Preset macros only reference companion files already on disk,
 * so they must be written after those files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static SellaTia.EPAT2RoomR;
using RmrProtocol_V10;
using Slf;

namespace SellaTia
{
  internal partial class RoomRConverter
  {
    /// <summary>
    /// Writes the endpoint file "&lt;StackName&gt;_Baseline" with _EndPointFileNameSuffix, holding
    /// one row block per endpoint of every device in Kernel.TimpDevicePropObjs. It then writes a
    /// matrix file with the same base name and the "_MTCF" suffix, pairing the collected input
    /// channels with the collected output channels. The method returns true on every path, so a
    /// caller cannot tell from the return value whether either file was written. error is only
    /// changed by the FinishFile calls.
    /// </summary>
    private bool WriteBaselinePropertiesToFile(ref EErrorCodes error)
    {
      // Each entry is (endpoint type, endpoint index), where the type is the number passed to
      // GetEndpointCount for that loop. Types 9, 10, 25 and 26 go into both lists. Types 20, 27,
      // 33 and 34 go into neither.
      var inputChannels = new List<Tuple<ushort, ushort>>();
      var outputChannels = new List<Tuple<ushort, ushort>>();
      // Reused first as the text of a single endpoint and later as the buffer for matrix rows.
      var newFile = string.Empty;
      var index = (ushort) 0;
      // If this file cannot be created, the whole endpoint section is skipped. Both channel lists
      // then stay empty, so the matrix file below gets a header and table end but no rows.
      var endPointfs = CreateFile(E2RCommon.MyFormat("{0}_Baseline", new object[] {Kernel.StackSettingsObj.StackName}), _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
      if (endPointfs != null)
      {
        // Devices are taken in collection order. Within one device, the endpoint types follow the
        // fixed order of the loops below, so all endpoints of one type are listed before those of
        // the next.
        foreach (var tdp in Kernel.TimpDevicePropObjs)
        {
          uint i;
          // GetEndpointCount returns 0 when the device type has no entry for this endpoint type,
          // and the loop body then never runs.
          var endpointCount = GetEndpointCount(tdp.DeviceType, 1);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            // Cleared before each call so the ref argument starts empty for every endpoint.
            newFile = string.Empty;
            // The index is the device DID followed by the 1-based endpoint number padded to at
            // least two digits. DID 3 with i = 0 gives "301", and DID 12 with i = 4 gives "1205".
            // Endpoint numbers of 100 or more take three digits, so the suffix width is not fixed.
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 1 endpoints are recorded only as inputs, so they can appear only on the source
            // side of the matrix.
            inputChannels.Add(new Tuple<ushort, ushort>(1, index));
            var cTimp013Microphone = new ZalviVio.CTIMP013Microphone();
            cTimp013Microphone.ID = index;
            var cTimp013Microphone2 = cTimp013Microphone;
            // The endpoint object, with only its ID set, supplies the text, which is written
            // straight away so nothing is held across endpoints.
            cTimp013Microphone2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          // Each later loop repeats this pattern for another endpoint type number. The loops
          // differ only in the endpoint class and in which channel list, if any, receives the
          // pair.
          endpointCount = GetEndpointCount(tdp.DeviceType, 3);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(3, index));
            var cTimp013Telco_Rx = new ZalviVio.CTIMP013Telco_Rx();
            cTimp013Telco_Rx.ID = index;
            var cTimp013Telco_Rx2 = cTimp013Telco_Rx;
            cTimp013Telco_Rx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 4);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 4 endpoints are recorded only as outputs, so they can appear only on the
            // destination side of the matrix.
            outputChannels.Add(new Tuple<ushort, ushort>(4, index));
            var cTimp013Telco_Tx = new ZalviVio.CTIMP013Telco_Tx();
            cTimp013Telco_Tx.ID = index;
            var cTimp013Telco_Tx2 = cTimp013Telco_Tx;
            cTimp013Telco_Tx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 5);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(5, index));
            var cTimp014VoIP_Rx = new ZalviVio.CTIMP014VoIP_Rx();
            cTimp014VoIP_Rx.ID = index;
            var cTimp014VoIP_Rx2 = cTimp014VoIP_Rx;
            cTimp014VoIP_Rx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 6);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(6, index));
            var cTimp014VoIP_Tx = new ZalviVio.CTIMP014VoIP_Tx();
            cTimp014VoIP_Tx.ID = index;
            var cTimp014VoIP_Tx2 = cTimp014VoIP_Tx;
            cTimp014VoIP_Tx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 7);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(7, index));
            var cTimp013Output_Line = new ZalviVio.CTIMP013Output_Line();
            cTimp013Output_Line.ID = index;
            var cTimp013Output_Line2 = cTimp013Output_Line;
            cTimp013Output_Line2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 8);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(8, index));
            var cTimp017Speaker = new ZalviVio.CTIMP017Speaker();
            cTimp017Speaker.ID = index;
            var cTimp017Speaker2 = cTimp017Speaker;
            cTimp017Speaker2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 9);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 9 endpoints are added to both lists, so each of them appears among the sources
            // and among the destinations of the matrix.
            inputChannels.Add(new Tuple<ushort, ushort>(9, index));
            outputChannels.Add(new Tuple<ushort, ushort>(9, index));
            var cTimp013Processing = new ZalviVio.CTIMP013Processing();
            cTimp013Processing.ID = index;
            var cTimp013Processing2 = cTimp013Processing;
            cTimp013Processing2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 10);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 10 endpoints, like type 9, are added on both sides of the matrix.
            inputChannels.Add(new Tuple<ushort, ushort>(10, index));
            outputChannels.Add(new Tuple<ushort, ushort>(10, index));
            var cTimp013Fader = new ZalviVio.CTIMP013Fader();
            cTimp013Fader.ID = index;
            var cTimp013Fader2 = cTimp013Fader;
            cTimp013Fader2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 13);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(13, index));
            var cTimp013Beamforming_Mic = new ZalviVio.CTIMP013Beamforming_Mic();
            cTimp013Beamforming_Mic.ID = index;
            var cTimp013Beamforming_Mic2 = cTimp013Beamforming_Mic;
            cTimp013Beamforming_Mic2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 14);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(14, index));
            var cTimp013USB_Rx = new ZalviVio.CTIMP013USB_Rx();
            cTimp013USB_Rx.ID = index;
            var cTimp013USB_Rx2 = cTimp013USB_Rx;
            cTimp013USB_Rx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 15);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(15, index));
            var cTimp013USB_Tx = new ZalviVio.CTIMP013USB_Tx();
            cTimp013USB_Tx.ID = index;
            var cTimp013USB_Tx2 = cTimp013USB_Tx;
            cTimp013USB_Tx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 16);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(16, index));
            var cTimp013Virtual_Reference = new ZalviVio.CTIMP013Virtual_Reference();
            cTimp013Virtual_Reference.ID = index;
            var cTimp013Virtual_Reference2 = cTimp013Virtual_Reference;
            cTimp013Virtual_Reference2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 17);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(17, index));
            var cTimp013AEC_Reference = new ZalviVio.CTIMP013AEC_Reference();
            cTimp013AEC_Reference.ID = index;
            var cTimp013AEC_Reference2 = cTimp013AEC_Reference;
            cTimp013AEC_Reference2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 18);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(18, index));
            var cTimp013PLink_In = new ZalviVio.CTIMP013PLink_In();
            cTimp013PLink_In.ID = index;
            var cTimp013PLink_In2 = cTimp013PLink_In;
            cTimp013PLink_In2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 19);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(19, index));
            var cTimp013PLink_Out = new ZalviVio.CTIMP013PLink_Out();
            cTimp013PLink_Out.ID = index;
            var cTimp013PLink_Out2 = cTimp013PLink_Out;
            cTimp013PLink_Out2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 20);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 20 endpoints get an endpoint row but add no channel pair, so they take no part
            // in the matrix.
            var cTimp014User_Agent = new ZalviVio.CTIMP014User_Agent();
            cTimp014User_Agent.ID = index;
            var cTimp014User_Agent2 = cTimp014User_Agent;
            cTimp014User_Agent2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 23);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(23, index));
            var cTimp013PLinkReference = new ZalviVio.CTIMP013PLinkReference();
            cTimp013PLinkReference.ID = index;
            var cTimp013PLinkReference2 = cTimp013PLinkReference;
            cTimp013PLinkReference2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 24);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(24, index));
            var cTimp018SRMicrophone = new ZalviVio.CTIMP018SRMicrophone();
            cTimp018SRMicrophone.ID = index;
            var cTimp018SRMicrophone2 = cTimp018SRMicrophone;
            cTimp018SRMicrophone2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 25);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Types 25 and 26 are added to both lists, like types 9 and 10.
            inputChannels.Add(new Tuple<ushort, ushort>(25, index));
            outputChannels.Add(new Tuple<ushort, ushort>(25, index));
            var cTimp013Dante_Rx = new ZalviVio.CTIMP013Dante_Rx();
            cTimp013Dante_Rx.ID = index;
            var cTimp013Dante_Rx2 = cTimp013Dante_Rx;
            cTimp013Dante_Rx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 26);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(26, index));
            outputChannels.Add(new Tuple<ushort, ushort>(26, index));
            var cTimp013Dante_Tx = new ZalviVio.CTIMP013Dante_Tx();
            cTimp013Dante_Tx.ID = index;
            var cTimp013Dante_Tx2 = cTimp013Dante_Tx;
            cTimp013Dante_Tx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 27);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Type 27 endpoints, like type 20, are written without adding a channel pair.
            var cTimp014SFB_User_Agent = new ZalviVio.CTIMP014SFB_User_Agent();
            cTimp014SFB_User_Agent.ID = index;
            var cTimp014SFB_User_Agent2 = cTimp014SFB_User_Agent;
            cTimp014SFB_User_Agent2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 28);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(28, index));
            var cTimp013D20Microphone = new ZalviVio.CTIMP013D20Microphone();
            cTimp013D20Microphone.ID = index;
            var cTimp013D20Microphone2 = cTimp013D20Microphone;
            cTimp013D20Microphone2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 29);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            inputChannels.Add(new Tuple<ushort, ushort>(29, index));
            var cTimp013USB_Exp_Rx = new ZalviVio.CTIMP013USB_Exp_Rx();
            cTimp013USB_Exp_Rx.ID = index;
            var cTimp013USB_Exp_Rx2 = cTimp013USB_Exp_Rx;
            cTimp013USB_Exp_Rx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 30);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            outputChannels.Add(new Tuple<ushort, ushort>(30, index));
            var cTimp013USB_Exp_Tx = new ZalviVio.CTIMP013USB_Exp_Tx();
            cTimp013USB_Exp_Tx.ID = index;
            var cTimp013USB_Exp_Tx2 = cTimp013USB_Exp_Tx;
            cTimp013USB_Exp_Tx2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 33);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            // Types 33 and 34 are also written without adding a channel pair.
            var cTimp013D20Microphone_Exp = new ZalviVio.CTIMP013D20Microphone_Exp();
            cTimp013D20Microphone_Exp.ID = index;
            var cTimp013D20Microphone_Exp2 = cTimp013D20Microphone_Exp;
            cTimp013D20Microphone_Exp2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
          endpointCount = GetEndpointCount(tdp.DeviceType, 34);
          for (i = 0U; i < endpointCount; i += 1U)
          {
            newFile = string.Empty;
            index = MyConvert.ToUInt16(E2RCommon.MyFormat("{0}{1,2:D2}", new object[] {tdp.DID, i + 1U}));
            var cTimp013USB_Exp = new ZalviVio.CTIMP013USB_Exp();
            cTimp013USB_Exp.ID = index;
            var cTimp013USB_Exp2 = cTimp013USB_Exp;
            cTimp013USB_Exp2.GetEPAConfigString(ref newFile);
            WriteToFile(endPointfs, newFile, false);
          }
        }
        // Closes the endpoint table before the matrix file is opened under the same base name.
        FinishFile(endPointfs, _EndPointTableEnd, ref error);
      }
      // Reuses the endpoint stream variable for the matrix file, which uses the matrix header and
      // table markers and the "_MTCF" suffix.
      endPointfs = CreateFile(E2RCommon.MyFormat("{0}_Baseline", new object[] {Kernel.StackSettingsObj.StackName}), "_MTCF", _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
      if (endPointfs == null)
      {
        // A null stream ends the method here with true and leaves error as it was.
        return true;
      }
      // From here on, newFile is a buffer that can hold many matrix rows.
      newFile = string.Empty;
      // Outer loop over inputs and inner loop over outputs. Rows are therefore grouped by input in
      // collection order, and the file can hold up to inputs × outputs rows (for example 12 for 4
      // inputs and 3 outputs).
      foreach (var tuple in inputChannels)
      {
        foreach (var tuple2 in outputChannels)
        {
          if (tuple != tuple2)
          {
            // Each row is input type, input index, output type, output index, then the fixed
            // fields 0, "." and ".". For example, input (1, 301) with output (4, 302) gives
            // "1,301,4,302,0,.,." followed by Environment.NewLine.
            newFile = newFile + E2RCommon.MyFormat("{0},{1},{2},{3},0,.,.{4}", new object[]
            {
              tuple.Item1,
              tuple.Item2,
              tuple2.Item1,
              tuple2.Item2,
              Environment.NewLine
            });
            // Rows are buffered and flushed once the buffer passes 2048 characters, which keeps
            // repeated string concatenation bounded. A single write can be a little over 2048
            // characters, because the check runs after a row is appended.
            if (newFile.Length > 2048)
            {
              WriteToFile(endPointfs, newFile, false);
              newFile = string.Empty;
            }
          }
        }
      }
      // Writes what is left below the threshold. This is skipped when the buffer is empty, for
      // example when there were no pairs.
      if (newFile.Length > 0)
      {
        WriteToFile(endPointfs, newFile, false);
      }
      FinishFile(endPointfs, _MatrixTableEnd, ref error);
      return true;
    }

    /// <summary>
    /// Returns how many endpoints of the given endpoint type a device type has, read from
    /// _DeviceEndpointCountMapping. The key is (device type cast to Constants.EDataType, endpoint
    /// type). Tuple overrides Equals and GetHashCode to compare its items, so a freshly built key
    /// can match a stored entry. A missing key yields 0 instead of an exception, which lets the
    /// baseline loops skip endpoint types a device lacks.
    /// </summary>
    private uint GetEndpointCount(ushort deviceType, ushort endpoint)
    {
      var result = 0U;
      var key = new Tuple<Constants.EDataType, ushort>((Constants.EDataType) deviceType, endpoint);
      if (_DeviceEndpointCountMapping.ContainsKey(key))
      {
        result = _DeviceEndpointCountMapping[key];
      }
      return result;
    }

    /// <summary>
    /// Writes one macro file per entry of _Boxdevs, named after the Name of the _Vtabledevs entry
    /// with the same key. It stops at the first box whose file fails and returns false, leaving
    /// later boxes unwritten. With no boxes it returns true.
    /// </summary>
    private bool WriteBoxDevsToFile(ref EErrorCodes error)
    {
      var num = true;
      foreach (var keyValuePair in _Boxdevs)
      {
        num = WriteBoxDevToFile(keyValuePair.Key, keyValuePair.Value, _Vtabledevs[keyValuePair.Key].Name, ref error);
        if (!num)
        {
          break;
        }
      }
      return num;
    }

    /// <summary>
    /// Writes a macro file named after the box, with no suffix. Each (first, second) number pair
    /// passed to GetEPAMacroString produces text that goes through MassageMacroStringAndWrite
    /// before reaching the stream. The call order fixes the row order in the file. It returns the
    /// FinishFile result, or false with FileCreationFailed when the file cannot be created.
    /// </summary>
    private bool WriteBoxDevToFile(uint typeId, ZalviVio.CBoxDev boxDev, string boxName, ref EErrorCodes error)
    {
      var result = true;
      var fileStream = CreateFile(boxName, string.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);
      if (fileStream != null)
      {
        var repl = string.Empty;
        // These are the leading fields handed to every macro request: the device prefix, a comma
        // and the box name, for example "<prefix>,Box1".
        var text = E2RCommon.MyFormat("{0},{1}", new object[] {_DevicePrefix, boxName});
        // repl is shared by all calls, and each call's text is written before the next call runs.
        boxDev.GetEPAMacroString(text, 1U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 6U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 7U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 8U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 1U, 9U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 5U, 6U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 6U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 7U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 6U, 8U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        // The 7,1 to 7,8 requests are made only when the unit model counts as a Dante device, so
        // non-Dante boxes have no rows for them.
        if (IsDanteDevice(boxDev.BoxDevUNIT.BoxDevUNIT_UNIT_MODEL))
        {
          boxDev.GetEPAMacroString(text, 7U, 1U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 2U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 3U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 4U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 5U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 6U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 7U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
          boxDev.GetEPAMacroString(text, 7U, 8U, ref repl);
          MassageMacroStringAndWrite(repl, fileStream);
        }
        // Pairs 8,1 through 19,1 are requested for every box, whatever its model.
        boxDev.GetEPAMacroString(text, 8U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 6U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 7U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 8U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 9U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 10U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 9U, 11U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 10U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 10U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 10U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 10U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 10U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 11U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 13U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 6U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 7U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 8U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 9U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 15U, 10U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        // Pair 15,1 is requested after 15,10, so its rows follow those of 15,2 to 15,10 in the
        // file.
        boxDev.GetEPAMacroString(text, 15U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 16U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 16U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 16U, 4U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 16U, 5U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        // Pair 16,3 is requested after 16,5, so its rows come last in the 16 group.
        boxDev.GetEPAMacroString(text, 16U, 3U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 18U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 18U, 2U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        boxDev.GetEPAMacroString(text, 19U, 1U, ref repl);
        MassageMacroStringAndWrite(repl, fileStream);
        // The result for this box comes from closing its macro table.
        result = FinishFile(fileStream, _MacroTableEnd, ref error);
      }
      else
      {
        result = false;
        // Reports the failure to WriteBoxDevsToFile, which then stops at this box.
        error = EErrorCodes.FileCreationFailed;
      }
      return result;
    }

    /// <summary>
    /// Writes one macro file per configuration preset key except "live". Each file lists the
    /// companion files of that preset that already exist in _DestinationDirectory. Because the
    /// check looks on disk, the endpoint, matrix, GPIO and GGCF files must be written before this
    /// runs, or their rows are left out. It stops at the first preset that fails and returns false.
    /// With no keys, or only "live", it returns true.
    /// </summary>
    private bool WriteConfigPresetMacros(ref EErrorCodes error)
    {
      var num = true;
      foreach (var text in GetConfigPresetKeys())
      {
        // "live" gets no preset macro file, and it cannot cause a failure.
        if (!(text == "live"))
        {
          var fileStream = CreateFile(text, string.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);
          if (fileStream != null)
          {
            // For key "A" the four checks look for "A" + _EndPointFileNameSuffix, "A_MTCF", "A" +
            // _GpioFileNameSuffix and "A_GGCF.txt", in that order. This is also the row order, and
            // a preset with none of them gets a file with only header and table end.
            if (File.Exists(Path.Combine(_DestinationDirectory, E2RCommon.MyFormat("{0}{1}", new object[] {text, _EndPointFileNameSuffix}))))
            {
              // The row has the form "<endpoint prefix>,A<suffix>", pointing at the preset's
              // endpoint file.
              WriteToFile(fileStream, E2RCommon.MyFormat("{0},{1}{2}", new object[] {_EndPointFilePrefix, text, _EndPointFileNameSuffix}), true);
            }
            if (File.Exists(Path.Combine(_DestinationDirectory, E2RCommon.MyFormat("{0}_{1}", new object[] {text, "MTCF"}))))
            {
              // For key "A" the row is "MTCF,A_MTCF".
              WriteToFile(fileStream, E2RCommon.MyFormat("{0},{1}_{2}", new object[] {"MTCF", text, "MTCF"}), true);
            }
            if (File.Exists(Path.Combine(_DestinationDirectory, text + _GpioFileNameSuffix)))
            {
              // The GPIO row uses the macro file prefix rather than the endpoint prefix.
              WriteToFile(fileStream, E2RCommon.MyFormat("{0},{1}{2}", new object[] {_MacroFilePrefix, text, _GpioFileNameSuffix}), true);
            }
            if (File.Exists(Path.Combine(_DestinationDirectory, text + "_GGCF.txt")))
            {
              // For key "A" the row is "GGCF,A_GGCF.txt".
              WriteToFile(fileStream, E2RCommon.MyFormat("GGCF,{0}_GGCF{1}", new object[] {text, ".txt"}), true);
            }
            // The result of closing this preset's file decides whether the loop continues.
            num = FinishFile(fileStream, _MacroTableEnd, ref error);
          }
          else
          {
            num = false;
            error = EErrorCodes.FileCreationFailed;
          }
          if (!num)
          {
            break;
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Writes one crosspoint list to a matrix file named after the list with the "_MTCF" suffix,
    /// one row per CMTX in list order. Rows are buffered and flushed once the buffer passes 1024
    /// characters, and any remainder is written at the end. An empty list still produces a file
    /// with header and table end. It returns false with FileCreationFailed when the file cannot be
    /// created.
    /// </summary>
    private bool WriteCrosspointListToFile(string name, List<ZalviVio.CMTX> list, ref EErrorCodes error)
    {
      var result = true;
      var fileStream = CreateFile(name, "_MTCF", _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
      if (fileStream != null)
      {
        var text = string.Empty;
        foreach (var mtx in list)
        {
          text += GetEPAMatrixString(mtx);
          // The check runs after appending, so a single write can be a little over 1024
          // characters.
          if (text.Length > 1024)
          {
            WriteToFile(fileStream, text, false);
            text = string.Empty;
          }
        }
        if (text.Length > 0)
        {
          WriteToFile(fileStream, text, false);
        }
        result = FinishFile(fileStream, _MatrixTableEnd, ref error);
      }
      else
      {
        result = false;
        error = EErrorCodes.FileCreationFailed;
      }
      return result;
    }

    /// <summary>
    /// Builds one matrix row from MTX_EPTI, MTX_EPNI, MTX_EPTO, MTX_EPNO, MTX_CPE, MTX_CPAT and
    /// MTX_CPAV, comma separated and ended by a fixed "\r\n" instead of Environment.NewLine. For
    /// example, the values 1, 301, 4, 302, 1, 0, 0 give "1,301,4,302,1,0,0\r\n". The first two
    /// pairs are formatted with their own trailing commas, which is why the outer format adds none
    /// after them.
    /// </summary>
    private string GetEPAMatrixString(ZalviVio.CMTX eobj)
    {
      var inputFields = E2RCommon.MyFormat("{0},{1},", new object[] {eobj.MTX_EPTI, eobj.MTX_EPNI});
      var outputFields = E2RCommon.MyFormat("{0},{1},", new object[] {eobj.MTX_EPTO, eobj.MTX_EPNO});
      return E2RCommon.MyFormat("{0}{1}{2},{3},{4}\r\n", new object[] {inputFields, outputFields, eobj.MTX_CPE, eobj.MTX_CPAT, eobj.MTX_CPAV});
    }

    /// <summary>
    /// Writes one matrix file per entry of E2RCommon._Crosspoints, using the key as the file name.
    /// It stops at the first list that fails and returns false. An empty dictionary returns true.
    /// </summary>
    private bool WriteCrosspointsToFile(ref EErrorCodes error)
    {
      var num = true;
      foreach (var keyValuePair in E2RCommon._Crosspoints)
      {
        num = WriteCrosspointListToFile(keyValuePair.Key, keyValuePair.Value, ref error);
        if (!num)
        {
          break;
        }
      }
      return num;
    }

    /// <summary>
    /// Writes the separator between the two tables of the custom events file: the end of the event
    /// table, then the start and header of the destination table. Each template is formatted with
    /// Environment.NewLine as argument {0}. It must run after the event rows and before the
    /// destination text, or the tables will be mis-nested.
    /// </summary>
    private void WriteCustomEventMiddleFile(FileStream fs)
    {
      WriteToFile(fs, E2RCommon.MyFormat(_CustomEventsEventTableEnd, new object[] {Environment.NewLine}), false);
      WriteToFile(fs, E2RCommon.MyFormat(_CustomEventsDestinationTableStart, new object[] {Environment.NewLine}), false);
      WriteToFile(fs, E2RCommon.MyFormat(_CustomEventsDestinationTableHeader, new object[] {Environment.NewLine}), false);
    }

    /// <summary>
    /// Writes the custom events file, named by _CustomEventsFileName with ".txt". The file holds an
    /// event table with the rows from _CustomEvents, then a destination table holding
    /// _CustomEventDestination, and it is closed with the destination table end. The file header
    /// argument is empty, so the file starts directly with the event table start and header. The
    /// return value is always the FinishFile result.
    /// </summary>
    private bool WriteCustomEvents(ref EErrorCodes error)
    {
      var fileStream = CreateFile(_CustomEventsFileName, ".txt", string.Empty, _CustomEventsEventTableStart, _CustomEventsEventTableHeader);
      if (fileStream != null)
      {
        foreach (var text in _CustomEvents)
        {
          // Rows containing ",," have an empty field and are left out. All others are written in
          // list order.
          if (!text.Contains(",,"))
          {
            WriteToFile(fileStream, text, false);
          }
        }
        WriteCustomEventMiddleFile(fileStream);
        // The destination text is written as one block.
        WriteToFile(fileStream, _CustomEventDestination, false);
      }
      else
      {
        // error is set here, but FinishFile below is still called and supplies the return value.
        error = EErrorCodes.FileCreationFailed;
      }
      return FinishFile(fileStream, _CustomEventsDestinationTableEnd, ref error);
    }
  }
}
