// Stand-in for the netDxf library (not served by any package registry here): the drawing
// variables DXFBridge sets, written to the DXF HEADER section, own code.
namespace netDxf.Header
{
    public enum DxfVersion
    {
        /// <summary>
        /// $ACADVER AC1027.
        /// </summary>
        AutoCad2013
    }

    /// <summary>
    /// Point display modes, as their $PDMODE values.
    /// </summary>
    public enum PointShape
    {
        Dot = 0,
        CircleDot = 32
    }

    public class HeaderVariables
    {
        public HeaderVariables()
        {
            LtScale = 1;
        }

        public netDxf.Units.DrawingUnits InsUnits { get; set; }

        public double LtScale { get; set; }

        public PointShape PdMode { get; set; }

        public double PdSize { get; set; }
    }
}

namespace netDxf.Units
{
    /// <summary>
    /// Drawing units, as their $INSUNITS values.
    /// </summary>
    public enum DrawingUnits
    {
        Unitless = 0,
        Feet = 2
    }
}
