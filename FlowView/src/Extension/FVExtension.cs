using static Common.Utahsystem;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.FVCommon; 
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;

namespace FlowView.Extension
{
    public static partial class FVExtension
    {
        #region Convert
        /// <summary>
        /// Maps a nameable object type to the single canvas flow type that represents it. Any type
        /// not listed, including LogicalComponent, yields None, because a logical component becomes
        /// two flow types; see LogicalCompTypeToListFlowType.
        /// </summary>
        public static FlowTypes ToFlowType(this ENameableObjectType type)
        {
            FlowTypes flowType = FlowTypes.None;
            switch (type)
            {
                case ENameableObjectType.DeviceResource:
                    flowType = FlowTypes.InOut;
                    break;
                case ENameableObjectType.GatingGroup:
                    flowType = FlowTypes.GatingGroup;
                    break;
                case ENameableObjectType.RoutingGroup:
                // Both routing group variants collapse to one flow type, so the canvas treats a
                // group with a gating area like any other routing group.
                case ENameableObjectType.RoutingGroupWithGatingArea:
                    flowType = FlowTypes.RoutingGroup;
                    break;
                case ENameableObjectType.ControlGroup:
                    flowType = FlowTypes.ControlGroup;
                    break;
                case ENameableObjectType.ColoredBox:
                    flowType = FlowTypes.ColoredBox;
                    break;
                case ENameableObjectType.Camera:
                    flowType = FlowTypes.Camera;
                    break;
            }
            return flowType;
        }

        /// <summary>
        /// A logical component appears on the canvas as an Input and an Output pair. Every other
        /// type gives an empty list, never null, so callers can iterate without checking.
        /// </summary>
        public static List<FlowTypes> LogicalCompTypeToListFlowType(this ENameableObjectType type)
        {
            List<FlowTypes> flowTypes = new List<FlowTypes>();
            if (type.Equals(ENameableObjectType.LogicalComponent))
            {
                flowTypes.Add(FlowTypes.Input);
                flowTypes.Add(FlowTypes.Output);
            }
            return flowTypes;
        }

