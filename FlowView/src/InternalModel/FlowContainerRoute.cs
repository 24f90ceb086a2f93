/*
 * Groups several child FlowRoutes into one drawn line that stands in for them. Derived classes set
 * the full and consistency flags in UpdateRouteState; AddChild, DeleteChild and Update call it
 * before restyling the visual, because dash, colour and opacity are all read from those flags. The
 * stroke dash shows whether the container is full. The colour shows the shared crosspoint type
 * only when crosspoint, attenuation and mute all agree. Showing the container hides its children,
 * and hiding it shows them again.
 */
using static Common.Utahsystem;
using FlowView.Extension;
using FlowView.Resources;
using FlowView.InternalEnumerations;
using FlowView.Route.FlowLine.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.InternalModel
{
    public abstract class FlowContainerRoute : FlowRoute
    {
        #region Data Member
        /// <summary>
        /// Starts with the constructor's first member, so the list is never null, though
        /// DeleteChild can leave it empty.
        /// </summary>
        protected List<FlowRoute> _childrenRoutes;
        /// <summary>
        /// This flag and the three consistency flags below are written only by derived
        /// UpdateRouteState implementations and are read when styling and building the tooltip.
        /// </summary>
        protected bool _isFull = false;
        protected bool _isConsistentCrosspoint = false;
        protected bool _isConsistentAttenuation = false;
        protected bool _isConsistentMute = false;
        #endregion

        #region Properties
        public IReadOnlyList<FlowRoute> ChildrenRoutes
        {
            get { return _childrenRoutes; }
        }

        public override bool CanDisplay
        {
            get
            {
                var mixerBlocks = InputNode.GetMixerBlockRelatedWith(OutputNode);
                // If either node hides its related routes the result is false in both branches;
                // mixer blocks only matter when neither node hides them.
                if (mixerBlocks.Count == 0 && ! InputNode.IsHidingRelatedRoutes && ! OutputNode.IsHidingRelatedRoutes)
                    return true;
                else
                    return IsAnyChildRouteNotBelongToMixerBlocks(mixerBlocks)
                        && ! InputNode.IsHidingRelatedRoutes && ! OutputNode.IsHidingRelatedRoutes;
            }            
        }

        public bool IsFull
        {
            get { return _isFull; }
        }
        #endregion

        #region Constructor
        public FlowContainerRoute(FlowRoute firstMember, FlowTypes flowType) : base(flowType)
        {
            _childrenRoutes = new List<FlowRoute>(){ firstMember };
        }
        #endregion

        #region Pirvate Helper
        /// <summary>
        /// Gets whether the container route can be diplayed by checking the children(base on requirement: at least one member is not belong to any mixer block).
        /// </summary>
        private bool IsAnyChildRouteNotBelongToMixerBlocks(List<FlowLazyMixerBlock> mixerBlocks)
        {
            // The first child/block pair where the child crosses the block in neither direction
            // decides the result. For example, a child whose input is on a block's left connector
            // and output on its right connector is skipped. If every pair is skipped, or there are
            // no blocks, the method returns false.
            foreach (var child in _childrenRoutes)
                foreach (var mixerBlock in mixerBlocks)
                {
                    if ( ! mixerBlock.ContainsOnRightConnector(child.InputId) ||
                         ! mixerBlock.ContainsOnLeftConnector(child.OutputId) )
                    {
                        if (!mixerBlock.ContainsOnLeftConnector(child.InputId) ||
                             !mixerBlock.ContainsOnRightConnector(child.OutputId))
                            return (child.InputNode.IsInOutChannel() || child.InputNode.IsInOutGroup()
                                        || child.OutputNode.IsInOutChannel() || child.OutputNode.IsInOutGroup())
                                    ? child.InputNode.InOutNodeLinkToMxbByOtherConnector(child.OutputNode)
                                    : true;
                    }
                }
            return false;
        }
        #endregion

        #region Abstract Method
        protected abstract void UpdateRouteState();
        #endregion

        #region Virtual Method
        /// <summary>
        /// A null view leaves everything unchanged, including the IsContainerRouteFull and
        /// consistency properties.
        /// </summary>
        protected virtual void UpdateFlowLineStyle(FlowLineView route)
        {
            if(route != null)
            {
                if (!_isFull)
                {
                    IsContainerRouteFull = false;
                    route.StrokeDashArray = FlowStyle.ROUTE_NOT_FULL_STROKEDASHARRAY;
                }
                else
                {
                    IsContainerRouteFull = true;
                    route.StrokeDashArray = FlowStyle.ROUTE_FULL_STROKEDASHARRAY;
                }
                if (IsConsistentProperty())
                {
                    IsContainerRouteConsistent = true;
                    // Colour comes from the first child; a type outside the four cases, such as
                    // None, leaves the previous stroke in place.
                    switch (GetCrosspointType())
                    {
                        case CrosspointType.Gated:
                            route.Stroke = FlowStyle.GATED;
                            break;
                        case CrosspointType.NonGated:
                            route.Stroke = FlowStyle.NONGATED;
                            break;
                        case CrosspointType.PreAEC:
                            route.Stroke = FlowStyle.PREAEC;
                            break;
                        case CrosspointType.Crosspoint:
                            route.Stroke = FlowStyle.CROSSPOINT;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    IsContainerRouteConsistent = false;
                    route.Stroke = FlowStyle.CROSSPOINT_INCONSISTENT;
                }
                // The separate crosspoint and attenuation flags are published even when the
                // overall result is inconsistent, so a viewer can see which property differs.
                IsCrosspointConsistent = _isConsistentCrosspoint;
                IsAttenuationConsistent = _isConsistentAttenuation;
            }
        }
        #endregion

        #region Public Method
        public bool IsConsistentProperty()
        {
            return _isConsistentCrosspoint && _isConsistentAttenuation && _isConsistentMute;
        }

        /// <summary>
        /// The argument is ignored. Each part falls back to "--" when its flag is false, e.g.
        /// consistent Gated with mixed attenuation gives "Gated : --".
        /// </summary>
        public override string GenerateTooltipInfo(string tooltipInfo = "")
        {
            string crosspointTypeInfo = "--";
            string attenuationInfo = "--";
            if (_isConsistentCrosspoint)
                crosspointTypeInfo = GetCrosspointType().ToString();
            if (_isConsistentAttenuation)
                attenuationInfo = GetAttenuation();
            return crosspointTypeInfo + " : " + attenuationInfo;
        }

        public override string GetAttenuation()
        {
            // FirstOrDefault is null for an empty list, so an emptied container reports an empty
            // attenuation rather than throwing.
            if (_childrenRoutes.FirstOrDefault() == null)
                return "";
            
            return _childrenRoutes.First().GetAttenuation();
        }

        /// <summary>
        /// Gets the crosspoint type of the first route, if it is null, returns CrosspointType.None
        /// </summary>
        public override CrosspointType GetCrosspointType()
        {
            if (_childrenRoutes.FirstOrDefault() == null)
                return CrosspointType.None;

            return _childrenRoutes.First().GetCrosspointType();
        }

        /// <summary>
        /// Gets the mute value of the first route.
        /// </summary>
        public override bool GetIsMute()
        {
            if (_childrenRoutes.FirstOrDefault() == null)
                return false;

            return _childrenRoutes.First().GetIsMute();
        }


        /// <summary>
        /// Add route as container's child route to container.
        /// </summary>
        /// <returns> Returns true if this route is not existed in container </returns>
        public bool AddChild(FlowRoute route)
        {
            // Duplicates are judged by FlowID, not by reference, so a different object with the
            // same FlowID is refused and false is returned.
            if (!IsExistedInChildrenRoutes(route))
            {
                _childrenRoutes.Add(route);
                // State must be recomputed before styling, since UpdateFlowLineStyle and
                // GetDefaultOpacity read the flags it sets.
                UpdateRouteState();
                // _visual may not be a FlowLineView, and the cast then gives null, which both
                // style methods ignore.
                UpdateFlowLineStyle(_visual as FlowLineView);
                UpdateDefaultOpacity(_visual as FlowLineView);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Update the related children.
        /// </summary>
        public virtual void Update()
        {
            UpdateRouteState();
            UpdateFlowLineStyle(_visual as FlowLineView);
            // Unlike AddChild and DeleteChild, this uses UpdateOpacity and then asks the UI to
            // refresh.
            UpdateOpacity(_visual as FlowLineView);
            RefreshUI("Update");
        }

        /// <summary>
        /// Remove route of container's child member
        /// </summary>
        public void DeleteChild(FlowRoute route)
        {
            // Removal is by reference and is not checked; the restyle runs even if the route was
            // not a child.
            _childrenRoutes.Remove(route);
            UpdateRouteState();
            UpdateFlowLineStyle(_visual as FlowLineView);
            UpdateDefaultOpacity(_visual as FlowLineView);
        }
        #endregion

        #region Overried Method
        public override void Display()
        {
            // Children are hidden only when the container itself may be displayed, so an
            // undisplayable container leaves its children as they were.
            base.Display();
            if (CanDisplay)
                foreach (var childRoute in ChildrenRoutes)
                    childRoute.Hide();
        }

        public override void Hide()
        {
            base.Hide();
            // Every child is shown again, whatever CanDisplay says.
            foreach (var childRoute in ChildrenRoutes)
                childRoute.Display();
        }

        protected override void GenerateDefaultSetting(FlowLineView route)
        {
            // Sets the fixed line width for container routes before the style and opacity updates.
            route.StrokeThickness = 1;
            UpdateFlowLineStyle(route);
            UpdateDefaultOpacity(route);
        }

        protected override void UpdateColor(FlowLineView flowLine)
        {
            UpdateFlowLineStyle(flowLine);
        }

        protected override void UpdateDefaultOpacity(FlowLineView route)
        {
            if (route != null)
                route.Opacity = GetDefaultOpacity();
        }

        protected override double GetDefaultOpacity()
        {
            // Only a consistent, muted group is dimmed to 0.3; an inconsistent group stays fully
            // opaque even if its first child is muted.
            if (IsConsistentProperty())
            {
                if (!GetIsMute())
                    return 1;
                else
                    return 0.3;
            }
            else return 1;
        }

        internal override void UnRoute()
        {
            base.UnRoute();
        }
        #endregion
        #region Internal Method
        internal void UpdateState()
        {
            // Gives internal callers a way to recompute the flags without restyling the line.
            UpdateRouteState();
        }

        #endregion

        #region Private Method
        private bool IsExistedInChildrenRoutes(FlowRoute route)
        {
            // Throws if route is null, since FlowID is read from it.
            return _childrenRoutes.Exists(child => child.FlowID.Equals(route.FlowID));
        }
        #endregion
    }
}
