using System;
using System.Collections.Generic;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.ViewModel;
using static Common.Utahsystem;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// What the panels share: a protocol on/off byte as a toggle's state and back, and the panel
    /// view model that shows a channel of each routable type.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// A byte of 0 is Off, any other value On.
        /// </summary>
        public static EActiveState ByteToIsCheckedState(this byte value)
        {
            return value == 0 ? EActiveState.Off : EActiveState.On;
        }

        /// <summary>
        /// On is 1; Off and Indeterminate are 0.
        /// </summary>
        public static byte ActiveStateToByte(this EActiveState state)
        {
            return (byte)(state == EActiveState.On ? 1 : 0);
        }

        /// <summary>
        /// A protocol on/off byte as a check box's value: 0 is false, any other value true.
        /// </summary>
        public static bool? ByteToBool(this byte value)
        {
            return value != 0;
        }

        /// <summary>
        /// A check box's value as a protocol on/off byte: true is 1; false and null are 0.
        /// </summary>
        public static byte BoolToByte(this bool? value)
        {
            return (byte)(value == true ? 1 : 0);
        }

        public static byte BoolToByte(this bool value)
        {
            return (byte)(value ? 1 : 0);
        }

        /// <summary>
        /// The names of an enum's members, for a list box's items; null for a type that is no enum.
        /// </summary>
        public static List<string> EnumToStringList(Type enumType)
        {
            if (enumType != null && enumType.IsEnum)
            {
                return new List<string>(Enum.GetNames(enumType));
            }
            return null;
        }

        /// <summary>
        /// The panel view model of a channel kind; every one takes the same constructor arguments
        /// (communication and kernel managers, kernel, room, subroom, config, property base,
        /// channel, layout, edit mode, runtime edit, group expansion). Null for a kind with no panel.
        /// </summary>
        public static Type RoutableTypeToChannelVMType(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.MICROPHONE: return typeof(MicLineInputVM);
                case RoutableType.LineInput: return typeof(LineInputVM);
                case RoutableType.StandardMicrophone: return typeof(StandardMicrophoneVM);
                case RoutableType.BasicMicrophone: return typeof(BasicMicLineInputVM);
                case RoutableType.BeamFormingMicrophone: return typeof(BeamFormingMicrophoneVM);
                case RoutableType.CTBeamFormingMicrophone: return typeof(CTBeamFormingMicrophoneVM);
                case RoutableType.CTDBeamFormingMicrophone: return typeof(CTDBeamFormingMicrophoneVM);
                case RoutableType.CTHBeamFormingMicrophone: return typeof(CTHBeamFormingMicrophoneVM);
                case RoutableType.CT2BeamFormingMicrophone: return typeof(CT2BeamFormingMicrophoneVM);
                case RoutableType.DialogMicrophone: return typeof(DialogMicrophoneVM);
                case RoutableType.UsbReceive: return typeof(UsbReceiveVM);
                case RoutableType.UsbReceiveExp: return typeof(UsbReceiveExpVM);
                case RoutableType.TelcoReceive: return typeof(TelcoRxVM);
                case RoutableType.VoipReceive: return typeof(VoipReceiveVM);
                case RoutableType.SkypeReceive: return typeof(SkypeReceiveVM);
                case RoutableType.Fader: return typeof(FaderVM);
                case RoutableType.OUTPUT: return typeof(OutputVM);
                case RoutableType.OutputGR: return typeof(OutputGRVM);
                case RoutableType.SpeakerOutput: return typeof(SpeakerOutputVM);
                case RoutableType.CTSpeakerOutput: return typeof(CTSpeakerOutputVM);
                case RoutableType.CTHSpeaker: return typeof(CTHSpeakerOutputVM);
                case RoutableType.CT2Speaker: return typeof(CT2SpeakerOutputVM);
                case RoutableType.Dialog360SpeakerOutput: return typeof(Dialog360SpeakerOutputVM);
                case RoutableType.UsbTransmit: return typeof(UsbTransmitVM);
                case RoutableType.UsbTransmitExp: return typeof(UsbTransmitExpVM);
                case RoutableType.TelcoTransmit: return typeof(TelcoTxVM);
                case RoutableType.VoipTransmit: return typeof(VoipTransmitVM);
                case RoutableType.SkypeTransmit: return typeof(SkypeTransmitVM);
                case RoutableType.HuddleMicrophone: return typeof(HuddleMicrophoneVM);
                case RoutableType.HuddleLineInput: return typeof(HuddleLineInputVM);
                case RoutableType.HuddleAuxReceive: return typeof(HuddleAuxReceiveVM);
                case RoutableType.HuddleAuxTransmit: return typeof(HuddleAuxTransmitVM);
                case RoutableType.HuddleProcBlock: return typeof(HuddleProcBlockVM);
                case RoutableType.HuddleOutput: return typeof(HuddleOutputVM);
                case RoutableType.HuddleSpeakerOutput: return typeof(HuddleSpeakerOutputVM);
                case RoutableType.BluetoothReceive: return typeof(BluetoothReceiveVM);
                case RoutableType.BluetoothTransmit: return typeof(BluetoothTransmitVM);
                default: return null;
            }
        }
    }
}
