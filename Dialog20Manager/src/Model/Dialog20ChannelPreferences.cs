/*
 * Maps a channel number to a color group and each group to a brush. Table returns one of two fixed
 * maps, chosen by the static _narrow flag that SetNarrowMode sets. The flag is read on every
 * access, so a switch affects the next lookup at once. It starts false, so Wide is used until
 * narrow mode is set. All state is static and shared by every caller.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Dialog20Manager.Model
{
    class Dialog20ChannelPreferences
    {
        private static bool _narrow = false;

        public static Dictionary<int, int> Table {
            get
            {
                if (_narrow) return Narrow;
                else return Wide;
            }         
        }
        /// <summary>
        /// Keys 3 to 72 in steps of 3 cycle through groups 1 to 8, then keys 75 to 82, one apart,
        /// cycle through 1 to 8 again. Only groups 1 to 8 occur, so 27 maps to 1 just like 3.
        /// </summary>
        private static Dictionary<int, int> Wide = new Dictionary<int, int>()
        {
            { 3, 1 },
            { 6, 2 },
            { 9, 3},
            { 12, 4},
            { 15, 5 },
            { 18, 6 },
            { 21, 7 },
            { 24, 8},
            { 27, 1 },
            { 30, 2 },
            { 33, 3},
            { 36, 4},
            { 39, 5 },
            { 42, 6 },
            { 45, 7 },
            { 48, 8},
            { 51, 1 },
            { 54, 2 },
            { 57, 3},
            { 60, 4},
            { 63, 5 },
            { 66, 6 },
            { 69, 7 },
            { 72, 8},
            { 75, 1 },
            { 76, 2 },
            { 77, 3},
            { 78, 4},
            { 79, 5 },
            { 80, 6 },
            { 81, 7 },
            { 82, 8},
        };
        /// <summary>
        /// Four consecutive keys share a group: 3 to 6 give group 1, and so on up to 73 to 76 for
        /// group 15. One number is skipped between runs (7, 12, ...). The last run, 79 to 82 for
        /// group 16, follows a gap of two, so numbers such as 7 or 77 have no entry.
        /// </summary>
        private static Dictionary<int, int> Narrow = new Dictionary<int, int>()
        {
            { 3, 1 },
            { 4, 1 },
            { 5, 1},
            { 6, 1},
            { 8, 2 },
            { 9, 2 },
            { 10, 2},
            { 11, 2},
            { 13, 3 },
            { 14, 3 },
            { 15, 3},
            { 16, 3},
            { 18, 4 },
            { 19, 4 },
            { 20, 4},
            { 21, 4},
            { 23, 5 },
            { 24, 5 },
            { 25, 5},
            { 26, 5},
            { 28, 6 },
            { 29, 6 },
            { 30, 6},
            { 31, 6},
            { 33, 7 },
            { 34, 7 },
            { 35, 7},
            { 36, 7},
            { 38, 8 },
            { 39, 8 },
            { 40, 8},
            { 41, 8},
            { 43, 9 },
            { 44, 9 },
            { 45, 9},
            { 46, 9},
            { 48, 10 },
            { 49, 10 },
            { 50, 10},
            { 51, 10},
            { 53, 11 },
            { 54, 11 },
            { 55, 11},
            { 56, 11},
            { 58, 12 },
            { 59, 12 },
            { 60, 12},
            { 61, 12},
            { 63, 13 },
            { 64, 13 },
            { 65, 13},
            { 66, 13},
            { 68, 14 },
            { 69, 14 },
            { 70, 14},
            { 71, 14},
            { 73, 15 },
            { 74, 15 },
            { 75, 15},
            { 76, 15},
            { 79, 16 },
            { 80, 16 },
            { 81, 16},
            { 82, 16},
        };

        /// <summary>
        /// Only flips the flag, so lookups made afterwards use the other table. Colors already
        /// stored in a control stay until its RFData is set again.
        /// </summary>
        public static void SetNarrowMode(bool narrow)
        {
            _narrow = narrow;
        }

        /// <summary>
        /// Keys 1 to 16 cover every group in both tables. Each BrushConverter call parses its hex
        /// string into one SolidColorBrush, which is then shared wherever that group's color is
        /// used.
        /// </summary>
        public static Dictionary<int, SolidColorBrush> ChannelColors = new Dictionary<int, SolidColorBrush>()
        {
            { 1, new BrushConverter().ConvertFrom("#FFFDC2FC") as SolidColorBrush },
            { 2, new BrushConverter().ConvertFrom("#FF8AE5FA") as SolidColorBrush },
            { 3, new BrushConverter().ConvertFrom("#FFFE0002") as SolidColorBrush },
            { 4, new BrushConverter().ConvertFrom("#FF7892C5") as SolidColorBrush },
            { 5, new BrushConverter().ConvertFrom("#FFFE6700") as SolidColorBrush },
            { 6, new BrushConverter().ConvertFrom("#FF0B64BE") as SolidColorBrush },
            { 7, new BrushConverter().ConvertFrom("#FFFFFF01") as SolidColorBrush },
            { 8, new BrushConverter().ConvertFrom("#FF00349A") as SolidColorBrush },
            { 9, new BrushConverter().ConvertFrom("#FF9801CC") as SolidColorBrush },
            { 10, new BrushConverter().ConvertFrom("#FFC9AA8B") as SolidColorBrush },
            { 11, new BrushConverter().ConvertFrom("#FF006634") as SolidColorBrush },
            { 12, new BrushConverter().ConvertFrom("#FF850B48") as SolidColorBrush },
            { 13, new BrushConverter().ConvertFrom("#FF8D5522") as SolidColorBrush},
            { 14, new BrushConverter().ConvertFrom("#EE2546") as SolidColorBrush },
            { 15, new BrushConverter().ConvertFrom("#FFF369F1") as SolidColorBrush },
            { 16, new BrushConverter().ConvertFrom("#FF0FBDBD") as SolidColorBrush }
        };

    }
}
