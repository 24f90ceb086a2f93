/*
 * Turns an int count of seconds into a truncated number plus a unit label, using the largest unit
 * the value reaches; the six label strings are set as properties.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dialog20Manager.Controls
{
    public class SecondToTimeConverter : IValueConverter
    {
        public string Second { get; set; }
        public string Minute { get; set; }
        public string Hour { get; set; }
        public string Seconds { get; set; }
        public string Minutes { get; set; }
        public string Hours { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int? data = value as int?;
            // Anything that is not an int yields an empty string.
            if (data == null)
                return "";

            if (data < 60)
                return data + " " + (data == 1 ? Second: Seconds);
            
            // Whole minutes below an hour: 90 gives 1 with the Minutes label, since Minute is
            // chosen only for exactly 60.
            if(data < 60 * 60)
                return data / 60 + " " + (data == 60 ? Minute : Minutes);
            
            return data / 60 / 60 + " " + (data / 60 / 60 == 1 ? Hour : Hours);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
