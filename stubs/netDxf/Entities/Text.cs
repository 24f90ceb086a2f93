// Stand-in for the netDxf library (not served by any package registry here): single-line and
// multi-line text and block inserts, written as DXF TEXT, MTEXT and INSERT, own code.
using System.Collections.Generic;
using netDxf.Blocks;
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// One line of text at Position, Height high, turned by Rotation degrees.
    /// </summary>
    public class Text : EntityObject
    {
        public Text(string text, Vector3 position, double height, TextStyle style)
        {
            Value = text;
            Position = position;
            Height = height;
            Style = style;
        }

        public string Value { get; set; }

        public Vector3 Position { get; set; }

        public double Height { get; set; }

        public double Rotation { get; set; }

        public TextStyle Style { get; set; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            double height = Height, rotation = Rotation;
            Position = Transform(transformation, translation, Position, ref rotation, ref height);
            Height = height;
            Rotation = rotation;
        }

        /// <summary>
        /// Moves a text's position and turns and scales it with the text's upward direction.
        /// </summary>
        internal static Vector3 Transform(Matrix3 transformation, Vector3 translation, Vector3 position,
            ref double rotation, ref double height)
        {
            double factor;
            rotation = transformation.ApplyToAngle(rotation, out factor);
            transformation.ApplyToAngle(rotation + 90, out factor);
            height *= factor;
            return transformation.Apply(position, translation);
        }

        internal override string DxfName
        {
            get { return "TEXT"; }
        }

        internal override IEnumerable<TextStyle> Styles
        {
            get { yield return Style; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbText");
            writer.Write(10, Position);
            writer.Write(40, Height);
            writer.Write(1, Value);
            writer.Write(50, Rotation);
            writer.Write(7, Style.Name);
            writer.Write(100, "AcDbText");
        }
    }

    /// <summary>
    /// Text that may hold several lines, its top left corner at Position.
    /// </summary>
    public class MText : EntityObject
    {
        public MText(string text, Vector3 position, double height)
        {
            Value = text;
            Position = position;
            Height = height;
        }

        public string Value { get; set; }

        public Vector3 Position { get; set; }

        public double Height { get; set; }

        public double Rotation { get; set; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            double height = Height, rotation = Rotation;
            Position = Text.Transform(transformation, translation, Position, ref rotation, ref height);
            Height = height;
            Rotation = rotation;
        }

        internal override string DxfName
        {
            get { return "MTEXT"; }
        }

        internal override IEnumerable<TextStyle> Styles
        {
            get { yield return TextStyle.Default; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbMText");
            writer.Write(10, Position);
            writer.Write(40, Height);
            writer.Write(71, 1);
            writer.Write(1, Value.Replace("\r\n", "\\P").Replace("\n", "\\P"));
            writer.Write(7, TextStyle.Default.Name);
            writer.Write(50, Rotation);
        }
    }

    /// <summary>
    /// A reference to a block, placed at Position with its own scale and rotation.
    /// </summary>
    public class Insert : EntityObject
    {
        public Insert(Block block)
        {
            Block = block;
            Position = Vector3.Zero;
            Scale = new Vector3(1, 1, 1);
        }

        public Block Block { get; }

        public Vector3 Position { get; set; }

        public Vector3 Scale { get; set; }

        public double Rotation { get; set; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            double xFactor, yFactor;
            Position = transformation.Apply(Position, translation);
            var rotation = transformation.ApplyToAngle(Rotation, out xFactor);
            transformation.ApplyToAngle(Rotation + 90, out yFactor);
            var zFactor = (transformation * new Vector3(0, 0, 1)).Length;
            Rotation = rotation;
            Scale = new Vector3(Scale.X * xFactor, Scale.Y * yFactor, Scale.Z * zFactor);
        }

        internal override string DxfName
        {
            get { return "INSERT"; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbBlockReference");
            writer.Write(2, Block.Name);
            writer.Write(10, Position);
            writer.Write(41, Scale.X);
            writer.Write(42, Scale.Y);
            writer.Write(43, Scale.Z);
            writer.Write(50, Rotation);
        }
    }
}
