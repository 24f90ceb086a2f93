// Stand-in for the netDxf library (not served by any package registry here): colour and
// transparency as DXFBridge sets them, own code.
using System.Drawing;
using System.Linq;

namespace netDxf
{
    /// <summary>
    /// An AutoCAD colour: the nearest index of the standard palette, and the exact true colour.
    /// </summary>
    public class AciColor
    {
        private static readonly int[][] palette =
        {
            new[] { 1, 255, 0, 0 }, new[] { 2, 255, 255, 0 }, new[] { 3, 0, 255, 0 },
            new[] { 4, 0, 255, 255 }, new[] { 5, 0, 0, 255 }, new[] { 6, 255, 0, 255 },
            new[] { 7, 255, 255, 255 }, new[] { 8, 128, 128, 128 }, new[] { 9, 192, 192, 192 },
            new[] { 250, 51, 51, 51 }, new[] { 251, 91, 91, 91 }, new[] { 252, 132, 132, 132 },
            new[] { 253, 173, 173, 173 }, new[] { 254, 214, 214, 214 }
        };

        public AciColor(Color color)
        {
            R = color.R;
            G = color.G;
            B = color.B;
            Index = (short)palette
                .OrderBy(p => (p[1] - R) * (p[1] - R) + (p[2] - G) * (p[2] - G) + (p[3] - B) * (p[3] - B))
                .First()[0];
        }

        public static AciColor LightGray
        {
            get { return new AciColor(Color.FromArgb(192, 192, 192)); }
        }

        public short Index { get; }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        /// <summary>
        /// The 24-bit value DXF group code 420 holds.
        /// </summary>
        internal int TrueColor
        {
            get { return (R << 16) | (G << 8) | B; }
        }
    }

    /// <summary>
    /// Entity transparency from an alpha value, 0 (clear) to 255 (opaque).
    /// </summary>
    public class Transparency
    {
        private Transparency(int alpha)
        {
            Alpha = alpha;
        }

        public int Alpha { get; }

        public static Transparency FromAlphaValue(int value)
        {
            return new Transparency(value);
        }

        /// <summary>
        /// The value DXF group code 440 holds: the alpha with the flag 0x02000000.
        /// </summary>
        internal int DxfValue
        {
            get { return 0x02000000 | (Alpha & 0xFF); }
        }
    }
}
