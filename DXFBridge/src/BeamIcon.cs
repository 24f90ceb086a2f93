/*
 * Builds a beam symbol as a set of netDxf entities, all at construction time: a light-gray filled
 * rectangle centred on a point, four small dark-red triangular markers near its top edge, a black
 * number label, a white inner rectangle and an open bracket on each side. Init derives every
 * entity from the center and the two half-lengths. Later shapes are read off the corner order of
 * BoundRectangle. The entities are exposed through properties with no public setters, for a caller
 * to add to a drawing, and nothing is recomputed afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using netDxf;
using netDxf.Entities;

namespace DXFBridge
{
    public class BeamIcon
    {
        private Vector3 center;
        /// <summary>
        /// Half-extents: the rectangle spans center ± xLength horizontally and center ± yLength
        /// vertically, so Width and Height are twice these values.
        /// </summary>
        private double xLength;
        private double yLength;

        /// <summary>
        /// The fields and the BeamNumber and TextSize properties must be assigned before Init runs,
        /// since Init reads all of them.
        /// </summary>
        public BeamIcon(Vector3 center, double xLength, double yLength, int beamNumber = 0, double textSize = 1.0)
        {
            this.center = center;
            this.xLength = xLength;
            this.yLength = yLength;
            BeamNumber = beamNumber;
            TextSize = textSize;

            Init();
        }

        public Vector3 Center
        {
            get
            {
                return center;
            }
        }

        public Hatch BeamIconHatch { get; private set; }

        public double Width
        {
            get { return xLength * 2; }
        }

        public double Height
        {
            get { return yLength * 2; }
        }

        public Polyline BoundRectangle { get; private set; }

        public double XLength
        {
            get { return xLength; }
        }

        public double YLength
        {
            get { return yLength; }
        }

        public Hatch LED1 { get; private set; }

        public Hatch LED2 { get; private set; }

        public Hatch LED3 { get; private set; }

        public Hatch LED4 { get; private set; }

        public MText BeamText { get; private set; }

        public int BeamNumber { get; }

        public double TextSize { get; }

        public Polyline FrameRight { get; private set; }

        public Polyline FrameLeft { get; private set; }

        public Polyline InnerFrame { get; private set; }

        public Hatch InnerFrameHatch { get; private set; }

        private void Init()
        {
            // Corners run bottom-left, top-left, top-right, bottom-right. The frames below index
            // BoundRectangle.Vertexes by this order (0 to 3), so reordering these points moves the
            // brackets.
            var P1 = new Vector3(center.X - xLength, center.Y - yLength, 0);
            var P2 = new Vector3(center.X - xLength, center.Y + yLength, 0);
            var P3 = new Vector3(center.X + xLength, center.Y + yLength, 0);
            var P4 = new Vector3(center.X + xLength, center.Y - yLength, 0);

            BoundRectangle = new Polyline(new List<Vector3>() { P1, P2, P3, P4 }, closed: true);

            // xoff is a vertical step (a third of yLength) and yoff a horizontal step (2 * xLength
            // / 3.7). With xLength 3.7 and yLength 3 they are 1 and 2, so the markers sit 1 below
            // the top edge at 2, 3, 4 and 5 right of the left edge.
            var xoff = Height / 6;
            var yoff = Width / 3.7;

            // One fixed triangle, 0.1 wide and 0.1 tall, with its base on the origin; it does not
            // scale with the icon.
            List<Vector3> LEDsPoints = new List<Vector3>();
            LEDsPoints.Add(new Vector3());
            LEDsPoints.Add(new Vector3(0.05, 0.1, 0));
            LEDsPoints.Add(new Vector3(0.1, 0, 0));

            Polyline LED1points = new Polyline(LEDsPoints, false) { Color = new AciColor(Color.Transparent) }, 
                     LED2points = new Polyline(LEDsPoints, false) { Color = new AciColor(Color.Transparent) }, 
                     LED3points = new Polyline(LEDsPoints, false) { Color = new AciColor(Color.Transparent) }, 
                     LED4points = new Polyline(LEDsPoints, false) { Color = new AciColor(Color.Transparent) };

            // The identity matrix leaves the shape as is, so only the translation acts, moving
            // each copy of the triangle to its marker position.
            LED1points.TransformBy(Matrix3.Identity, new Vector3(P2.X + yoff, P2.Y - xoff, 0));
            LED2points.TransformBy(Matrix3.Identity, new Vector3(P2.X + yoff * 1.5, P2.Y - xoff, 0));
            LED3points.TransformBy(Matrix3.Identity, new Vector3(P2.X + yoff * 2, P2.Y - xoff, 0));
            LED4points.TransformBy(Matrix3.Identity, new Vector3(P2.X + yoff * 2.5, P2.Y - xoff, 0));

            var LEDBoundary1 = new HatchBoundaryPath(new List<EntityObject> { LED1points });
            LED1 = new Hatch(HatchPattern.Solid, true);
            LED1.BoundaryPaths.Add(LEDBoundary1);
            LED1.Color = new AciColor(Color.DarkRed);

            var LEDBoundary2 = new HatchBoundaryPath(new List<EntityObject> { LED2points });
            LED2 = new Hatch(HatchPattern.Solid, true);
            LED2.BoundaryPaths.Add(LEDBoundary2);
            LED2.Color = new AciColor(Color.DarkRed);

            var LEDBoundary3 = new HatchBoundaryPath(new List<EntityObject> { LED3points });
            LED3 = new Hatch(HatchPattern.Solid, true);
            LED3.BoundaryPaths.Add(LEDBoundary3);
            LED3.Color = new AciColor(Color.DarkRed);

            var LEDBoundary4= new HatchBoundaryPath(new List<EntityObject> { LED4points });
            LED4 = new Hatch(HatchPattern.Solid, true);
            LED4.BoundaryPaths.Add(LEDBoundary4);
            LED4.Color = new AciColor(Color.DarkRed);

            var boundary = new HatchBoundaryPath(new List<EntityObject> { BoundRectangle });
            BeamIconHatch = new Hatch(HatchPattern.Solid, true);
            BeamIconHatch.BoundaryPaths.Add(boundary);
            BeamIconHatch.Color = AciColor.LightGray;
            BeamIconHatch.Transparency = Transparency.FromAlphaValue(75);

            // RotationX by pi maps (x, y, z) to (x, -y, -z), so each marker hatch is mirrored
            // across the drawing's X axis before 1.3 is added to Y.
            LED1.TransformBy(Matrix3.RotationX(MathHelper.Pi), new Vector3(0, 1.3, 0));
            LED2.TransformBy(Matrix3.RotationX(MathHelper.Pi), new Vector3(0, 1.3, 0));
            LED3.TransformBy(Matrix3.RotationX(MathHelper.Pi), new Vector3(0, 1.3, 0));
            LED4.TransformBy(Matrix3.RotationX(MathHelper.Pi), new Vector3(0, 1.3, 0));

            // The midpoint of opposite corners equals center. Shifting left and up by half the
            // text size treats the label as a TextSize square around center, given MText's default
            // top-left attachment. For example, center (10, 5) and TextSize 1 give (9.5, 5.5).
            var BeamTextPosition = (P1 + P3) / 2;
            BeamTextPosition = new Vector3(BeamTextPosition.X - TextSize / 2, BeamTextPosition.Y + TextSize / 2, 0);

            MText BeamText = new MText(BeamNumber.ToString(), BeamTextPosition, TextSize);

            BeamText.Color = new AciColor(Color.Black);
            this.BeamText = BeamText;

            // With center (10, 5), xLength 4 and yLength 2, the outer corners are (6, 3), (6, 7),
            // (14, 7), (14, 3). The inner ones become (8, 4), (8, 6), (12, 6), (12, 4), in the
            // same vertex order.
            InnerFrame = new Polyline(BoundRectangle.Vertexes.Select(x => x.Position)) { IsClosed = true };
            // Scaling is about center, so the inner frame stays centred on the symbol.
            InnerFrame.TransformBy(Matrix3.Scale(0.5, 0.5, 0), new Vector3(center.X * 0.5, center.Y * 0.5, 0));
            var innerFrameBoundary = new HatchBoundaryPath(
                new List<EntityObject> { new Polyline(InnerFrame.Vertexes.Select(x => x.Position)) { IsClosed = true} });

            InnerFrameHatch = new Hatch(HatchPattern.Solid, true);
            InnerFrameHatch.BoundaryPaths.Add(innerFrameBoundary);
            InnerFrameHatch.Color = new AciColor(Color.White);

            // Open four-point bracket: the outer top-right corner, then the points halfway between
            // the outer and inner top-right and bottom-right corners, then the outer bottom-right
            // corner. In the example above that is (14, 7), (13, 6.5), (13, 3.5), (14, 3) before
            // scaling.
            FrameRight = new Polyline();
            FrameRight.Vertexes.Add(new PolylineVertex(new Vector3(BoundRectangle.Vertexes[2].Position.X, BoundRectangle.Vertexes[2].Position.Y, 0)));
            FrameRight.Vertexes.Add(new PolylineVertex((BoundRectangle.Vertexes[2].Position + InnerFrame.Vertexes[2].Position) / 2));
            FrameRight.Vertexes.Add(new PolylineVertex((BoundRectangle.Vertexes[3].Position + InnerFrame.Vertexes[3].Position) / 2));
            FrameRight.Vertexes.Add(new PolylineVertex(new Vector3(BoundRectangle.Vertexes[3].Position.X, BoundRectangle.Vertexes[3].Position.Y, 0)));

            // This scale is also about center, so the side frames shrink towards the middle of
            // the symbol.
            FrameRight.TransformBy(Matrix3.Scale(0.85, 0.85, 0), new Vector3(center.X * 0.15, center.Y * 0.15, 0));

            // Mirror of FrameRight on the left side, running from the bottom-left corner up to the
            // top-left one: (6, 3), (7, 3.5), (7, 6.5), (6, 7) in the same example.
            FrameLeft = new Polyline();
            FrameLeft.Vertexes.Add(new PolylineVertex(new Vector3(BoundRectangle.Vertexes[0].Position.X, BoundRectangle.Vertexes[0].Position.Y, 0)));
            FrameLeft.Vertexes.Add(new PolylineVertex((BoundRectangle.Vertexes[0].Position + InnerFrame.Vertexes[0].Position) / 2));
            FrameLeft.Vertexes.Add(new PolylineVertex((BoundRectangle.Vertexes[1].Position + InnerFrame.Vertexes[1].Position) / 2));
            FrameLeft.Vertexes.Add(new PolylineVertex(new Vector3(BoundRectangle.Vertexes[1].Position.X, BoundRectangle.Vertexes[1].Position.Y, 0)));

            // After this 0.85 scale, the example's left bracket starts at (6.6, 3.3), since 10 +
            // 0.85 * (6 - 10) = 6.6 and 5 + 0.85 * (3 - 5) = 3.3.
            FrameLeft.TransformBy(Matrix3.Scale(0.85, 0.85, 0), new Vector3(center.X * 0.15, center.Y * 0.15, 0));
        }
    }
}
