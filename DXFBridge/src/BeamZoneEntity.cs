/*
 * Builds the netDxf drawing entities for one beam zone: a coverage rectangle around the zone
 * centre, start and end lines, a closed outline (BeamFrame), a number label and a cloud of small
 * solid dots. The constructor runs Init once; Init makes every entity from the BeamZone values and
 * stores it, and the entity properties only return what was stored. When Radius is zero or less,
 * the outline comes from Clipper polygon operations on coordinates scaled up to integers.
 * Otherwise it is traced along an arc sampled in 100 steps. The label and the dot cloud are both
 * placed from the centroid of that outline, so BeamFrame has to exist before either is made, and
 * every entity takes its colour from the beam number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeamDocument;
using ClipperLib;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;

namespace DXFBridge
{
    /// <summary>
    /// The entities are computed once and do not follow later changes to the BeamZone. Only the
    /// forwarding properties such as CenterX and Radius read it again on each call.
    /// </summary>
    public class BeamZoneEntity
    {
        /// <summary>
        /// Stays null when Radius is zero or less. Otherwise its Center is the centre handed to
        /// GetPointsOfArch.
        /// </summary>
        private Arc outerArc;

        /// <summary>
        /// Starts at the origin in every case except the arc-with-rectangle case, where Init
        /// replaces it with a horizontal line at RectY2; the same holds for endLine.
        /// </summary>
        private Line startLine;

        private Line endLine;

        /// <summary>
        /// Five vertices: the four corners of the coverage area and then the first corner again,
        /// which closes the outline.
        /// </summary>
        private Polyline coverageAreaRect;

        private Text beamNumberText;

        public BeamZoneEntity(BeamZone beamZone)
        {
            this.BeamZone = beamZone;
            // Must be created before Init runs, because Init adds the dot hatches to this list.
            this.PointCloud = new List<Hatch>();
            this.Init();
        }

        public BeamZone BeamZone { get; }

        public double CenterX => this.BeamZone.CenterX;

        public double CenterY => this.BeamZone.CenterY;

        public double CoverageX => this.BeamZone.CoverageX;

        public double CoverageY => this.BeamZone.CoverageY;

        public double Radius => this.BeamZone.Radius;

        public Line StartLine => this.startLine;

        public Line EndLine => this.endLine;

        public Polyline CoverageAreaRect => this.coverageAreaRect;

        public Text BeamNumberText => this.beamNumberText;

        /// <summary>
        /// Assigned on every branch of Init: from the clipped polygon, the fallback quad, or the
        /// arc trace.
        /// </summary>
        public Polyline BeamFrame { get; private set; }

        public IList<Hatch> PointCloud { get; }

        /// <summary>
        /// Lazily enumerated, so BeamFrame is read and new Line objects are made on each
        /// enumeration. For a 4-vertex frame it yields segments 0-1, 1-2 and 2-3, then the closing
        /// segment 3-0.
        /// </summary>
        public IEnumerable<Line> BeamFrameSimpleLines
        {
            get
            {
                for (int i = 0; i < this.BeamFrame.Vertexes.Count - 1; i++)
                {
                    // In the straight-edged case with a leaf rectangle, the first two segments
                    // (vertices 0-1 and 1-2) are left out. For 4 vertices only 2-3 and 3-0 remain.
                    if (this.BeamZone.HaveRect == true && this.Radius <= 0
                        && (i == 0 || i == 1))
                    {
                        continue;
                    }

                    var line = new Line(
                        this.BeamFrame.Vertexes[i].Position,
                        this.BeamFrame.Vertexes[i + 1].Position);
                    line.Color = new AciColor(
                        Util.MoabGetCorrespondingColorWithBeamNumber(
                            this.BeamZone.BeamNumber)
                    );

                    yield return line;
                }

                // The closing segment from the last vertex back to vertex 0 is yielded even when
                // the skip above applied.
                var lastline =
                    new Line(
                        this.BeamFrame.Vertexes[this.BeamFrame.Vertexes.Count - 1].Position,
                        this.BeamFrame.Vertexes[0].Position);
                lastline.Color = new AciColor(
                    Util.MoabGetCorrespondingColorWithBeamNumber(
                        this.BeamZone.BeamNumber)
                );

                yield return lastline;
            }
        }

        private void Init()
        {
            // Half sizes of the coverage area. With centre (10,5), CoverageX 4 and CoverageY 2, x0
            // is 2 and y0 is 1, giving corners (8,4), (8,6), (12,6) and (12,4).
            var x0 = this.CoverageX / 2.0;
            var y0 = this.CoverageY / 2.0;

            var pos0 = new Vector3(
                -x0 + this.CenterX,
                -y0 + this.CenterY,
                0);
            var pos1 = new Vector3(
                -x0 + this.CenterX,
                y0 + this.CenterY, 0);
            var pos2 = new Vector3(
                x0 + this.CenterX,
                y0 + this.CenterY, 0);
            var pos3 = new Vector3(
                x0 + this.CenterX,
                -y0 + this.CenterY, 0);

            this.coverageAreaRect = new Polyline(
                new List<Vector3>() { pos0, pos1, pos2, pos3, pos0 }
            );

            if (this.Radius <= 0)
            {
                // Without a radius the wedge sides get a fixed length of 100 from the origin. The
                // BeamZone angles are in degrees, so they pass through ToRad first.
                this.startLine = new Line(
                    new Vector2(0, 0),
                    this.PointAtAnAngle(this.ToRad(this.BeamZone.StartAngle), 100)
                );

                this.endLine = new Line(
                    new Vector2(0, 0),
                    this.PointAtAnAngle(this.ToRad(this.BeamZone.StartAngle + this.BeamZone.CentralAngle), 100)
                );

                //Line1 can be Polyline;
                //Line 2 can be line
                var nIntersactionPaths = new List<List<IntPoint>>();

                // The subject is the coverage rectangle at ×1000 scale, because Clipper works on
                // integer points; 1.2345 becomes 1234 or 1235 after rounding.
                var clipper2 = new Clipper();

                clipper2.AddPath(
                    Util.ScaleUpPaths(
                        this.coverageAreaRect.Vertexes
                                             .Select(x => x.Position))
                        .ToList(),
                    PolyType.ptSubject,
                    true);

                if (this.BeamZone.HaveRect)
                {
                    // Corners run (X1,Y1), (X1,Y2), (X2,Y2), (X2,Y1); the true argument marks the
                    // polyline closed.
                    var leafRectPoly = new Polyline(
                        new List<Vector3>()
                        {
                            new Vector3(
                                this.BeamZone.RectX1,
                                this.BeamZone.RectY1, 0),
                            new Vector3(
                                this.BeamZone.RectX1,
                                this.BeamZone.RectY2, 0),
                            new Vector3(
                                this.BeamZone.RectX2,
                                this.BeamZone.RectY2, 0),
                            new Vector3(
                                this.BeamZone.RectX2,
                                this.BeamZone.RectY1, 0),
                        }, true);
                    // Unions the wedge triangle (origin, start end point, end end point) with the
                    // leaf rectangle. The result becomes the clip shape for the coverage
                    // intersection.
                    var clipper1 = new Clipper();

                    clipper1.AddPath(
                        Util.ScaleUpPaths(
                            new List<Vector3>()
                            {
                                this.startLine.StartPoint,
                                this.startLine.EndPoint,
                                this.endLine.EndPoint
                            }).ToList(),
                        PolyType.ptSubject,
                        true);
                    clipper1.AddPath(
                        Util.ScaleUpPaths(
                            leafRectPoly.Vertexes
                                        .Select(x => x.Position))
                            .ToList(),
                        PolyType.ptClip,
                        true);

                    var nIntersactionPaths1 = new List<List<IntPoint>>();

                    // Only the last path of the union is kept, so if the union falls apart into
                    // several polygons, the others are dropped.
                    if (clipper1.Execute(
                            ClipType.ctUnion,
                            nIntersactionPaths1,
                            PolyFillType.pftNonZero,
                            PolyFillType.pftNonZero)
                        && nIntersactionPaths1.Any())
                    {
                        clipper2.AddPath(
                            nIntersactionPaths1.Last(),
                            PolyType.ptClip, true);
                    }
                }
                else
                {
                    // Without a rectangle, the clip shape is just the wedge triangle of the two
                    // 100-long lines.
                    clipper2.AddPath(
                        Util.ScaleUpPaths(
                            new List<Vector3>()
                            {
                                startLine.StartPoint,
                                startLine.EndPoint,
                                endLine.EndPoint
                            }).ToList(),
                        PolyType.ptClip,
                        true);
                }

                // The result is the part of the coverage rectangle inside the clip shape.
                // ToVector3 divides by 1000 to undo the scaling, and again only the last result
                // path is used.
                if (clipper2.Execute(ClipType.ctIntersection,
                        nIntersactionPaths,
                        PolyFillType.pftNonZero,
                        PolyFillType.pftNonZero)
                    && nIntersactionPaths.Any())
                {
                    this.BeamFrame = new Polyline(
                        nIntersactionPaths.Last().ToVector3(), true);

                    this.BeamFrame.Color = new AciColor(
                        Util.MoabGetCorrespondingColorWithBeamNumber(
                            this.BeamZone.BeamNumber));
                }
                else
                {
                    // Fallback when the intersection fails or is empty: the wedge triangle itself.
                    // The origin appears twice, as the start of both lines.
                    this.BeamFrame = new Polyline(
                        new List<Vector3>()
                        {
                            startLine.StartPoint,
                            startLine.EndPoint,
                            endLine.EndPoint,
                            endLine.StartPoint
                        }, true);
                    this.BeamFrame.Color = new AciColor(
                        Util.MoabGetCorrespondingColorWithBeamNumber(
                            this.BeamZone.BeamNumber));
                }
            }
            else
            {
                // The arc is centred on the origin, not on CenterX/CenterY. Its angles are
                // given in degrees.
                this.outerArc = new Arc(
                    new Vector2(0, 0),
                    this.Radius,
                    this.BeamZone.StartAngle,
                    this.BeamZone.StartAngle + this.BeamZone.CentralAngle);

                // Here the side lines are Radius long, so their far ends lie on the arc.
                this.startLine = new Line(
                    new Vector2(0, 0),
                    this.PointAtAnAngle(this.ToRad(this.BeamZone.StartAngle), this.Radius));
                this.endLine = new Line(
                    new Vector2(0, 0),
                    this.PointAtAnAngle(
                        this.ToRad(this.BeamZone.StartAngle + this.BeamZone.CentralAngle),
                        this.Radius));


                if (this.BeamZone.HaveRect == false)
                {
                    var points = new List<Vector3>();
                    points.Add(this.startLine.StartPoint);
                    points.Add(this.startLine.EndPoint);

                    // The arc is sampled from the start angle to the end angle around the arc
                    // centre (the origin). The vertex order is origin, start point on the arc, the
                    // sampled arc points, then the end line's origin and far end.
                    points.AddRange(this.GetPointsOfArch(
                                        100,
                                        this.ToRad(this.BeamZone.StartAngle),
                                        this.ToRad(this.BeamZone.StartAngle + this.BeamZone.CentralAngle),
                                        this.Radius,
                                        this.outerArc.Center.X,
                                        this.outerArc.Center.Y));
                    points.Add(this.endLine.StartPoint);
                    points.Add(this.endLine.EndPoint);


                    this.BeamFrame = new Polyline(new List<Vector3>(points), true);
                    this.BeamFrame.Color = new AciColor(Util.MoabGetCorrespondingColorWithBeamNumber(this.BeamZone.BeamNumber));
                }
                else
                {
                    // These two lines must be built before startLine and endLine are replaced
                    // below, since they read the old arc endpoints.
                    var startLine1 = new Line(this.startLine.EndPoint, new Vector3(this.BeamZone.RectX2, this.BeamZone.RectY2, 0));
                    var endline1 = new Line(new Vector3(this.BeamZone.RectX1, this.BeamZone.RectY2, 0), this.endLine.EndPoint);
                    // After this, StartLine and EndLine expose horizontal lines at height RectY2
                    // instead of the radial sides.
                    this.startLine = new Line(new Vector2(0, this.BeamZone.RectY2), new Vector2(this.BeamZone.RectX2, this.BeamZone.RectY2));
                    this.endLine = new Line(new Vector2(this.BeamZone.RectX1, this.BeamZone.RectY2), new Vector2(0, this.BeamZone.RectY2));

                    // Vertex order: (0,RectY2), (RectX2,RectY2) twice, the sampled arc,
                    // (RectX1,RectY2), and (0,RectY2).
                    var points = new List<Vector3>();
                    points.Add(this.startLine.StartPoint);
                    points.Add(this.startLine.EndPoint);
                    points.Add(startLine1.EndPoint);

                    points.AddRange(this.GetPointsOfArch(
                                        100,
                                        this.ToRad(this.BeamZone.StartAngle),
                                        this.ToRad(this.BeamZone.StartAngle + this.BeamZone.CentralAngle),
                                        this.Radius,
                                        this.outerArc.Center.X,
                                        this.outerArc.Center.Y));

                    points.Add(endline1.StartPoint);
                    points.Add(this.endLine.EndPoint);


                    this.BeamFrame = new Polyline(new List<Vector3>(points), true);
                    this.BeamFrame.Color = new AciColor(Util.MoabGetCorrespondingColorWithBeamNumber(this.BeamZone.BeamNumber));
                }
            }

            TextStyle textStyle = TextStyle.Default;
            textStyle.FontStyle = FontStyle.Bold;

            // Label height is the smaller coverage side divided by 20; CoverageX 4 and CoverageY 2
            // give height 0.1. The label sits at the frame centroid, or at the origin if the frame
            // has no area.
            this.beamNumberText = new Text(
                this.BeamZone.BeamNumber.ToString(),
                Util.GetCentroid(this.BeamFrame.Vertexes.Select(x => x.Position).ToList()),
                this.CoverageY < this.CoverageX ? this.CoverageY / 20 : this.CoverageX / 20,
                textStyle);
            this.beamNumberText.Color = new AciColor(Util.MoabGetCorrespondingColorWithBeamNumber(this.BeamZone.BeamNumber));

            // Candidate dots are sampled around the same centroid the label uses.
            var points1 = UniformPoissonDiskSampler.SampleCircle(
                Util.GetCentroid(this.BeamFrame.Vertexes.Select(x => x.Position).ToList()).ToVector2(), 15);

            var beamFramePoints = this.BeamFrame.Vertexes.Select(x => x.Position).ToArray();

            var brush = new AciColor(Util.MoabGetCorrespondingColorWithBeamNumber(this.BeamZone.BeamNumber));
            foreach (var point in points1)
            {
                // Only samples inside the frame outline are kept. The frame vertices serve as the
                // polygon, closed implicitly from the last vertex back to the first.
                if (Util.PointInPolygon(point, beamFramePoints))
                {
                    // Each dot is a circle of radius 0.05 used as the boundary of a solid hatch;
                    // all dots share one colour object.
                    var c = new Ellipse(point, 0.05, 0.05);
                    Hatch hatch = new Hatch(HatchPattern.Solid, associative: true);
                    var boundaryPath = new HatchBoundaryPath(new List<EntityObject>() { c });
                    hatch.BoundaryPaths.Add(boundaryPath);
                    hatch.Color = brush;


                    this.PointCloud.Add(hatch);
                }
            }
        }

        /// <summary>
        /// Yields points from startAngle to endAngle in radians, in steps of (end - start) /
        /// numberOfPoints. Floating-point accumulation can drop the final endpoint. If the span is
        /// negative, nothing is returned; if it is zero, only the start point is returned. The
        /// radius parameter is ignored in favour of this.Radius.
        /// </summary>
        private IEnumerable<Vector3> GetPointsOfArch(
        int numberOfPoints,
        double startAngle, double endAngle, double radius, double centerX, double centerY)
        {
            var normalizedEndAngle = endAngle;

            var difference = normalizedEndAngle - startAngle;
            // angles are measured in radians
            var step = (difference / numberOfPoints);
            var currentAngle = startAngle;

            // The step == 0 exit below stops an endless loop when the span is zero, because
            // currentAngle would never grow past the end. A span of π/2 with 100 points gives a
            // step of π/200.
            while (currentAngle <= normalizedEndAngle)
            {
                var x = centerX + this.Radius * Math.Cos(currentAngle);
                var y = centerY + this.Radius * Math.Sin(currentAngle);
                yield return new Vector3(x, y, 0);
                if (step == 0)
                {
                    yield break;
                }

                currentAngle = currentAngle + step;
            }
        }

        /// <summary>
        /// Degrees to radians; 180 gives π.
        /// </summary>
        private double ToRad(double angle)
        {
            return (Math.PI / 180.0) * angle;
        }

        /// <summary>
        /// Polar to Cartesian around the origin with the angle in radians; angle 0 and distance 100
        /// give (100,0).
        /// </summary>
        private Vector2 PointAtAnAngle(double angle, double distance)
        {
            return new Vector2(
                distance * Math.Cos(angle),
                distance * Math.Sin(angle));
        }

        /// <summary>
        /// Tests whether two segments cross, working only in X and Y. m is the position along l1
        /// and n the position along l2, each from 0 to 1. For (0,0)-(2,0) against (1,-1)-(1,1),
        /// both are 0.5 and the intersection is (1,0).
        /// </summary>
        private static bool Intersects2D(
            Line l1,
            Line l2,
            out Vector3 intersect)
        {
            var v1 = l1.EndPoint.X - l1.StartPoint.X;
            var v2 = l1.EndPoint.Y - l1.StartPoint.Y;

            var v1P = l2.EndPoint.X - l2.StartPoint.X;
            var v2P = l2.EndPoint.Y - l2.StartPoint.Y;

            // The shared denominator is the 2D cross product of the two direction vectors, which
            // is zero when the segments are parallel.
            var n = (-v2 * (l1.StartPoint.X - l2.StartPoint.X)
                     + v1 * (l1.StartPoint.Y - l2.StartPoint.Y)) /
                    (-v1P * v2 + v1 * v2P);

            var m = (v1P
                     * (l1.StartPoint.Y - l2.StartPoint.Y)
                     - v2P
                     * (l1.StartPoint.X - l2.StartPoint.X)) /
                    (-v1P * v2 + v1 * v2P);

            // For parallel segments the division gives NaN or infinity, both of which fail these
            // range checks, so the method returns false with a zero vector.
            if (n >= 0 && n <= 1 && m >= 0 && m <= 1)
            {
                var ix = l1.StartPoint.X + m * v1;
                var iy = l1.StartPoint.Y + m * v2;

                intersect = new Vector3(ix, iy, 0);
                return true;
            }

            intersect = new Vector3();
            return false;
        }
    }
}
