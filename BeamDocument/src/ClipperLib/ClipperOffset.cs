/*
 * Enumerations that name how the ends and corners of offset paths are shaped. Their values are
 * numbered from 0 in the order listed.
 */
namespace ClipperLib
{
    public enum EndType
    {
        etClosedPolygon,
        etClosedLine,
        etOpenButt,
        etOpenSquare,
        etOpenRound
    };

    public enum JoinType
    {
        jtSquare,
        jtRound,
        jtMiter
    };

} //namespace ClipperLib
