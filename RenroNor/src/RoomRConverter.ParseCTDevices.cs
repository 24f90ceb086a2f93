/*
 * Converts RoomR device descriptions into EnhancementPoint records for several
 * beamforming-microphone, speaker and voice-lift families, then patches those records with
 * per-device properties. For each item, the list-building Parse methods resolve a firmware device
 * id, a serial number and a sepn. They draw channel numbers from the shared plink up/down mappings
 * and per-device counters, register a glink where applicable, record the first item per channel
 * name in _Groups, and store the finished list under the config name in a static E2RCommon
 * dictionary. The DeviceProps methods then walk those stored lists and update matching entries in
 * place, so they find nothing unless the lists were stored first. Because counters advance as new
 * keys appear, the call order decides which channel numbers each device receives.
 */
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DaldaVan;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Private Methods

        /// <summary>
        /// Applies each props entry's locate timeout to every stored CT beamforming mic whose level
        /// label equals the entry's Name, across all configs in
        /// E2RCommon._CTBeamFormingMicrophones. Each match is updated through CopyRoomRToEPA and
        /// assigned back into the List held by that static dictionary, so later readers of the
        /// dictionary see the change. A Name that matches nothing changes nothing, and an empty
        /// array leaves everything untouched. ret is never changed, so a normal return is always
        /// true.
        /// </summary>
        private bool ParseCTBeamForm2DeviceProps(CCTBeamForm2DeviceProps[] cTBeamForm2DeviceProps)
        {
            bool ret = true;

            var enhancementPoint = new Dictionary<string, List<CTIMP013CT_Beamforming_Mic>>();

            foreach (var cTBeam2DeviceProps in cTBeamForm2DeviceProps)
            {
                foreach(var kvp in E2RCommon._CTBeamFormingMicrophones)
                {
                    var configName = kvp.Key;
                    var cTBeamformingMic = kvp.Value;

                    // An index loop is used because the updated element has to be stored back into
                    // the list at position m after CopyRoomRToEPA has changed the local copy
                    // through ref.
                    for (int m = 0; m < cTBeamformingMic.Count; m++)
                    {
                        CTIMP013CT_Beamforming_Mic micro = cTBeamformingMic[m];
                        // Matching is exact, case-sensitive string equality. Every match in every
                        // config is updated, so the same label stored under two config names
                        // changes in both.
                        if (cTBeam2DeviceProps.Name == micro.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL)
                        {
                            E2RCommon.GetSerialNumberFromParent(cTBeam2DeviceProps.LocationID, Kernel);
                            // LocateTimeout is narrowed with a byte cast. If it is a wider integer
                            // type, the default unchecked context keeps only the low 8 bits, so
                            // 300 would become 44.
                            CopyRoomRToEPA(ref micro, (byte)cTBeam2DeviceProps.LocateTimeout);
                            // Assigning back places the updated record in the list object owned by
                            // E2RCommon._CTBeamFormingMicrophones, not in a private copy.
                            cTBeamformingMic[m] = micro;
                        }
                    }

                    // Remove followed by Add points the entry at the current list without the
                    // ArgumentException that Dictionary.Add throws on a duplicate key. Because
                    // every outer iteration revisits every config, the entry is replaced once per
                    // props item.
                    if (enhancementPoint.ContainsKey(configName))
                    {
                        enhancementPoint.Remove(configName);
                    }
                    enhancementPoint.Add(configName, cTBeamformingMic);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same matching pass as ParseCTBeamForm2DeviceProps, but over the Dialog360 BMA lists in
        /// E2RCommon._Dialog360Mics, whose labels are compared against CDialog360MicDeviceProps
        /// names. Matched records take the byte-cast locate timeout through CopyRoomRToEPA and are
        /// written back into the shared list.
        /// </summary>
        private bool ParseDialog360MicDeviceProps(CDialog360MicDeviceProps[] cTBeamForm2DeviceProps)
        {
            bool ret = true;

            var enhancementPoint = new Dictionary<string, List<CHUD002Dialog360_Bma>>();

            foreach (var cThdBeam2DeviceProps in cTBeamForm2DeviceProps)
            {
                foreach (var kvp in E2RCommon._Dialog360Mics)
                {
                    var configName = kvp.Key;
                    var hUD002Dialog360_Bmas = kvp.Value;

                    for (int m = 0; m < hUD002Dialog360_Bmas.Count; m++)
                    {
                        var micro = hUD002Dialog360_Bmas[m];
                        // Only records whose level label equals the props Name are touched; the
                        // rest of each list stays exactly as stored.
                        if (cThdBeam2DeviceProps.Name == micro.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_LABEL)
                        {
                            var serNum = E2RCommon.GetSerialNumberFromParent(cThdBeam2DeviceProps.LocationID, Kernel);
                            CopyRoomRToEPA(ref micro, (byte)cThdBeam2DeviceProps.LocateTimeout);
                            // Storing micro back at index m makes the change visible through
                            // E2RCommon._Dialog360Mics.
                            hUD002Dialog360_Bmas[m] = micro;
                        }
                    }

                    // Remove then Add keeps one entry per config name even though the outer loop
                    // visits every config once per props item.
                    if (enhancementPoint.ContainsKey(configName))
                    {
                        enhancementPoint.Remove(configName);
                    }
                    enhancementPoint.Add(configName, hUD002Dialog360_Bmas);
                }
            }
            return ret;
        }

        /// <summary>
        /// Patches CT2 BMA360 mic records in E2RCommon._CT2BeamFormingMicrophones. Matching is by
        /// level label equal to the props Name. Unlike the other DeviceProps methods, it also
        /// writes the unit's bridge-enable flag.
        /// </summary>
        private bool ParseCT2DeviceProps(CCT2DeviceProps[] cT2DeviceProps)
        {
            bool ret = true;

            var enhancementPoint = new Dictionary<string, List<CTIMP013Bma360_Mic>>();

            foreach (var cTBeam2DeviceProps in cT2DeviceProps)
            {
                foreach (var kvp in E2RCommon._CT2BeamFormingMicrophones)
                {
                    var configName = kvp.Key;
                    var timp13Bmas = kvp.Value;

                    for (int m = 0; m < timp13Bmas.Count; m++)
                    {
                        CTIMP013Bma360_Mic micro = timp13Bmas[m];
                        // A props entry whose Name appears in several configs updates the matching
                        // record in each of them.
                        if (cTBeam2DeviceProps.Name == micro.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_LABEL)
                        {
                            E2RCommon.GetSerialNumberFromParent(cTBeam2DeviceProps.LocationID, Kernel);
                            CopyRoomRToEPA(ref micro, (byte)cTBeam2DeviceProps.LocateTimeout);
                            // Bridge becomes a byte flag, 1 for true and 0 for false. It is
                            // written after CopyRoomRToEPA, so this value is the one kept even if
                            // that call also sets unit fields.
                            micro.TIMP013Bma360_MicUNIT.UNIT_BRIDGE_ENABLE = (byte)(cTBeam2DeviceProps.Bridge ? 1 : 0);
                            // The write-back stores both the locate timeout and the bridge flag in
                            // the shared list.
                            timp13Bmas[m] = micro;
                        }
                    }

                    if (enhancementPoint.ContainsKey(configName))
                    {
                        enhancementPoint.Remove(configName);
                    }
                    enhancementPoint.Add(configName, timp13Bmas);
                }
            }
            return ret;
        }

        /// <summary>
        /// Patches CTH beamforming mic records in E2RCommon._CTHBeamFormingMicrophones with the
        /// locate timeout of the props entry whose Name equals the record's level label. It works
        /// the same way as the CT and Dialog360 passes.
        /// </summary>
        private bool ParseCTHBeamForm2DeviceProps(CCTHBeamForm2DeviceProps[] cTBeamForm2DeviceProps)
        {
            bool ret = true;

            var enhancementPoint = new Dictionary<string, List<CHUD001CTH_Beamforming_Mic>>();

            foreach (var cThdBeam2DeviceProps in cTBeamForm2DeviceProps)
            {
                foreach(var kvp in E2RCommon._CTHBeamFormingMicrophones)
                {
                    var configName = kvp.Key;
                    var cHUD001CTH_Beamforming_Mic = kvp.Value;

                    for (int m = 0; m < cHUD001CTH_Beamforming_Mic.Count; m++)
                    {
                        CHUD001CTH_Beamforming_Mic micro = cHUD001CTH_Beamforming_Mic[m];
                        if (cThdBeam2DeviceProps.Name == micro.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL)
                        {
                            var serNum = E2RCommon.GetSerialNumberFromParent(cThdBeam2DeviceProps.LocationID, Kernel);
                            CopyRoomRToEPA(ref micro, (byte)cThdBeam2DeviceProps.LocateTimeout);
                            // Writing micro back into the list held by the static dictionary is
                            // what makes the update take effect.
                            cHUD001CTH_Beamforming_Mic[m] = micro;
                        }
                    }

                    // The entry for configName is replaced rather than added, so repeated visits
                    // cannot raise a duplicate-key exception.
                    if (enhancementPoint.ContainsKey(configName))
                    {
                        enhancementPoint.Remove(configName);
                    }
                    enhancementPoint.Add(configName, cHUD001CTH_Beamforming_Mic);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one CT beamforming mic record per RoomR microphone and stores the list under
        /// configName in E2RCommon._CTBeamFormingMicrophones. An item that throws is skipped and
        /// error becomes PartialConversionFailed; the remaining items are still converted. ret is
        /// never changed, so the method returns true even when items fail.
        /// </summary>
        private bool ParseCTBeamFormingMicrophones(string configName, CCTBeamFormingMicrophone[] bfmMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cTIMP013CT_Beamforming_Mics = new List<CTIMP013CT_Beamforming_Mic>();

            foreach (var bfMic in bfmMicrophones)
            {
                try
                {
                    // The firmware device id comes from the ObjectID of the first LocationID node.
                    // A missing node or null reference throws here and is handled by the catch
                    // below for this microphone only.
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(bfMic.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(bfMic.LocationID, Kernel);
                    // sepn is looked up in VTable from the location and serial number. It becomes
                    // the record ID and the third part of both plink keys.
                    var sepn = E2RCommon.GetSepnFromVTable(bfMic.LocationID, serNum, Kernel, VTable);

                    // The up and down keys hold identical values but index separate mappings, so
                    // the mic receives an input channel and an output channel that are numbered
                    // independently per fw_did.
                    Tuple<uint, ushort, ushort> plinkUpTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MIC, sepn);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MIC, sepn);

                    // A key seen before keeps its earlier channel, so the same mic listed again,
                    // for example under another config, reuses its numbers instead of consuming
                    // new ones.
                    if (!_PLinkUpMapping.ContainsKey(plinkUpTuple))
                    {
                        // The message reads the counter before the post-increment below, so it
                        // shows exactly the value the key is about to receive.
                        E2RCommon.ThrowNotImplementedException(
                            "ParseCTBeamFormingMicrophones"
                            , $"adding plink up {plinkUpTuple} with value {_PlinkUpIndex[fw_did]} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);

                        // Post-increment stores the current counter value and then advances it.
                        // With _PlinkUpIndex[fw_did] at 2, this key gets 2 and the next new key on
                        // that device gets 3.
                        _PLinkUpMapping.Add(plinkUpTuple, _PlinkUpIndex[fw_did]++);
                    }
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "ParseCTBeamFormingMicrophones"
                            , $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[fw_did]} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);

                        // The down counter of a fw_did is shared by every source kind, speakers
                        // included. On one device, a mic parsed first gets down value 0 and a
                        // speaker parsed afterwards gets 1.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fw_did]++);
                    }

                    CTIMP013CT_Beamforming_Mic adaptedmic = new CTIMP013CT_Beamforming_Mic() { ID = sepn };
                    adaptedmic.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = serNum;
                    // The channel numbers written into the record are the mapping values assigned
                    // above, converted to byte by MyConvert.ToByte.
                    adaptedmic.TIMP013CT_Beamforming_MicINPUT_CHANNEL.TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUpTuple]);
                    adaptedmic.TIMP013CT_Beamforming_MicOUTPUT_CHANNEL.TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);

                    // Copy Parameters from RmR-Beamformer to EnhancementPoint
                    CopyRoomRToEPA(bfMic, ref adaptedmic, false, serNum, GetLocateTimeoutFromParent(bfMic, serNum));

                    // The mic is added before the glink and group steps, so an exception after
                    // this point still leaves it in the stored list while setting the
                    // partial-failure code.
                    cTIMP013CT_Beamforming_Mics.Add(adaptedmic);

                    // The glink key pairs the EPPT_BFORM_MIC kind with the system number computed
                    // from fw_did and the output channel. The same device and output channel
                    // therefore always map to the same key.
                    Tuple<ushort, uint> gLinkTuple = new Tuple<ushort, uint>(
                            (ushort)cConst.Glink.EPPT_BFORM_MIC,
                            MyConvert.ToUInt32(
                                EPPT2RoomRCommon.GetSystemNumbering(fw_did, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(gLinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "ParseCTBeamFormingMicrophones"
                            , $"adding glink {_GLinkIndex} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);
                        // _GLinkIndex is one counter across all devices and source kinds, unlike
                        // the per-device plink counters; each new glink key takes its current
                        // value.
                        _GLinkAssignmentMapping.Add(gLinkTuple, _GLinkIndex++);
                    }

                    var mics = new List<object> { adaptedmic };
                    // Only the first item with a given ChannelName is recorded in _Groups. Later
                    // items with that name neither replace it nor join its list.
                    if (!_Groups.ContainsKey(bfMic.ChannelName))
                    {
                        _Groups.Add(bfMic.ChannelName, mics);
                    }
                }
                catch
                {
                    // Any exception from the steps above ends here: the rest of this item is
                    // skipped and the loop continues. error is never reset to a success value in
                    // this method, so a single failed item marks the whole call.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // An empty result leaves any list already stored for configName in place; a non-empty
            // one replaces it.
            if (cTIMP013CT_Beamforming_Mics.Count > 0)
            {
                if (E2RCommon._CTBeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._CTBeamFormingMicrophones.Remove(configName);
                }
                E2RCommon._CTBeamFormingMicrophones.Add(configName, cTIMP013CT_Beamforming_Mics);
            }
            return ret;
        }

        /// <summary>
        /// Builds CT beamforming speaker records and stores them under configName in
        /// E2RCommon._CTSpeakers. Speakers need only an output channel, so they draw from the plink
        /// down mapping with the EPPT_SOURCE_SPEAKER_GENERIC source. A failing item sets
        /// PartialConversionFailed and is skipped.
        /// </summary>
        private bool ParseCTSpeakers(string configName, CCTSpeakerOutput[] speakers, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cTIMP013CT_Beamforming_Speakers = new List<CTIMP013CT_Beamforming_Speaker>();
            foreach (var speaker in speakers)
            {
                try
                {
                    // As with the mics, the fw_did is read from the first LocationID node, and a
                    // failure here only drops this speaker.
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(speaker.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(speaker.LocationID, serNum, Kernel, VTable);

                    // Including the source kind in the key keeps a speaker and a mic with the same
                    // fw_did and sepn in separate entries of the down mapping.
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_SPEAKER_GENERIC, sepn);

                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "ParseCTSpeakers"
                            , $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[fw_did]} for {speaker.ChannelName}"
                            , LogLevel.Lvl1);

                        // This advances the same per-device down counter that the CT mics use, so
                        // speaker outputs continue numbering after any outputs already assigned on
                        // that device.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fw_did]++);
                    }

                    // RmrLabel keeps the RoomR channel name on the record alongside the sepn used
                    // as ID.
                    CTIMP013CT_Beamforming_Speaker adaptedSpeaker = new CTIMP013CT_Beamforming_Speaker() { ID = sepn, RmrLabel = speaker.ChannelName };
                    adaptedSpeaker.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = serNum;
                    adaptedSpeaker.TIMP013CT_Beamforming_SpeakerOUTPUT_CHANNEL.TIMP013CT_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);

                    // Copy Parameters from RmR-Speaker to EnhancementPoint
                    CopyRoomRToEPA(speaker, ref adaptedSpeaker, serNum);

                    cTIMP013CT_Beamforming_Speakers.Add(adaptedSpeaker);

                    // Speakers use the EPPT_BFORM_MIC glink kind as well. Their keys stay distinct
                    // from the mics' keys on the same device because they hold different down
                    // values.
                    Tuple<ushort, uint> gLinkTuple = new Tuple<ushort, uint>(
                            (ushort)cConst.Glink.EPPT_BFORM_MIC,
                            MyConvert.ToUInt32(
                                EPPT2RoomRCommon.GetSystemNumbering(fw_did, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(gLinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "ParseCTSpeakers"
                            , $"adding glink {_GLinkIndex} for {speaker.ChannelName}"
                            , LogLevel.Lvl1);
                        _GLinkAssignmentMapping.Add(gLinkTuple, _GLinkIndex++);
                    }

                    var mics = new List<object> { adaptedSpeaker };
                    // First speaker per channel name wins in _Groups; a later item with the same
                    // name is not added.
                    if (!_Groups.ContainsKey(speaker.ChannelName))
                    {
                        _Groups.Add(speaker.ChannelName, mics);
                    }
                }
                catch
                {
                    // A failure anywhere in the try skips only this speaker and flags the call as
                    // partially converted.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Add list to directory
            if (cTIMP013CT_Beamforming_Speakers.Count > 0)
            {
                // An existing speaker list for configName is replaced only when at least one
                // speaker converted.
                if (E2RCommon._CTSpeakers.ContainsKey(configName))
                {
                    E2RCommon._CTSpeakers.Remove(configName);
                }
                E2RCommon._CTSpeakers.Add(configName, cTIMP013CT_Beamforming_Speakers);
            }
            return ret;
        }

        /// <summary>
        /// Builds CT2 BMA360 mic records and stores them under configName in
        /// E2RCommon._CT2BeamFormingMicrophones. It follows the same flow as
        /// ParseCTBeamFormingMicrophones, with the EPPT_SOURCE_MICS source and an explicit check on
        /// sepn.
        /// </summary>
        private bool ParseCT2BeamFormingMicrophones(string configName, CCT2BeamFormingMicrophone[] bfmMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cTIMP013Bma360_Mics = new List<CTIMP013Bma360_Mic>();

            foreach (var bfMic in bfmMicrophones)
            {
                try
                {
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(bfMic.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(bfMic.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(bfMic.LocationID, serNum, Kernel, VTable);
                    // A sepn of 0 is treated as not generated: the mic is reported at
                    // LogLevel.Lvl4 and skipped with continue. Skipping does not set error, so the
                    // call can end without PartialConversionFailed while having dropped mics.
                    if (sepn == 0)
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"could not generate the sepn for {bfMic.ChannelName}"
                            , LogLevel.Lvl4);
                        continue;
                    }
                    // The key uses EPPT_SOURCE_MICS, so these mics are numbered apart from CT mics
                    // keyed with EPPT_SOURCE_MIC.
                    Tuple<uint, ushort, ushort> plinkUpTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MICS, sepn);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MICS, sepn);

                    if (!_PLinkUpMapping.ContainsKey(plinkUpTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"adding plink up {plinkUpTuple} with value {_PlinkUpIndex[fw_did]} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);

                        // The first new key on a device takes the current up counter value, and
                        // each later new key takes the next one.
                        _PLinkUpMapping.Add(plinkUpTuple, _PlinkUpIndex[fw_did]++);
                    }
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[fw_did]} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);

                        // This shares the per-device down counter with the CT2 speakers parsed by
                        // ParseCT2Speakers.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fw_did]++);
                    }

                    CTIMP013Bma360_Mic adaptedmic = new CTIMP013Bma360_Mic() { ID = sepn };
                    adaptedmic.TIMP013Bma360_MicEXP.TIMP013Bma360_MicEXP_EXP_SN = serNum;
                    adaptedmic.TIMP013Bma360_MicINPUT_CHANNEL.TIMP013Bma360_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUpTuple]);
                    adaptedmic.TIMP013Bma360_MicOUTPUT_CHANNEL.TIMP013Bma360_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);

                    // Copy Parameters from RmR-Beamformer to EnhancementPoint
                    CopyRoomRToEPA(bfMic, ref adaptedmic, false, serNum, GetLocateTimeoutFromParent(bfMic, serNum));

                    // Added before the glink step, so a later exception still leaves this mic in
                    // the list.
                    cTIMP013Bma360_Mics.Add(adaptedmic);

                    Tuple<ushort, uint> gLinkTuple = new Tuple<ushort, uint>(
                            (ushort)cConst.Glink.EPPT_BFORM_MIC,
                            MyConvert.ToUInt32(
                                EPPT2RoomRCommon.GetSystemNumbering(fw_did, _PLinkDownMapping[plinkDownTuple])));

                    // An existing glink key, for example from an earlier config containing the
                    // same mic, keeps its number.
                    if (!_GLinkAssignmentMapping.ContainsKey(gLinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"adding glink {_GLinkIndex} for {bfMic.ChannelName}"
                            , LogLevel.Lvl1);
                        _GLinkAssignmentMapping.Add(gLinkTuple, _GLinkIndex++);
                    }

                    var mics = new List<object> { adaptedmic };
                    // Only the first mic per ChannelName enters _Groups.
                    if (!_Groups.ContainsKey(bfMic.ChannelName))
                    {
                        _Groups.Add(bfMic.ChannelName, mics);
                    }
                }
                catch
                {
                    // Exceptions mark partial conversion and move on; mics skipped for sepn 0
                    // above never reach this point.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // The stored CT2 mic list for configName is replaced only when this call produced at
            // least one mic.
            if (cTIMP013Bma360_Mics.Count > 0)
            {
                if (E2RCommon._CT2BeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._CT2BeamFormingMicrophones.Remove(configName);
                }
                E2RCommon._CT2BeamFormingMicrophones.Add(configName, cTIMP013Bma360_Mics);
            }
            return ret;
        }

        /// <summary>
        /// Builds CT2 BMA360 speaker records and stores them under configName in
        /// E2RCommon._CT2Speakers. Each speaker gets an output channel from the down mapping with
        /// the EPPT_SOURCE_SPEAKERS source. Failures set PartialConversionFailed.
        /// </summary>
        private bool ParseCT2Speakers(string configName, CCT2SpeakerOutput[] speakers, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cTIMP013Bma360_Speakers = new List<CTIMP013Bma360_Speaker>();
            foreach (var speaker in speakers)
            {
                try
                {
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(speaker.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(speaker.LocationID, serNum, Kernel, VTable);

                    // A speaker with sepn 0 is skipped without any report and without touching
                    // error, unlike the CT2 mic path, which reports it first.
                    if (sepn == 0)
                    {
                        continue;
                    }
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_SPEAKERS, sepn);

                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[fw_did]} for {speaker.ChannelName}"
                            , LogLevel.Lvl1);

                        // New keys take the current per-device down counter, which this speaker
                        // path shares with the CT2 mics.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fw_did]++);
                    }

                    // The record is identified by sepn and labelled with the RoomR channel name.
                    CTIMP013Bma360_Speaker adaptedSpeaker = new CTIMP013Bma360_Speaker() { ID = sepn, RmrLabel = speaker.ChannelName };
                    adaptedSpeaker.TIMP013Bma360_SpeakerEXP.TIMP013Bma360_SpeakerEXP_EXP_SN = serNum;
                    adaptedSpeaker.TIMP013Bma360_SpeakerOUTPUT_CHANNEL.TIMP013Bma360_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);

                    // Copy Parameters from RmR-Speaker to EnhancementPoint
                    CopyRoomRToEPA(speaker, ref adaptedSpeaker, serNum);

                    cTIMP013Bma360_Speakers.Add(adaptedSpeaker);

                    // The glink key uses the same kind as the mics, and the output channel
                    // separates it from a mic on the same device.
                    Tuple<ushort, uint> gLinkTuple = new Tuple<ushort, uint>(
                            (ushort)cConst.Glink.EPPT_BFORM_MIC,
                            MyConvert.ToUInt32(
                                EPPT2RoomRCommon.GetSystemNumbering(fw_did, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(gLinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name
                            , $"adding glink {_GLinkIndex} for {speaker.ChannelName}"
                            , LogLevel.Lvl1);
                        _GLinkAssignmentMapping.Add(gLinkTuple, _GLinkIndex++);
                    }

                    var mics = new List<object> { adaptedSpeaker };
                    // First item per ChannelName wins; duplicates are ignored.
                    if (!_Groups.ContainsKey(speaker.ChannelName))
                    {
                        _Groups.Add(speaker.ChannelName, mics);
                    }
                }
                catch
                {
                    // The speaker is skipped, and error stays PartialConversionFailed for the rest
                    // of the call.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Add list to directory
            if (cTIMP013Bma360_Speakers.Count > 0)
            {
                // The list replaces any earlier CT2 speaker list for configName, but only when it
                // is non-empty.
                if (E2RCommon._CT2Speakers.ContainsKey(configName))
                {
                    E2RCommon._CT2Speakers.Remove(configName);
                }
                E2RCommon._CT2Speakers.Add(configName, cTIMP013Bma360_Speakers);
            }
            return ret;
        }

        /// <summary>
        /// Builds CT2 voice-lift records and stores them under configName in
        /// E2RCommon._CT2SoundReinforcements. A voice lift takes only an input channel, from the up
        /// mapping with the EPPT_SOURCE_VOICE_LIFT source. No glink is registered for it, and there
        /// is no sepn check.
        /// </summary>
        private bool ParseSoundReinforcements(string configName, CVoiceLift[] srs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cTIMP013Bma360_Voice_Lifts = new List<CTIMP013Bma360_Voice_Lift>();
            foreach (var srVoiceLift in srs)
            {
                try
                {
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(srVoiceLift.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(srVoiceLift.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(srVoiceLift.LocationID, serNum, Kernel, VTable);

                    // Only an up key is made, so voice lifts advance the per-device up counter but
                    // never the down counter.
                    Tuple<uint, ushort, ushort> plinkUpTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_VOICE_LIFT, sepn);

                    if (!_PLinkUpMapping.ContainsKey(plinkUpTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "ParseSoundReinforcements"
                            , $"adding plink up {plinkUpTuple} with value {_PlinkUpIndex[fw_did]} for {srVoiceLift.ChannelName}"
                            , LogLevel.Lvl1);

                        // A voice lift parsed after mics on the same device continues their input
                        // numbering. For example, after two mics have taken 0 and 1, it gets 2.
                        _PLinkUpMapping.Add(plinkUpTuple, _PlinkUpIndex[fw_did]++);
                    }

                    // ID and RmrLabel tie the record to its sepn and RoomR channel name.
                    CTIMP013Bma360_Voice_Lift adaptedVoiceLift = new CTIMP013Bma360_Voice_Lift() { ID = sepn, RmrLabel = srVoiceLift.ChannelName };
                    adaptedVoiceLift.TIMP013Bma360_Voice_LiftEXP.TIMP013Bma360_Voice_LiftEXP_EXP_SN = serNum;
                    adaptedVoiceLift.TIMP013Bma360_Voice_LiftINPUT_CHANNEL.TIMP013Bma360_Voice_LiftINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUpTuple]);

                    // Copy Parameters from RmR-VoiceLift to EnhancementPoint
                    CopyRoomRToEPA(srVoiceLift, ref adaptedVoiceLift);

                    // The record is added before the _Groups step, so a failure there still keeps
                    // it in the list.
                    cTIMP013Bma360_Voice_Lifts.Add(adaptedVoiceLift);

                    var mics = new List<object> { adaptedVoiceLift };
                    // First voice lift per ChannelName is recorded in _Groups; later ones with
                    // that name are not.
                    if (!_Groups.ContainsKey(srVoiceLift.ChannelName))
                    {
                        _Groups.Add(srVoiceLift.ChannelName, mics);
                    }
                }
                catch
                {
                    // A failing voice lift is dropped and the call is flagged as partially
                    // converted.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Add list to directory
            if (cTIMP013Bma360_Voice_Lifts.Count > 0)
            {
                // The stored voice-lift list for configName is replaced only when at least one
                // voice lift converted.
                if (E2RCommon._CT2SoundReinforcements.ContainsKey(configName))
                {
                    E2RCommon._CT2SoundReinforcements.Remove(configName);
                }
                E2RCommon._CT2SoundReinforcements.Add(configName, cTIMP013Bma360_Voice_Lifts);
            }
            return ret;
        }

        /// <summary>
        /// Builds CTH beamforming mic records and stores them under configName in
        /// E2RCommon._CTHBeamFormingMicrophones. It uses the EPPT_SOURCE_MCBMA source for both
        /// plink keys. Per-item failures set PartialConversionFailed and skip the mic, and ret
        /// stays true.
        /// </summary>
        private bool ParseCTHBeamFormingMicrophones(string configName, CCTHBeamFormingMicrophone[] bfmMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;
            var cHUD001CTH_Beamforming_Mics = new List<CHUD001CTH_Beamforming_Mic>();

            foreach (var bfMic in bfmMicrophones)
            {
                try
                {
                    var fw_did = EPPT2RoomRCommon.GetFwDidFromModelID(bfMic.LocationID.IDNode[0].ObjectID, Kernel);

                    var serNum = E2RCommon.GetSerialNumberFromParent(bfMic.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(bfMic.LocationID, serNum, Kernel, VTable);

                    // As in the other mic paths, the up and down keys are equal but index separate
                    // mappings.
                    Tuple<uint, ushort, ushort> plinkUpTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MCBMA, sepn);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fw_did, (ushort)cConst.Plink.EPPT_SOURCE_MCBMA, sepn);

                    if (!_PLinkUpMapping.ContainsKey(plinkUpTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones", $"adding plink up {plinkUpTuple} with value {_PlinkUpIndex[fw_did]} for {bfMic.ChannelName}", LogLevel.Lvl1);

                        // The current per-device up counter value becomes this key's input
                        // channel, and the counter then advances by one.
                        _PLinkUpMapping.Add(plinkUpTuple, _PlinkUpIndex[fw_did]++);
                    }
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones", $"adding plink down {plinkDownTuple} with value {_PlinkDownIndex[fw_did]} for {bfMic.ChannelName}", LogLevel.Lvl1);

                        // This shares the down counter of fw_did with every other source kind on
                        // that device.
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fw_did]++);
                    }

                    CHUD001CTH_Beamforming_Mic adaptedmic = new CHUD001CTH_Beamforming_Mic() { ID = sepn };
                    adaptedmic.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = serNum;
                    adaptedmic.HUD001CTH_Beamforming_MicINPUT_CHANNEL.HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUpTuple]);
                    adaptedmic.HUD001CTH_Beamforming_MicOUTPUT_CHANNEL.HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);

                    // Copy Parameters from RmR-Beamformer to EnhancementPoint
                    CopyRoomRToEPA(bfMic, ref adaptedmic, false, serNum, GetLocateTimeoutFromParent(bfMic, serNum));

                    cHUD001CTH_Beamforming_Mics.Add(adaptedmic);

                    Tuple<ushort, uint> gLinkTuple = new Tuple<ushort, uint>(
                            (ushort)cConst.Glink.EPPT_BFORM_MIC,
                            MyConvert.ToUInt32(
                                EPPT2RoomRCommon.GetSystemNumbering(fw_did, _PLinkDownMapping[plinkDownTuple])));
                    // New glink keys take the next value of the single global _GLinkIndex counter.
                    if (!_GLinkAssignmentMapping.ContainsKey(gLinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones", $"adding glink {_GLinkIndex} for {bfMic.ChannelName}", LogLevel.Lvl1);
                        _GLinkAssignmentMapping.Add(gLinkTuple, _GLinkIndex++);
                    }

                    var mics = new List<object> { adaptedmic };
                    // Only the first mic per ChannelName is placed in _Groups.
                    if (!_Groups.ContainsKey(bfMic.ChannelName))
                    {
                        _Groups.Add(bfMic.ChannelName, mics);
                    }
                }
                catch
                {
                    // A failure skips this mic, and error keeps PartialConversionFailed for the
                    // rest of the call.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // An empty result keeps any previously stored CTH list for configName.
            if (cHUD001CTH_Beamforming_Mics.Count > 0)
            {
                if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._CTHBeamFormingMicrophones.Remove(configName);
                }
                E2RCommon._CTHBeamFormingMicrophones.Add(configName, cHUD001CTH_Beamforming_Mics);
            }
            return ret;
        }

        #endregion Private Methods
    }
}
