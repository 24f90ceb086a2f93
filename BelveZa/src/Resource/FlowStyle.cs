/*
 * Holds the flow canvas's layout sizes, depth values, colours, brushes, opacities and border
 * thicknesses as public constants and static readonly fields of one class, which has no instance
 * state or methods. Many values appear in parallel forms, such as a colour string, a parsed Color
 * and a Brush, or a Thickness beside a plain number. Each form is built from its own literal, so a
 * change must be made to every form. The readonly fields are built when the type is first
 * initialized, and one of them reads application resources, so that first access needs
 * Application.Current with the resource present. Const fields are inlined by the compiler and are
 * read without initializing the type.
 */
using System;
using System.Windows;
using System.Windows.Media;


namespace BelveZa.Resource
{
    /// <summary>
    /// All members are static or const, so callers read them through the type name and no instance
    /// carries any data.
    /// </summary>
    public class FlowStyle
    {
        //Tooltip
        public const Int32 TOOLTIP_SHOWDURATION = 5000;

        //Channel
        public const Double ONECONNECTORCHANNEL_WIDTH = 180;
        /// <summary>
        /// Widths step by CONNECTOR_WIDTH: CHANNEL_WIDTH 160 + 20 gives ONECONNECTORCHANNEL_WIDTH
        /// 180, and 180 + 20 gives this 200. Each is its own literal, so changing one moves none of
        /// the others.
        /// </summary>
        public const Double TWOCONNECTORCHANNEL_WIDTH = 200;
        public const Double GROUP_WIDTH = 160;
        public const Double CHANNEL_WIDTH = 160;
        public const Double CHANNEL_WIDTH_ON_GUI = 160;
        public const Double CHANNEL_HEIGHT = 40;
        public const double CONNECTOR_WIDTH = 20;
        /// <summary>
        /// Equals CHANNEL_HEIGHT 40 plus 20, written as a separate literal.
        /// </summary>
        public const Double CHANNEL_WITH_REFCONNECTOR_HEIGHT = 60;

        //Channel Icon
        public const Double CHANNEL_ICON_HEIGHT = 24;
        public const Double CHANNEL_ICON_WIDTH = 24;

        //Channel Lock Anno Icon
        public const Double CHANNEL_LOCK_ANNO_ICON_WIDTH = 12;
        public const Double CHANNEL_LOCK_ANNO_ICON_HEIGHT = 12;

        //Channel Name
        public const Double CHANNEL_NAME_WIDTH = 115;

        //Circle connector
        public const Double CIRCLE_CONNECTOR_SIZE = 10;

        //Reference Route Tag;
        public readonly static Thickness REFERENCE_ROUTE_TAG_MARGIN = new Thickness(0, 0, 2, 0);
        /// <summary>
        /// REFERENCE_ROUTE_TAG_MARGIN above puts its 2 on the right side only, since Thickness
        /// takes left, top, right, bottom in that order.
        /// </summary>
        public const Double TAG_REFERENCE_WIDTH = 30;
        public const Double TAG_REFERENCE_HEIGHT = 15;
        /// <summary>
        /// Static readonly rather than const, so reading it goes through the type and triggers its
        /// initialization, unlike TAG_REFERENCE_WIDTH and TAG_REFERENCE_HEIGHT.
        /// </summary>
        public readonly static Double REFERENCE_ROUTE_TAG_DISTANCE = 2;

        //Channel Border
        public readonly static CornerRadius CHANNEL_BORDER_RADIUS = new CornerRadius(2);
        

        //Default Button Height
        public const Double DEFAULT_BUTTON_HEIGHT = 25;

        //Max Extent of Main Content. This width of a scrollviewer is AbstractSurface.
        public readonly static double MAX_EXTENT_MAIN_CONTENT_SIZE = 24 * 100 * 10;

        //Minimap windows content size
        public readonly static double MINIMAP_WINDOW_CONTENT_SIZE = 24 * 10;

