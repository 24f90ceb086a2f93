/*
 * Converts dialog microphones into Dialog20 microphone records, each with its sepn, parent serial
 * number and an input channel number taken from a per-did plink-up counter, and registers each as
 * a one-item group under its channel name. The list replaces any earlier one in
 * E2RCommon._DialogMicrophones for the configuration when at least one microphone converted. These
 * stored records are the ones the Dialog20 device parser later updates with transmitter settings
 * and links to receivers.
 */
using System;
using System.Collections.Generic;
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
        /// Returns true on every path. A microphone that throws sets error to
        /// PartialConversionFailed and is skipped.
        /// </summary>
        private bool ParseDialogMicrophones(string configName, CDialogMicrophone[] microphones, ref EErrorCodes error)
        {
            bool ret = true;
            List<CTIMP013D20Microphone> dialog20Microphones = new List<CTIMP013D20Microphone>();
            foreach (CDialogMicrophone microphone in microphones)
            {
                try
                {
                    uint did = EPPT2RoomRCommon.GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, Kernel);
                    string sn = E2RCommon.GetSerialNumberFromParent(microphone.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(microphone.LocationID, sn, Kernel, VTable);
                    Tuple<uint, ushort, ushort> ptUpTuple = new Tuple<uint, ushort, ushort>(did, (ushort)EPluginType.CTIMP013D20MICROPHONE, sepn);
                    if (!_PLinkUpMapping.ContainsKey(ptUpTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseDialogMicrophones", $"adding plink up {ptUpTuple} with value {_PlinkUpIndex[(int)did]} for {microphone.ChannelName}", LogLevel.Info);
                        // The stored slot is the counter value before the increment: with
                        // _PlinkUpIndex[1] at 0, the first new microphone of did 1 gets input
                        // channel 0. Unlike the speakers, no plink-down slot or glink is created.
                        _PLinkUpMapping.Add(ptUpTuple, _PlinkUpIndex[(int)did]++);
                    }
                    CTIMP013D20Microphone dialog20Microphone = new CTIMP013D20Microphone { ID = sepn };
                    dialog20Microphone.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = sn;
                    dialog20Microphone.TIMP013D20MicrophoneINPUT_CHANNEL.TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[ptUpTuple]);
                    CopyRoomRToEPA(microphone, ref dialog20Microphone, false, sn);
                    dialog20Microphones.Add(dialog20Microphone);
                    List<object> d20MicGroup = new List<object>(1) { dialog20Microphone };
                    if (!_Groups.ContainsKey(microphone.ChannelName))
                    {
                        _Groups.Add(microphone.ChannelName, d20MicGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (dialog20Microphones.Count > 0)
            {
                // clear the dialog microphones if they exist
                if (E2RCommon._DialogMicrophones.ContainsKey(configName))
                {
                    E2RCommon._DialogMicrophones.Remove(configName);
                }
                E2RCommon._DialogMicrophones.Add(configName, dialog20Microphones);
            }
            return ret;
        }
    }
}
