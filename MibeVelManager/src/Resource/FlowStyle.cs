using System;
using System.Windows.Media;


namespace MibeVel.Resource
{
    /// <summary>
    /// Layout, depth and colour settings for the flow canvas: what the flow manager, its items
    /// and their views read. Const fields are copied into every assembly that reads them when it
    /// is compiled; static readonly fields are read at run time.
    /// </summary>
    public class FlowStyle
    {
        //Extent of the main content
        public readonly static double MAX_EXTENT_MAIN_CONTENT_SIZE = 24 * 100 * 10;
        public readonly static double MIN_EXTENT_MAIN_CONTENT_SIZE = 2 * 10;

        //Extent of maximonitor of Main Content.
        public readonly static double WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE = 5 * 100;

        //Default Content Position;
        public readonly static int DEFAULT_CONTENT_OFFSETX = 0;
        public readonly static int DEFAULT_CONTENT_OFFSETY = 0;

        //Grid
        public readonly static double EXTENT_SIZE_EXPAND = 2*10;

        //Object margin defition
        public readonly static Double OBJECT_MARGIN = 10; //Green Border
        public readonly static Double OBJECT_MARGIN_WITHOUT_BORDER = 9;//default Border + fixed margin

        //Depth (Z Index)
        public readonly static Int32 DEPTH_ROUTE_DEFAULT = 0; //Default Z Index
        public readonly static Int32 DEPTH_ROUTE_SELECT = 1; //Selected Route
        public readonly static Int32 DEPTH_ROUTE_HIGHLIGHT = 2; //Highlight Rotue
        public readonly static Int32 DEPTH_ROUTE_HIGHLIGHT_SELECT = 3; //Highlight Route and Selected
        public readonly static Int32 DEPTH_CHANNEL_DEFAULT = 4;
        public readonly static Int32 DEPTH_CHANNEL_FRONT = 5;
        public readonly static Int32 DEPTH_ANNOTATION_DEFAULT = 6;
        public readonly static Int32 DEPTH_ANNOTATION_FRONT = 7;
        public readonly static Int32 DEPTH_ANNOTATION_ICON = 8;

        //Annotations
        public readonly static Int32 MAX_CANVAS_ANNOTATION = 100;
        public readonly static Double WIDTH_ANNOTATION_ICON = 20;

        //Reference route tags
        public readonly static Double REFERENCE_ROUTE_TAG_DISTANCE = 2;

        //Channel Default Position
        public readonly static Double CHANNEL_DEFAULT_POSITION = -0.5; //define position outof canvas

        //MergePoint Size
        public readonly static double DEFAULT_MERGEPOINT_SIZE = 3.5;

        //Routes
        public readonly static Double DEFAULT_ROUTE_OPACITY = 1;
        public const double MUTED_ROUTE_OPACITY = 0.3;
        public readonly static Brush GATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGoldenrod"));
        public readonly static Brush NONGATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("Blue"));
        public readonly static Brush PREAEC = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkMagenta"));
        public readonly static Brush CROSSPOINT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGreen"));
        public readonly static Brush ROUTEGROUPCHANNEL = (SolidColorBrush)(new BrushConverter().ConvertFrom("Gray"));
        /// <summary>
        /// WPF measures dash lengths in multiples of the stroke thickness. There is one shared
        /// instance, so editing its contents affects every stroke that uses it.
        /// </summary>
        public static DoubleCollection ROUTE_STROKEDASHARRAY = new DoubleCollection() { 3, 1 };
        public readonly static Brush ROUTEGATEGROUPMEMBER = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkBlue"));
        public readonly static Brush ROUTECOMPOGROUPMEMBER = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));
    }
}