        /// <summary>
        /// Nodes are the items drawn as boxes. Routes, member lines, tags and Input/Output/InOut
        /// groups all return false here.
        /// </summary>
        public static bool IsNode(this IFlowIdAble item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.Input:  
                case FlowTypes.Output:
                case FlowTypes.InOut: 
                case FlowTypes.GatingGroup:
                case FlowTypes.RoutingGroup:
                case FlowTypes.ControlGroup:
                case FlowTypes.MixerBlock:
                case FlowTypes.ColoredBox:
                case FlowTypes.Camera:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// InOut counts as a channel, so code that checks only for Input or Output must also handle
        /// InOut separately.
        /// </summary>
        public static bool IsChannel(this IFlowIdAble item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsMixerBlock(this IFlowIdAble item)
        {
            return FlowTypes.MixerBlock == item.FlowType;
        }
        public static bool IsGatingGroup(this IFlowIdAble item)
        {
            return FlowTypes.GatingGroup == item.FlowType;
        }
        public static bool IsCamera(this IFlowIdAble item)
        {
            return FlowTypes.Camera == item.FlowType;
        }
        public static bool IsControlGroup(this IFlowIdAble item)
        {
            return FlowTypes.ControlGroup == item.FlowType;
        }

        /// <summary>
        /// ExternalRouteGroupMixerBlock is not listed here, although IsMemberLine accepts it. The
        /// two sets overlap without one containing the other.
        /// </summary>
        public static bool IsRoute(this IFlowIdAble item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.InternalRouteChannel:
                case FlowTypes.InternalRouteGroupMic:
                case FlowTypes.InternalRouteGroupLoudspeaker:
                case FlowTypes.InternalRouteGroupLineOut:
                case FlowTypes.ExternalRouteGroupMic:
                case FlowTypes.ExternalRouteGroupLoudspeaker:
                case FlowTypes.ExternalRouteGroupLineOut:
                case FlowTypes.MixerBlockMemberLine:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsRouteChannelChannel(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.InternalRouteChannel;
        }

        public static bool IsRouteFromGroup(this IFlowIdAble item)
        {
            return item.FlowType.IsTypeRouteFromGroup();
        }

        public static bool IsInputChannel(this IFlowIdAble item)
        {
            if (item.FlowType == FlowTypes.Input) return true;
            else return false;
        }

        public static bool IsInOutChannel(this IFlowIdAble item)
        {
            if (item.FlowType == FlowTypes.InOut) return true;
            else return false;
        }

        public static bool IsOutputChannel(this IFlowIdAble item)
        {
            if (item.FlowType == FlowTypes.Output) return true;
            else return false;
        }

        /// <summary>
        /// MixerBlockMemberLine is both a route and a member line. The three internal route group
        /// types are too, while InternalRouteChannel is only a route.
        /// </summary>
        public static bool IsMemberLine(this IFlowIdAble item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.InternalRouteGroupMic:
                case FlowTypes.InternalRouteGroupLoudspeaker:
                case FlowTypes.InternalRouteGroupLineOut:
                case FlowTypes.ExternalRouteGroupMixerBlock:
                case FlowTypes.MixerBlockMemberLine:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An item can start a route if it is an input or in/out channel, an input or in/out group,
        /// or a mixer block. Group checks need an IFlowItem, so a bare IFlowIdAble group never
        /// qualifies.
        /// </summary>
        public static bool IsRouteInput(this IFlowIdAble item)
        {
            if (item.IsInputChannel() || item.IsInOutChannel() ||
               (item is IFlowItem && (item as IFlowItem).IsInOutGroup()) ||
               (item is IFlowItem && (item as IFlowItem).IsInputGroup()) ||
               item.IsMixerBlock()
               ) return true;
            else return false;
        }

        /// <summary>
        /// This mirrors IsRouteInput. InOut channels, InOut groups and mixer blocks can both send
        /// and receive, so they pass both checks.
        /// </summary>
        public static bool IsRouteOutput(this IFlowIdAble item)
        {
            if (item.IsInOutChannel() || item.IsOutputChannel() ||
                (item is IFlowItem && (item as IFlowItem).IsInOutGroup()) ||
               (item is IFlowItem && (item as IFlowItem).IsOutputGroup()) ||
                item.IsMixerBlock()
                ) return true;
            else return false;
        }

        public static bool IsMixerBlockMemberLine(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.MixerBlockMemberLine;
        }

        public static bool IsRoutingGroup(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.RoutingGroup;
        }

        /// <summary>
        /// Only mixer blocks and routing groups hold other items. Input, Output and InOut groups
        /// are not containers here.
        /// </summary>
        public static bool IsContainer(this IFlowIdAble item)
        {
            return item.IsMixerBlock() || item.IsRoutingGroup();
        }

        public static bool IsGroup(this IFlowIdAble item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsColoredBox(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.ColoredBox;
        }

        /// <summary>
        /// InputGroupTag counts as a tag, so IsTag is wider than checking for input and output tags
        /// alone.
        /// </summary>
        public static bool IsTag(this IFlowIdAble item)
        {
            return item.IsInputTag() || item.IsOutputTag() || item.IsInputGroupTag();
        }

        public static bool IsInputTag(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.InputTag;
        }

        public static bool IsInputTagAndInputGroupTag(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.InputTag || item.FlowType == FlowTypes.InputGroupTag;
        }

        public static bool IsInputGroupTag(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.InputGroupTag;
        }

        public static bool IsOutputTag(this IFlowIdAble item)
        {
            return item.FlowType == FlowTypes.OutputTag;
        }
        #endregion

        #region Misc.

        /// <summary>
        /// Input and Output both map to PhysicalComponent while InOut maps to DeviceResource. This
        /// is not the inverse of ToFlowType, where DeviceResource gives InOut.
        /// </summary>
        public static NameObjectType GetNameObjectType(this IFlowItem item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                    return NameObjectType.PhysicalComponent;
                case FlowTypes.InOut:
                    return NameObjectType.DeviceResource;
                case FlowTypes.GatingGroup:
                    return NameObjectType.GatingGroup;
                case FlowTypes.MixerBlock:
                    return NameObjectType.MixerBlock;
                case FlowTypes.RoutingGroup:
                    return NameObjectType.RoutingGroup;
                case FlowTypes.ControlGroup:
                    return NameObjectType.ControlGroup;
                case FlowTypes.ColoredBox:
                    return NameObjectType.ColoredBox;
                case FlowTypes.Camera:
                    return NameObjectType.Camera;
                default:
                    return NameObjectType.None;
            }
        }

        /// <summary>
        /// Kiểm tra vị trí hiện tại của flowItem (đã tồn tại)
        /// có phải là vị trí default hay không
        /// Có (true) hay Không (false)
        /// </summary>
        public static bool IsDefaultPosition(this IFlowItem item)
        {
            // The point (-0.5, -0.5) marks an item that has never been placed. The exact equality
            // test depends on that sentinel being assigned unchanged.
            return item.BodyBound.X == -0.5 && item.BodyBound.Y == -0.5;
        }

        /// <summary>
        /// Kiểm tra có đối tượng có Connector kết nối hay không
        /// port Right và Left
        /// Có (true) hay Không (false)
        /// </summary>
        public static bool HasConnector(this IFlowItem item, ConnectorPosition connectorPosition)
        {
            // A null item has no connector at any position. Positions other than the four listed
            // also return false.
            if (item != null)
            {
                switch (connectorPosition)
                {
                    case ConnectorPosition.Left:
                        // The left (input) connector belongs to output and in/out channel types,
                        // because the left side receives the signal.
                        return item.RoutableType.HasInputConnector();
                    case ConnectorPosition.Right:
                        // The right (output) connector belongs to input and in/out channel types,
                        // because the right side sends the signal.
                        return item.RoutableType.HasOutputConnector();
                    case ConnectorPosition.InputTag:
                        return item.IsInputTag();
                    case ConnectorPosition.OutputTag:
                        return item.IsOutputTag();
                }
            }
            return false;
        }

        /// <summary>
        /// Kiểm tra danh sách đã tồn tại ít nhất 1 đối tượng flowType
        /// Có (true) hay Không (false)
        /// </summary>
        public static bool HasType(this List<IFlowItem> flowItems, FlowTypes flowType)
        {
            // This throws if the list is null. An empty list gives false.
            return flowItems.Exists(i => i.FlowType == flowType);
        }

        /// <summary>
        /// Kiểm tra có tất cả pháp tử node trong nodes có FlowType giống nhau
        /// Nếu Có (true) và ngược lại
        /// Kết quả trả về types: FlowType giống nhau của toàn bộ node
        /// </summary>
        public static bool IsUniqueNodes(this List<IFlowItem> nodes, out FlowTypes types)
        {
            // The method succeeds only when there is exactly one distinct FlowType. An empty list
            // makes zero groups and gives None and false. A single shared type of None also gives
            // false.
            var group = nodes.GroupBy(node => node.FlowType);
            // For example, three Input nodes make one group and return Input. Input plus Output
            // makes two groups and returns None.
            if (group.Count() == FVCommon.FVCommon.ONE)
            {
                types = group.First().First().FlowType;
            }
            else
            {
                types = FlowTypes.None;
            }
            return types != FlowTypes.None;
        }

        /// <summary>
        /// Kiểm tra có tất cả phần tử node trong nodes có routableType giống nhau
        /// Nếu Có (true) và ngược lại
        /// Kết quả trả về routableType: routableType giống nhau của toàn bộ node
        /// </summary>
        public static bool IsUniqueRoutableType(this List<IFlowItem> nodes, out ERoutableType routableType)
        {
            var group = nodes.GroupBy(node => node.RoutableType);
            if (group.Count() == FVCommon.FVCommon.ONE)
            {
                routableType = group.First().First().RoutableType;
            }
            else
            {
                // int.MaxValue marks "no common type", because every real ERoutableType could be a
                // valid answer. Callers must check the return value, not compare against a real
                // enum member.
                routableType = (ERoutableType)int.MaxValue;
            }
            return routableType != (ERoutableType)int.MaxValue;
        }

        /// <summary>
        /// Kiểm tra đây có phải là đối tượng phụ thuộc hay không
        /// Kẻt quả: Có (true), Không (false)
        /// </summary>
        public static bool IsDependentObject(this IFlowItem item)
        {
            // Only lazy routing group member channels depend on another item. Every other item
            // stands on its own.
            return item is FlowLazyRoutingGroupMemberChannel;
        }

        /// <summary>
        /// Kiểm tra đây có phải là Input RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsInputGroup(this IFlowItem item)
        {
            // Unlike IsInputRoutingGroup, this tests the Input/Output/InOut group flow types, not
            // RoutingGroup.
            return item.IsGroup() && item.RoutableType.IsMatchedInputFlowType();
        }

        /// <summary>
        /// Kiểm tra đây có phải là Output RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsOutputGroup(this IFlowItem item)
        {
            return item.IsGroup() && item.RoutableType.IsMatchedOutputFlowType();
        }

        /// <summary>
        /// Kiểm tra đây có phải là InOut RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsInOutGroup(this IFlowItem item)
        {
            return item.IsGroup() && item.RoutableType.IsMatchedInOutFlowType();
        }

        /// <summary>
        /// Kiểm tra đây có phải là Input RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsInputRoutingGroup(this IFlowItem item)
        {
            return item.IsRoutingGroup() && item.RoutableType.IsMatchedInputFlowType();
        }

        /// <summary>
        /// Kiểm tra đây có phải là RoutingGroup hỗ trợ tag trên main bar hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsSupportedMicRefRoutingGroup(this IFlowItem item)
        {
            return item.IsRoutingGroup() && item.RoutableType.IsMicReferenceTagSupported();
        }

        /// <summary>
        /// Kiểm tra đây có phải là Output RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsOutputRoutingGroup(this IFlowItem item)
        {
            return item.IsRoutingGroup() && item.RoutableType.IsMatchedOutputFlowType();
        }

        /// <summary>
        /// Kiểm tra đây có phải là InOut RoutingGroup hay không
        /// Kết quả: Có (true), Không (false)
        /// </summary>
        public static bool IsInOutRoutingGroup(this IFlowItem item)
        {
            return item.IsRoutingGroup() && item.RoutableType.IsMatchedInOutFlowType();
        }

        #endregion

        #region Hightlight

        /// <summary>
        /// Trả về kiểu Effect hiện tại của IFlowItem
        /// </summary>
        public static EffectType GetCurrentEffect(this IFlowItem item)
        {
            EffectType effectType = EffectType.Object_Normal;
            if (item.IsColoredBox())
            {
                effectType = EffectType.ColorBox_Normal;
            }
            bool isHighlighted = item.IsHighlighted();
            bool isSelected = item.IsSelected;
            // The cast is made only after IsRoutingGroup is true. An item with the RoutingGroup
            // flow type that is not a FlowLazyRoutingGroup would make this throw.
            bool isRoutingGroupExpanded = item.IsRoutingGroup() ? (item as FlowLazyRoutingGroup).IsExpanded : false;
            // Priority runs highlight with selection, then highlight, then selection, then
            // expanded group. A selected expanded group therefore shows the selection effect.
            if (isHighlighted && isSelected)
            {
                effectType = EffectType.Object_Highlight_And_Select;
            }
            else if (isHighlighted)
            {
                // A highlighted colored box uses the general object effect, not a ColorBox one.
                effectType = EffectType.Object_Highlight;
            }
            else if (isSelected)
            {
                if (item.IsColoredBox())
                {
                    effectType = EffectType.ColorBox_Selection;
                }
                else
                {
                    effectType = EffectType.Object_Selection;
                }
            }
            else if (isRoutingGroupExpanded)
            {
                effectType = EffectType.Group_Expand;
            }
            return effectType;
        }

        #endregion

    }
}
