using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// Conversions between the protocol's byte flags and the panels' states.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// A protocol flag (0 off, else on) as the state a toggle shows.
        /// </summary>
        public static EActiveState ByteToIsCheckedState(this byte value)
        {
            return value == 0 ? EActiveState.Off : EActiveState.On;
        }

        /// <summary>
        /// A toggle's state as the protocol's flag: 1 for on, else 0.
        /// </summary>
        public static byte ActiveStateToByte(this EActiveState value)
        {
            return (byte)(value == EActiveState.On ? 1 : 0);
        }

        /// <summary>
        /// A protocol flag as a check box's state; the panels read it as bool?.
        /// </summary>
        public static bool? ByteToBool(byte value)
        {
            return value != 0;
        }

        /// <summary>
        /// A check box's state as the protocol's flag: 1 when checked, else 0.
        /// </summary>
        public static byte BoolToByte(bool? value)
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
    }
}
