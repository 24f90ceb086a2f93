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
            if (!(value is RmrProtocol_V10.ERoutableType))
                return null;

            RmrProtocol_V10.ERoutableType channelType = (RmrProtocol_V10.ERoutableType)value;

            switch (channelType)
            {
                case RmrProtocol_V10.ERoutableType.ANALOGINPUT:
                    return Application.Current.Resources["BasicMicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.AUTOMIXER:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.BEAMFORMER:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.BEAMIND:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.DYNBLKRES:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.BEAMFORMERGR:
                    return Application.Current.Resources["BeamFormerColorBrush"];
                case RmrProtocol_V10.ERoutableType.BLUETOOTHRX:
                    return Application.Current.Resources["BluetoothRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.BLUETOOTHTX:
                    return Application.Current.Resources["BluetoothTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.DANTEINPUT:
                    return Application.Current.Resources["DanteInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.DANTEOUTPUT:
                    return Application.Current.Resources["DanteOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.DIALOGMIC:
                    return Application.Current.Resources["DialogMicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.FADER:
                    return Application.Current.Resources["FaderColorBrush"];
                case RmrProtocol_V10.ERoutableType.FARENDRX:
                    return Application.Current.Resources["AuxRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.FARENDTX:
                    return Application.Current.Resources["AuxTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.LINEINPUT:
                    return Application.Current.Resources["LineInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.MICPOD:
                    return Application.Current.Resources["MicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.OUTPUTCHANNEL:
                    return Application.Current.Resources["OutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.PROCBLOCK:
                    return Application.Current.Resources["ProcBlockColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPKROUTPUT:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCORX:
                    return Application.Current.Resources["LineInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCOTX:
                    return Application.Current.Resources["MicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCOOUTPUT:
                    return Application.Current.Resources["OutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCOOUTPUTGR:
                    return Application.Current.Resources["OutputGRColorBrush"];
                case RmrProtocol_V10.ERoutableType.USBOUT:
                    return Application.Current.Resources["ProcBlockColorBrush"];
                case RmrProtocol_V10.ERoutableType.ROOMMICINPUT:
                    return Application.Current.Resources["RoomInputColorBrush"];
                case RmrProtocol_V10.ERoutableType.ROOMOUTPUT:
                    return Application.Current.Resources["RoomOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SKYPERX:
                    return Application.Current.Resources["SkypeRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.SKYPETX:
                    return Application.Current.Resources["SkypeTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPEAKEROUTPUT:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPKROUTPUTGR:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPEAKEROUTPUTGR:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPKROUTPUTIND:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.SPKROUTPUTDYN:
                    return Application.Current.Resources["SpeakerOutputColorBrush"];
                case RmrProtocol_V10.ERoutableType.STANDARDMIC:
                    return Application.Current.Resources["StandardMicrophoneColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCORECEIVE:
                    return Application.Current.Resources["TelcoRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.TELCOTRANSMIT:
                    return Application.Current.Resources["TelcoTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.USBRECEIVE:
                    return Application.Current.Resources["USBRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.USBTRANSMIT:
                    return Application.Current.Resources["USBTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.VOIPRECEIVE:
                    return Application.Current.Resources["VoIPRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.VOIPTRANSMIT:
                    return Application.Current.Resources["VoIPTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.WPROP_RECEIVE:
                    return Application.Current.Resources["USBRxColorBrush"];
                case RmrProtocol_V10.ERoutableType.WPROP_TRANSMIT:
                    return Application.Current.Resources["USBTxColorBrush"];
                case RmrProtocol_V10.ERoutableType.MIXERBLOCK:
                    return Application.Current.Resources["MixerBlockColorBrush"];
                case RmrProtocol_V10.ERoutableType.FVGATINGGROUP:
                    return Application.Current.Resources["FVGatingGroupColorBrush"];
                case RmrProtocol_V10.ERoutableType.SOUNDREINFORCEMENT:
                    return Application.Current.Resources["SoundReinforcementColorBrush"];
                case RmrProtocol_V10.ERoutableType.CAMERA:
                    return Application.Current.Resources["CameraColorBrush"];
                default:
                    return Brushes.Transparent;
            }
        }

        /// <summary>
        /// Thumbnail conversion is the same as above, with the addition of converters for 
        /// ERoutableType.FVGATINGGROUP and ERoutableType.GROUP and ERoutableType.MIXERBLOCK to support adding to docs.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ThumbnailConvert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is RmrProtocol_V10.ERoutableType))
                return null;

            RmrProtocol_V10.ERoutableType channelType = (RmrProtocol_V10.ERoutableType)value;

            switch (channelType)
            {
                case RmrProtocol_V10.ERoutableType.MIXERBLOCK:
                    return Application.Current.Resources["MixerBlockThumbnailColorBrush"];
                case RmrProtocol_V10.ERoutableType.FVGATINGGROUP:
                    return Application.Current.Resources["FVGatingGroupThumbnailColorBrush"];
                case RmrProtocol_V10.ERoutableType.GROUP:
                    return Application.Current.Resources["GroupThumbnailColorBrush"];
                default:
                    return Convert(value, targetType, parameter, culture);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
