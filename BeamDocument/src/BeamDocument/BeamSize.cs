/*
 * Lists the coverage sizes and patterns. ECoverageSize values are numbered from 0 in the order
 * listed, while ECoveragePattern starts at 1, so its default value of 0 matches none of its named
 * members.
 */
using BeamDocument.Contracts;
using System.Drawing;

namespace BeamDocument
{
    public enum ECoverageSize
    {
        Small_6,
        Medium_6,
        Large_6,
        Small_8,
        Medium_8,
        Large_8,
        Large_10,
        Extra_Large_10,
        Medium_12,
        Large_12,
        Extra_Large_11,
        Extra_Large_12
    }

    public enum ECoveragePattern
    {
        Circle = 1,
        Rectangle = 2,
        SemiCircle = 3,
        Diagonal = 4,
    }
}
