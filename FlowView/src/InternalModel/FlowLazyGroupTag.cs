/*
 * Summarizes the reference state of a set of channels that a routing group's tag tracks, keyed by
 * each channel's FlowID. Callers register channels with AddTrackedObject and RemoveTrackedObject,
 * then call UpdateTag to recompute HasReference, IsAssigned and IsIndeterminateReference. An input
 * group tag reads each channel's MicRef; an output tag reads StandardRefs and CustomRefs.
 * UpdateTag ends by rebuilding the tooltip from the assigned member tags, and CreateVisual builds
 * the view model and visual once, under a lock.
 */
using FlowView.Interfaces;
using System.Collections.Generic;
using System.Windows;
using FlowView.ChannelViewModel;
using System.Linq;

namespace FlowView.InternalModel
{
    public class FlowLazyGroupTag : FlowLazyTag
    {
        public FlowLazyGroupTag(FlowLazyRoutingGroup owner, InternalEnumerations.FlowTypes flowtype) : base(owner, flowtype)
        {
            Owner = owner;
            _flowType = flowtype;
        }

        internal static FlowLazyGroupTag GetDefautMicGroupTag(FlowLazyRoutingGroup owner)
        {
            // The default group tag is always of the input group kind.
            return new FlowLazyGroupTag(owner, InternalEnumerations.FlowTypes.InputGroupTag);
        }

        /// <summary>
        /// Owner of the group tag.
        /// </summary>
        public FlowLazyRoutingGroup Owner { get; }

        /// <summary>
        /// Track the object to summarize tag status.
        /// </summary>
        private Dictionary<string, FlowLazyChannel> _trackedObjects = new Dictionary<string, FlowLazyChannel>();

        private bool _hasReference;
        /// <summary>
        /// Indicates whether or not this routing group tag is a reference tag for other routing groups, sources, or destinations
        /// </summary>
        public bool HasReference
        {
            get { return _hasReference; }
            // The setter raises a UI refresh even when the value is unchanged, so each loop in
            // UpdateTag refreshes at least once.
            private set
            {
                    _hasReference = value;
                    RefreshUI("HasReference");
            }
        }

        public void AddTrackedObject(FlowLazyChannel channel)
        {
            // A duplicate FlowID is ignored, so the first channel registered under that ID stays
            // tracked.
            if (!_trackedObjects.ContainsKey(channel.FlowID))
            {
                _trackedObjects.Add(channel.FlowID, channel);
            }
        }

        public void RemoveTrackedObject(FlowLazyChannel channel)
        {
            // Removing an untracked channel does nothing, because Dictionary.Remove just returns
            // false.
            _trackedObjects.Remove(channel.FlowID);
        }

        /// <summary>
        /// Offical way to create the visual by the object itself.
        /// </summary>
        /// <returns></returns>
        private object _syncObject = new object();
        public override UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                // The guard tests the view model, not the visual, so the visual is built once per
                // view model; the tooltip is then filled from the current tag state.
                if (_viewModel == null)
                {
                    _viewModel = new FlowTagVM(this);
                    _visual = _viewModel.CreateVisual();
                    UpdateToolTip();
                }
                return _visual;
            }
        }

        public void UpdateTag()
        {
            // The indeterminate flag is cleared first. For an output tag with no references it
            // stays false, and IsAssigned keeps its previous value.
            IsIndeterminateReference = false; 
            if (FlowType == InternalEnumerations.FlowTypes.InputGroupTag)
            {
                HasReference = false;
                foreach(FlowLazyChannel channel in _trackedObjects.Values)
                {
                    if (channel.MicRef != null)
                    {
                        HasReference = true;
                        break;
                    }
                }

                //Simplified status.
                IsAssigned = IsAllAssignedTag();
                // Example: with three tracked channels where two are fully assigned and one is
                // not, IsAssigned becomes false and IsIndeterminateReference becomes true.
                IsIndeterminateReference = IsAnyAssignedTag() && !IsAllAssignedTag();
            }
            else if (FlowType == InternalEnumerations.FlowTypes.OutputTag)
            {
                HasReference = false;
                foreach (FlowLazyChannel ch in _trackedObjects.Values)
                {
                    if ((ch.StandardRefs?.Count > 0) || (ch.CustomRefs?.Count > 0))
                    {
                        HasReference = true;
                        break;
                    }
                }

                // Output tags recompute their assignment status only when at least one channel
                // carries a standard or custom reference.
                if (HasReference)
                {
                    //Simplified status.
                    IsAssigned = IsAllAssignedTag();
                    IsIndeterminateReference = IsAnyAssignedTag() && !IsAllAssignedTag();
                }
            }

            UpdateToolTip();
        }
        private bool IsAllAssignedTag()
        {
            // All() is true on an empty collection, so the count check makes a tag that tracks no
            // channels count as not assigned.
            return _trackedObjects.Values.All(item => item.IsAllAssignedTag()) && (_trackedObjects.Values.Count > 0);
        }

        internal bool IsAnyAssignedTag()
        {
            return _trackedObjects.Values.Any(item=> item.IsAnyAssignedTag());
        }

        private void UpdateToolTip()
        {
            // With neither full nor partial assignment the tooltip is cleared to null rather than
            // to an empty string.
            if (!IsAssigned && !IsIndeterminateReference)
            {
                ObjectToolTipInfo = null;
                return;
            }

            List<FlowLazyTag> assigned = new List<FlowLazyTag>();
            // Input group tags collect the assigned MicRef of each channel. Output tags collect
            // every assigned standard and custom reference, skipping null entries.
            if (_flowType == InternalEnumerations.FlowTypes.InputGroupTag)
            {
                foreach (FlowLazyChannel ch in _trackedObjects.Values)
                {
                    if (ch.MicRef?.IsAssigned == true)
                    {
                        assigned.Add(ch.MicRef);
                    }
                }
            }
            else if (_flowType == InternalEnumerations.FlowTypes.OutputTag)
            {
                foreach (FlowLazyChannel ch in _trackedObjects.Values)
                {
                    if (ch.StandardRefs != null)
                    {
                        foreach (FlowLazyTag tag in ch.StandardRefs)
                        {
                            if (tag?.IsAssigned == true)
                            {
                                assigned.Add(tag);
                            }
                        }
                    }
                    if (ch.CustomRefs != null)
                    {
                        foreach (FlowLazyTag tag in ch.CustomRefs)
                        {
                            if (tag?.IsAssigned == true)
                            {
                                assigned.Add(tag);
                            }
                        }
                    }
                }
            }
            ObjectToolTipInfo = GenerateToolTip(assigned);
        }

        private string GenerateToolTip(List<FlowLazyTag> tags)
        {
            string retVal = "";
            // Tooltips are joined with newlines, so tags A and B give "A\nB". An empty list yields
            // "", which differs from the null set when nothing is assigned.
            if (tags.Count > 0)
            {
                retVal = tags[0].ObjectToolTipInfo;
                for(int i = 1; i < tags.Count; i ++)
                {
                    retVal += "\n" + tags[i].ObjectToolTipInfo;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Release the resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only MicRef members are returned, whatever the flow type, and channels without one are
        /// skipped. The order follows the dictionary's enumeration order.
        /// </summary>
        public List<IFlowItem> GetAllMember()
        {
            List<IFlowItem> retVal = new List<IFlowItem>();
            foreach (FlowLazyChannel ch in _trackedObjects.Values)
            {
                if (ch.MicRef != null)
                {
                    retVal.Add(ch.MicRef);
                }
            }
            return retVal;
        }
    }
}
