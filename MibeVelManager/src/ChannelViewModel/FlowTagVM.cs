using System.Collections.Generic;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.ViewModel;
using Model;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// View model of a flow tag: the tag a reference route is shown as at one of a channel's
    /// vertical connectors, with the tags it refers to at the route's other end.
    /// </summary>
    public class FlowTagVM : SimpleViewModelBase
    {
        #region Fields
        private bool _isSelected;
        private bool _isHighlighted;
        private bool _isHighlightByContextMenu;
        private double _opacityLevel = 1.0;
        private FlowTagInfo _info;
        private List<FlowTagVM> _referenceTags = new List<FlowTagVM>();
        #endregion

        #region Properties
        public FlowManager FlowManager { get; set; }

        /// <summary>
        /// The reference route the tag stands for.
        /// </summary>
        public FlowReferentRouteVM FlowReferentRoute { get; set; }

        /// <summary>
        /// The channel whose connector shows the tag.
        /// </summary>
        public FlowLazyChannelVM ChannelParent { get; set; }

        public ConnectorType ConnectorType { get; set; }

        public FlowTagInfo Info
        {
            get { return _info; }
            set
            {
                _info = value;
                RaisePropertyChanged("Info");
            }
        }

        /// <summary>
        /// The tags at the other end of the reference routes this tag stands for.
        /// </summary>
        public List<FlowTagVM> ReferenceTags
        {
            get { return _referenceTags; }
            set
            {
                _referenceTags = value;
                RaisePropertyChanged("ReferenceTags");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsHighlighted
        {
            get { return _isHighlighted; }
            set
            {
                _isHighlighted = value;
                RaisePropertyChanged("IsHighlighted");
            }
        }

        /// <summary>
        /// Set while the tag is highlighted from a context menu; dimming then leaves it alone.
        /// </summary>
        public bool IsHighlightByContextMenu
        {
            get { return _isHighlightByContextMenu; }
            set
            {
                _isHighlightByContextMenu = value;
                RaisePropertyChanged("IsHighlightByContextMenu");
            }
        }

        public double OpacityLevel
        {
            get { return _opacityLevel; }
            set
            {
                _opacityLevel = value;
                RaisePropertyChanged("OpacityLevel");
            }
        }
        #endregion
    }
}
