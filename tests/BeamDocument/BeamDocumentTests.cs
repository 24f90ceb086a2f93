using System.Globalization;
using System.Linq;
using System.Threading;
using BeamDocument;
using Xunit;

namespace Tests.BeamDocument
{
    public class BeamDocumentTests
    {
        [Fact]
        public void DecodeFillsTheThreeTablesAndAnswersTheLookUpsOfTheReference()
        {
            var document = new BeamDefinitionDocument(BeamDefinitionSample.Text) { Reference = "11" };
            document.Decode(true);

            var version = document.Blocks[0].Table.Rows.Single();
            Assert.Equal("BMA360BeamDefinition", version["file"]);
            Assert.Equal("BMA360", version["type"]);
            Assert.Equal(new[] { "11", "12", "13" }, document.Blocks[1].Table.Rows.Select(x => x["Reference"]));
            Assert.Equal(ECoveragePattern.Rectangle, document.Pattern);
            Assert.Equal(8, document.ReferenceHeight);

            var zones = ((BeamConfigTable)document.Blocks[2].Table).BeamZones;
            Assert.Equal(6, zones.Length);
            var zone = zones[0];
            Assert.Equal(new double[] { 1, 2, 45, 90, -5, -5, 5, 3 },
                new[] { zone.BeamNumber, zone.ZIndex, zone.StartAngle, zone.CentralAngle, zone.RectX1, zone.RectY1, zone.RectX2, zone.RectY2 });
            Assert.True(zone.HaveRect);
            Assert.False(zones[1].HaveRect);
            Assert.Equal(new[] { true, true, false }, zones.Take(3).Select(x => x.InUse));
            // Coverage size and centre come from the size and pattern row of each zone's reference.
            Assert.Equal(new double[] { 20, 30, 0, 5 }, new[] { zone.CoverageX, zone.CoverageY, zone.CenterX, zone.CenterY });
            Assert.Equal(new double[] { 40, 40 }, new[] { zones[3].CoverageX, zones[3].CoverageY });
        }

        [Fact]
        public void DecodeOfOneReferenceKeepsOnlyItsRows()
        {
            var document = new BeamDefinitionDocument(BeamDefinitionSample.Text.Replace("\r\n", "\n")) { Reference = "13" };
            document.Decode(false);

            Assert.Equal("13", document.Blocks[1].Table.Rows.Single()["Reference"]);
            Assert.Equal(new[] { 5, 6 }, ((BeamConfigTable)document.Blocks[2].Table).BeamZones.Select(x => x.BeamNumber));
            Assert.Equal(ECoveragePattern.Diagonal, document.Pattern);
            Assert.Equal(4, document.Blocks[0].Table.Rows.Single().Count);
        }

        [Fact]
        public void ZoneDecimalsReadTheSameUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var document = new BeamDefinitionDocument(BeamDefinitionSample.Text.Replace("11,1,2,45,90,0,-5,-5,5,3,", "11,1,2,22.5,90,0,-5,-2.5,5,3,")) { Reference = "11" };
                document.Decode(false);

                var zone = ((BeamConfigTable)document.Blocks[2].Table).BeamZones[0];
                Assert.Equal(new[] { 22.5, -2.5 }, new[] { zone.StartAngle, zone.RectY1 });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