        //Min Extent of Main Content. This width of a scrollviewer is AbstractBuilding.
        public readonly static double MIN_EXTENT_MAIN_CONTENT_SIZE = 2 * 10;

        //Extent of maximonitor of Main Content.
        public readonly static double WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE = 5 * 100;

        //Default Content Position;
        public readonly static int DEFAULT_CONTENT_OFFSETX = 0;
        public readonly static int DEFAULT_CONTENT_OFFSETY = 0;

        //Grid
        public readonly static double EXTENT_SIZE_EXPAND = 2*10;

        //ZIndex/Depth settting
        public readonly static Int32 DEPTH_ROUTE_DEFAULT = 0; //Default Z Index
        /// <summary>
        /// The depth values rise from 0 to 8 with no gaps. Every route state sits below
        /// DEPTH_CHANNEL_DEFAULT, channels sit below annotations, and the annotation icon is
        /// highest. As Panel.ZIndex a larger value draws on top, so a new layer can only be slotted
        /// in by renumbering the values above it.
        /// </summary>
        public readonly static Int32 DEPTH_ROUTE_SELECT = 1; //Selected Route
        public readonly static Int32 DEPTH_ROUTE_HIGHLIGHT = 2; //Highlight Rotue
        public readonly static Int32 DEPTH_ROUTE_HIGHLIGHT_SELECT = 3; //Highlight Route and Selected
        /// <summary>
        /// A channel brought to the front (5) still stays under every annotation depth (6 to 8).
        /// </summary>
        public readonly static Int32 DEPTH_CHANNEL_DEFAULT = 4;
        public readonly static Int32 DEPTH_CHANNEL_FRONT = 5;
        public readonly static Int32 DEPTH_ANNOTATION_DEFAULT = 6;
        public readonly static Int32 DEPTH_ANNOTATION_FRONT = 7;
        /// <summary>
        /// Highest depth, so the annotation icon draws over annotations even when they are at
        /// DEPTH_ANNOTATION_FRONT.
        /// </summary>
        public readonly static Int32 DEPTH_ANNOTATION_ICON = 8;

        /// <summary>
        /// A plain count of 100; nothing in this class enforces it.
        /// </summary>
        public readonly static Int32 MAX_CANVAS_ANNOTATION = 100;
        //Default Route Style
        public readonly static Decimal DEFAULT_ROUTE_GROUP_ATTEN = -21.000m;
        /// <summary>
        /// Decimal literals keep their scale, so -21.000m prints as "-21.000" while still comparing
        /// equal to -21m. Both route defaults hold this same value.
        /// </summary>
        public readonly static Decimal DEFAULT_ROUTE_NON_ATTEN = -21.000m;

        //Channel Default Position
        public readonly static Double CHANNEL_DEFAULT_POSITION = -0.5; //define position outof canvas

        //Channel Border
        public readonly static CornerRadius CHANNEL_ICON_BORDER_RADIUS = new CornerRadius(2);
        /// <summary>
        /// Applies 5 on the left and right and nothing above or below.
        /// </summary>
        public readonly static Thickness CHANNEL_ICON_MARGIN = new Thickness(5, 0, 5, 0);

        //MergePoint Size
        public readonly static double DEFAULT_MERGEPOINT_SIZE = 3.5;
        /// <summary>
        /// The on-GUI merge point is 2 larger than DEFAULT_MERGEPOINT_SIZE (5.5 against 3.5).
        /// </summary>
        public readonly static double DEFAULT_MERGEPOINT_SIZE_ON_GUI = 5.5;

        //Annotation Icon Size
        public readonly static Double WIDTH_ANNOTATION_ICON = 20;
        /// <summary>
        /// Equal to WIDTH_ANNOTATION_ICON, giving a 20 by 20 square.
        /// </summary>
        public readonly static Double HEIGHT_ANNOTATION_ICON = 20; 
        /// <summary>
        /// Only a right margin of 5.
        /// </summary>
        public readonly static Thickness GROUP_VERTICALLINE_MARGIN = new Thickness(0, 0, 5, 0);    

