using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using FlowView.ChannelView;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVConfig;
using FlowView.Utilities;
using RmrProtocol_V10;
using Slf;
using FlowView.Extension;

namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// View model of a channel that is shown as a member of a routing group.
    /// </summary>
    public class FlowRoutingGroupMemberChannelVM : FlowChannelVM
    {
        private FlowLazyRoutingGroupMemberChannel _lazyParent;

        public FlowRoutingGroupMemberChannelVM(FlowLazyChannel lazyChannel) : base(lazyChannel)
        {
            // This is null if the channel is not a member-channel model, and the next line then
            // throws.
            _lazyParent = lazyChannel as FlowLazyRoutingGroupMemberChannel;
            RootFlowID = _lazyParent.RootFlowID;
        }

        public override UIElement CreateVisual()
        {
            return new FVRoutingGroupMemberChannel
            {
                DataContext = this
            };
        }

        /// <summary>
        /// True if the Component is visible, false otherwise.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _lazyParent.IsVisible;
            }
        }

        public bool IsFirstElement
        {
            get => _lazyParent.IsFirstElement;
        }

        public bool IsLastElement
        {
            get => _lazyParent.IsLastElement;
        }

        /// <summary>
        /// Context Menu for Remove from Gating Group is only availabe for Exclusive => Control and Test Mode
        /// </summary>
        public bool CanShowRemoveFromGatingGroupMenu
        {
            get
            {
                return _lazyParent.CanShowGatingGroupItemContextMenu;
            }
        }

        public bool IsHidingRelatedRoutes
        {
            get
            {
                if (_lazyParent != null && _lazyParent.IsHidingRelatedRoutes)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Determines if the associated member can be assigned with mic refrence.
        /// </summary>
        public bool SupportMicReference
        {
            get
            {
                // Line inputs never take a mic reference, whatever the member reports.
                return _lazyParent != null && (!_lazyParent.LineInput && _lazyParent.SupportMicReference);
            }
        }

        /// <summary>
        /// Determines if the associated member can be assigned with gating group.
        /// </summary>
        public bool SupportGatingGroup
        {
            get
            {
                // Line inputs never join a gating group.
                return _lazyParent != null && (!_lazyParent.LineInput && _lazyParent.SupportGatingGroup);
            }
        }

        /// <summary>
        /// Determines if hidden ouputs routes icon can be displayed.
        /// </summary>
        public bool CanShowHiddenRoutesIconInput
        {
            get
            {
                // The hidden-routes icon appears only on a side that actually has a connector.
                return IsHidingRelatedRoutes && HasInputConnector;
            }
        }

        /// <summary>
        /// Determines if hidden ouputs routes icon can be displayed.
        /// </summary>
        public bool CanShowHiddenRoutesIconOutput
        {
            get
            {
                return IsHidingRelatedRoutes && HasOutputConnector;
            }
        }

        /// <summary>
        /// Gets the lazy parent's IsThisViolationNode.
        /// </summary>
        public bool IsThisViolationNode
        {
            get
            {
                return _lazyParent.IsThisViolationNode;
            }
        }

        /// <summary>
        /// Gets or sets the root flow id.
        /// </summary>
        public string RootFlowID { get; set; }
    }
}
