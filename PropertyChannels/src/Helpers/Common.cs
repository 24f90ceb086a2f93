using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.ViewModel;
using static Common.Utahsystem;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// What the panels share: a protocol on/off byte as a toggle's state and back, and the panel
    /// view model that shows a channel of each routable type; the beam panels' unit, point,
    /// colour and description helpers.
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
        /// A protocol flag as a check box's state; the panels read it as bool?.
        /// </summary>
        public static bool? ByteToBool(this byte value)
        {
            return value != 0;
        }

        /// <summary>
        /// A check box's state as the protocol's flag: 1 when checked, else 0.
        /// </summary>
        public static byte BoolToByte(this bool? value)
        {
            return (byte)(value == true ? 1 : 0);
        }

        /// <summary>
        /// The descriptions of the enum's members, as a panel's pick list shows them.
        /// </summary>
        public static List<string> GetEnumDescriptions(Type enumType)
        {
            return global::Common.CommonMethods.GetEnumDescriptions(enumType);
        }

        /// <summary>
        /// The member of T whose description is the text a pick list shows.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            return global::Common.Converters.EnumDescription.GetValueFromDescription<T>(description);
        }

        public static double ConvertFeetToMeters(double feet)
        {
            return feet * FeetToMeters;
        }

        public static double ConvertMeterToFeet(double meters)
        {
            return meters / FeetToMeters;
        }

        private const double FeetToMeters = 0.3048;

        public static double GetDistanceBetweenTwoPoints(Point a, Point b)
        {
            return (b - a).Length;
        }

        /// <summary>
        /// The point the given distance from a along the line to b; a negative distance moves away
        /// from b.
        /// </summary>
        public static Point MovePointTowards(Point a, Point b, double distance)
        {
            Vector direction = b - a;
            if (direction.Length == 0)
            {
                return a;
            }
            direction.Normalize();
            return a + (direction * distance);
        }

        /// <summary>
        /// A beam's colour on the coverage plan: the colour the DXF export draws it in.
        /// </summary>
        public static Brush MoabGetCorrespondingColorWithBeamNumber(int beamNumber)
        {
            System.Drawing.Color color = DXFBridge.Util.MoabGetCorrespondingColorWithBeamNumber(beamNumber);
            return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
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
                case RoutableType.ProcBlock: return typeof(ProcBlockVM);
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

        /// <summary>
        /// The same for a protocol routable type (088 passes its rows' kinds), whose names share
        /// Utahsystem.RoutableType's values.
        /// </summary>
        public static Type RoutableTypeToChannelVMType(RmrProtocol_V10.ERoutableType routableType)
        {
            return RoutableTypeToChannelVMType((RoutableType)routableType);
        }
    }
}
