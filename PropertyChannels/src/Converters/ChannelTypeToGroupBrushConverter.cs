/*
 * Turns an ERoutableType value from a binding into the brush that colours its group, looked up by
 * key in the application's resource dictionary. Convert switches on the type and hands a resource
 * key to FindBrush. Several types share a key, so changing one resource recolours all of them.
 * Input that is not an ERoutableType yields null, and an enum value with no case gets the
 * undefined-group brush. ConvertBack throws, so the converter only suits one-way bindings.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using RmrProtocol_V10;
using System.Windows;

namespace PropertyChannels.Converters {
    public class ChannelTypeToGroupBrushConverter : IValueConverter {

        #region IValueConverter Members

        /// <summary>
        /// Each case returns straight from the switch, so only values with no case reach the
        /// fallback after it; for example, BasicMicrophone returns the brush stored under
        /// BasicMicrophoneGroupColorBrush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null, or a value of any other type such as a boxed int, fails this test and yields
            // null instead of a brush.
            if (!(value is ERoutableType))
                return null;
            var type = (ERoutableType) value;
            switch (type) {
                // Unknown is mapped explicitly to the same key that the fallback uses.
                case ERoutableType.Unknown:
                    return FindBrush("UndefinedGroupColorBrush");
                case ERoutableType.BasicMicrophone:
                    return FindBrush("BasicMicrophoneGroupColorBrush");
                case ERoutableType.Beamforming2Mic:
                    return FindBrush("BeamFormerGroupColorBrush");
                case ERoutableType.Bluetooth_Receive:
                    return FindBrush("BluetoothRxGroupColorBrush");
                case ERoutableType.Bluetooth_Transmit:
                    return FindBrush("BluetoothTxGroupColorBrush");
                // This type shares the beam-former colour rather than having its own.
                case ERoutableType.SkypeTx:
                    return FindBrush("BeamFormerGroupColorBrush");
                // This type shares the speaker-output colour.
                case ERoutableType.SkypeRx:
                    return FindBrush("SpeakerOutputGroupColorBrush");
                case ERoutableType.DanteInput:
                    return FindBrush("DanteInputGroupColorBrush");
                case ERoutableType.DanteOutput:
                    return FindBrush("DanteOutputGroupColorBrush");
                case ERoutableType.DialogMicrophone:
                    return FindBrush("DialogMicrophoneGroupColorBrush");
                case ERoutableType.Fader:
                    return FindBrush("FaderGroupColorBrush");
                case ERoutableType.LineInput:
                    return FindBrush("LineInputGroupColorBrush");
                case ERoutableType.Microphone:
                    return FindBrush("MicrophoneGroupColorBrush");
                case ERoutableType.Output:
                    return FindBrush("OutputGroupColorBrush");
                case ERoutableType.ProcBlock:
                    return FindBrush("ProcBlockGroupColorBrush");
                case ERoutableType.SpeakerOutput:
                    return FindBrush("SpeakerOutputGroupColorBrush");
                // This type and HuddleProcBlock below use keys without the Group part, separate
                // from the Output and ProcBlock group keys, so each needs its own resource.
                case ERoutableType.OutputGR:
                    return FindBrush("OutputGRColorBrush");
                case ERoutableType.HuddleProcBlock:
                    return FindBrush("ProcBlockColorBrush");
                case ERoutableType.RoomInputChannel:
                    return FindBrush("RoomInputGroupColorBrush");
                case ERoutableType.RoomOutputChannel:
                    return FindBrush("RoomOutputGroupColorBrush");
                case ERoutableType.StandardMicrophone:
                    return FindBrush("StandardMicrophoneGroupColorBrush");
                case ERoutableType.TelcoReceive:
                    return FindBrush("TelcoRxGroupColorBrush");
                case ERoutableType.TelcoTransmit:
                    return FindBrush("TelcoTxGroupColorBrush");
                case ERoutableType.UsbReceive:
                    return FindBrush("USBRxGroupColorBrush");
                case ERoutableType.UsbTransmit:
                    return FindBrush("USBTxGroupColorBrush");
                case ERoutableType.VoipReceive:
                    return FindBrush("VoIPRxGroupColorBrush");
                case ERoutableType.VoipTransmit:
                    return FindBrush("VoIPTxGroupColorBrush");
                // Both XUSB types reuse the USB receive and transmit keys.
                case ERoutableType.XUSBRx:
                    return FindBrush("USBRxGroupColorBrush");
                case ERoutableType.XUSBTx:
                    return FindBrush("USBTxGroupColorBrush");
            }
            // Enum values without a case fall back to the undefined colour.
            return FindBrush("UndefinedGroupColorBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Reads only the application-level resources, not an element's local ones; a value under
        /// the key that is not a Brush makes the cast throw InvalidCastException.
        /// </summary>
        private static Brush FindBrush(string resourceKey) {
            return (Brush) Application.Current.Resources[resourceKey];
        }

    }
}
