/*
 * Describes one codec entry in an ordered list: its enum value, display text looked up from that
 * enum, and a sort position that decides which move buttons show.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;

using Common.Converters;
using RmrProtocol_V10;
using ECodec = RoomRWrappers.WTimpDeviceProps.CodecEnum;


namespace DeviceProps.LocalModel
{
    public class CodecItem
    {
        public string Description
        {
            get
            {
                // Matches the codec's numeric value against the enum-to-text map; no match yields
                // the default.
                return (from r in EnumToDictionary.Convert(typeof(ECodec)) where (r.Key == (uint)CodecNumber) select r.Value).FirstOrDefault();
            }
        }

        public ECodec CodecNumber { get; set; }

        public int SortOrder { get; set; }

        public Visibility IsUpButtonShown
        {
            get
            {
                // Up shows for positions 2 and above.
                if (SortOrder > 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }

        public Visibility IsDownButtonShown
        {
            get
            {
                // Down shows only for positions below 3.
                if (SortOrder < 3)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }
        }
    }
}
