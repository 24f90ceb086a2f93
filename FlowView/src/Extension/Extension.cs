using System;
using System.Windows;
using System.Collections.Concurrent;
using System.Linq;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using RmrProtocol_V10;
using static PropertyChannels.Converters.ChannelTypeToBrushConverter;

namespace FlowView.Extension
{
    public static class Extension
    {
        /// <summary>
        /// Check whether user can change name of group from flow type
        /// </summary>
        /// <param name="flowtype">flow type</param>
        /// <returns>truth value</returns>
        public static bool IsTypeRouteFromGroup(this FlowTypes flowtype)
        {
            // Group and shared routing flows, and group assignment, count as routing from a group.
            if ((flowtype == FlowTypes.ESF_RouteFromGroup) ||
                (flowtype == FlowTypes.ESF_RouteToGroup) ||
                (flowtype == FlowTypes.ESF_RouteToCombine) ||
                (flowtype == FlowTypes.ESF_RouteFromShared) ||
                (flowtype == FlowTypes.ESF_RouteToShared) ||
                (flowtype == FlowTypes.ESF_GroupAssignment))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether flow is type AssociationLine or not
        /// </summary>
        /// <param name="flowtype">flow type</param>
        /// <returns>truth value</returns>
        public static bool IsTypeAssociationLine(this FlowTypes flowtype)
        {
            // Association lines include the two AAL partition line types.
            if ((flowtype == FlowTypes.AssociationLine) ||
                (flowtype == FlowTypes.AALPartitionLeftLine) ||
                (flowtype == FlowTypes.AALPartitionRightPin))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The connector a route from this one arrives at: left and right, and the input and
        /// output tags, face each other; any other position is its own.
        /// </summary>
        public static ConnectorPosition Opposite(this ConnectorPosition position)
        {
            switch (position)
            {
                case ConnectorPosition.Left:
                    return ConnectorPosition.Right;
                case ConnectorPosition.Right:
                    return ConnectorPosition.Left;
                case ConnectorPosition.InputTag:
                    return ConnectorPosition.OutputTag;
                case ConnectorPosition.OutputTag:
                    return ConnectorPosition.InputTag;
                default:
                    return position;
            }
        }

        /// <summary>
        /// Adds a part beside this one in a row: the widths add up and the taller height stays.
        /// </summary>
        public static Size Increase(this Size size, Size part)
        {
            return new Size(size.Width + part.Width, Math.Max(size.Height, part.Height));
        }

        /// <summary>
        /// Grows the size by a border of the given width and height.
        /// </summary>
        public static Size Increase(this Size size, double width, double height)
        {
            return new Size(size.Width + width, size.Height + height);
        }
    }
}
