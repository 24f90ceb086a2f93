namespace ClipperLib
{
  /// <summary>
  /// Operation applied between subject and clip polygons.
  /// </summary>
  public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
  /// <summary>
  /// Marks whether a path is added as subject or as clip.
  /// </summary>
  public enum PolyType { ptSubject, ptClip };
  //By far the most widely used filling rules for polygons are EvenOdd 
  //and NonZero, sometimes called Alternate and Winding respectively.
  //http://glprogramming.com/red/chapter11.html
  public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

  enum EdgeSide { esLeft, esRight};

  enum Direction { dRightToLeft, dLeftToRight };
} //ClipperLib namespace
