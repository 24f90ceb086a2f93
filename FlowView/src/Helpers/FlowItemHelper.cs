using FlowView.InternalModel;
using PropertyChannels.Converters;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media;

namespace FlowView.Helpers
{
    public static class DraggingHelper
    {
        public static bool IsShowingGrid { get; set; }

        /// <summary>
        /// Calculates the position of the specified point after snapping it to the grid, if the grid is enabled.
        /// </summary>
        /// <param name="point">The input point to be snapped to the grid.</param>
        /// <returns>The position of the point after snapping it to the grid, if the grid is enabled; otherwise, returns the original point.</returns>
        public static System.Windows.Point SnapToGrid(System.Windows.Point point)
        {
            if (IsShowingGrid)
            {
                var val = 10d;
                // Snaps to the nearest multiple of 10. Math.Round uses banker's rounding, so 15
                // becomes 20 but 25 also becomes 20. The float cast reduces precision for large
                // coordinates.
                var newX = val * System.Math.Round((float)point.X / val);
                var newY = val * System.Math.Round((float)point.Y / val);

                return new System.Windows.Point(System.Math.Round(newX, digits: 2), System.Math.Round(newY, digits: 2));
            }

            return point;
        }
    }

    /// <summary>
    /// Strips the channel suffix from the names of combo logical components, giving the shared
    /// physical component name.
    /// </summary>
    public static class NamingHelper
    {
        private static string L_RX_CHANNEL_SUFFIX = "_L_Rx";
        private static string L_TX_CHANNEL_SUFFIX = "_L_Tx";
        private static string R_RX_CHANNEL_SUFFIX = "_R_Rx";
        private static string R_TX_CHANNEL_SUFFIX = "_R_Tx";

        /// <summary>
        /// Indicates the suffix of the name of this comb logical component physical component
        /// </summary>
        private static string COMBO_LOGICALCOMP_REGEX = @"(_Rx|_Tx)$";

        /// <summary>
        /// Represents the suffix for the name of a triple logical component physical component
        /// </summary>
        private static string TRIPLE_LOGICALCOMP_REGEX = $"({L_RX_CHANNEL_SUFFIX}|{R_RX_CHANNEL_SUFFIX}|_Tx)$";

        /// <summary>
        /// Represents the suffix for the name of a quadruple logical component physical component.
        /// </summary>
        private static string QUADRA_LOGICALCOMP_REGEX = $"({L_RX_CHANNEL_SUFFIX}|{L_TX_CHANNEL_SUFFIX}|{R_RX_CHANNEL_SUFFIX}|{R_TX_CHANNEL_SUFFIX})$";

        /// <summary>
        /// Generates a physical component name from the specified flow node.
        /// </summary>
        /// <param name="node">The flow node to generate the physical component name from.</param>
        /// <returns>The generated physical component name.</returns>
        public static string GeneratePhysicalComponentName(FlowLazyNode node)
        {
            var physicalComponentName = node.OriginalName;
            if (Extension.FVExtension.IsComboLogicalComp(node.RoutableType))
            {
                // Triple components drop _L_Rx, _R_Rx or _Tx from the end. _L_Tx and _R_Tx are not
                // listed, but both still end in _Tx, so "_L_Tx" is trimmed to "X_L". Only one
                // suffix is removed, because the patterns are anchored with $.
                if ((node.RoutableType == ERoutableType.LogicalCompTriple_LeftRightFader_Fader) || (node.RoutableType == ERoutableType.LogicalCompTriple_LeftRightPan_Fader) || (node.RoutableType == ERoutableType.LogicalCompTriple_RemoteMix_LeftRightRemoteMix) || (node.RoutableType == ERoutableType.LogicalCompTriple_RemoteMix_Remote))
                {
                    physicalComponentName = Regex.Replace(node.OriginalName, TRIPLE_LOGICALCOMP_REGEX, "");
                }
                else if ((node.RoutableType == ERoutableType.LogicalCompQuadra_Fader_LeftRightFader) || (node.RoutableType == ERoutableType.LogicalCompQuadra_Pan_LeftRightPan) || (node.RoutableType == ERoutableType.LogicalCompQuadra_RemoteMix_LeftRightRemoteMix) || (node.RoutableType == ERoutableType.LogicalCompQuadra_RemoteMix_LeftRightRemoteMixOut))
                {
                    physicalComponentName = Regex.Replace(node.OriginalName, QUADRA_LOGICALCOMP_REGEX, "");
                }
                else
                {
                    // For other combo types, only a trailing _Rx or _Tx is removed, so "Mix_L_Rx"
                    // becomes "Mix_L".
                    physicalComponentName = Regex.Replace(node.OriginalName, COMBO_LOGICALCOMP_REGEX, "");
                }
            }

            return physicalComponentName;
        }
    }

    public static class FlowItemBrushHelper
    {
        private static readonly ChannelTypeToBrushConverter channelTypeToBrushConverter = new ChannelTypeToBrushConverter();

        /// <summary>
        /// Gets the brush corresponding to the specified routable type.
        /// </summary>
        /// <param name="routableType">The routable type for which to retrieve the brush.</param>
        /// <returns>The brush corresponding to the specified routable type, or a transparent brush if not available.</returns>
        public static Brush GetBrush(this ERoutableType routableType)
        {
            // An unknown type, or a converter result that is not a Brush, falls back to
            // Transparent rather than returning null.
            return channelTypeToBrushConverter.Convert(routableType, null, null, null) as Brush ?? Brushes.Transparent;
        }

        /// <summary>
        /// Gets the thumbnail brush corresponding to the specified routable type.
        /// </summary>
        /// <param name="routableType">The routable type for which to retrieve the thumbnail brush.</param>
        /// <returns>The thumbnail brush corresponding to the specified routable type, or a transparent brush if not available.</returns>
        public static Brush GetThumnailBrush(this ERoutableType routableType)
        {
            return channelTypeToBrushConverter.ThumbnailConvert(routableType, null, null, null) as Brush ?? Brushes.Transparent;
        }
    }
}
