/*
 * Converts an EMicLineSwitchState to a slider's double position and back, using the enum's numeric
 * value.
 */
using System;
using System.Windows.Data;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;

namespace PropertyChannels.Converters {
    public class MicLineSwitchToSliderConverter : IValueConverter {
        public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var switchVal = value as EMicLineSwitchState?;
            if (switchVal == null) return null;
            return (double) (int) switchVal.Value;
        }

        public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var slidVal = System.Convert.ToDouble (value);
            // Math.Round rounds halves to even, so 0.5 gives 0 and 1.5 gives 2; values that round
            // outside 0 to 255 make ToByte throw.
            return (EMicLineSwitchState) System.Convert.ToByte ((Math.Round (slidVal)));
        }
    }
}
