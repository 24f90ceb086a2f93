/*
 * Holds shared visual settings for the flow canvas: layout sizes, stacking depths, route defaults,
 * and the colours, brushes, opacities and border thicknesses used for the default, highlight,
 * select, wait and hover looks. Callers read these static members directly and the class does
 * nothing else. Each colour is kept three ways: a string key, a Color parsed from it, and a
 * SolidColorBrush built from the same key. Reading any static readonly member first runs every
 * static initializer in textual order, so that first read needs a running WPF Application whose
 * resources are loaded.
 */
using Model;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Xml.Serialization;

namespace DanteControllerFlow.Resource
{
    /// <summary>
    /// Has no instance state, so every member is read through the type. Const members are copied
    /// into callers when they compile, so changing one needs those callers rebuilt. Static readonly
    /// members are read at run time, and the first read triggers the type's static initialization.
    /// </summary>
    public class FlowStyle
    {
        #region CONSTANTS: DRAG & DROP
        /// <summary>
        /// A const int, so callers get this value fixed in at compile time.
        /// </summary>
        public const int TOOLTIP_SHOWDURATION = 5000;
        #endregion

        #region CONSTANTS: FLOWCONTAINER
        /// <summary>
        /// The maximum extent is 100 times the minimap content size (24000 / 240). The minimum
        /// extent is 20.0, the same as EXTENT_SIZE_EXPAND.
        /// </summary>
        public static readonly double MAX_EXTENT_MAIN_CONTENT_SIZE = 24000.0;
        public static readonly double MINIMAP_WINDOW_CONTENT_SIZE = 240.0;
        public static readonly double MIN_EXTENT_MAIN_CONTENT_SIZE = 20.0;
        public static readonly double WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE = 500.0;
        public static readonly double EXTENT_SIZE_EXPAND = 20.0;
        public static readonly double CHANNEL_DEFAULT_POSITION = -0.5; //define position outof canvas
        /// <summary>
        /// The two margins differ by exactly one unit (10 against 9).
        /// </summary>
        public static readonly double OBJECT_MARGIN = 10; //Green Border
        public static readonly double OBJECT_MARGIN_WITHOUT_BORDER = 9;//default Border + fixed margin
        #endregion

        #region CONSTANTS: FLOWROUTE - IWEXPRESS
        /// <summary>
        /// Depth values rise from routes (0–2) through channels (3–4) to annotations (5–7), so any
        /// route value is numerically below any channel or annotation value.
        /// </summary>
        public static readonly int DEPTH_ROUTE_DEFAULT = 0;
        public static readonly int DEPTH_ROUTE_SELECT = 1;
        public static readonly int DEPTH_ROUTE_HIGHLIGHT = 2;
        /// <summary>
        /// Shares the value 2 with DEPTH_ROUTE_HIGHLIGHT, so the two states tie and their depth
        /// cannot tell them apart.
        /// </summary>
        public static readonly int DEPTH_ROUTE_WAITFOR_READY = 2;
        public static readonly int DEPTH_CHANNEL_DEFAULT = 3;
        public static readonly int DEPTH_CHANNEL_FRONT = 4;
        public static readonly int DEPTH_ANNOTATION_DEFAULT = 5;
        public static readonly int DEPTH_ANNOTATION_FRONT = 6;
        public static readonly int DEPTH_ANNOTATION_ICON = 7;
        public static readonly int MAX_CANVAS_ANNOTATION = 100;
        /// <summary>
        /// Decimal literals keep their scale, so both values hold three decimal places and print as
        /// -21.000. Both constants are equal.
        /// </summary>
        public const decimal DEFAULT_ROUTE_GROUP_ATTEN = -21.000m;
        public const decimal DEFAULT_ROUTE_NON_ATTEN = -21.000m;
        public static readonly double WIDTH_ANNOTATION_ICON = 20.0;
        public static readonly double HEIGHT_ANNOTATION_ICON = 20.0;
        #endregion