        //Object margin defition
        public readonly static Double OBJECT_MARGIN = 10; //Green Border
        /// <summary>
        /// One less than OBJECT_MARGIN (9 against 10).
        /// </summary>
        public readonly static Double OBJECT_MARGIN_WITHOUT_BORDER = 9;//default Border + fixed margin

        // Default Channel Border
        public readonly static Thickness DEFAULT_CONTROL_BORDERTHICKNESS = new Thickness(0);
        /// <summary>
        /// Numeric twin of DEFAULT_CONTROL_BORDERTHICKNESS. Both are 0 and must change together.
        /// </summary>
        public const Double DEFAULT_CONTROL_BORDERTHICKNESS_KEY = 0;
        /// <summary>
        /// A uniform -1 margin lets the inner border extend one unit past its layout slot on every
        /// side.
        /// </summary>
        public readonly static Thickness INNER_BORDER_DEFAULT_MARGIN = new Thickness(-1);
        public readonly static CornerRadius INNER_BORDER_DEFAULT_RADIUS = new CornerRadius(2);

        //Default Color
        public const String COLOR_DEFAULT_KEY = "#1C3265";
        /// <summary>
        /// Each colour below is written three times from the same literal: the string key, a Color
        /// parsed by ColorConverter and a brush from BrushConverter. An unparsable string throws
        /// during type initialization, after which every later access to the class's static
        /// readonly members fails with TypeInitializationException.
        /// </summary>
        public const String COLOR_DEFAULT_TEXT_KEY = "Black";
        /// <summary>
        /// Same literal as COLOR_DARKBLUE_KEY further down, yet the two sets are not linked.
        /// </summary>
        public readonly static Color COLOR_DEFAULT = (Color)ColorConverter.ConvertFromString("#1C3265");
        public readonly static Brush BRUSH_DEFAULT = (SolidColorBrush)(new BrushConverter().ConvertFrom("#1C3265"));
        public readonly static Thickness BORDER_DEFAULT_MARGIN = new Thickness(0); 
        public readonly static Thickness BORDER_DEFAULT_THICKNESS = new Thickness(4);
        public readonly static Color COLOR_DEFAULT_TEXT = (Color)ColorConverter.ConvertFromString("Black");
        /// <summary>
        /// Unlike the brushes around it, this one comes from Application.Current.Resources, so type
        /// initialization needs a running WPF application. A missing key leaves the brush null,
        /// because the dictionary indexer returns null and the cast accepts it. A resource of
        /// another brush type throws InvalidCastException.
        /// </summary>
        public readonly static Brush BRUSH_DEFAULT_TEXT = (SolidColorBrush)Application.Current.Resources["Channel.Static.ForegroundBrush"];

