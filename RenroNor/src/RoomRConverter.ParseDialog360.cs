/*
 * Converts Dialog360 beam microphones and Dialog360 speaker outputs into HUD002 records and files
 * each list per configuration, replacing an earlier list only when at least one item converted.
 * Each item's did comes from its model, its serial number from its parent and its sepn from
 * VTable, and these give it channel numbers from per-did plink counters. Microphones take both an
 * input slot from _PLinkUpMapping and an output slot from _PLinkDownMapping, while speakers take
 * only an output slot. Every output slot then gets a glink at the HUD002_OUTPUT level from the
 * _GLinkIndex counter, which the CTH speaker and Dante output parsers also advance, and each
 * record becomes a one-item group under its channel name.
 */
using System;
using System.Collections.Generic;
using static Common.Utahsystem;
using DaldaVan;
using System.Reflection;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;
using LogLevel = Slf.LogLevel;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns true on every path. A microphone that throws sets error to
        /// PartialConversionFailed and is skipped, but any mapping entries already added for it are
        /// kept.
        /// </summary>
        private bool ParseDialog360Microphones(string configName, CDialog360Microphone[] d360mics, ref EErrorCodes error)
        {
            bool ret = true;
            List<CHUD002Dialog360_Bma> bmas = new List<CHUD002Dialog360_Bma>();
            foreach (CDialog360Microphone mic in d360mics)
            {
                try
                {
                    uint did = EPPT2RoomRCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel);
                    string sn = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(mic.LocationID, sn, Kernel, VTable);
                    // A sepn of 0 is treated as a failure to generate one and passed on at
                    // LogLevel.Fatal, unlike the Info-level messages for new mappings.
                    if (sepn == 0)
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"could not generate the sepn for {mic.ChannelName}", LogLevel.Fatal);
                    }
                    // Both tuples hold the same values but index separate maps with separate
                    // per-did counters. With did 2, an up counter of 4 and a down counter of 1,
                    // the microphone gets input channel 4 and output channel 1, and the counters
                    // move to 5 and 2.
                    Tuple<uint, ushort, ushort> ptUpTuple = new Tuple<uint, ushort, ushort>(did, (ushort)EPluginType.CHUD002DIALOG360_BMA, sepn);
                    Tuple<uint, ushort, ushort> ptDownTuple = new Tuple<uint, ushort, ushort>(did, (ushort)EPluginType.CHUD002DIALOG360_BMA, sepn);
                    if (!_PLinkUpMapping.ContainsKey(ptUpTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding plink up {ptUpTuple} with value {_PlinkUpIndex[(int)did]} for {mic.ChannelName}", LogLevel.Info);
                        _PLinkUpMapping.Add(ptUpTuple, _PlinkUpIndex[(int)did]++);
                    }
                    if (!_PLinkDownMapping.ContainsKey(ptDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding plink down {ptDownTuple} with value {_PlinkDownIndex[(int)did]} for {mic.ChannelName}", LogLevel.Info);
                        _PLinkDownMapping.Add(ptDownTuple, _PlinkDownIndex[(int)did]++);
                    }
                    CHUD002Dialog360_Bma bma = new CHUD002Dialog360_Bma { ID = sepn };
                    bma.HUD002Dialog360_BmaEXP.HUD002Dialog360_BmaEXP_EXP_SN = sn;
                    bma.HUD002Dialog360_BmaINPUT_CHANNEL.HUD002Dialog360_BmaINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[ptUpTuple]);
                    bma.HUD002Dialog360_BmaOUTPUT_CHANNEL.HUD002Dialog360_BmaOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[ptDownTuple]);
                    // Unlike the speaker path, the copy also receives a locate timeout looked up
                    // from the microphone's parent.
                    CopyRoomRToEPA(mic, ref bma, sn, GetLocateTimeoutFromParent(mic, sn));
                    bmas.Add(bma);
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>(
                        (ushort)EGLinkLevels.HUD002_OUTPUT,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, _PLinkDownMapping[ptDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {mic.ChannelName}", LogLevel.Info);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }
                    List<object> bmaGroup = new List<object>(1) { bma };
                    if (!_Groups.ContainsKey(mic.ChannelName))
                    {
                        _Groups.Add(mic.ChannelName, bmaGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (bmas.Count > 0)
            {
                // clear the morpheus bmas if they exist
                if (E2RCommon._Dialog360Mics.ContainsKey(configName))
                {
                    E2RCommon._Dialog360Mics.Remove(configName);
                }
                E2RCommon._Dialog360Mics.Add(configName, bmas);
            }
            return ret;
        }
        /// <summary>
        /// Follows the same flow as the CTH speaker parser, but the plink-down tuple is keyed with
        /// the Dialog360 speaker plugin type instead of the microphone type. Returns true on every
        /// path.
        /// </summary>
        private bool ParseDialog360Speakers(string configName, CDialog360SpeakerOutput[] speakers, ref EErrorCodes error)
        {
            bool ret = true;
            List<CHUD002Dialog360_Speaker> morpheusSpeakers = new List<CHUD002Dialog360_Speaker>();
            foreach (CDialog360SpeakerOutput speaker in speakers)
            {
                try
                {
                    uint did = EPPT2RoomRCommon.GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, Kernel);
                    string sn = E2RCommon.GetSerialNumberFromParent(speaker.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(speaker.LocationID, sn, Kernel, VTable);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(did, (ushort)EPluginType.CHUD002DIALOG360_SPEAKER, sepn);
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[(int)did]} for {speaker.ChannelName}", LogLevel.Info);
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[(int)did]++);
                    }
                    CHUD002Dialog360_Speaker morpheusSpeaker = new CHUD002Dialog360_Speaker { ID = sepn, RmrLabel = speaker.ChannelName };
                    morpheusSpeaker.HUD002Dialog360_SpeakerEXP.HUD002Dialog360_SpeakerEXP_EXP_SN = sn;
                    morpheusSpeaker.HUD002Dialog360_SpeakerOUTPUT_CHANNEL.HUD002Dialog360_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER =
                        MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);
                    CopyRoomRToEPA(speaker, ref morpheusSpeaker, sn);
                    morpheusSpeakers.Add(morpheusSpeaker);
                    // create the glink
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>(
                        (ushort)EGLinkLevels.HUD002_OUTPUT,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {speaker.ChannelName}", LogLevel.Info);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }
                    List<object> speakerGroup = new List<object>(1) { morpheusSpeaker };
                    if (!_Groups.ContainsKey(speaker.ChannelName))
                    {
                        // As elsewhere, the first group under a channel name wins. If a microphone
                        // and a speaker share a name, only the one parsed first is kept in
                        // _Groups.
                        _Groups.Add(speaker.ChannelName, speakerGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (morpheusSpeakers.Count > 0)
            {
                // clear the morpheusSpeakers if they exist
                if (E2RCommon._Dialog360Speakers.ContainsKey(configName))
                {
                    E2RCommon._Dialog360Speakers.Remove(configName);
                }
                E2RCommon._Dialog360Speakers.Add(configName, morpheusSpeakers);
            }
            return ret;
        }
    }
}
