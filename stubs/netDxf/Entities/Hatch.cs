// Stand-in for the netDxf library (not served by any package registry here): hatches, written as
// DXF HATCH entities with their boundary paths, own code.
using System.Collections.Generic;
using System.Linq;

namespace netDxf.Entities
{
    public class HatchPattern
    {
        private HatchPattern(string name)
        {
            Name = name;
        }

        public static HatchPattern Solid
        {
            get { return new HatchPattern("SOLID"); }
        }

        public string Name { get; }
    }

    /// <summary>
    /// One closed boundary of a hatch, made of the given entities.
    /// </summary>
    public class HatchBoundaryPath
    {
        public HatchBoundaryPath(IEnumerable<EntityObject> edges)
        {
            Edges = edges.ToList();
        }

        public IList<EntityObject> Edges { get; }

        /// <summary>
        /// A single polyline is written as a polyline path; anything else as lines and ellipses.
        /// </summary>
        internal void Write(DxfTextWriter writer)
        {
            var polyline = Edges.Count == 1 ? Edges[0] as Polyline : null;
            if (polyline != null)
            {
                writer.Write(92, 2);
                writer.Write(72, 0);
                writer.Write(73, 1);
                writer.Write(93, polyline.Vertexes.Count);
                foreach (var vertex in polyline.Vertexes)
                {
                    writer.Write(10, vertex.Position.X);
                    writer.Write(20, vertex.Position.Y);
                }
            }
            else
            {
                var segments = new List<EntityObject>();
                foreach (var edge in Edges)
                {
                    var edgePolyline = edge as Polyline;
                    if (edgePolyline == null)
                    {
                        segments.Add(edge);
                        continue;
                    }
                    var count = edgePolyline.Vertexes.Count;
                    var last = edgePolyline.IsClosed ? count : count - 1;
                    for (int i = 0; i < last; i++)
                    {
                        segments.Add(new Line(edgePolyline.Vertexes[i].Position, edgePolyline.Vertexes[(i + 1) % count].Position));
                    }
                }

                writer.Write(92, 1);
                writer.Write(93, segments.Count);
                foreach (var segment in segments)
                {
                    var ellipse = segment as Ellipse;
                    var line = segment as Line;
                    if (ellipse != null)
                    {
                        writer.Write(72, 3);
                        writer.Write(10, ellipse.Center.X);
                        writer.Write(20, ellipse.Center.Y);
                        writer.Write(11, ellipse.MajorAxisEnd.X);
                        writer.Write(21, ellipse.MajorAxisEnd.Y);
                        writer.Write(40, ellipse.MinorAxis / ellipse.MajorAxis);
                        writer.Write(50, 0.0);
                        writer.Write(51, 360.0);
                        writer.Write(73, 1);
                    }
                    else if (line != null)
                    {
                        writer.Write(72, 1);
                        writer.Write(10, line.StartPoint.X);
                        writer.Write(20, line.StartPoint.Y);
                        writer.Write(11, line.EndPoint.X);
                        writer.Write(21, line.EndPoint.Y);
                    }
                }
            }
            writer.Write(97, 0);
        }
    }

    /// <summary>
    /// An area filled with a pattern inside its boundary paths.
    /// </summary>
    public class Hatch : EntityObject
    {
        public Hatch(HatchPattern pattern, bool associative)
        {
            Pattern = pattern;
            Associative = associative;
            BoundaryPaths = new List<HatchBoundaryPath>();
        }

        public HatchPattern Pattern { get; }

        public bool Associative { get; }

        public IList<HatchBoundaryPath> BoundaryPaths { get; }

        public override void TransformBy(Matrix3 transformation, Vector3 translation)
        {
            foreach (var edge in BoundaryPaths.SelectMany(x => x.Edges))
            {
                edge.TransformBy(transformation, translation);
            }
        }

        internal override string DxfName
        {
            get { return "HATCH"; }
        }

        internal override void WriteData(DxfTextWriter writer)
        {
            writer.Write(100, "AcDbHatch");
            writer.Write(10, Vector3.Zero);
            writer.Write(210, new Vector3(0, 0, 1));
            writer.Write(2, Pattern.Name);
            writer.Write(70, Pattern.Name == "SOLID" ? 1 : 0);
            writer.Write(71, Associative ? 1 : 0);
            writer.Write(91, BoundaryPaths.Count);
            foreach (var path in BoundaryPaths)
            {
                path.Write(writer);
            }
            writer.Write(75, 0);
            writer.Write(76, 1);
            writer.Write(98, 0);
        }
    }
}