        //Highlight Color
        public const String COLOR_HIGHLIGHT_KEY = "DarkCyan";
        /// <summary>
        /// Highlight text uses the same DarkCyan as the highlight border, so both keys name one
        /// colour.
        /// </summary>
        public const String COLOR_HIGHLIGHT_TEXT_KEY = "DarkCyan";
        public readonly static Color COLOR_HIGHLIGHT = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));
        public readonly static Thickness BORDER_HIGHLIGHT_THICKNESS = new Thickness(4);
        /// <summary>
        /// A Double, unlike the Int32 border keys, and 3 against the 4 of
        /// BORDER_HIGHLIGHT_THICKNESS.
        /// </summary>
        public readonly static Double STROKE_HIGHLIGHT_THICKNESS_KEY = 3;
        public readonly static Color COLOR_HIGHLIGHT_TEXT = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));

        //Select Color
        public const String COLOR_SELECT_KEY = "Coral";
        public const String COLOR_SELECT_TEXT_KEY = "Coral";
        public readonly static Color COLOR_SELECT = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));
        public readonly static Thickness BORDER_SELECT_THICKNESS = new Thickness(4);
        public readonly static Color COLOR_SELECT_TEXT = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));

        //Hover Color
        public const String COLOR_HOVER_KEY = "Black";
        /// <summary>
        /// Hover has only a key and a brush, with no parsed Color or Thickness field.
        /// </summary>
        public readonly static Brush BRUSH_HOVER = (SolidColorBrush)(new BrushConverter().ConvertFrom("Black"));

        //Default Group
        public const String COLOR_DEFAULT_GGROUP_KEY = "DarkGray";
        /// <summary>
        /// The group and channel group sets hold identical values in each state: DarkGray with
        /// White text by default, DarkCyan when highlighted, Coral when selected, with thickness 2
        /// and then 3. They are separate fields, so changing one set leaves the other as it was.
        /// </summary>
        public const String COLOR_DEFAULT_GGROUP_TEXT_KEY = "White";
        public readonly static Color COLOR_DEFAULT_GGROUP = (Color)ColorConverter.ConvertFromString("DarkGray");
        public readonly static Brush BRUSH_DEFAULT_GGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGray"));
        /// <summary>
        /// Default group borders are 2 thick, thinner than the 4 used for channel borders.
        /// </summary>
        public readonly static Thickness BORDER_DEFAULT_GGROUP_THICKNESS = new Thickness(2);
        public readonly static Color COLOR_DEFAULT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString("White");
        public readonly static Brush BRUSH_DEFAULT_GGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("White"));

        //Default Channel Group
        public const String COLOR_DEFAULT_CGROUP_KEY = "DarkGray";
        public const String COLOR_DEFAULT_CGROUP_TEXT_KEY = "White";
        public readonly static Color COLOR_DEFAULT_CGROUP = (Color)ColorConverter.ConvertFromString("DarkGray");
        public readonly static Brush BRUSH_DEFAULT_CGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGray"));
        public readonly static Thickness BORDER_DEFAULT_CGROUP_THICKNESS = new Thickness(2);
        public readonly static Color COLOR_DEFAULT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString("White");
        public readonly static Brush BRUSH_DEFAULT_CGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("White"));


        //Highlight Group
        public const String COLOR_HIGHLIGHT_GGROUP_KEY = "DarkCyan";
        public const String COLOR_HIGHLIGHT_GGROUP_TEXT_KEY = "DarkCyan";
        public readonly static Color COLOR_HIGHLIGHT_GGROUP = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT_GGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));
        /// <summary>
        /// Highlighted and selected group borders are 3, one more than the default group border of
        /// 2.
        /// </summary>
        public readonly static Thickness BORDER_HIGHLIGHT_GGROUP_THICKNESS = new Thickness(3);
        public readonly static Color COLOR_HIGHLIGHT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT_GGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));

        //Highlight Channel Group
        public const String COLOR_HIGHLIGHT_CGROUP_KEY = "DarkCyan";
        public const String COLOR_HIGHLIGHT_CGROUP_TEXT_KEY = "DarkCyan";
        public readonly static Color COLOR_HIGHLIGHT_CGROUP = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT_CGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));
        public readonly static Thickness BORDER_HIGHLIGHT_CGROUP_THICKNESS = new Thickness(3);
        public readonly static Color COLOR_HIGHLIGHT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString("DarkCyan");
        public readonly static Brush BRUSH_HIGHLIGHT_CGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkCyan"));

        //Select Group
        public const String COLOR_SELECT_GGROUP_KEY = "Coral";
        public const String COLOR_SELECT_GGROUP_TEXT_KEY = "Coral";
        public readonly static Color COLOR_SELECT_GGROUP = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT_GGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));
        public readonly static Thickness BORDER_SELECT_GGROUP_THICKNESS = new Thickness(3);
        public readonly static Color COLOR_SELECT_GGROUP_TEXT = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT_GGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));

        //Select Channel Group
        public const String COLOR_SELECT_CGROUP_KEY = "Coral";
        public const String COLOR_SELECT_CGROUP_TEXT_KEY = "Coral";
        public readonly static Color COLOR_SELECT_CGROUP = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT_CGROUP = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));
        public readonly static Thickness BORDER_SELECT_CGROUP_THICKNESS = new Thickness(3);
        public readonly static Color COLOR_SELECT_CGROUP_TEXT = (Color)ColorConverter.ConvertFromString("Coral");
        public readonly static Brush BRUSH_SELECT_CGROUP_TEXT = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));

       
        /// <summary>
        /// Full opacity; compare MUTED_ROUTE_OPACITY, which is 0.3.
        /// </summary>
        public readonly static Double DEFAULT_ROUTE_OPACITY = 1;
        
        //Audio Path Color
        public const String GATED_KEY = "DarkGoldenrod";
        /// <summary>
        /// Each path key is paired with a brush below that is parsed from the same colour name, so
        /// the key and the brush must change together.
        /// </summary>
        public const String NONGATED_KEY = "Blue";
        public const String PREAEC_KEY = "DarkMagenta";
        public const String CROSSPOINT_KEY = "DarkGreen";
        public readonly static Brush GATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGoldenrod"));
        public readonly static Brush NONGATED = (SolidColorBrush)(new BrushConverter().ConvertFrom("Blue"));
        public readonly static Brush PREAEC = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkMagenta"));
        public readonly static Brush CROSSPOINT = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkGreen"));

        //Grid Brush
        public const String COLOR_GRID_KEY = "#7097B1";
        /// <summary>
        /// Parsed from the same hex string as COLOR_GRID_KEY, so all three grid fields must change
        /// together.
        /// </summary>
        public readonly static Color COLOR_GRID = (Color)ColorConverter.ConvertFromString("#7097B1");
        public readonly static Brush BRUSH_GRID = (SolidColorBrush)(new BrushConverter().ConvertFrom("#7097B1"));

        public const String COLOR_HIGHLIGHTBACKGROUND_KEY = "#FB6800";
        public readonly static Color COLOR_HIGHLIGHTBACKGROUND = (Color)ColorConverter.ConvertFromString("#FB6800");
        public readonly static Brush BRUSH_HIGHLIGHTBACKGROUND= (SolidColorBrush)(new BrushConverter().ConvertFrom("#FB6800"));

        public const String COLOR_DARKBACKGROUND_KEY = "#988E87";
        public readonly static Color COLOR_DARKBACKGROUND = (Color)ColorConverter.ConvertFromString("#988E87");
        public readonly static Brush BRUSH_DARKBACKGROUND = (SolidColorBrush)(new BrushConverter().ConvertFrom("#988E87"));

        /// <summary>
        /// Repeats the literal of COLOR_DEFAULT_KEY; the dark blue set and the default set are not
        /// linked.
        /// </summary>
        public const String COLOR_DARKBLUE_KEY = "#1C3265";
        public readonly static Color COLOR_DARKBLUE = (Color)ColorConverter.ConvertFromString("#1C3265");
        public readonly static Brush BRUSH_DARKBLUE = (SolidColorBrush)(new BrushConverter().ConvertFrom("#1C3265"));

        public const String ROUTEGROUPCHANNEL_KEY = "Gray";
        public const String ROUTEGATEGROUPMEMBER_KEY = "DarkBlue";
        /// <summary>
        /// Same Coral as the select colours above.
        /// </summary>
        public const String ROUTECOMPOGROUPMEMBER_KEY = "Coral";
        public readonly static Brush ROUTEGROUPCHANNEL = (SolidColorBrush)(new BrushConverter().ConvertFrom("Gray"));
        /// <summary>
        /// Static but not readonly, and this one collection is shared by every reader. As a
        /// StrokeDashArray its entries are multiples of the stroke thickness, so at thickness 3 it
        /// draws a dash of 9 and a gap of 3.
        /// </summary>
        public static System.Windows.Media.DoubleCollection ROUTE_STROKEDASHARRAY = new System.Windows.Media.DoubleCollection() { 3, 1 };
        public readonly static Brush ROUTEGATEGROUPMEMBER = (SolidColorBrush)(new BrushConverter().ConvertFrom("DarkBlue"));
        public readonly static Brush ROUTECOMPOGROUPMEMBER = (SolidColorBrush)(new BrushConverter().ConvertFrom("Coral"));
        /// <summary>
        /// Const, so 0.3 is compiled into every caller, and changing it needs those callers
        /// rebuilt.
        /// </summary>
        public const double MUTED_ROUTE_OPACITY = 0.3;
        

        //adorner
        public const double OBJECT_MAX_OPACITY = 1;
        public const double OBJECT_MIN_OPACITY = 0.01;
        public const Double OPACITY_DEFAULT = 1;
        public const Double OPACITY_HIGHLIGHT = 0.8;
        /// <summary>
        /// Held as strings, unlike the Double opacities around them, so code that needs a number
        /// must parse "0.8". A culture whose decimal separator is a comma reads that text
        /// differently.
        /// </summary>
        public const String OPACITY_SELECT = "0.8";
        public const Double OPACITY_DEFAULT_CGROUP = 1;
        public const Double OPACITY_HIGHLIGHT_CGROUP = 0.8;
        public const String OPACITY_SELECT_CGROUP = "0.8";
        public const Double OPACITY_DEFAULT_GGROUP = 1;
        public const Double OPACITY_HIGHLIGHT_GGROUP = 0.8;
        public const String OPACITY_SELECT_GGROUP = "0.8";

        //control
        public const Int32 BORDER_SELECT_THICKNESS_KEY = 4;
        /// <summary>
        /// Plain-number twins of the Thickness fields above, each matching its Thickness: 4 for
        /// select and default, 2 for default groups, 3 for highlighted and selected groups. Hover
        /// at 3 has no Thickness twin. Each is a separate literal.
        /// </summary>
        public const Int32 BORDER_HOVER_THICKNESS_KEY = 3;
        public const Int32 BORDER_DEFAULT_THICKNESS_KEY = 4;

        public const Int32 BORDER_DEFAULT_GGROUP_THICKNESS_KEY = 2;
        /// <summary>
        /// A Double holding the same 2 as BORDER_DEFAULT_GGROUP_THICKNESS_KEY.
        /// </summary>
        public const Double BORDER_DEFAULT_GROUP_STROCKTHICKNESS = 2;
        public const Int32 BORDER_DEFAULT_CGROUP_THICKNESS_KEY = 2;

        public const Int32 BORDER_HIGHLIGHT_THICKNESS_KEY = 4;
        public const Int32 BORDER_HIGHLIGHT_GGROUP_THICKNESS_KEY = 3;
        public const Double BORDER_HIGHLIGHT_GROUP_STROCKTHICKNESS = 3;
        public const Int32 BORDER_HIGHLIGHT_CGROUP_THICKNESS_KEY = 3;

        public const Int32 BORDER_SELECT_GGROUP_THICKNESS_KEY = 3;
        /// <summary>
        /// 3 here, not the 4 of BORDER_SELECT_THICKNESS_KEY.
        /// </summary>
        public const Double BORDER_SELECT_STROCKTHICKNESS = 3;
        public const Int32 BORDER_SELECT_CGROUP_THICKNESS_KEY = 3;

        public const Int32 BORDER_BACKGROUND_TIMES_DIFFERENCE = 2;
        /// <summary>
        /// Differs from BORDER_DEFAULT_THICKNESS_KEY: 2 here against 4 there.
        /// </summary>
        public const Int32 BORDER_DEFAULT_THICKNESS_KEY_IN_CODE = 2;
    }
}
