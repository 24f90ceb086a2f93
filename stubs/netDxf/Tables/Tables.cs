// Stand-in for the netDxf library (not served by any package registry here): layers and text
// styles, written to the DXF TABLES section, own code.
namespace netDxf.Tables
{
    public enum FontStyle
    {
        Regular,
        Bold
    }

    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Layer "0", which every drawing has.
        /// </summary>
        public static Layer Default
        {
            get { return new Layer("0"); }
        }

        public string Name { get; }
    }

    /// <summary>
    /// A text style with its TrueType font; bold is written as the font's style flag.
    /// </summary>
    public class TextStyle
    {
        private static readonly TextStyle standard = new TextStyle("Standard", "arial.ttf");

        public TextStyle(string name, string font)
        {
            Name = name;
            Font = font;
        }

        /// <summary>
        /// The one "Standard" style that texts share.
        /// </summary>
        public static TextStyle Default
        {
            get { return standard; }
        }

        public string Name { get; }

        public string Font { get; }

        public FontStyle FontStyle { get; set; }

        internal void Write(DxfTextWriter writer)
        {
            writer.WriteTableRecord("STYLE", "AcDbTextStyleTableRecord", Name);
            writer.Write(70, 0);
            writer.Write(40, 0.0);
            writer.Write(41, 1.0);
            writer.Write(50, 0.0);
            writer.Write(71, 0);
            writer.Write(42, 2.5);
            writer.Write(3, Font);
            writer.Write(4, string.Empty);
            writer.Write(1001, "ACAD");
            writer.Write(1000, System.IO.Path.GetFileNameWithoutExtension(Font));
            writer.Write(1071, FontStyle == FontStyle.Bold ? 0x2000000 : 0);
        }
    }
}
