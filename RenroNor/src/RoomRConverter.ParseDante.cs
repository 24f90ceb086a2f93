/*
 * Converts Dante receive inputs and transmit outputs into CTIMP013 Dante Rx and Tx records and
 * files them per configuration in E2RCommon._DanteRxs and _DanteTxs. Both methods register each
 * record as a one-item group, keyed by its secondary channel name when that is not empty and by
 * its channel name otherwise. Unlike the other parsers, an existing list for the configuration is
 * extended rather than replaced, and only records it does not already contain are added. Only
 * outputs also reserve a glink, keyed by the record's ID at the CTIMP013DANTE_RX level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using DaldaVan;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;
using LogLevel = Slf.LogLevel;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns true on every path. An input that throws sets error to PartialConversionFailed
        /// and is skipped.
        /// </summary>
        private bool ParseDanteInput(string configName, CDanteInput[] inputs, ref EErrorCodes error)
        {
            bool ret = true;
            List<CTIMP013Dante_Rx> danteRxs = new List<CTIMP013Dante_Rx>();
            foreach (CDanteInput input in inputs)
            {
                try
                {
                    CTIMP013Dante_Rx danteRx = new CTIMP013Dante_Rx();
                    CopyRoomRToEPA(input, ref danteRx);
                    danteRxs.Add(danteRx);
                    List<object> danteRxGroup = new List<object>(1) { danteRx };
                    // Only an exactly empty string falls back to ChannelName. A secondary name
                    // such as "Lectern" is used as the group key instead of the primary one.
                    string channelName = input.ChannelSecondaryName != string.Empty ? input.ChannelSecondaryName : input.ChannelName;
                    if (!_Groups.ContainsKey(channelName))
                    {
                        _Groups.Add(channelName, danteRxGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (danteRxs.Count > 0)
            {
                string danteRxConfigName = configName;
                if (E2RCommon._DanteRxs.ContainsKey(danteRxConfigName))
                {
                    foreach (CTIMP013Dante_Rx danteRx in danteRxs)
                    {
                        // Contains compares using the record type's equality, so records already
                        // present are not added twice when the same configuration is parsed again.
                        if (!E2RCommon._DanteRxs[danteRxConfigName].Contains(danteRx))
                        {
                            E2RCommon._DanteRxs[danteRxConfigName].Add(danteRx);
                        }
                    }
                }
                else
                {
                    // When the configuration is new, the local list itself is stored, and later
                    // merges add to that same list.
                    E2RCommon._DanteRxs.Add(danteRxConfigName, danteRxs);
                }
            }
            return ret;
        }

        private bool ParseDanteOutput(string configName, CDanteOutput[] outputs, ref EErrorCodes error)
        {
            bool ret = true;
            List<CTIMP013Dante_Tx> danteTxs = new List<CTIMP013Dante_Tx>();
            foreach (CDanteOutput output in outputs)
            {
                try
                {
                    CTIMP013Dante_Tx danteTx = new CTIMP013Dante_Tx();
                    CopyRoomRToEPA(output, ref danteTx);
                    danteTxs.Add(danteTx);
                    // danteTx.ID is read only after CopyRoomRToEPA has filled the record, so the
                    // glink key depends on that copy running first.
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>(
                        (ushort)EGLinkLevels.CTIMP013DANTE_RX,
                        danteTx.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseDanteOutput", $"adding glink {_GLinkIndex} for {output.ChannelName}", LogLevel.Info);
                        // _GLinkIndex is shared with the speaker and Dialog360 parsers and
                        // advances only for a key not seen before.
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }
                    List<object> danteTxGroup = new List<object>(1) { danteTx };
                    string channelName = output.ChannelSecondaryName != string.Empty ? output.ChannelSecondaryName : output.ChannelName;
                    if (!_Groups.ContainsKey(channelName))
                    {
                        _Groups.Add(channelName, danteTxGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (danteTxs.Count > 0)
            {
                string danteTxConfigName = configName;
                if (E2RCommon._DanteTxs.ContainsKey(danteTxConfigName))
                {
                    foreach (CTIMP013Dante_Tx danteTx in danteTxs)
                    {
                        if (!E2RCommon._DanteTxs[danteTxConfigName].Contains(danteTx))
                        {
                            E2RCommon._DanteTxs[danteTxConfigName].Add(danteTx);
                        }
                    }
                }
                else
                {
                    E2RCommon._DanteTxs.Add(danteTxConfigName, danteTxs);
                }
            }
            return ret;
        }
    }
}