        #region CONSTANTS: FLOWCHANNEL - IWEXPRESS
        //Control
        public const double ONECONNECTORCHANNEL_WIDTH = 180.0;
        /// <summary>
        /// Each width equals CHANNEL_WIDTH plus one CONNECTOR_WIDTH per connector: 160 + 20 = 180
        /// for one, and 160 + 2 × 20 = 200 for two.
        /// </summary>
        public const double TWOCONNECTORCHANNEL_WIDTH = 200.0;

        public const double GROUP_WIDTH = 160.0;
        public const double CHANNEL_WIDTH = 160.0;
        public const double CHANNEL_WIDTH_ON_GUI = 160.0;
        public const double CHANNEL_HEIGHT = 40.0;
        public const double CONNECTOR_WIDTH = 20.0;
        /// <summary>
        /// Equals CHANNEL_HEIGHT plus one CONNECTOR_WIDTH (40 + 20).
        /// </summary>
        public const double CHANNEL_WITH_REFCONNECTOR_HEIGHT = 60.0;
        public const double CHANNEL_ICON_HEIGHT = 24.0;
        public const double CHANNEL_ICON_WIDTH = 24.0;
        public const double CHANNEL_LOCK_ANNO_ICON_WIDTH = 12.0;
        public const double CHANNEL_LOCK_ANNO_ICON_HEIGHT = 12.0;
        public const double CHANNEL_NAME_WIDTH = 115.0;
        public const double CIRCLE_CONNECTOR_SIZE = 10.0;
        public const double DEFAULT_BUTTON_HEIGHT = 25.0;
        /// <summary>
        /// The float literal widens to double, and a single-value CornerRadius rounds all four
        /// corners by 2.
        /// </summary>
        public static readonly CornerRadius CHANNEL_BORDER_RADIUS = new CornerRadius(2.0f);
        public static readonly CornerRadius CHANNEL_ICON_BORDER_RADIUS = new CornerRadius(2.0f);
        /// <summary>
        /// A plain double, kept next to the Thickness built from the same zero value two lines
        /// below.
        /// </summary>
        public const double DEFAULT_CONTROL_BORDERTHICKNESS_KEY = 0;
        public static readonly Thickness CHANNEL_ICON_MARGIN = new Thickness(5, 0, 5, 0);
        public static readonly Thickness GROUP_VERTICALLINE_MARGIN = new Thickness(0, 0, 5, 0);
        public static readonly Thickness DEFAULT_CONTROL_BORDERTHICKNESS = new Thickness(0);
        /// <summary>
        /// The same hex string as COLOR_DARKBLUE_KEY. A six-digit "#RRGGBB" key parses with full
        /// alpha, so the colour is fully opaque.
        /// </summary>
        public const string COLOR_DEFAULT_KEY = "#1C3265";
        /// <summary>
        /// A negative uniform margin of one unit on every side.
        /// </summary>
        public static readonly Thickness INNER_BORDER_DEFAULT_MARGIN = new Thickness(-1);
        public static readonly CornerRadius INNER_BORDER_DEFAULT_RADIUS = new CornerRadius(2.0);
        /// <summary>
        /// ConvertFromString returns object, so the cast to Color is needed. A key that is neither
        /// a known colour name nor valid hex throws here. Because this runs inside static
        /// initialization, that failure stops every static readonly member of the class from
        /// loading.
        /// </summary>
        public static readonly Color COLOR_DEFAULT = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_KEY);
        /// <summary>
        /// Gives a separate brush instance from BRUSH_DARKBLUE, even though both are parsed from
        /// the same string. Every reader shares this one static instance, so changing its Color
        /// changes it for all of them.
        /// </summary>
        public static readonly Brush BRUSH_DEFAULT = (new BrushConverter().ConvertFrom(COLOR_DEFAULT_KEY)) as SolidColorBrush;
        public const double OPACITY_DEFAULT = 1;
        public static readonly Thickness BORDER_DEFAULT_MARGIN = new Thickness(0d);
        public const int BORDER_DEFAULT_THICKNESS_KEY = 4;
        /// <summary>
        /// The int key converts to double, and the one-argument Thickness puts 4 on all four sides.
        /// </summary>
        public static readonly Thickness BORDER_DEFAULT_THICKNESS = new Thickness(BORDER_DEFAULT_THICKNESS_KEY);
        /// <summary>
        /// Refers to a const declared further down. Consts are compile-time values, so reading it
        /// here gets "Black", not null.
        /// </summary>
        public static readonly Color COLOR_DEFAULT_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_TEXT_KEY);
        /// <summary>
        /// Unlike the other brushes, this one comes from the running application's resources, not
        /// from a key. If Application.Current is null, static initialization throws. If the entry
        /// is missing or is not a SolidColorBrush, "as" leaves this field null. COLOR_DEFAULT_TEXT
        /// is still parsed from "Black" and need not match this brush.
        /// </summary>
        public static readonly Brush BRUSH_DEFAULT_TEXT = (Application.Current.Resources["Channel.Static.ForegroundBrush"] as SolidColorBrush);
        public const string COLOR_DEFAULT_TEXT_KEY = "Black";
        public const string COLOR_HIGHLIGHT_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_KEY)) as SolidColorBrush;
        public const double OPACITY_HIGHLIGHT = 0.8;
        public const int BORDER_HIGHLIGHT_THICKNESS_KEY = 4;
        public static readonly Thickness BORDER_HIGHLIGHT_THICKNESS = new Thickness(BORDER_HIGHLIGHT_THICKNESS_KEY);
        /// <summary>
        /// A double rather than an int, unlike the neighbouring *_THICKNESS_KEY constants.
        /// </summary>
        public static readonly double STROKE_HIGHLIGHT_THICKNESS_KEY = 3;
        public const string COLOR_HIGHLIGHT_TEXT_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_TEXT_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT_TEXT = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_TEXT_KEY)) as SolidColorBrush;
        public const string COLOR_SELECT_KEY = "Coral";
        public static readonly Color COLOR_SELECT = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_KEY);
        public static readonly Brush BRUSH_SELECT = (new BrushConverter().ConvertFrom(COLOR_SELECT_KEY)) as SolidColorBrush;

        /// <summary>
        /// Only a brush and an integer thickness key are built for this state, with no Thickness
        /// struct.
        /// </summary>
        public const string COLOR_WAITFOR_RESOLVED_KEY = "Black";
        public static readonly Color COLOR_WAITFOR_RESOLVED = (Color)ColorConverter.ConvertFromString(COLOR_WAITFOR_RESOLVED_KEY);
        public static readonly Brush BRUSH_COLOR_WAITFOR_RESOLVED = (new BrushConverter().ConvertFrom(COLOR_WAITFOR_RESOLVED_KEY)) as SolidColorBrush;
        public const int BORDER_WAITFOR_RESOLVED_THICKNESS_KEY = 4;
        /// <summary>
        /// Kept as the string "0.8", while OPACITY_HIGHLIGHT is the double 0.8. Code that needs a
        /// number must parse it first.
        /// </summary>
        public const string OPACITY_SELECT = "0.8";
        public const int BORDER_SELECT_THICKNESS_KEY = 4;
        public static readonly Thickness BORDER_SELECT_THICKNESS = new Thickness(BORDER_SELECT_THICKNESS_KEY);
        public const string COLOR_SELECT_TEXT_KEY = "Coral";
        public static readonly Color COLOR_SELECT_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_TEXT_KEY);
        public static readonly Brush BRUSH_SELECT_TEXT = (new BrushConverter().ConvertFrom(COLOR_SELECT_TEXT_KEY)) as SolidColorBrush;

        /// <summary>
        /// Hover has a brush and an integer thickness of 3 but no Color field. Its thickness is one
        /// less than the default, highlight and select keys, which are all 4.
        /// </summary>
        public const string COLOR_HOVER_KEY = "Black";
        public const int BORDER_HOVER_THICKNESS_KEY = 3;
        public static readonly Brush BRUSH_HOVER = (new BrushConverter().ConvertFrom(COLOR_HOVER_KEY)) as SolidColorBrush;
        #endregion

        #region CONSTANTS: FLOWGROUP - IWEXPRESS
        /// <summary>
        /// The GGROUP and CGROUP sets match value for value in default, highlight and select. Each
        /// set is still parsed into its own Color and brush instances, so either can be changed
        /// without touching the other.
        /// </summary>
        public const string COLOR_DEFAULT_GGROUP_KEY = "DarkGray";
        public static readonly Color COLOR_DEFAULT_GGROUP = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_GGROUP_KEY);
        public static readonly Brush BRUSH_DEFAULT_GGROUP = (new BrushConverter().ConvertFrom(COLOR_DEFAULT_GGROUP_KEY)) as SolidColorBrush;
        public const double OPACITY_DEFAULT_GGROUP = 1.0;
        /// <summary>
        /// Group borders use 2 by default and 3 for highlight and select, while channel borders use
        /// 4 in all three of those states.
        /// </summary>
        public const int BORDER_DEFAULT_GGROUP_THICKNESS_KEY = 2;
        public static readonly Thickness BORDER_DEFAULT_GGROUP_THICKNESS = new Thickness(BORDER_DEFAULT_GGROUP_THICKNESS_KEY);
        /// <summary>
        /// A plain double, unlike the Thickness field above it. It carries the same value 2 as the
        /// GGROUP thickness key.
        /// </summary>
        public const double BORDER_DEFAULT_GROUP_STROCKTHICKNESS = 2;
        public const string COLOR_DEFAULT_GGROUP_TEXT_KEY = "White";
        public static readonly Color COLOR_DEFAULT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_GGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_DEFAULT_GGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_DEFAULT_GGROUP_TEXT_KEY)) as SolidColorBrush;

        public const string COLOR_DEFAULT_CGROUP_KEY = "DarkGray";
        public static readonly Color COLOR_DEFAULT_CGROUP = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_CGROUP_KEY);
        public static readonly Brush BRUSH_DEFAULT_CGROUP = (new BrushConverter().ConvertFrom(COLOR_DEFAULT_CGROUP_KEY)) as SolidColorBrush;
        public const double OPACITY_DEFAULT_CGROUP = 1.0;
        public const int BORDER_DEFAULT_CGROUP_THICKNESS_KEY = 2;
        public static readonly Thickness BORDER_DEFAULT_CGROUP_THICKNESS = new Thickness(BORDER_DEFAULT_CGROUP_THICKNESS_KEY);
        public const string COLOR_DEFAULT_CGROUP_TEXT_KEY = "White";
        public static readonly Color COLOR_DEFAULT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_DEFAULT_CGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_DEFAULT_CGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_DEFAULT_CGROUP_TEXT_KEY)) as SolidColorBrush;


        /// <summary>
        /// Highlight groups reuse the channel highlight colour (DarkCyan) and opacity 0.8, with a
        /// thinner border of 3.
        /// </summary>
        public const string COLOR_HIGHLIGHT_GGROUP_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT_GGROUP = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_GGROUP_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT_GGROUP = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_GGROUP_KEY)) as SolidColorBrush;
        public const double OPACITY_HIGHLIGHT_GGROUP = 0.8;
        public const int BORDER_HIGHLIGHT_GGROUP_THICKNESS_KEY = 3;
        public static readonly Thickness BORDER_HIGHLIGHT_GGROUP_THICKNESS = new Thickness(BORDER_HIGHLIGHT_GGROUP_THICKNESS_KEY);
        /// <summary>
        /// Highlight and select stroke values (3) are one more than the default group stroke (2).
        /// </summary>
        public const double BORDER_HIGHLIGHT_GROUP_STROCKTHICKNESS = 3;
        public const string COLOR_HIGHLIGHT_GGROUP_TEXT_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_GGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT_GGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_GGROUP_TEXT_KEY)) as SolidColorBrush;

        public const string COLOR_HIGHLIGHT_CGROUP_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT_CGROUP = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_CGROUP_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT_CGROUP = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_CGROUP_KEY)) as SolidColorBrush;
        public const double OPACITY_HIGHLIGHT_CGROUP = 0.8;
        public const int BORDER_HIGHLIGHT_CGROUP_THICKNESS_KEY = 3;
        public static readonly Thickness BORDER_HIGHLIGHT_CGROUP_THICKNESS = new Thickness(BORDER_HIGHLIGHT_CGROUP_THICKNESS_KEY);
        public const string COLOR_HIGHLIGHT_CGROUP_TEXT_KEY = "DarkCyan";
        public static readonly Color COLOR_HIGHLIGHT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHT_CGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_HIGHLIGHT_CGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHT_CGROUP_TEXT_KEY)) as SolidColorBrush;



        /// <summary>
        /// Select groups reuse the channel select colour (Coral) for both border and text.
        /// </summary>
        public const string COLOR_SELECT_GGROUP_KEY = "Coral";
        public static readonly Color COLOR_SELECT_GGROUP = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_GGROUP_KEY);
        public static readonly Brush BRUSH_SELECT_GGROUP = (new BrushConverter().ConvertFrom(COLOR_SELECT_GGROUP_KEY)) as SolidColorBrush;
        /// <summary>
        /// A string like OPACITY_SELECT, so it also needs parsing before use as a number.
        /// </summary>
        public const string OPACITY_SELECT_GGROUP = "0.8";
        public const int BORDER_SELECT_GGROUP_THICKNESS_KEY = 3;
        public static readonly Thickness BORDER_SELECT_GGROUP_THICKNESS = new Thickness(BORDER_SELECT_GGROUP_THICKNESS_KEY);
        /// <summary>
        /// Has no GGROUP or CGROUP tag and is the only select stroke constant here. It matches the
        /// value of BORDER_SELECT_GGROUP_THICKNESS_KEY.
        /// </summary>
        public const double BORDER_SELECT_STROCKTHICKNESS = 3;
        public const string COLOR_SELECT_GGROUP_TEXT_KEY = "Coral";
        public static readonly Color COLOR_SELECT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_GGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_SELECT_GGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_SELECT_GGROUP_TEXT_KEY)) as SolidColorBrush;

        public const string COLOR_SELECT_CGROUP_KEY = "Coral";
        public static readonly Color COLOR_SELECT_CGROUP = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_CGROUP_KEY);
        public static readonly Brush BRUSH_SELECT_CGROUP = (new BrushConverter().ConvertFrom(COLOR_SELECT_CGROUP_KEY)) as SolidColorBrush;
        public const string OPACITY_SELECT_CGROUP = "0.8";
        public const int BORDER_SELECT_CGROUP_THICKNESS_KEY = 3;
        public static readonly Thickness BORDER_SELECT_CGROUP_THICKNESS = new Thickness(BORDER_SELECT_CGROUP_THICKNESS_KEY);
        public const string COLOR_SELECT_CGROUP_TEXT_KEY = "Coral";
        public static readonly Color COLOR_SELECT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString(COLOR_SELECT_CGROUP_TEXT_KEY);
        public static readonly Brush BRUSH_SELECT_CGROUP_TEXT = (new BrushConverter().ConvertFrom(COLOR_SELECT_CGROUP_TEXT_KEY)) as SolidColorBrush;

        #endregion

        #region OTHER CONSTANTS
        /// <summary>
        /// Four route brushes follow, each parsed from its named colour key. Unlike the sections
        /// above, no Color field is built for these.
        /// </summary>
        public const string GATED_KEY = "Green";
        public const string NONGATED_KEY = "Blue";
        public const string PREAEC_KEY = "DarkMagenta";
        public const string CROSSPOINT_KEY = "DarkGreen";
        /// <summary>
        /// Full opacity. MUTED_ROUTE_OPACITY below is 0.3, so a route at that setting keeps 30% of
        /// this value.
        /// </summary>
        public static readonly double DEFAULT_ROUTE_OPACITY = 1.0;
        public static readonly Brush GATED = (new BrushConverter().ConvertFrom(GATED_KEY)) as SolidColorBrush;
        public static readonly Brush NONGATED = (new BrushConverter().ConvertFrom(NONGATED_KEY)) as SolidColorBrush;
        public static readonly Brush PREAEC = (new BrushConverter().ConvertFrom(PREAEC_KEY)) as SolidColorBrush;
        public static readonly Brush CROSSPOINT = (new BrushConverter().ConvertFrom(CROSSPOINT_KEY)) as SolidColorBrush;
        /// <summary>
        /// A hex key. Like the other colour fields, it is parsed once when the type initializes and
        /// the result is shared.
        /// </summary>
        public const string COLOR_GRID_KEY = "#7097B1";
        public static readonly Color COLOR_GRID = (Color)ColorConverter.ConvertFromString(COLOR_GRID_KEY);
        public static readonly Brush BRUSH_GRID = (new BrushConverter().ConvertFrom(COLOR_GRID_KEY)) as SolidColorBrush;
        public const string COLOR_HIGHLIGHTBACKGROUND_KEY = "#FB6800";
        public static readonly Color COLOR_HIGHLIGHTBACKGROUND = (Color)ColorConverter.ConvertFromString(COLOR_HIGHLIGHTBACKGROUND_KEY);
        public static readonly Brush BRUSH_HIGHLIGHTBACKGROUND = (new BrushConverter().ConvertFrom(COLOR_HIGHLIGHTBACKGROUND_KEY)) as SolidColorBrush;
        public const string COLOR_DARKBACKGROUND_KEY = "#988E87";
        public static readonly Color COLOR_DARKBACKGROUND = (Color)ColorConverter.ConvertFromString(COLOR_DARKBACKGROUND_KEY);
        public static readonly Brush BRUSH_DARKBACKGROUND = (new BrushConverter().ConvertFrom(COLOR_DARKBACKGROUND_KEY)) as SolidColorBrush;
        /// <summary>
        /// Holds the same value as COLOR_DEFAULT_KEY. Changing one does not change the other.
        /// </summary>
        public const string COLOR_DARKBLUE_KEY = "#1C3265";
        public static readonly Color COLOR_DARKBLUE = (Color)ColorConverter.ConvertFromString(COLOR_DARKBLUE_KEY);
        public static readonly Brush BRUSH_DARKBLUE = (new BrushConverter().ConvertFrom(COLOR_DARKBLUE_KEY)) as SolidColorBrush;
        public static readonly double MUTED_ROUTE_OPACITY = 0.3;
        public const string ROUTEGROUPCHANNEL_KEY = "Gray";
        public static readonly Brush ROUTEGROUPCHANNEL = (new BrushConverter().ConvertFrom(ROUTEGROUPCHANNEL_KEY)) as SolidColorBrush;
        public const string ROUTEGATEGROUPMEMBER_KEY = "DarkBlue";
        public static readonly Brush ROUTEGATEGROUPMEMBER = (new BrushConverter().ConvertFrom(ROUTEGATEGROUPMEMBER_KEY)) as SolidColorBrush;
        /// <summary>
        /// Uses the same colour name as the select keys (Coral).
        /// </summary>
        public const string ROUTECOMPOGROUPMEMBER_KEY = "Coral";
        public static readonly Brush ROUTECOMPOGROUPMEMBER = (new BrushConverter().ConvertFrom(ROUTECOMPOGROUPMEMBER_KEY)) as SolidColorBrush;
        #endregion

        /// <summary>
        /// Not readonly, so any code can replace the collection for every later reader. The single
        /// instance is also shared, so adding to it changes it everywhere. In a WPF StrokeDashArray
        /// each entry is a multiple of the stroke thickness: at a thickness of 3, this gives 9-unit
        /// dashes with 3-unit gaps.
        /// </summary>
        public static System.Windows.Media.DoubleCollection ROUTE_STROKEDASHARRAY = new System.Windows.Media.DoubleCollection() { 3, 1 };

    }
}
