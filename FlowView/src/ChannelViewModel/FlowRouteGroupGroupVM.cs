/*
 * Builds a container route that bundles the channel-to-channel routes running between two routing
 * groups into one line, shown only while both groups are collapsed. The constructor stores the two
 * groups as input and output, draws the line between them, registers in the input group's right
 * and output group's left route collections, and derives its flow ID from the two group IDs.
 * UpdateRouteState sets fullness first, then the crosspoint, attenuation and mute agreement flags
 * that depend on it.
 */
namespace FlowView.ChannelViewModel
{
    using System.Collections.Generic;
    using System.Windows;
    using FlowView.InternalModel;
    using FlowView.InternalEnumerations;
    using FlowView.Utilities;

    using Common = Common.Utahsystem;
    using FlowView.Extension;

    /// <summary>
    /// Flow route that represents the connection between two control groups.
    /// </summary>
    public class FlowRouteGroupGroupVM : FlowContainerRoute
    {
        /// <summary>
        /// Typed copies of the input and output nodes, used by CanDisplay and by the member-count
        /// product in UpdateFullState.
        /// </summary>
        private FlowLazyRoutingGroup _inputGroup;
        private FlowLazyRoutingGroup _outputGroup;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inputGroup"></param>
        /// <param name="outputGroup"></param>
        /// <param name="firstChild"></param>
        /// <param name="flowType"></param>
        public FlowRouteGroupGroupVM(FlowLazyRoutingGroup inputGroup, FlowLazyRoutingGroup outputGroup, 
            FlowRouteChannelChannelVM firstChild, FlowTypes flowType) : base(firstChild, FlowTypes.ExternalRouteGroupGroup)
        {            
            _inputGroup = inputGroup;
            _outputGroup = outputGroup;

            _inputNode = inputGroup;
            _outputNode = outputGroup;

            List<Point> points = this.CalculatePointList(_inputNode, _outputNode);
            this.UpdateDataAndVisual(points);

            _inputNode.RightRouteCollection.Add(this);
            _outputNode.LeftRouteCollection.Add(this);
            // The flow ID pairs the input and output group IDs, and the root ID starts equal to
            // it.
            _flowID = FlowViewID.GenerateFlowID(inputGroup.ID, outputGroup.ID, _flowType);
            _rootFlowID = _flowID;

            UpdateRouteState();
            IsVisible = CanDisplay;
        }

        public override bool CanDisplay
        {
            get
            {
                // Hidden when either group is expanded; both must be collapsed and the base must
                // also allow display.
                return !_inputGroup.IsExpanded
                    && !_outputGroup.IsExpanded
                    && base.CanDisplay;
            }
        }

        protected override void UpdateRouteState()
        {
            // Fullness is computed first because the three later checks read _isFull; their order
            // among themselves does not matter, since each writes only its own flag.
            UpdateFullState();
            UpdateCrosspointState();
            UpdateAttenuationState();
            UpdateMuteState();
        }

        /// <summary>
        /// Updates the is consistent mute state of this container route.
        /// </summary>
        private void UpdateMuteState()
        {
            // Consistent only when full and every child's mute matches the container's own
            // GetIsMute; the first mismatch returns early.
            if (this._isFull)
            {
                this._isConsistentMute = true;
                var firstMuteState = this.GetIsMute();
                foreach (FlowRoute fr in this._childrenRoutes)
                {
                    if (firstMuteState != fr.GetIsMute())
                    {
                        this._isConsistentMute = false;
                        return;
                    }
                }
            }
            else
            {
                this._isConsistentMute = false;
            }
        }

        /// <summary>
        /// Updates the is consistent attenuation state of this container route.
        /// </summary>
        private void UpdateAttenuationState()
        {
            if (this._isFull)
            {
                this._isConsistentAttenuation = true;
                // Attenuation is compared as strings, so two routes agree only when their text
                // matches exactly.
                string firstAttenuationState = this.GetAttenuation();
                foreach (FlowRoute fr in this._childrenRoutes)
                {
                    if (firstAttenuationState != fr.GetAttenuation())
                    {
                        this._isConsistentAttenuation = false;
                        return;
                    }
                }
            }
            else
            {
                this._isConsistentAttenuation = false;
            }
        }

        /// <summary>
        /// Updates the is consistent crosspoint state of this container route.
        /// </summary>
        private void UpdateCrosspointState()
        {
            if (this._isFull)
            {
                this._isConsistentCrosspoint = true;
                Common.CrosspointType firstCrosspointType = this.GetCrosspointType();
                foreach (FlowRoute fr in this._childrenRoutes)
                {
                    if (firstCrosspointType != fr.GetCrosspointType())
                    {
                        this._isConsistentCrosspoint = false;
                        return;
                    }
                }
            }
            else
            {
                this._isConsistentCrosspoint = false;
            }
        }

        /// <summary>
        /// Updates the is full state of this container route.
        /// </summary>
        private void UpdateFullState()
        {
            int inputGroupIds = _inputGroup.MemberIds.Count;
            int outputGroupIds = _outputGroup.MemberIds.Count;
            int nodeCount = _childrenRoutes.Count;
            // Full means a child route for every input-output member pair; e.g. 3 input members
            // and 2 output members need 6 child routes, and 5 leaves it partial with all
            // consistency flags false.
            _isFull = (inputGroupIds * outputGroupIds) == nodeCount;
        }
    }
}
