using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BeamDocument;
using BeamDocument.Contracts;
using DXFBridge;
using Tests.BeamDocument;
using Xunit;

namespace Tests.DXFBridge
{
    public class DXFWriterTests
    {
        private static BeamDefinitionDocument Document(string reference)
        {
            var document = new BeamDefinitionDocument(BeamDefinitionSample.Text) { Reference = reference };
            document.Decode(false);
            return document;
        }

        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dxf");
        }

        private static string[] Sorted(params string[] points)
        {
            return points.OrderBy(x => x, System.StringComparer.Ordinal).ToArray();
        }

        private static string Segment(DxfReader.Record line)
        {
            var ends = new[] { DxfReader.Point(line.Number(10), line.Number(20)), DxfReader.Point(line.Number(11), line.Number(21)) };
            return string.Join(" ", Sorted(ends));
        }

        [Fact]
        public void ZoneFramesAreTheCoverageRectangleClippedToTheWedgeJoinedToItsRectangle()
        {
            var zones = ((BeamConfigTable)Document("11").Blocks[2].Table).BeamZones;

            // Wedge from 45 to 135 degrees, joined to the rectangle (-5,-5)-(5,3), inside the
            // coverage rectangle (-10,-10)-(10,20).
            var frame = new BeamZoneEntity(zones[0]).BeamFrame.Vertexes.Select(x => DxfReader.Point(x.Position.X, x.Position.Y));
            Assert.Equal(Sorted("-5,-5", "5,-5", "5,3", "3,3", "10,10", "10,20", "-10,20", "-10,10", "-3,3", "-5,3"), Sorted(frame.ToArray()));

            // Wedge from -135 to -45 degrees without a rectangle.
            var plain = new BeamZoneEntity(zones[1]).BeamFrame.Vertexes.Select(x => DxfReader.Point(x.Position.X, x.Position.Y));
            Assert.Equal(Sorted("-10,-10", "0,0", "10,-10"), Sorted(plain.ToArray()));
        }

        [Fact]
        public void ExportOfADefinitionWritesTheZonesInUseAndTheIcon()
        {
            var path = TempFile();
            Assert.True(DXFWriter.ExportDxf(Document("11"), path, 0, false, 14));
            var dxf = new DxfReader(path);

            var inserts = dxf.Section("ENTITIES");
            Assert.Equal(new[] { "coverage", "beamformer" }, inserts.Select(x => x[2]));
            // Height 14 over the reference height 8 scales the coverage by (14 - 8 + 6) / 6.
            Assert.Equal(2, inserts[0].Number(41));
            Assert.Equal("2.0", dxf.HeaderValue("$LTSCALE"));

            var coverage = dxf.Block("coverage");
            Assert.Equal(new[] { "1", "2" }, coverage.Where(x => x.Type == "TEXT").Select(x => x[1]).OrderBy(x => x));
            var lines = coverage.Where(x => x.Type == "LINE").Select(Segment).ToList();
            Assert.Contains("-10,-10 0,0", lines);
            Assert.Contains("0,0 10,-10", lines);
            Assert.Contains("-10,-10 10,-10", lines);
            // Ten edges of zone 1 less the two skipped for its rectangle, three of zone 2.
            Assert.Equal(11, lines.Count);
            Assert.True(coverage.Count(x => x.Type == "HATCH") > 10);

            var icon = dxf.Block("beamformer");
            Assert.Equal(6, icon.Count(x => x.Type == "HATCH"));
            Assert.Equal(3, icon.Count(x => x.Type == "LWPOLYLINE"));
            Assert.DoesNotContain(icon, x => x.Type == "MTEXT");

            Assert.Equal(new[] { "0" }, dxf.TableNames("LAYER"));
            Assert.All(dxf.Records.Where(x => x.Tags.Any(t => t.Key == 100 && t.Value == "AcDbEntity")), x => Assert.Equal("0", x[8]));
            File.Delete(path);
        }

        [Fact]
        public void DiagonalExportDropsTheTopLabelRotatesAndNoZoneInUseSavesNothing()
        {
            var path = TempFile();
            Assert.True(DXFWriter.ExportDxf(Document("13"), path, 90));
            var dxf = new DxfReader(path);

            // Zone 5's label sits at its frame's centroid (0, 12.222), turned a quarter round but
            // kept level; zone 6 (highest Z-order) has no label and the icon shows its number.
            var text = dxf.Block("coverage").Single(x => x.Type == "TEXT");
            Assert.Equal("5", text[1]);
            Assert.Equal("-12.222,0", DxfReader.Point(text.Number(10), text.Number(20)));
            Assert.Equal(0, text.Number(50));
            Assert.Equal("6", dxf.Block("beamformer").Single(x => x.Type == "MTEXT")[1]);

            var document = Document("11");
            foreach (var zone in ((BeamConfigTable)document.Blocks[2].Table).BeamZones)
            {
                zone.Use = 0;
            }
            var none = TempFile();
            Assert.False(DXFWriter.ExportDxf(document, none));
            Assert.False(File.Exists(none));
            File.Delete(path);
        }

