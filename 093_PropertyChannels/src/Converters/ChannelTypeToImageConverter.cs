using System;
using System.Drawing;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RmrProtocol_V10;
using Common.Properties;

namespace PropertyChannels.Converters
{
	/// <summary>
	/// Maps a channel's routable type to an icon built from the bitmaps in the Common resources.
	/// </summary>
	public class ChannelTypeToImageConverter : IValueConverter
	{
		/// <summary>
		/// Returns null for a null bitmap. A new GDI bitmap handle is created and passed to WPF on
		/// every call.
		/// </summary>
		private ImageSource BitmapToImageSource(System.Drawing.Bitmap bitmap)
		{
			if (bitmap == null)
				return null;

			// GetHbitmap creates a GDI handle that is owned by the caller. It is not deleted here,
			// so each conversion keeps one handle.
			IntPtr hBitmap = bitmap.GetHbitmap();

			ImageSource wpfBitmap = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
				BitmapSizeOptions.FromEmptyOptions());
			return wpfBitmap;
		}


		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// A non-enum value gives null, and so does Undefined (via break), so no icon is shown.
			if (!(value is ERoutableType))
				return null;
			var type = (ERoutableType) value;
			switch (type)
			{
				case ERoutableType.Undefined:
					break;
				case ERoutableType.BasicMicrophone:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.BeamFormingMicrophone:
					return BitmapToImageSource(Resources.BeamformingMic);
				case ERoutableType.BluetoothReceive:
					return BitmapToImageSource(Resources.BluetoothRx);
				case ERoutableType.BluetoothTransmit:
					return BitmapToImageSource(Resources.BluetoothTx);
				// These four types reuse the beam-forming mic icon.
				case ERoutableType.CameraMicrophone:
				case ERoutableType.MixMinusMicrophone:
				case ERoutableType.OutputMonitorMicrophone:
				case ERoutableType.SkypeTransmit:
					return BitmapToImageSource(Resources.BeamformingMic);
				case ERoutableType.SoundReinforcement:
					return BitmapToImageSource(Resources.SoundReinforcement);
				case ERoutableType.SpeakerPhone:
				case ERoutableType.PublicAddress:
				case ERoutableType.OutputMonitorSpeaker:
				case ERoutableType.SkypeReceive:
					return BitmapToImageSource(Resources.Speaker);
				case ERoutableType.DanteDig:
					return BitmapToImageSource(Resources.DanteRx);
				case ERoutableType.DanteDog:
					return BitmapToImageSource(Resources.DanteTx);
				case ERoutableType.DialogMicrophone:
					return BitmapToImageSource(Resources.DialogMic);
				case ERoutableType.Fader:
					return BitmapToImageSource(Resources.Fader);
				case ERoutableType.MobileReceive:
					return BitmapToImageSource(Resources.MobileRx);
				case ERoutableType.MobileTransmit:
					return BitmapToImageSource(Resources.MobileTx);
				case ERoutableType.LineInput:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.Microphone:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.Output:
					return BitmapToImageSource(Resources.Output);
				case ERoutableType.ProcessingBlock:
					return BitmapToImageSource(Resources.ProcessingBlock);
				case ERoutableType.Speaker:
					return BitmapToImageSource(Resources.Speaker);
				case ERoutableType.Input:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.MicInput:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.LineOutput:
					return BitmapToImageSource(Resources.Output);
				case ERoutableType.DynamicOutputGr:
					return BitmapToImageSource(Resources.Output);
				case ERoutableType.ProcessingBlockAEC:
					return BitmapToImageSource(Resources.ProcessingBlock);
				case ERoutableType.RoomLinkInput:
					return BitmapToImageSource(Resources.RoomLinkIn);
				case ERoutableType.RoomLinkOutput:
					return BitmapToImageSource(Resources.RoomLinkOut);
				// Radio types reuse the Skype receive and transmit icons.
				case ERoutableType.RadioReceive:
					return BitmapToImageSource(Resources.SkypeRx);
				case ERoutableType.RadioTransmit:
					return BitmapToImageSource(Resources.SkypeTx);
				case ERoutableType.SpeakerChannel:
					return BitmapToImageSource(Resources.Speaker);
				case ERoutableType.StandardMicrophone:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.TelcoReceive:
					return BitmapToImageSource(Resources.TelcoRx);
				case ERoutableType.TelcoTransmit:
					return BitmapToImageSource(Resources.TelcoTx);
				case ERoutableType.UsbReceive:
					return BitmapToImageSource(Resources.USBRx);
				case ERoutableType.UsbTransmit:
					return BitmapToImageSource(Resources.USBTx);
				case ERoutableType.VoipReceive:
					return BitmapToImageSource(Resources.VoIPRx);
				case ERoutableType.VoipTransmit:
					return BitmapToImageSource(Resources.VoIPTx);
				case ERoutableType.USBReceive2:
					return BitmapToImageSource(Resources.USBRx);
				case ERoutableType.USBTransmit2:
					return BitmapToImageSource(Resources.USBTx);
                case ERoutableType.DigitalCaptureInput:
                    return BitmapToImageSource(Resources.CameraImage);
            }
			// Types without a case get no icon. This differs from the brush converter, which falls
			// back to a colour.
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
