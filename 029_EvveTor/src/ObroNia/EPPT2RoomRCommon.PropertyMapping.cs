using System;
using System.Collections.Generic;

using RmrProtocol_V10;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace ObroNia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills both property tables from one list. Each row is an EPA parameter (EPT, BN, PN)
        /// and the RoomR property it carries: the object type, the type of the object or
        /// sub-object that holds the property, the property id and the sub-object index (the
        /// filter number; 0 elsewhere). The rows follow what CopyRoomRToEPA writes into each
        /// block, so a value set through one table is read back through the other.
        /// </summary>
        internal void InitEPA2RoomRPropertyMapping()
        {
            _PropertyMappingE2R = new Dictionary<Tuple<UInt16, UInt16, UInt16>, Tuple<EDataType, EDataType, UInt32, UInt32>>();
            _PropertyMappingR2E = new Dictionary<Tuple<EDataType, EDataType, UInt32, UInt32>, Tuple<UInt16, UInt16, UInt16>>();
            // endpoint type 1
            Map(1, 1, 1, 1004, 1004, CBasicMicrophone.Gain_PropertyID, 0);
            Map(1, 1, 2, 1004, 1004, CBasicMicrophone.Mute_PropertyID, 0);
            Map(1, 1, 3, 1004, 1004, CBasicMicrophone.PhantomPowerEnable_PropertyID, 0);
            Map(1, 1, 4, 1004, 1004, CBasicMicrophone.CoarseGain_PropertyID, 0);
            Map(1, 1, 7, 1004, 1004, CBasicMicrophone.GainMax_PropertyID, 0);
            Map(1, 1, 8, 1004, 1004, CBasicMicrophone.GainMin_PropertyID, 0);
            // endpoint type 13
            Map(13, 1, 1, 1029, 1029, CBeamFormingMicrophone.Gain_PropertyID, 0);
            Map(13, 1, 2, 1029, 1029, CBeamFormingMicrophone.Mute_PropertyID, 0);
            Map(13, 1, 5, 1029, 1029, CBeamFormingMicrophone.GainMax_PropertyID, 0);
            Map(13, 1, 6, 1029, 1029, CBeamFormingMicrophone.GainMin_PropertyID, 0);
            Map(13, 3, 1, 1029, 1029, CBeamFormingMicrophone.AutomaticLevelControlEnable_PropertyID, 0);
            Map(13, 4, 1, 1029, 1029, CBeamFormingMicrophone.NonLinearProcessing_PropertyID, 0);
            Map(13, 5, 1, 1029, 1029, CBeamFormingMicrophone.HDEchoCancelEnable_PropertyID, 0);
            Map(13, 7, 1, 1029, 1029, CBeamFormingMicrophone.LedBlinkMode_PropertyID, 0);
            Map(13, 7, 2, 1029, 1029, CBeamFormingMicrophone.BFMode_PropertyID, 0);
            Map(13, 7, 4, 1029, 1029, CBeamFormingMicrophone.BFMode_PropertyID, 0);
            Map(13, 7, 11, 1029, 1029, CBeamFormingMicrophone.MuteOnCommand_PropertyID, 0);
            Map(13, 7, 12, 1029, 1029, CBeamFormingMicrophone.MuteOffCommand_PropertyID, 0);
            // endpoint type 42
            Map(42, 1, 1, 1155, 1155, CBluetoothReceive.Gain_PropertyID, 0);
            Map(42, 1, 7, 1155, 1155, CBluetoothReceive.GainMax_PropertyID, 0);
            Map(42, 1, 8, 1155, 1155, CBluetoothReceive.GainMin_PropertyID, 0);
            Map(42, 1, 2, 1155, 1155, CBluetoothReceive.Mute_PropertyID, 0);
            // endpoint type 43
            Map(43, 1, 1, 1156, 1156, CBluetoothTransmit.Gain_PropertyID, 0);
            Map(43, 1, 7, 1156, 1156, CBluetoothTransmit.GainMax_PropertyID, 0);
            Map(43, 1, 8, 1156, 1156, CBluetoothTransmit.GainMin_PropertyID, 0);
            Map(43, 1, 2, 1156, 1156, CBluetoothTransmit.Mute_PropertyID, 0);
            // endpoint type 45
            Map(45, 1, 1, 1161, 1161, CCTBeamFormingMicrophone.Gain_PropertyID, 0);
            Map(45, 1, 2, 1161, 1161, CCTBeamFormingMicrophone.Mute_PropertyID, 0);
            Map(45, 1, 5, 1161, 1161, CCTBeamFormingMicrophone.GainMax_PropertyID, 0);
            Map(45, 1, 6, 1161, 1161, CCTBeamFormingMicrophone.GainMin_PropertyID, 0);
            Map(45, 3, 1, 1161, 1161, CCTBeamFormingMicrophone.AutomaticLevelControlEnable_PropertyID, 0);
            Map(45, 4, 1, 1161, 1161, CCTBeamFormingMicrophone.NonLinearProcessing_PropertyID, 0);
            Map(45, 5, 1, 1161, 1161, CCTBeamFormingMicrophone.HDEchoCancelEnable_PropertyID, 0);
            Map(45, 10, 1, 1161, 1161, CCTBeamFormingMicrophone.MuteColor_PropertyID, 0);
            Map(45, 10, 2, 1161, 1161, CCTBeamFormingMicrophone.UnmuteColor_PropertyID, 0);
            Map(45, 10, 3, 1161, 1161, CCTBeamFormingMicrophone.MuteBrightness_PropertyID, 0);
            Map(45, 10, 4, 1161, 1161, CCTBeamFormingMicrophone.UnMuteBrightness_PropertyID, 0);
            Map(45, 10, 5, 1161, 1161, CCTBeamFormingMicrophone.MuteLedBlinkMode_PropertyID, 0);
            Map(45, 10, 6, 1161, 1161, CCTBeamFormingMicrophone.UnMuteLedBlinkMode_PropertyID, 0);
            // endpoint type 50
            Map(50, 1, 1, 1179, 1179, CCTHBeamFormingMicrophone.Gain_PropertyID, 0);
            Map(50, 1, 2, 1179, 1179, CCTHBeamFormingMicrophone.Mute_PropertyID, 0);
            Map(50, 1, 5, 1179, 1179, CCTHBeamFormingMicrophone.GainMax_PropertyID, 0);
            Map(50, 1, 6, 1179, 1179, CCTHBeamFormingMicrophone.GainMin_PropertyID, 0);
            Map(50, 3, 1, 1179, 1179, CCTHBeamFormingMicrophone.AutomaticLevelControlEnable_PropertyID, 0);
            Map(50, 4, 1, 1179, 1179, CCTHBeamFormingMicrophone.NonLinearProcessing_PropertyID, 0);
            Map(50, 5, 1, 1179, 1179, CCTHBeamFormingMicrophone.HDEchoCancelEnable_PropertyID, 0);
            Map(50, 10, 1, 1179, 1179, CCTHBeamFormingMicrophone.MuteColor_PropertyID, 0);
            Map(50, 10, 2, 1179, 1179, CCTHBeamFormingMicrophone.UnmuteColor_PropertyID, 0);
            Map(50, 10, 3, 1179, 1179, CCTHBeamFormingMicrophone.MuteBrightness_PropertyID, 0);
            Map(50, 10, 4, 1179, 1179, CCTHBeamFormingMicrophone.UnMuteBrightness_PropertyID, 0);
            Map(50, 10, 5, 1179, 1179, CCTHBeamFormingMicrophone.MuteLedBlinkMode_PropertyID, 0);
            Map(50, 10, 6, 1179, 1179, CCTHBeamFormingMicrophone.UnMuteLedBlinkMode_PropertyID, 0);
            // endpoint type 47
            Map(47, 1, 1, 1163, 1163, CCTSpeakerOutput.Gain_PropertyID, 0);
            Map(47, 1, 2, 1163, 1163, CCTSpeakerOutput.Mute_PropertyID, 0);
            Map(47, 1, 3, 1163, 1163, CCTSpeakerOutput.Polarity_PropertyID, 0);
            Map(47, 1, 7, 1163, 1163, CCTSpeakerOutput.GainMax_PropertyID, 0);
            Map(47, 1, 8, 1163, 1163, CCTSpeakerOutput.GainMin_PropertyID, 0);
            // endpoint type 51
            Map(51, 1, 1, 1181, 1181, CCTHSpeakerOutput.Gain_PropertyID, 0);
            Map(51, 1, 2, 1181, 1181, CCTHSpeakerOutput.Mute_PropertyID, 0);
            Map(51, 1, 3, 1181, 1181, CCTHSpeakerOutput.Polarity_PropertyID, 0);
            Map(51, 1, 7, 1181, 1181, CCTHSpeakerOutput.GainMax_PropertyID, 0);
            Map(51, 1, 8, 1181, 1181, CCTHSpeakerOutput.GainMin_PropertyID, 0);
            // endpoint type 35
            Map(35, 1, 2, 1136, 1136, CCP2GPIOExpanderDeviceProps.Name_PropertyID, 0);
            // endpoint type 33
            Map(33, 1, 2, 1134, 1134, CDialog20DeviceProps.Name_PropertyID, 0);
            Map(33, 2, 2, 1134, 1134, CDialog20DeviceProps.LocateTimeout_PropertyID, 0);
            // endpoint type 28
            Map(28, 1, 1, 1137, 1137, CDialogMicrophone.Gain_PropertyID, 0);
            Map(28, 1, 2, 1137, 1137, CDialogMicrophone.Mute_PropertyID, 0);
            // endpoint type 10
            Map(10, 1, 1, 1013, 1013, CFader.Gain_PropertyID, 0);
            Map(10, 1, 2, 1013, 1013, CFader.Mute_PropertyID, 0);
            Map(10, 1, 6, 1013, 1013, CFader.GainMax_PropertyID, 0);
            Map(10, 1, 7, 1013, 1013, CFader.GainMin_PropertyID, 0);
            // endpoint type 39
            Map(39, 1, 1, 1157, 1157, CHuddleProcBlock.Gain_PropertyID, 0);
            Map(39, 1, 2, 1157, 1157, CHuddleProcBlock.Mute_PropertyID, 0);
            Map(39, 1, 6, 1157, 1157, CHuddleProcBlock.GainMax_PropertyID, 0);
            Map(39, 1, 7, 1157, 1157, CHuddleProcBlock.GainMin_PropertyID, 0);
            Map(39, 2, 1, 1157, 1025, CDelay.Enable_PropertyID, 0);
            Map(39, 2, 2, 1157, 1025, CDelay.DelayTiming_PropertyID, 0);
            // endpoint type 41
            Map(41, 1, 1, 1154, 1154, CHuddleSpeakerOutput.Gain_PropertyID, 0);
            Map(41, 1, 2, 1154, 1154, CHuddleSpeakerOutput.Mute_PropertyID, 0);
            Map(41, 1, 3, 1154, 1154, CHuddleSpeakerOutput.Polarity_PropertyID, 0);
            Map(41, 1, 7, 1154, 1154, CHuddleSpeakerOutput.GainMax_PropertyID, 0);
            Map(41, 1, 8, 1154, 1154, CHuddleSpeakerOutput.GainMin_PropertyID, 0);
            // endpoint type 1
            Map(1, 1, 9, 1004, 1004, CMicrophone.ChannelSourceID_PropertyID, 0);
            Map(1, 2, 1, 1004, 1004, CMicrophone.EchoCancelEnable_PropertyID, 0);
            Map(1, 2, 2, 1004, 1004, CMicrophone.NonLinearProcessing_PropertyID, 0);
            Map(1, 2, 3, 1004, 1004, CMicrophone.PushToTalkEnable_PropertyID, 0);
            Map(1, 2, 4, 1004, 1004, CMicrophone.PushToTalkThreshold_PropertyID, 0);
            Map(1, 5, 1, 1004, 1004, CMicrophone.AgcAlcMode_PropertyID, 0);
            Map(1, 6, 5, 1004, 1004, CMicrophone.PowerAmpAdaptiveModeEnable_PropertyID, 0);
            // endpoint type 7
            Map(7, 1, 1, 1005, 1005, COutput.Gain_PropertyID, 0);
            Map(7, 1, 2, 1005, 1005, COutput.Mute_PropertyID, 0);
            Map(7, 1, 3, 1005, 1005, COutput.Polarity_PropertyID, 0);
            Map(7, 1, 4, 1005, 1005, COutput.MicLineSwitch_PropertyID, 0);
            Map(7, 1, 7, 1005, 1005, COutput.GainMax_PropertyID, 0);
            Map(7, 1, 8, 1005, 1005, COutput.GainMin_PropertyID, 0);
            Map(7, 1, 9, 1005, 1005, COutput.ChannelDeliveryID_PropertyID, 0);
            // endpoint type 8
            Map(8, 1, 1, 1027, 1027, CSpeakerOutput.Gain_PropertyID, 0);
            Map(8, 1, 2, 1027, 1027, CSpeakerOutput.Mute_PropertyID, 0);
            Map(8, 1, 3, 1027, 1027, CSpeakerOutput.Polarity_PropertyID, 0);
            Map(8, 1, 7, 1027, 1027, CSpeakerOutput.GainMax_PropertyID, 0);
            Map(8, 1, 8, 1027, 1027, CSpeakerOutput.GainMin_PropertyID, 0);
            // endpoint type 24
            Map(24, 1, 1, 1124, 1124, CStandardMicrophone.Gain_PropertyID, 0);
            Map(24, 1, 2, 1124, 1124, CStandardMicrophone.Mute_PropertyID, 0);
            Map(24, 1, 3, 1124, 1124, CStandardMicrophone.PhantomPowerEnable_PropertyID, 0);
            Map(24, 1, 4, 1124, 1124, CStandardMicrophone.CoarseGain_PropertyID, 0);
            Map(24, 1, 7, 1124, 1124, CStandardMicrophone.GainMax_PropertyID, 0);
            Map(24, 1, 8, 1124, 1124, CStandardMicrophone.GainMin_PropertyID, 0);
            Map(24, 1, 9, 1124, 1124, CStandardMicrophone.ChannelSourceID_PropertyID, 0);
            Map(24, 5, 1, 1124, 1124, CStandardMicrophone.AgcAlcMode_PropertyID, 0);
            Map(24, 6, 5, 1124, 1124, CStandardMicrophone.PowerAmpAdaptiveModeEnable_PropertyID, 0);
            // endpoint type 3
            Map(3, 1, 1, 1006, 1006, CTelcoReceive.Gain_PropertyID, 0);
            Map(3, 1, 2, 1006, 1006, CTelcoReceive.Mute_PropertyID, 0);
            Map(3, 1, 15, 1006, 1006, CTelcoReceive.ReceiveBoostLevel_PropertyID, 0);
            Map(3, 1, 7, 1006, 1006, CTelcoReceive.GainMax_PropertyID, 0);
            Map(3, 1, 8, 1006, 1006, CTelcoReceive.GainMin_PropertyID, 0);
            Map(3, 7, 1, 1006, 1006, CTelcoReceive.ClearEffectEnable_PropertyID, 0);
            Map(3, 8, 1, 1006, 1006, CTelcoReceive.AutomaticLevelControlEnable_PropertyID, 0);
            // endpoint type 4
            Map(4, 1, 1, 1007, 1007, CTelcoTransmit.Gain_PropertyID, 0);
            Map(4, 1, 2, 1007, 1007, CTelcoTransmit.Mute_PropertyID, 0);
            Map(4, 1, 5, 1007, 1007, CTelcoTransmit.GainMax_PropertyID, 0);
            Map(4, 1, 6, 1007, 1007, CTelcoTransmit.GainMin_PropertyID, 0);
            // endpoint type 14
            Map(14, 1, 1, 1015, 1015, CUsbReceive.Gain_PropertyID, 0);
            Map(14, 1, 2, 1015, 1015, CUsbReceive.Mute_PropertyID, 0);
            Map(14, 1, 5, 1015, 1015, CUsbReceive.GainMax_PropertyID, 0);
            Map(14, 1, 6, 1015, 1015, CUsbReceive.GainMin_PropertyID, 0);
            // endpoint type 15
            Map(15, 1, 1, 1009, 1009, CUsbTransmit.Gain_PropertyID, 0);
            Map(15, 1, 2, 1009, 1009, CUsbTransmit.Mute_PropertyID, 0);
            Map(15, 1, 5, 1009, 1009, CUsbTransmit.GainMax_PropertyID, 0);
            Map(15, 1, 6, 1009, 1009, CUsbTransmit.GainMin_PropertyID, 0);
            // endpoint type 20
            Map(20, 6, 1, 1111, 1111, CVoipPhone.UAEnable_PropertyID, 0);
            Map(20, 6, 3, 1111, 1111, CVoipPhone.PrimaryPassword_PropertyID, 0);
            Map(20, 6, 5, 1111, 1111, CVoipPhone.SecondaryPassword_PropertyID, 0);
            Map(20, 6, 4, 1111, 1111, CVoipPhone.SecondaryUserName_PropertyID, 0);
            Map(20, 6, 2, 1111, 1111, CVoipPhone.PrimaryUserName_PropertyID, 0);
            Map(20, 6, 6, 1111, 1111, CVoipPhone.DisplayName_PropertyID, 0);
            Map(20, 6, 7, 1111, 1111, CVoipPhone.ActiveRingtone_PropertyID, 0);
            Map(20, 6, 8, 1111, 1111, CVoipPhone.Name_PropertyID, 0);
            Map(20, 6, 9, 1111, 1111, CVoipPhone.AutoAnswerEnable_PropertyID, 0);
            // endpoint type 5
            Map(5, 1, 1, 1016, 1016, CVoipReceive.Gain_PropertyID, 0);
            Map(5, 1, 2, 1016, 1016, CVoipReceive.Mute_PropertyID, 0);
            Map(5, 1, 5, 1016, 1016, CVoipReceive.GainMax_PropertyID, 0);
            Map(5, 1, 6, 1016, 1016, CVoipReceive.GainMin_PropertyID, 0);
            // endpoint type 36
            Map(36, 1, 1, 1149, 1149, CHuddleAuxReceive.Gain_PropertyID, 0);
            Map(36, 1, 2, 1149, 1149, CHuddleAuxReceive.Mute_PropertyID, 0);
            Map(36, 1, 7, 1149, 1149, CHuddleAuxReceive.GainMax_PropertyID, 0);
            Map(36, 1, 8, 1149, 1149, CHuddleAuxReceive.GainMin_PropertyID, 0);
            // endpoint type 37
            Map(37, 1, 1, 1150, 1150, CHuddleAuxTransmit.Gain_PropertyID, 0);
            Map(37, 1, 2, 1150, 1150, CHuddleAuxTransmit.Mute_PropertyID, 0);
            Map(37, 1, 7, 1150, 1150, CHuddleAuxTransmit.GainMax_PropertyID, 0);
            Map(37, 1, 8, 1150, 1150, CHuddleAuxTransmit.GainMin_PropertyID, 0);
            // endpoint type 2
            Map(2, 1, 1, 1153, 1153, CHuddleLineInput.Gain_PropertyID, 0);
            Map(2, 1, 2, 1153, 1153, CHuddleLineInput.Mute_PropertyID, 0);
            Map(2, 1, 7, 1153, 1153, CHuddleLineInput.GainMax_PropertyID, 0);
            Map(2, 1, 8, 1153, 1153, CHuddleLineInput.GainMin_PropertyID, 0);
            Map(2, 2, 5, 1153, 1020, CSignalGenerator.Enable_PropertyID, 0);
            Map(2, 2, 6, 1153, 1020, CSignalGenerator.Frequency_PropertyID, 0);
            Map(2, 2, 7, 1153, 1020, CSignalGenerator.Amplitude_PropertyID, 0);
            Map(2, 2, 8, 1153, 1020, CSignalGenerator.SignalGeneratorType_PropertyID, 0);
            // endpoint type 38
            Map(38, 1, 1, 1151, 1151, CHuddleMicrophone.Gain_PropertyID, 0);
            Map(38, 1, 2, 1151, 1151, CHuddleMicrophone.Mute_PropertyID, 0);
            Map(38, 1, 3, 1151, 1151, CHuddleMicrophone.PhantomPowerEnable_PropertyID, 0);
            Map(38, 1, 4, 1151, 1151, CHuddleMicrophone.CoarseGain_PropertyID, 0);
            Map(38, 1, 7, 1151, 1151, CHuddleMicrophone.GainMax_PropertyID, 0);
            Map(38, 1, 8, 1151, 1151, CHuddleMicrophone.GainMin_PropertyID, 0);
            Map(38, 2, 1, 1151, 1151, CHuddleMicrophone.EchoCancelEnable_PropertyID, 0);
            Map(38, 2, 2, 1151, 1151, CHuddleMicrophone.NonLinearProcessing_PropertyID, 0);
            Map(38, 2, 3, 1151, 1151, CHuddleMicrophone.PushToTalkEnable_PropertyID, 0);
            Map(38, 2, 4, 1151, 1151, CHuddleMicrophone.PushToTalkThreshold_PropertyID, 0);
            Map(38, 5, 1, 1151, 1151, CHuddleMicrophone.AgcAlcMode_PropertyID, 0);
            Map(38, 6, 5, 1151, 1151, CHuddleMicrophone.PowerAmpAdaptiveModeEnable_PropertyID, 0);
            Map(38, 12, 3, 1151, 1020, CSignalGenerator.Enable_PropertyID, 0);
            Map(38, 12, 2, 1151, 1020, CSignalGenerator.Frequency_PropertyID, 0);
            Map(38, 12, 4, 1151, 1020, CSignalGenerator.Amplitude_PropertyID, 0);
            Map(38, 12, 1, 1151, 1020, CSignalGenerator.SignalGeneratorType_PropertyID, 0);
            // endpoint type 40
            Map(40, 1, 1, 1152, 1152, CHuddleOutput.Gain_PropertyID, 0);
            Map(40, 1, 2, 1152, 1152, CHuddleOutput.Mute_PropertyID, 0);
            Map(40, 1, 3, 1152, 1152, CHuddleOutput.Polarity_PropertyID, 0);
            Map(40, 1, 7, 1152, 1152, CHuddleOutput.GainMax_PropertyID, 0);
            Map(40, 1, 8, 1152, 1152, CHuddleOutput.GainMin_PropertyID, 0);
        }

        /// <summary>
        /// The first row for a RoomR property decides where it is sent; later rows for the same
        /// property are read back only.
        /// </summary>
        private void Map(ushort ept, ushort bn, ushort pn, ushort objectType, ushort holderType, uint propertyId, uint index)
        {
            var epa = Tuple.Create(ept, bn, pn);
            var roomr = Tuple.Create((EDataType)objectType, (EDataType)holderType, propertyId, index);
            _PropertyMappingE2R[epa] = roomr;
            if (!_PropertyMappingR2E.ContainsKey(roomr))
            {
                _PropertyMappingR2E.Add(roomr, epa);
            }
        }
    }
}
