using System;
using RmrProtocol_V10;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills the two property tables: each EPA parameter (endpoint type, block, parameter) with
        /// the RoomR property it sets (owner type, object type, property ID, block ID), and back.
        /// The level block (1) of each channel endpoint carries its gain and mute, as the text
        /// mapping names its parameters: a microphone's own, an input's for the other channels.
        /// A microphone's level also carries the coarse gain.
        /// </summary>
        internal void InitEPA2RoomRPropertyMapping()
        {
            _PropertyMappingE2R.Clear();
            _PropertyMappingR2E.Clear();

            AddPropertyMapping(EDataType.Microphone, EEPT.Microphone, 1, 1, CMicrophone.Gain_PropertyID);
            AddPropertyMapping(EDataType.Microphone, EEPT.Microphone, 1, 2, CMicrophone.Mute_PropertyID);
            AddPropertyMapping(EDataType.Microphone, EEPT.Microphone, 1, 4, (uint)Constants.EProperties.gain);
            AddLevelMapping(EDataType.StandardMicrophone, EEPT.SR_Microphone, 1, 2);
            AddPropertyMapping(EDataType.StandardMicrophone, EEPT.SR_Microphone, 1, 4, (uint)Constants.EProperties.gain);
            AddLevelMapping(EDataType.TelcoReceive, EEPT.Telco_Rx, 1, 2);
            AddLevelMapping(EDataType.Output, EEPT.Output_Line, 1, 2);
            AddLevelMapping(EDataType.SpeakerOutput, EEPT.Speaker, 1, 2);
            AddLevelMapping(EDataType.Processing, EEPT.Processing, 1, 2);
            AddLevelMapping(EDataType.Fader, EEPT.Fader, 1, 2);
            AddLevelMapping(EDataType.BeamFormingMic, EEPT.Beamforming_Mic, 1, 2);
        }

        private void AddLevelMapping(EDataType channelType, EEPT ept, ushort gainParameter, ushort muteParameter)
        {
            AddPropertyMapping(channelType, ept, 1, gainParameter, CInput.Gain_PropertyID);
            AddPropertyMapping(channelType, ept, 1, muteParameter, CInput.Mute_PropertyID);
        }

        private void AddPropertyMapping(EDataType channelType, EEPT ept, ushort blockNumber, ushort parameterNumber, uint propertyID)
        {
            Tuple<ushort, ushort, ushort> epa = new Tuple<ushort, ushort, ushort>((ushort)ept, blockNumber, parameterNumber);
            Tuple<EDataType, EDataType, uint, uint> roomr = new Tuple<EDataType, EDataType, uint, uint>(channelType, channelType, propertyID, 0);
            _PropertyMappingE2R.Add(epa, roomr);
            _PropertyMappingR2E.Add(roomr, epa);
        }
    }
}
