/*
 * A read-only description of one beam for drawing. It holds a number label with its text colour,
 * and five layers, each with a colour, a fill colour, an opacity and a list of points. It also
 * holds one shared stroke thickness and a centre point.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace BeamDocument.Contracts
{
    public interface IBeam
    {
        /// <summary>
        /// This is text here, whereas BeamConfigTable parses the Beam # column into an int.
        /// </summary>
        string BeamNumber { get; }
        Color BeamNumberTextColor { get; }
        Color BeamLayer1Fill { get; }
        Color BeamLayer2Fill { get; }
        Color BeamLayer3Fill { get; }
        Color BeamLayer4Fill { get; }
        Color BeamLayer5Fill { get; }
        Color BeamLayer1 { get; }
        Color BeamLayer2 { get; }
        Color BeamLayer3 { get; }
        Color BeamLayer4 { get; }
        Color BeamLayer5 { get; }
        double BeamLayer5Opacity { get; }
        double BeamLayer4Opacity { get; }
        double BeamLayer3Opacity { get; }
        double BeamLayer2Opacity { get; }
        double BeamLayer1Opacity { get; }
        double BeamLayerStrokeThickness { get; }
        IList<PointF> Layer5 { get; }
        IList<PointF> Layer4 { get; }
        IList<PointF> Layer3 { get; }
        IList<PointF> Layer2 { get; }
        IList<PointF> Layer1 { get; }
        double CenterX { get; }
        double CenterY { get; }
    }
}