        [Fact]
        public void ExportOfBeamsWritesContoursOrFillsWithTheirNumbers()
        {
            var beams = new[]
            {
                new Beam("1", Color.Red, new[] { new PointF(0, 0), new PointF(40, 0), new PointF(40, 30) }, 20, 10),
                new Beam("2", Color.Blue, new[] { new PointF(0, 0), new PointF(-40, 0), new PointF(-40, -30) }, -20, -10)
            };

            var contourPath = TempFile();
            Assert.True(DXFWriter.ExportDxf(beams, 6, contourPath, true));
            var contour = new DxfReader(contourPath);
            Assert.Equal(new[] { "beamformer", "coverage" }, contour.Section("ENTITIES").Select(x => x[2]));
            Assert.Equal(0.1, contour.Section("ENTITIES")[1].Number(41));

            var block = contour.Block("coverage");
            var polylines = block.Where(x => x.Type == "LWPOLYLINE").ToList();
            Assert.Equal(6, polylines.Count);
            Assert.Equal(new[] { "0,0", "40,0", "40,30" }, DxfReader.Points(polylines[0]));
            Assert.Equal(new[] { "0,0", "-40,0", "-40,-30" }, DxfReader.Points(polylines[3]));
            Assert.Equal((Color.Red.R << 16).ToString(), polylines[0][420]);
            var texts = block.Where(x => x.Type == "TEXT").ToList();
            Assert.Equal(new[] { "1", "2" }, texts.Select(x => x[1]));
            Assert.Equal("-20,-10", DxfReader.Point(texts[1].Number(10), texts[1].Number(20)));
            Assert.Equal(6, texts[1].Number(40));

            var solidPath = TempFile();
            Assert.True(DXFWriter.ExportDxf(beams, 6, solidPath));
            var solid = new DxfReader(solidPath).Block("coverage");
            Assert.Equal(8, solid.Count(x => x.Type == "HATCH"));
            Assert.Equal(new[] { "0,0", "40,0", "40,30" }, DxfReader.Points(solid.First(x => x.Type == "HATCH")));
            Assert.Equal(2, solid.Count(x => x.Type == "TEXT"));
            Assert.DoesNotContain(solid, x => x.Type == "LWPOLYLINE");
            File.Delete(contourPath);
            File.Delete(solidPath);
        }

        [Fact]
        public void AZoneWithNoCentralAngleIsBuilt()
        {
            var zone = ((BeamConfigTable)Document("12").Blocks[2].Table).BeamZones[0];
            zone.CentralAngle = 0;
            var built = System.Threading.Tasks.Task.Run(() => new BeamZoneEntity(zone));
            Assert.True(built.Wait(5000), "the zone was never built");
        }

        [Fact]
        public void DiagonalExportWithNoZoneInUseSavesNothing()
        {
            var document = Document("13");
            foreach (var zone in ((BeamConfigTable)document.Blocks[2].Table).BeamZones)
            {
                zone.Use = 0;
            }
            var none = TempFile();
            Assert.False(DXFWriter.ExportDxf(document, none));
            Assert.False(File.Exists(none));
        }

        [Fact]
        public void FillsKeepTheBeamsOpacity()
        {
            var beams = new[] { new Beam("1", Color.Red, new[] { new PointF(0, 0), new PointF(40, 0), new PointF(40, 30) }, 20, 10) };
            var path = TempFile();
            Assert.True(DXFWriter.ExportDxf(beams, 6, path));
            var fill = new DxfReader(path).Block("coverage").First(x => x.Type == "HATCH");
            // Opacity 0.5 is alpha 127 of 255.
            Assert.Equal((0x02000000 | 127).ToString(), fill[440]);
            File.Delete(path);
        }

        [Fact]
        public void TheIconsMarksAreTurnedOverInItsPlane()
        {
            var mark = (netDxf.Entities.Polyline)new BeamIcon(netDxf.Vector3.Zero, 1, 1).LED1.BoundaryPaths[0].Edges[0];
            var points = mark.Vertexes.Select(x => x.Position).ToList();
            Assert.All(points, x => Assert.Equal(0, x.Z, 6));
            // The 0.1 tall mark now points down.
            Assert.Equal(-0.1, points[1].Y - points[0].Y, 6);
        }

        /// <summary>
        /// A beam whose five layers share one outline and colour.
        /// </summary>
        private class Beam : IBeam
        {
            public Beam(string number, Color color, IList<PointF> outline, double centerX, double centerY)
            {
                BeamNumber = number;
                BeamLayer1 = BeamLayer2 = BeamLayer5 = BeamLayer1Fill = BeamLayer2Fill = BeamLayer5Fill = color;
                Layer1 = Layer2 = Layer5 = outline;
                CenterX = centerX;
                CenterY = centerY;
            }

            public string BeamNumber { get; }
            public Color BeamNumberTextColor => Color.Black;
            public Color BeamLayer1Fill { get; }
            public Color BeamLayer2Fill { get; }
            public Color BeamLayer3Fill => Color.Empty;
            public Color BeamLayer4Fill => Color.Empty;
            public Color BeamLayer5Fill { get; }
            public Color BeamLayer1 { get; }
            public Color BeamLayer2 { get; }
            public Color BeamLayer3 => Color.Empty;
            public Color BeamLayer4 => Color.Empty;
            public Color BeamLayer5 { get; }
            public double BeamLayer5Opacity => 0.5;
            public double BeamLayer4Opacity => 0.5;
            public double BeamLayer3Opacity => 0.5;
            public double BeamLayer2Opacity => 0.5;
            public double BeamLayer1Opacity => 0.5;
            public double BeamLayerStrokeThickness => 1;
            public IList<PointF> Layer5 { get; }
            public IList<PointF> Layer4 => new PointF[0];
            public IList<PointF> Layer3 => new PointF[0];
            public IList<PointF> Layer2 { get; }
            public IList<PointF> Layer1 { get; }
            public double CenterX { get; }
            public double CenterY { get; }
        }
    }
}
