/*
 * Edge and center alignments: left, right, top, bottom, and horizontal or vertical center.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum AlignmentTypes
    {
        Left = 0,
        Right = 1,
        Top = 2,
        Bottom = 3,
        HorizontalCenter = 4,
        VerticalCenter = 5
    }
}
