using System;
using System.Linq;
using System.Windows.Media;

namespace FlowView.Helpers
{
    public class ColorHelper
    {
        /// <summary>
        /// Changes the brightness of the specified color.
        /// </summary>
        /// <param name="color">The original color to be modified.</param>
        /// <param name="correctionFactor">The correction factor controlling the extent of brightness change.</param>
        /// <returns>The color after adjusting its brightness.</returns>
        public static Color ChangeColorBrightness(Color color, float correctionFactor)
        {
            // The channels are worked as floats so that the scaling below is not truncated before
            // the final rounding.
            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            // A negative factor darkens by scaling toward black. For example, -0.25 turns R = 200
            // into 200 * 0.75 = 150. A factor below -1 makes the channels negative, and
            // Convert.ToByte then throws OverflowException.
            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                // A positive factor moves each channel toward 255 by that fraction. For example,
                // 0.5 turns R = 100 into 155 * 0.5 + 100 = 177.5, which becomes 178. A factor
                // above 1 goes past 255 and Convert.ToByte throws. A factor of 0 leaves the colour
                // unchanged.
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            // Convert.ToByte rounds half to even rather than truncating. Alpha is copied through
            // without change.
            return Color.FromArgb(color.A, Convert.ToByte(red), Convert.ToByte(green), Convert.ToByte(blue));
        }

        /// <summary>
        /// Adjusts the brightness of the specified brush.
        /// </summary>
        /// <param name="brush">The original brush to be modified.</param>
        /// <param name="correctionFactor">The correction factor controlling the extent of brightness change.</param>
        /// <returns>The brush with adjusted brightness.</returns>
        public static Brush ChangeBrushBrightness(Brush brush, float correctionFactor)
        {
            return new SolidColorBrush(ChangeColorBrightness(ConvertToColorFromBrush(brush), correctionFactor));
        }

        /// <summary>
        /// Converts a brush into a color.
        /// </summary>
        /// <param name="brush">The brush to be converted.</param>
        /// <param name="correctionFactor">Not used.</param>
        /// <returns>The color derived from the brush's color.</returns>
        public static Color ConvertToColorFromBrush(Brush brush, float correctionFactor = 0)
        {
            // This reads SolidColorBrush.ColorProperty from any Brush. A brush type that does not
            // carry this property yields the property's default value rather than its own colours.
            byte a = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).A;
            byte g = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).G;
            byte r = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).R;
            byte b = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).B;
            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// Converts a brush into a color.
        /// </summary>
        /// <param name="brush">The brush to be converted.</param>
        /// <param name="correctionFactor">Not used.</param>
        /// <returns>The color derived from the brush's color.</returns>
        public static System.Drawing.Color ConvertToColorFromBrush2(Brush brush, float correctionFactor = 0)
        {
            byte color_alpha = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).A;
            byte color_green = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).G;
            byte color_red = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).R;
            byte color_blue = ((Color)brush.GetValue(SolidColorBrush.ColorProperty)).B;
            return System.Drawing.Color.FromArgb(color_alpha, color_red, color_green, color_blue);
        }

        /// <summary>
        /// Converts a color into a hexadecimal string representation.
        /// </summary>
        /// <param name="color">The color to be converted.</param>
        /// <param name="correctionFactor">The correction factor controlling the extent of brightness change.</param>
        /// <returns>The hexadecimal representation of the color with adjusted brightness.</returns>
        public static string ConvertToHexFromColor(Color color, float correctionFactor = 0)
        {
            // The default factor of 0 leaves the colour unchanged. The output has six hex digits
            // with no alpha and no leading '#'.
            var adjustColor = ChangeColorBrightness(color, correctionFactor);
            return String.Format("{0:X2}{1:X2}{2:X2}", adjustColor.R, adjustColor.G, adjustColor.B);
        }

        /// <summary>
        /// Converts a hexadecimal string representation into a color.
        /// </summary>
        /// <param name="hexCode">The hexadecimal string representation of the color.</param>
        /// <param name="correctionFactor">Not used.</param>
        /// <returns>The color derived from the hexadecimal representation.</returns>
        public static Color ConvertToColorFromHex(string hexCode, float correctionFactor = 0)
        {
            // The '#' is added here, so hexCode must not already include one. The cast throws if
            // the converter yields anything other than a SolidColorBrush, and an unparsable string
            // also throws.
            SolidColorBrush brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#" + hexCode);
            return ConvertToColorFromBrush(brush);
        }

        /// <summary>
        /// Changes the brightness of the color represented by the specified hexadecimal string.
        /// </summary>
        /// <param name="hexCode">The hexadecimal string representation of the color.</param>
        /// <param name="correctionFactor">The correction factor controlling the extent of brightness change.</param>
        /// <returns>The hexadecimal representation of the color with adjusted brightness.</returns>
        public static string ConvertToBrightnessHexFromHex(string hexCode, float correctionFactor)
        {
            return ConvertToHexFromColor(ConvertToColorFromHex(hexCode), correctionFactor);
        }

        /// <summary>
        /// Converts a color into a brush.
        /// </summary>
        /// <param name="color">The color to be converted.</param>
        /// <returns>The brush created from the specified color.</returns>
        public static Brush ConvertToBrushFromColor(Color color)
        {
            return new SolidColorBrush(color);
        }
    }
}
