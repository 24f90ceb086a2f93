/*
 * Builds DXF drawings of beam coverage with netDxf and saves them to a file. The first ExportDxf
 * overload reads beam zones from a beam definition document. It rotates them, packs them into a
 * "coverage" block insert scaled by a height ratio, and adds an insert of a "beamformer" icon
 * block. The second overload takes beam outlines directly and turns each one into contour
 * polylines or solid hatches through ToContourEntities or ToSolidEntities. It then scales the
 * coverage insert by 0.1. Both overloads return the result of DxfDocument.Save.
 */
using BeamDocument;
using BeamDocument.Contracts;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Units;
using Point = System.Drawing.Point;
using netDxf.Blocks;
using Vector2 = netDxf.Vector2;
using Vector3 = netDxf.Vector3;
using Color = System.Drawing.Color;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXFBridge
{
    public class DXFWriter
    {
        /// <summary>
        /// Rotation is given in degrees. Returns false without saving when no in-use zone matches
        /// the document reference.
        /// </summary>
        public static bool ExportDxf(BeamDefinitionDocument document, string filePath, double rotation = 0,
            bool reverseZDept = false, double height = 10)
        {
            var reference = document.Reference;
            var pattern = document.Pattern;
            // The third block's table is cast to BeamConfigTable, which throws if it holds another
            // table type. Only zones marked InUse are kept.
            var beamZones =
                (((BeamConfigTable) document.Blocks[2].Table).BeamZones).Where(x => x.InUse);

            var entities = new List<EntityObject>();

            // Converts degrees to radians, so 90 becomes π/2.
            rotation = Math.PI/180*rotation;

            // The query is deferred, so it runs again at the foreach and at LastOrDefault.
            // Reference is parsed for each zone it checks, and a non-numeric reference throws a
            // FormatException then.
            var selectedBeamZones = beamZones.Where(
                x => x.Reference == int.Parse(reference) && x.InUse);

            // Scale factor for the coverage insert. With height 10 and ReferenceHeight 4 it is (10
            // - 4 + 6) / 6 = 2. When height equals ReferenceHeight it is 1.
            double ratio = (height - document.ReferenceHeight + 6)/6;
            // Zones are added in ascending ZIndex, and each zone adds its frame lines, then its
            // point cloud, then its number text.
            foreach (var zone in selectedBeamZones.OrderBy(x => x.ZIndex))
            {
                var beamZone = new BeamZoneEntity(zone);
                entities.AddRange(beamZone.BeamFrameSimpleLines);
                entities.AddRange(beamZone.PointCloud);
                entities.Add(beamZone.BeamNumberText);
            }

            // The last entity in the list is the number text of the zone with the highest ZIndex.
            // In the diagonal pattern that label is dropped. The Any check keeps Last from
            // throwing on an empty list.
            if (pattern == ECoveragePattern.Diagonal && entities.Any())
            {
                entities.Remove(entities.Last());
            }

            foreach (var entityObject in entities)
            {
                // Rotates every entity about the Z axis around the origin, with no translation.
                entityObject.TransformBy(Matrix3.RotationZ(rotation), Vector3.Zero);
            }

            foreach (var item in entities.Where(x => x is Text).Select(x => x as Text))
            {
                // Text positions stay rotated, but the text itself is set back to angle 0 so
                // labels read horizontally.
                item.Rotation = 0;
            }

            var beamformerBlock = new Block("beamformer");
            var insertionEntity = new Insert(beamformerBlock);

            // Takes the last matching zone in table order, not by ZIndex. When no zone matches,
            // the beamformer block stays empty.
            var lastZone = selectedBeamZones.LastOrDefault();
            if (lastZone != null)
            {
                var beamZone = new BeamZoneEntity(lastZone);
                // With reverseZDept the icon's intensity height is half the zone's text height.
                double intensityHeight = reverseZDept ? beamZone.BeamNumberText.Height/2 : beamZone.BeamNumberText.Height;

                var beamIcon = new BeamIcon(Vector3.Zero, 1, 1, lastZone.BeamNumber, intensityHeight);

                // The two branches add the same LEDs and hatch in opposite order. With
                // reverseZDept the hatch is written after the LEDs, otherwise before them.
                if (reverseZDept)
                {
                    beamformerBlock.Entities.Add(beamIcon.LED1);
                    beamformerBlock.Entities.Add(beamIcon.LED2);
                    beamformerBlock.Entities.Add(beamIcon.LED3);
                    beamformerBlock.Entities.Add(beamIcon.LED4);

                    if (pattern == ECoveragePattern.Diagonal)
                    {
                        beamformerBlock.Entities.Add(beamIcon.BeamText);
                    }
                    
                    beamformerBlock.Entities.Add(beamIcon.BeamIconHatch);
                }
                else
                {
                    beamformerBlock.Entities.Add(beamIcon.BeamIconHatch);
                    if (pattern == ECoveragePattern.Diagonal)
                    {
                        beamformerBlock.Entities.Add(beamIcon.BeamText);
                    }
                    beamformerBlock.Entities.Add(beamIcon.LED1);
                    beamformerBlock.Entities.Add(beamIcon.LED2);
                    beamformerBlock.Entities.Add(beamIcon.LED3);
                    beamformerBlock.Entities.Add(beamIcon.LED4);
                }

                // The frames and the inner hatch are added last in both branches.
                beamformerBlock.Entities.Add(beamIcon.FrameLeft);
                beamformerBlock.Entities.Add(beamIcon.FrameRight);
                beamformerBlock.Entities.Add(beamIcon.InnerFrame);
                beamformerBlock.Entities.Add(beamIcon.InnerFrameHatch);
            }

            // This check runs after the icon block is built, so an empty selection still returns
            // false here.
            if (!entities.Any()) return false;

            var coverageBlock = new Block("coverage");
            coverageBlock.Entities.AddRange(entities);

            var coverageEntity = new Insert(coverageBlock);
            // Scales X and Y by the ratio about the origin and leaves Z unchanged.
            coverageEntity.TransformBy(Matrix3.Scale(ratio, ratio, 1), Vector3.Zero);

            // Writes the AutoCAD 2013 format in feet. The linetype scale follows the same ratio,
            // and points draw as circle-dot at size 5.
            var doc = new DxfDocument(DxfVersion.AutoCad2013)
            {
                DrawingVariables = { InsUnits = DrawingUnits.Feet, LtScale = ratio, PdMode = PointShape.CircleDot, PdSize = 5 }
            };

            doc.Blocks.Add(coverageBlock);
            doc.Entities.Add(coverageEntity);

            doc.Entities.Add(insertionEntity);

            return doc.Save(filePath);
        }

        /// <summary>
        /// Each beam adds its own entities to one shared list. An empty beamData still saves a file
        /// holding the icon insert and an empty coverage block.
        /// </summary>
        public static bool ExportDxf(IEnumerable<IBeam> beamData, double textHeight, string filePath, bool isContour = false)
        {
            var entities = new List<EntityObject>();

            foreach (var beam in beamData)
            {
                entities.AddRange(isContour
                    ? ToContourEntities(textHeight, beam)
                    : ToSolidEntities(textHeight, beam));
            }

            var beamformerBlock = new Block("beamformer");
            var insertionEntity = new Insert(beamformerBlock);

            // The icon is built at the origin with beam number 0 and intensity height 1.
            var beamIcon = new BeamIcon(Vector3.Zero, 1, 1, 0, 1);

            beamformerBlock.Entities.Add(beamIcon.BeamIconHatch);
            beamformerBlock.Entities.Add(beamIcon.LED1);
            beamformerBlock.Entities.Add(beamIcon.LED2);
            beamformerBlock.Entities.Add(beamIcon.LED3);
            beamformerBlock.Entities.Add(beamIcon.LED4);
            beamformerBlock.Entities.Add(beamIcon.FrameRight);
            beamformerBlock.Entities.Add(beamIcon.FrameLeft);
            beamformerBlock.Entities.Add(beamIcon.InnerFrame);
            beamformerBlock.Entities.Add(beamIcon.InnerFrameHatch);

            var coverageBlock = new Block("coverage");
            coverageBlock.Entities.AddRange(entities);

            var coverageEntity = new Insert(coverageBlock);
            // Unlike the first overload, the coverage scale here is a fixed 0.1 in X and Y.
            coverageEntity.TransformBy(Matrix3.Scale(0.1, 0.1, 1), Vector3.Zero);

            var doc = new DxfDocument(DxfVersion.AutoCad2013)
            {
                DrawingVariables = { InsUnits = DrawingUnits.Feet, PdMode = PointShape.CircleDot, PdSize = 5 }
            };

            // Both blocks are registered in the document before their inserts are added.
            doc.Blocks.Add(beamformerBlock);
            doc.Entities.Add(insertionEntity);

            doc.Blocks.Add(coverageBlock);
            doc.Entities.Add(coverageEntity);
            return doc.Save(filePath);
        }

        /// <summary>
        /// Draws the Layer1, Layer2 and Layer5 point lists as three polylines with Z flattened to
        /// 0. Each polyline uses its layer colour, and its linetype scale comes from the beam's
        /// stroke thickness. A number label is added after them.
        /// </summary>
        private static List<EntityObject> ToContourEntities(double textHeight, IBeam beam)
        {
            var entities = new List<EntityObject>();
            Polyline outerEntity = new Polyline(beam.Layer1.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer1),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            entities.Add(outerEntity);

            Polyline middleEntity = new Polyline(beam.Layer2.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer2),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            entities.Add(middleEntity);

            Polyline innerEntity = new Polyline(beam.Layer5.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer5),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            entities.Add(innerEntity);

            // The label gets the Layer1 outline points, the text height, the Layer1 colour and the
            // beam centre.
            var beamText = Util.GetText(beam.BeamNumber, beam.Layer1.Select(x => new Vector3(x.X, x.Y, 0)).ToList(),
                textHeight, beam.BeamLayer1, new Vector3(beam.CenterX, beam.CenterY, 0));
            entities.Add(beamText);
            return entities;
        }

        /// <summary>
        /// Each layer becomes a solid hatch bounded by a polyline of its points. The hatches are
        /// filled with the layer's fill colour and faded by its opacity, and are added outer,
        /// middle, inner, then a label.
        /// </summary>
        private static List<EntityObject> ToSolidEntities(double textHeight, IBeam beam)
        {
            var entities = new List<EntityObject>();

            Hatch outerEntity = new Hatch(HatchPattern.Solid, true);
            Polyline outerInnerEntity = new Polyline(beam.Layer1.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer1),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            HatchBoundaryPath outerBoundary = new HatchBoundaryPath(new List<EntityObject>
            {
                outerInnerEntity
            });
            outerEntity.BoundaryPaths.Add(outerBoundary);
            // The boundary polyline keeps the layer line colour, while the hatch itself takes the
            // fill colour.
            outerEntity.Color = new AciColor(beam.BeamLayer1Fill);
            // The opacity is scaled and truncated: 0.755 becomes 192.
            outerEntity.Transparency = Transparency.FromAlphaValue((int)(beam.BeamLayer1Opacity*255));
            entities.Add(outerEntity);

            Hatch middleEntity = new Hatch(HatchPattern.Solid, true);
            Polyline middleInnerEntity = new Polyline(beam.Layer2.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer2),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            HatchBoundaryPath middleBoundary = new HatchBoundaryPath(new List<EntityObject>
            {
                middleInnerEntity
            });
            middleEntity.BoundaryPaths.Add(middleBoundary);
            middleEntity.Color = new AciColor(beam.BeamLayer2Fill);
            // Same scaling as the outer layer: an opacity of 1 gives alpha 255 and 0 gives 0.
            middleEntity.Transparency = Transparency.FromAlphaValue((int)(beam.BeamLayer2Opacity*255));
            entities.Add(middleEntity);

            Hatch innerHatchEntity = new Hatch(HatchPattern.Solid, true);
            Polyline innerInnerHatchEntity = new Polyline(beam.Layer5.Select(x => new Vector3(x.X, x.Y, 0)))
            {
                Color = new AciColor(beam.BeamLayer5),
                LinetypeScale = beam.BeamLayerStrokeThickness
            };
            HatchBoundaryPath innerHatchBoundary = new HatchBoundaryPath(new List<EntityObject>
            {
                innerInnerHatchEntity
            });
            innerHatchEntity.BoundaryPaths.Add(innerHatchBoundary);
            innerHatchEntity.Color = new AciColor(beam.BeamLayer5Fill);
            innerHatchEntity.Transparency = Transparency.FromAlphaValue((int)(beam.BeamLayer5Opacity*255));
            entities.Add(innerHatchEntity);

            // A fourth hatch covers the Layer5 area again, after the coloured inner hatch. Its
            // boundary has no stroke scale and a transparent colour.
            Hatch innerHatchFixEntity = new Hatch(HatchPattern.Solid, true);
            Polyline innerInnerHatchFixEntity = new Polyline(beam.Layer5.Select(x => new Vector3(x.X, x.Y, 0)));
            innerInnerHatchFixEntity.Color = new AciColor(Color.Transparent);
            HatchBoundaryPath innerHatchFixBoundary = new HatchBoundaryPath(new List<EntityObject>
            {
                innerInnerHatchFixEntity
            });
            innerHatchFixEntity.BoundaryPaths.Add(innerHatchFixBoundary);
            innerHatchFixEntity.Color = new AciColor(Color.White);
            // Alpha value 1 on the white hatch, on the same scale where opacity 1 maps to 255.
            innerHatchFixEntity.Transparency = Transparency.FromAlphaValue(1);
            entities.Add(innerHatchFixEntity);

            // Here the label colour comes from BeamNumberTextColor, not from the Layer1 colour
            // used for contours.
            var beamText = Util.GetText(beam.BeamNumber, beam.Layer1.Select(x => new Vector3(x.X, x.Y, 0)).ToList(),
                textHeight, beam.BeamNumberTextColor, new Vector3(beam.CenterX, beam.CenterY, 0));
            entities.Add(beamText);
            return entities;
        }
    }
}
