/*
 * Chooses a brush for each routable channel type by looking up a key in the application resources,
 * so channel views share one palette. Convert holds the whole mapping, and ThumbnailConvert
 * replaces the brush for one type and passes every other value to Convert. The lookup runs on each
 * call, so brushes replaced in the application dictionary at run time appear on the next
 * conversion. A running Application is required, because Application.Current is dereferenced
 * directly.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace PropertyChannels.Converters
{
    /// <summary>
    /// Maps each routable type to an application brush. Several types share a brush, and unlisted
    /// types get Transparent.
    /// </summary>
    public class ChannelTypeToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The type test catches null and boxed values of any other type, including a plain int
            // holding the same number, and returns null for them instead of letting the cast
            // throw.
            if (!(value is RmrProtocol_V10.ERoutableType))
                return null;

            RmrProtocol_V10.ERoutableType channelType = (RmrProtocol_V10.ERoutableType)value;

            // Several types map to one key, so editing a shared resource recolors all of them: for
            // example TelcoRx returns LineInputColorBrush and TelcoTx returns
            // MicrophoneColorBrush. If a key is absent from the application resources, the indexer
            // returns null rather than Transparent.
            switch (channelType)
            {
                case RmrProtocol_V10.ERoutableType.BasicMicrophone:
                    return Application.Current.Resources["BasicMicrophoneColorBrush"];
                // Both beamforming microphone types use the same brush.
                case RmrProtocol_V10.ERoutableType.Beamforming2Mic:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.CTBeamFormingMicrophone:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.BluetoothRx:
                    return Application.Current.Resources["BluetoothRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.BluetoothTx:
                    return Application.Current.Resources["BluetoothTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.DanteInput:
                    return Application.Current.Resources["DanteInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.DanteOutput:
                    return Application.Current.Resources["DanteOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.DialogMicrophone:
                    return Application.Current.Resources["DialogMicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.Fader:
                    return Application.Current.Resources["FaderColorBrush"];
                case RmrProtocol_V10.ERoutableType.HuddleAuxRx:
                    return Application.Current.Resources["AuxRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.HuddleAuxTx:
                    return Application.Current.Resources["AuxTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.LineInput:
                    return Application.Current.Resources["LineInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.Microphone:
                    return Application.Current.Resources["MicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.Output:
                    return Application.Current.Resources["OutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.ProcBlock:
                    return Application.Current.Resources["ProcBlockColorBrush"];
                // CTSpeaker is the first of five types that all resolve to
                // SpeakerOutputColorBrush; the others are SpeakerOutput, OutputGR, CTHSpeaker and
                // CT2Speaker.
                case RmrProtocol_V10.ERoutableType.CTSpeaker:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.TelcoRx:
                    return Application.Current.Resources["LineInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.TelcoTx:
                    return Application.Current.Resources["MicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.XUSBTx:
                    return Application.Current.Resources["ProcBlockColorBrush"];
                case RmrProtocol_V10.ERoutableType.RoomInputChannel:
                    return Application.Current.Resources["RoomInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.RoomOutputChannel:
                    return Application.Current.Resources["RoomOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SkypeRx:
                    return Application.Current.Resources["SkypeRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.SkypeTx:
                    return Application.Current.Resources["SkypeTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.SpeakerOutput:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.OutputGR:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.CTHSpeaker:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.CT2Speaker:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.StandardMicrophone:
                    return Application.Current.Resources["StandardMicrophoneColorBrush"];
                // TelcoReceive and TelcoTransmit have their own Telco keys, unlike TelcoRx and
                // TelcoTx above, which borrow the line input and microphone brushes.
                case RmrProtocol_V10.ERoutableType.TelcoReceive:
                    return Application.Current.Resources["TelcoRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.TelcoTransmit:
                    return Application.Current.Resources["TelcoTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.UsbReceive:
                    return Application.Current.Resources["USBRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.UsbTransmit:
                    return Application.Current.Resources["USBTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.VoipReceive:
                    return Application.Current.Resources["VoIPRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.VoipTransmit:
                    return Application.Current.Resources["VoIPTxColorBrush"];
                // VoipRx and VoipTx reuse the USB brushes, while VoipReceive and VoipTransmit just
                // above use the VoIP keys.
                case RmrProtocol_V10.ERoutableType.VoipRx:
                    return Application.Current.Resources["USBRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.VoipTx:
                    return Application.Current.Resources["USBTxColorBrush"];
                // Convert gives MixerBlock its normal brush, and thumbnails get a different key
                // through ThumbnailConvert.
                case RmrProtocol_V10.ERoutableType.MixerBlock:
                    return Application.Current.Resources["MixerBlockColorBrush"];
                // Unlisted types get the shared Brushes.Transparent instance rather than a
                // resource lookup. Adding a resource key alone therefore does not color a new
                // type; it also needs a case here.
                default:
                    return Brushes.Transparent;
            }
        }

        /// <summary>
        /// Thumbnail conversion is the same as above, with the addition of a converter for 
        /// ERoutableType.MixerBlock to support adding to docs.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ThumbnailConvert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ThumbnailConvert is not part of IValueConverter, so a binding that uses this
            // converter only ever calls Convert. Callers must reach this method directly.
            if (!(value is RmrProtocol_V10.ERoutableType))
                return null;

            RmrProtocol_V10.ERoutableType channelType = (RmrProtocol_V10.ERoutableType)value;

            switch (channelType)
            {
                // Only MixerBlock is overridden, returning MixerBlockThumbnailColorBrush instead
                // of MixerBlockColorBrush. Any other value, such as Fader, goes to Convert and
                // gets FaderColorBrush. Because of the type test above, Convert never receives a
                // non-routable value from this path.
                case RmrProtocol_V10.ERoutableType.MixerBlock:
                    return Application.Current.Resources["MixerBlockThumbnailColorBrush"];
                default:
                    return Convert(value, targetType, parameter, culture);
            }
        }

        /// <summary>
        /// Conversion is one-way, so a TwoWay or OneWayToSource binding that calls back gets
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
