using System;
using System.Windows;
using System.Windows.Media;

namespace FlowView.Resources
{
    /// <summary>
    /// The flow view's sizes, colours and dash patterns (after BelveZa's FlowStyle). The values are the
    /// project's own.
    /// </summary>
    public class FlowStyle
    {
        //Canvas: the main content is a square of this side
        public const Double MAIN_CONTENT_SIZE = 10000;

        //Toolbar: the widths under which it shrinks its buttons and, at the fifth, folds the mini map
        public const Double TOOLBAR_SECOND_SHRINK_WIDTH = 900;
        public const Double TOOLBAR_THIRD_SHRINK_WIDTH = 700;
        public const Double TOOLBAR_FIFTH_SHRINK_WIDTH = 400;

        //Node sizes
        public readonly static Size MIXERBLOCK_DEFAULT_SIZE = new Size(200, 60);
        public readonly static Size COLORED_BOX_DEFAULT_SIZE = new Size(300, 200);
        public const Double RIGHT_CONTENT_MIN_WIDTH = 18;

        //Routing group member channel
        public readonly static Size MEMBER_CHANNEL_BODY_SIZE = new Size(200, 30);
        public readonly static Size MEMBER_CHANNEL_INPUT_CONNECTOR_SIZE = new Size(14, 30);
        public readonly static Size MEMBER_CHANNEL_OUTPUT_CONNECTOR_SIZE = new Size(14, 30);
        public readonly static Size MEMBER_CHANNEL_GATING_GROUP_ICON_SIZE = new Size(35, 30);
        public readonly static Size MEMBER_CHANNEL_MIC_REF_DEFAUT_SIZE = new Size(24, 30);
        public readonly static Size MEMBER_CHANNEL_LEFT_CONTENT_BORDER_THICKNESS_SIZE = new Size(2, 2);
        public readonly static Size MEMBER_CHANNEL_RIGHT_CONTENT_DEFAULT_SIZE = new Size(18, 30);

        //Audio Path Color (after BelveZa's)
        public readonly static Brush GATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGoldenrod"));
        public readonly static Brush NONGATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("Blue"));
        public readonly static Brush PREAEC = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkMagenta"));
        public readonly static Brush CROSSPOINT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGreen"));
        /// <summary>
        /// A group route whose members' crosspoint types differ.
        /// </summary>
        public readonly static Brush CROSSPOINT_INCONSISTENT = (SolidColorBrush)(new BrushConverter().ConvertFrom("Gray"));
        public readonly static Brush MIXERBLOCKMEMBERLINE = (SolidColorBrush)(new BrushConverter().ConvertFrom("DimGray"));

        //Connector and drop shadow
        public readonly static Brush RECTANGLE_CONNECTOR_BRUSH = (SolidColorBrush)(new BrushConverter().ConvertFrom("#1C3265"));
        public readonly static Brush GHOSTED_COLOR = (SolidColorBrush)(new BrushConverter().ConvertFrom("#7097B1"));

        //Route dashes, in multiples of the stroke thickness
        public static DoubleCollection ROUTE_STROKEDASHARRAY = new DoubleCollection() { 3, 1 };
        /// <summary>
        /// A group route that holds all its members' routes is drawn whole; one that holds only
        /// some is dashed.
        /// </summary>
        public static DoubleCollection ROUTE_FULL_STROKEDASHARRAY = new DoubleCollection();
        public static DoubleCollection ROUTE_NOT_FULL_STROKEDASHARRAY = new DoubleCollection() { 3, 1 };
    }
}
