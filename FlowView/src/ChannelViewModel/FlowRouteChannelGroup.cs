/*
 * Builds a container route that bundles the individual routes between one routing group and one
 * channel into a single drawn line, and tracks whether those child routes all agree. The
 * constructor sets the direction from isGroupToChannel, computes the line between the two nodes,
 * registers itself in the input node's right and the output node's left route collections, and
 * derives its flow ID. UpdateRouteState first decides fullness, then runs the mute, crosspoint and
 * attenuation checks, which all read that flag.
 */
using System.Collections.Generic;
using System.Windows;

using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.Utilities;

using static Common.Utahsystem;
using FlowView.Extension;

namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// Flow route that represents routes for a channel and control group.
    /// </summary>
    public class FlowRouteChannelGroup : FlowContainerRoute
    {
        /// <summary>
        /// If the group is input.
        /// </summary>
        public bool IsGroupToChannel { get; }

        /// <summary>
        /// Typed copies of the two ends, kept beside _inputNode and _outputNode so CanDisplay and
        /// UpdateFullState can use the channel and group whichever way the route points.
        /// </summary>
        private FlowLazyChannel _channel;
        private FlowLazyRoutingGroup _group;
 
        public FlowRouteChannelGroup(FlowLazyRoutingGroup group, FlowLazyChannel channel, FlowRoute firstMember, 
            FlowTypes flowType, bool isGroupToChannel = true) : base(firstMember, flowType)
        {
            _channel = channel;
            _group = group;

            IsGroupToChannel = isGroupToChannel;
            // With isGroupToChannel true the group is the source; false reverses it, so the route
            // then sits in the group's left collection instead of its right.
            if (isGroupToChannel)
            {
                _inputNode = group;
                _outputNode = channel;
            }
            else
            {
                _inputNode = channel;
                _outputNode = group;
            }

            List<Point> points = this.CalculatePointList(_inputNode, _outputNode);
            this.UpdateDataAndVisual(points);

            _inputNode.RightRouteCollection.Add(this);
            _outputNode.LeftRouteCollection.Add(this);
            // The ID is built from the final input and output IDs, so it is only correct after the
            // direction above is set; the root ID starts equal to it.
            _flowID = FlowViewID.GenerateFlowID(InputNode.ID, OutputNode.ID, _flowType);
            _rootFlowID = _flowID;

            UpdateRouteState();
            IsVisible = CanDisplay;
        }

        public override bool CanDisplay
        {
            get
            {
                // The bundled line shows only while the group is collapsed, even when the channel
                // and the base allow display.
                return _channel.CanDisplay
                    && !_group.IsExpanded
                    && base.CanDisplay;
            }
        }

        protected override void UpdateRouteState()
        {
            // UpdateFullState must run first, because the three checks after it read _isFull and
            // report inconsistent whenever it is false.
            UpdateFullState();
            UpdateMuteState();
            UpdateCrosspointState();
            UpdateAttenuationState();
        }

        /// <summary>
        /// Updates the is consistent mute state of this container route.
        /// </summary>
        private void UpdateMuteState()
        {
            // A partial bundle is never consistent. When full, the container's own mute value is
            // compared with each child, and the first mismatch stops the loop with false.
            if (_isFull)
            {
                _isConsistentMute = true;
                bool firstMuteState = GetIsMute();
                foreach (FlowRoute fr in _childrenRoutes)
                {
                    if (firstMuteState != fr.GetIsMute())
                    {
                        _isConsistentMute = false;
                        return;
                    }
                }
            }
            else
            {
                _isConsistentMute = false;
            }
        }

        /// <summary>
        /// Updates the is consistent attenuation state of this container route.
        /// </summary>
        private void UpdateAttenuationState()
        {
            if (_isFull)
            {
                _isConsistentAttenuation = true;
                string firstAttenuationState = GetAttenuation();
                foreach (FlowRoute fr in _childrenRoutes)
                {
                    if (firstAttenuationState != fr.GetAttenuation())
                    {
                        _isConsistentAttenuation = false;
                        return;
                    }
                }
            }
            else
            {
                _isConsistentAttenuation = false;
            }
        }

        /// <summary>
        /// Updates the is consistent crosspoint state of this container route.
        /// </summary>
        private void UpdateCrosspointState()
        {
            if (_isFull)
            {
                _isConsistentCrosspoint = true;
                CrosspointType firstCrosspointType = GetCrosspointType();
                foreach (FlowRoute fr in _childrenRoutes)
                {
                    if (firstCrosspointType != fr.GetCrosspointType())
                    {
                        _isConsistentCrosspoint = false;
                        return;
                    }
                }
            }
            else
            {
                _isConsistentCrosspoint = false;
            }
        }

        /// <summary>
        /// Updates the is full state of this container route.
        /// </summary>
        private void UpdateFullState()
        {
            // Full means one child route per group member; e.g. a group with 4 member IDs and 4
            // child routes is full, while 3 child routes leave it partial.
            int groupMemberNodeCount = _group.MemberIds.Count;
            int nodeCount = _childrenRoutes.Count;
            _isFull = groupMemberNodeCount == nodeCount;
        }
    }
}
