// Stand-in for the netDxf library (not served by any package registry here): the drawing
// entities DXFBridge builds, each writing itself as DXF text, own code.
using System.Collections.Generic;
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// A drawing entity: layer, colour, transparency and linetype scale, written before the data
    /// of each kind.
    /// </summary>
    public abstract class EntityObject
    {
        protected EntityObject()
        {
            Layer = Layer.Default;
            LinetypeScale = 1;
        }

        public Layer Layer { get; set; }

        /// <summary>
        /// Null takes the layer's colour.
        /// </summary>
        public AciColor Color { get; set; }

        public Transparency Transparency { get; set; }

        public double LinetypeScale { get; set; }

        /// <summary>
        /// Moves the entity's points by the matrix and then by the translation.
        /// </summary>
        public abstract void TransformBy(Matrix3 transformation, Vector3 translation);

        internal abstract string DxfName { get; }

        internal void Write(DxfTextWriter writer)
        {
            writer.Write(0, DxfName);
            writer.WriteHandle();
            writer.Write(100, "AcDbEntity");
            writer.Write(8, Layer.Name);
            if (Color == null)
            {
                writer.Write(62, 256);
            }
            else
            {
                writer.Write(62, Color.Index);
                writer.Write(420, Color.TrueColor);
            }
            if (Transparency != null)
            {
                writer.Write(440, Transparency.DxfValue);
            }
            writer.Write(48, LinetypeScale);
            WriteData(writer);
        }

        internal abstract void WriteData(DxfTextWriter writer);

        internal virtual IEnumerable<TextStyle> Styles
        {
            get { yield break; }
        }
    }

    public class Line : EntityObject
    {
        public Line(Vector2 startPoint, Vector2 endPoint)
            : this(new Vector3(startPoint.X, startPoint.Y, 0), new Vector3(endPoint.X, endPoint.Y, 0))
        {
        }

        public Line(Vector3 startPoint, Vector3 endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Vector3 StartPoint { get; set; }

        public Vector3 EndPoint { get; set; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            StartPoint = transformation.Apply(StartPoint, translation);
            EndPoint = transformation.Apply(EndPoint, translation);
        }

        internal override string DxfName
        {
            get { return "LINE"; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbLine");
            writer.Write(10, StartPoint);
            writer.Write(11, EndPoint);
        }
    }

    /// <summary>
    /// Arc geometry: centre, radius and the start and end angles as given.
    /// </summary>
    public class Arc
    {
        public Arc(Vector2 center, double radius, double startAngle, double endAngle)
        {
            Center = new Vector3(center.X, center.Y, 0);
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Vector3 Center { get; }

        public double Radius { get; }

        public double StartAngle { get; }

        public double EndAngle { get; }
    }

    public class PolylineVertex
    {
        public PolylineVertex(Vector3 position)
        {
            Position = position;
        }

        public Vector3 Position { get; set; }
    }

    /// <summary>
    /// A polyline, written as an LWPOLYLINE in the XY plane.
    /// </summary>
    public class Polyline : EntityObject
    {
        public Polyline()
            : this(new List<Vector3>())
        {
        }

        public Polyline(IEnumerable<Vector3> vertexes)
            : this(vertexes, false)
        {
        }

        public Polyline(IEnumerable<Vector3> vertexes, bool closed)
        {
            Vertexes = new List<PolylineVertex>();
            foreach (var vertex in vertexes)
            {
                Vertexes.Add(new PolylineVertex(vertex));
            }
            IsClosed = closed;
        }

        public List<PolylineVertex> Vertexes { get; }

        public bool IsClosed { get; set; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            foreach (var vertex in Vertexes)
            {
                vertex.Position = transformation.Apply(vertex.Position, translation);
            }
        }

        internal override string DxfName
        {
            get { return "LWPOLYLINE"; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbPolyline");
            writer.Write(90, Vertexes.Count);
            writer.Write(70, IsClosed ? 1 : 0);
            foreach (var vertex in Vertexes)
            {
                writer.Write(10, vertex.Position.X);
                writer.Write(20, vertex.Position.Y);
            }
        }
    }

    /// <summary>
    /// An ellipse given by its centre and its major and minor half axes; the major axis lies along
    /// Rotation (degrees).
    /// </summary>
    public class Ellipse : EntityObject
    {
        public Ellipse(Vector2 center, double majorAxis, double minorAxis)
        {
            Center = new Vector3(center.X, center.Y, 0);
            MajorAxis = majorAxis;
            MinorAxis = minorAxis;
        }

        public Vector3 Center { get; set; }

        public double MajorAxis { get; set; }

        public double MinorAxis { get; set; }

        public double Rotation { get; set; }

        /// <summary>
        /// The end of the major axis relative to the centre.
        /// </summary>
        internal Vector3 MajorAxisEnd
        {
            get
            {
                var r = Rotation * System.Math.PI / 180;
                return new Vector3(MajorAxis * System.Math.Cos(r), MajorAxis * System.Math.Sin(r), 0);
            }
        }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            Center = transformation.Apply(Center, translation);
            double majorFactor, minorFactor;
            var rotation = transformation.ApplyToAngle(Rotation, out majorFactor);
            transformation.ApplyToAngle(Rotation + 90, out minorFactor);
            Rotation = rotation;
            MajorAxis *= majorFactor;
            MinorAxis *= minorFactor;
        }

        internal override string DxfName
        {
            get { return "ELLIPSE"; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbEllipse");
            writer.Write(10, Center);
            writer.Write(11, MajorAxisEnd);
            writer.Write(40, MinorAxis / MajorAxis);
            writer.Write(41, 0.0);
            writer.Write(42, 2 * System.Math.PI);
        }
    }
}
