namespace BeamDocument
{
    /// <summary>
    /// Enum with designators for different coverage patterns.
    /// </summary>
    public enum CoveragePattern
    {
        /// <summary>
        /// Starts at 1, so Rectangle is 2 and SemiCircle is 3.
        /// </summary>
        Circle = 1,
        Rectangle,
        SemiCircle
    }
}
