/*
 * Converts each CTH speaker output into a beamforming speaker record with a serial number, a sepn
 * and an output channel number taken from a per-did counter of plink-down slots. Each new slot
 * also gets a glink index at the HUD002_OUTPUT level, and the speaker is registered as a one-item
 * group under its channel name. The finished list replaces any earlier list in
 * E2RCommon._CTHSpeakers for the same configuration, but only when at least one speaker converted.
 */
using System;
using System.Collections.Generic;
using DaldaVan;
using static Common.Utahsystem;
using System.Media;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;
using LogLevel = Slf.LogLevel;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns true on every path. A speaker that throws sets error to PartialConversionFailed
        /// and is skipped, while any mapping entries added for it before the throw stay in place.
        /// </summary>
        private bool ParseCTHSpeakers(string configName, CCTHSpeakerOutput[] speakers, ref EErrorCodes error)
        {
            bool ret = true;
            List<CHUD001CTH_Beamforming_Speaker> beamformingSpeakers = new List<CHUD001CTH_Beamforming_Speaker>();
            foreach (CCTHSpeakerOutput speaker in speakers)
            {
                try
                {
                    uint did = EPPT2RoomRCommon.GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, Kernel);
                    string sn = E2RCommon.GetSerialNumberFromParent(speaker.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(speaker.LocationID, sn, Kernel, VTable);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(did, (ushort)EPluginType.CTH_SPEAKER, sepn);
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTSpeakers", $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[(int)did]} for {speaker.ChannelName}", LogLevel.Info);
                        // The current counter value is stored and then the counter advances. With
                        // _PlinkDownIndex[3] at 5, this speaker gets slot 5 and the next new
                        // speaker of did 3 gets 6. A tuple seen before keeps its first slot.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[(int)did]++);
                    }
                    CHUD001CTH_Beamforming_Speaker beamformingSpeaker = new CHUD001CTH_Beamforming_Speaker { ID = sepn, RmrLabel = speaker.ChannelName };
                    beamformingSpeaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = sn;
                    beamformingSpeaker.HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL.HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER =
                        MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);
                    CopyRoomRToEPA(speaker, ref beamformingSpeaker, sn);
                    beamformingSpeakers.Add(beamformingSpeaker);
                    // create the glink
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>(
                        (ushort)EGLinkLevels.HUD002_OUTPUT,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(did, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHSpeakers", $"adding glink {_GLinkIndex} for {speaker.ChannelName}", LogLevel.Info);
                        // _GLinkIndex is shared with the Dante output and Dialog360 parsers, so
                        // indexes keep counting up in the order those methods run.
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }
                    List<object> speakerGroup = new List<object>(1) { beamformingSpeaker };
                    if (!_Groups.ContainsKey(speaker.ChannelName))
                    {
                        // The first record added under a name wins. A later speaker with the same
                        // channel name still goes into the list but not into _Groups.
                        _Groups.Add(speaker.ChannelName, speakerGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (beamformingSpeakers.Count > 0)
            {
                // clear the speakers first if they exist
                if (E2RCommon._CTHSpeakers.ContainsKey(configName))
                {
                    E2RCommon._CTHSpeakers.Remove(configName);
                }
                E2RCommon._CTHSpeakers.Add(configName, beamformingSpeakers);
            }
            return ret;
        }
    }
}
