/*
 * Turns an ERoutableType value from a binding into an icon for that channel type. Convert picks a
 * System.Drawing bitmap from the project's resources and passes it to BitmapToImageSource. That
 * method copies the bitmap through a GDI bitmap handle into a WPF image source and then frees the
 * handle. Unknown, unmatched values and non-enum input all give null, so no icon shows.
 * ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RmrProtocol_V10;
using Common.Properties;

namespace PropertyChannels.Converters
{
	public class ChannelTypeToImageConverter : IValueConverter
	{
		/// <summary>
		/// Frees the GDI handle made by GetHbitmap; without this call each conversion would leak
		/// one GDI object.
		/// </summary>
		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool DeleteObject(IntPtr hObject);
		/// <summary>
		/// A null bitmap gives null; otherwise every call builds a new image source and nothing is
		/// cached.
		/// </summary>
		private ImageSource BitmapToImageSource(System.Drawing.Bitmap bitmap)
		{
			if (bitmap == null)
				return null;

			// GetHbitmap creates a GDI handle that is owned by the caller. It is deleted once WPF
			// has copied the pixels.
			IntPtr hBitmap = bitmap.GetHbitmap();
			try
			{
				// The zero palette handle, the empty rectangle and the empty size options copy the
				// whole bitmap at its own pixel size.
				ImageSource wpfBitmap = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
					BitmapSizeOptions.FromEmptyOptions());
				return wpfBitmap;
			}
			finally
			{
				// Runs whether or not the copy throws, so the handle is released on both paths.
				DeleteObject(hBitmap);
			}
		}


		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (!(value is ERoutableType))
				return null;
			var type = (ERoutableType) value;
			switch (type)
			{
				// Unlike the brush converter, Unknown gets no fallback image: the break leads to
				// the null return.
				case ERoutableType.Unknown:
					break;
				// Several types share an icon: the four microphone and input kinds use Input, and
				// both output kinds use Output.
				case ERoutableType.BasicMicrophone:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.Beamforming2Mic:
					return BitmapToImageSource(Resources.BeamformingMic);
				case ERoutableType.Bluetooth_Receive:
					return BitmapToImageSource(Resources.BluetoothRx);
				case ERoutableType.Bluetooth_Transmit:
					return BitmapToImageSource(Resources.BluetoothTx);
				// This type reuses the beam-forming mic icon.
				case ERoutableType.SkypeTx:
					return BitmapToImageSource(Resources.BeamformingMic);
				case ERoutableType.SkypeRx:
					return BitmapToImageSource(Resources.Speaker);
				case ERoutableType.DanteInput:
					return BitmapToImageSource(Resources.DanteRx);
				case ERoutableType.DanteOutput:
					return BitmapToImageSource(Resources.DanteTx);
				case ERoutableType.DialogMicrophone:
					return BitmapToImageSource(Resources.DialogMic);
				case ERoutableType.Fader:
					return BitmapToImageSource(Resources.Fader);
				case ERoutableType.LineInput:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.Microphone:
					return BitmapToImageSource(Resources.Input);
				case ERoutableType.Output:
					return BitmapToImageSource(Resources.Output);
				case ERoutableType.ProcBlock:
					return BitmapToImageSource(Resources.ProcessingBlock);
				case ERoutableType.SpeakerOutput:
					return BitmapToImageSource(Resources.Speaker);
				case ERoutableType.OutputGR:
					return BitmapToImageSource(Resources.Output);
				case ERoutableType.HuddleProcBlock:
					return BitmapToImageSource(Resources.ProcessingBlock);
				case ERoutableType.RoomInputChannel:
					return BitmapToImageSource(Resources.RoomLinkIn);
				case ERoutableType.RoomOutputChannel:
					return BitmapToImageSource(Resources.RoomLinkOut);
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
				// The XUSB types reuse the USB receive and transmit icons.
				case ERoutableType.XUSBRx:
					return BitmapToImageSource(Resources.USBRx);
				case ERoutableType.XUSBTx:
					return BitmapToImageSource(Resources.USBTx);
            }
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
