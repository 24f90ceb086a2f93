/*
 * Turns a boxed audio presence state into one of three brushes for a one-way WPF binding. The
 * brushes are plain properties, so XAML or a resource declaration can replace the defaults the
 * constructor sets.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace PropertyChannels.Converters
{
    /// <summary>
    /// Maps audio presence to a brush. Unknown values show as not present, and any input that is
    /// not a presence value gives null.
    /// </summary>
    public class AudioPresenceToColorConverter : IValueConverter
    {
        #region Properties

        public Brush NotPresentBrush { get; set; }
        public Brush PresentBrush { get; set; }
        public Brush ClippingBrush { get; set; }

        #endregion

        /// <summary>
        /// Defaults apply until a setter replaces them. Setting a brush after a binding has already
        /// converted does not refresh that binding, because this class raises no change
        /// notification.
        /// </summary>
        public AudioPresenceToColorConverter()
        {
            NotPresentBrush = Brushes.Transparent;
            PresentBrush = Brushes.LimeGreen;
            ClippingBrush = Brushes.Red;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is EAudioPresenceValue))
                return null;

           EAudioPresenceValue state = (EAudioPresenceValue)value;
           switch (state)
           {
               case EAudioPresenceValue.ENone:
                   return NotPresentBrush;
               case EAudioPresenceValue.EPresent:
                    return PresentBrush;
               case EAudioPresenceValue.Clipping:
                    return ClippingBrush;
               default:
                    return NotPresentBrush;
           }
        }

        /// <summary>
        /// Only one-way bindings are supported, so a binding that pushes a value back gets this
        /// exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
