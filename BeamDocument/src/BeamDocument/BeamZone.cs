namespace BeamDocument
{
    /// <summary>
    /// One beam zone of a coverage pattern: a wedge from the origin given by its start and central
    /// angles (degrees), bounded by an arc of Radius or, with no radius, by the coverage rectangle,
    /// and optionally joined to a blocking rectangle (Rect-x1/y1 to Rect-x2/y2). The rows of the
    /// beam config table fill it; the coverage size and centre come from the size and pattern row
    /// of the same Reference.
    /// </summary>
    public class BeamZone
    {
        #region Public properties

        public int Reference { get; set; }

        public int BeamNumber { get; set; }

        public int ZIndex { get; set; }

        public double StartAngle { get; set; }

        public double CentralAngle { get; set; }

        public double Radius { get; set; }

        public double RectX1 { get; set; }

        public double RectY1 { get; set; }

        public double RectX2 { get; set; }

        public double RectY2 { get; set; }

        public double NumX { get; set; }

        public double NumY { get; set; }

        public int Use { get; set; }

        public double CenterX { get; set; }

        public double CenterY { get; set; }

        public double CoverageX { get; set; }

        public double CoverageY { get; set; }

        /// <summary>
        /// A zone is drawn only when its Use column is not 0.
        /// </summary>
        public bool InUse
        {
            get { return Use != 0; }
        }

        /// <summary>
        /// The zone has a blocking rectangle when its rectangle spans an area.
        /// </summary>
        public bool HaveRect
        {
            get { return RectX1 != RectX2 && RectY1 != RectY2; }
        }

        #endregion
    }
}
