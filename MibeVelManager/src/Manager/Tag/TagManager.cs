using System.Collections.Generic;
using System.Linq;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Tag.ReferenceRouteAdapter;

namespace MibeVel.Manager.Tag
{
    /// <summary>
    /// Shared registry of selected and highlighted flow tags, plus one route adapter for each
    /// connector type.
    /// </summary>
    public class TagManager
    {
        #region Private Fields

        private static volatile TagManager _instance;
        private static readonly object _lock = new object();
        private Dictionary<ConnectorType, IRefRouteAdapter> _adapters;
        private List<FlowTagVM> _selectedTags = new List<FlowTagVM>();
        private List<FlowTagVM> _highlightedTags = new List<FlowTagVM>();
        #endregion

        #region Ctors

        /// <summary>
        /// One adapter per connector type; GetAdapter throws for any type not listed here.
        /// </summary>
        private TagManager()
        {
            _adapters = new Dictionary<ConnectorType, IRefRouteAdapter>
            {
                {ConnectorType.InputVerticalConnector, new InputVerticalConnectorRefRouteAdapter()},
                {ConnectorType.OutputDefaultVerticalConnector, new OutputDefaultVerticalConnectorRefRouteAdapter()},
                {ConnectorType.OutputCustomVerticalConnector1, new OutputCustomVerticalConnector1RefRouteAdapter()},
                {ConnectorType.OutputCustomVerticalConnector2, new OutputCustomVerticalConnector2RefRouteAdapter()},
                {ConnectorType.OutputCustomVerticalConnector3, new OutputCustomVerticalConnector3RefRouteAdapter()},
                {ConnectorType.OutputCustomVerticalConnector4, new OutputCustomVerticalConnector4RefRouteAdapter()}
            };
        }

        #endregion

        #region Public Properties
        public static TagManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        _instance = new TagManager();
                    }
                }
                return _instance;
            }
        }

        public IRefRouteAdapter GetAdapter(ConnectorType connectorType)
        {
            // The dictionary indexer throws KeyNotFoundException for a missing key before the null
            // check is reached.
            IRefRouteAdapter adapter = Instance._adapters[connectorType];
            if (adapter == null)
                throw new KeyNotFoundException(string.Format(@"{0}", connectorType));
            return adapter;
        }
        
        public List<FlowTagVM> SelectedTags => _selectedTags;
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Keeps at most one selected tag per channel name and connector type: an existing entry
        /// with the same pair is replaced by the new tag.
        /// </summary>
        public void AddNewSelectedTag(FlowTagVM newTag)
        {
            
            if (_selectedTags.Count > 0 && _selectedTags.Any(item => item.ChannelParent.Name == newTag.ChannelParent.Name &&
                                                                     item.ConnectorType == newTag.ConnectorType))
            {
                var selectedTag = _selectedTags.Where(item => item.ChannelParent.Name == newTag.ChannelParent.Name &&
                                                              item.ConnectorType == newTag.ConnectorType).First();
                 _selectedTags.Remove(selectedTag);
            }
            
            _selectedTags.Add(newTag);
        }
        
        public void RemoveSelectedTag(FlowTagVM newTag)
        {
            _selectedTags.Remove(newTag);
        }

        public void RemoveAllSelectedTags()
        {
            // Replaces the list rather than clearing it, so a list obtained earlier from
            // SelectedTags keeps its old contents.
            _selectedTags = new List<FlowTagVM>();
        }
        
        /// <summary>
        /// No duplicate check: the same tag can be added more than once, and RemoveHighlightedTag
        /// then removes only one occurrence.
        /// </summary>
        public void AddNewHighlightedTags(FlowTagVM newTag)
        {
            _highlightedTags.Add(newTag);
        }  
        
        public void RemoveHighlightedTag(FlowTagVM newTag)
        {
            _highlightedTags.Remove(newTag);
        }

        /// <summary>
        /// Clears all three highlight flags on every tag before dropping them, so no tag stays
        /// highlighted without being tracked.
        /// </summary>
        public void RemoveAllHighlightedTags()
        {
            foreach (FlowTagVM tag in _highlightedTags)
            {
                tag.IsHighlighted = false;
                tag.ChannelParent.IsHighlighted = false;
                tag.IsHighlightByContextMenu = false;
            }
            _highlightedTags = new List<FlowTagVM>();
        }

        /// <summary>
        /// Dims every tag on the channel that is not highlighted; highlighted tags keep their
        /// opacity. A null channel or a missing tag is skipped.
        /// </summary>
        public void ChangeTagsOpacityOfCurrentChannel(FlowLazyChannelVM channel, double opacityLevel)
        {
            if (channel?.InputReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.InputReferenceObject?.TagData != null)
                    channel.InputReferenceObject.TagData.OpacityLevel = opacityLevel;

            if (channel?.OutputDefaultReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.OutputDefaultReferenceObject?.TagData != null)
                    channel.OutputDefaultReferenceObject.TagData.OpacityLevel = opacityLevel;

            if (channel?.OutputCustom1ReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.OutputCustom1ReferenceObject?.TagData != null)
                    channel.OutputCustom1ReferenceObject.TagData.OpacityLevel = opacityLevel;

            if (channel?.OutputCustom2ReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.OutputCustom2ReferenceObject?.TagData != null)
                    channel.OutputCustom2ReferenceObject.TagData.OpacityLevel = opacityLevel;

            if (channel?.OutputCustom3ReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.OutputCustom3ReferenceObject?.TagData != null)
                    channel.OutputCustom3ReferenceObject.TagData.OpacityLevel = opacityLevel;

            if (channel?.OutputCustom4ReferenceObject?.TagData?.IsHighlighted != true)
                if (channel?.OutputCustom4ReferenceObject?.TagData != null)
                    channel.OutputCustom4ReferenceObject.TagData.OpacityLevel = opacityLevel;
        }

        /// <summary>
        /// Returns true if any of the six tags on the channel is highlighted; false for a null
        /// channel.
        /// </summary>
        public bool HasHighlightedTagInCurrentChannel(FlowLazyChannelVM channel)
        {
            if (channel?.InputReferenceObject?.TagData?.IsHighlighted == true ||
                channel?.OutputDefaultReferenceObject?.TagData?.IsHighlighted == true ||
                channel?.OutputCustom1ReferenceObject?.TagData?.IsHighlighted == true ||
                channel?.OutputCustom2ReferenceObject?.TagData?.IsHighlighted == true ||
                channel?.OutputCustom3ReferenceObject?.TagData?.IsHighlighted == true ||
                channel?.OutputCustom4ReferenceObject?.TagData?.IsHighlighted == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each tag's adapter highlights it and its partner on the other channel. The references
        /// are not null-checked, so all six reference objects and their tag data must exist.
        /// </summary>
        public void HighlightedTagsOfCurrentChannel(FlowLazyChannelVM channel)
        {
            if (channel.InputReferenceObject.TagData.ConnectorType == ConnectorType.InputVerticalConnector)
                GetAdapter(channel.InputReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.InputReferenceObject.TagData);

            if (channel.OutputDefaultReferenceObject.TagData.ConnectorType == ConnectorType.OutputDefaultVerticalConnector)
                GetAdapter(channel.OutputDefaultReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.OutputDefaultReferenceObject.TagData);

            if (channel.OutputCustom1ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector1)
                GetAdapter(channel.OutputCustom1ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.OutputCustom1ReferenceObject.TagData);

            if (channel.OutputCustom2ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector2)
                GetAdapter(channel.OutputCustom2ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.OutputCustom2ReferenceObject.TagData);

            if (channel.OutputCustom3ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector3)
                GetAdapter(channel.OutputCustom3ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.OutputCustom3ReferenceObject.TagData);

            if (channel.OutputCustom4ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector4)
                GetAdapter(channel.OutputCustom4ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlighted(channel.OutputCustom4ReferenceObject.TagData);
        
        }

        /// <summary>
        /// Context-menu highlighting also ends all selection, so the selected list is emptied after
        /// the adapters run.
        /// </summary>
        public void HighlightedTagsByContextMenuOfCurrentChannel(FlowLazyChannelVM channel)
        {
            if (channel.InputReferenceObject.TagData.ConnectorType == ConnectorType.InputVerticalConnector)
                GetAdapter(channel.InputReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.InputReferenceObject.TagData);

            if (channel.OutputDefaultReferenceObject.TagData.ConnectorType == ConnectorType.OutputDefaultVerticalConnector)
                GetAdapter(channel.OutputDefaultReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.OutputDefaultReferenceObject.TagData);

            if (channel.OutputCustom1ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector1)
                GetAdapter(channel.OutputCustom1ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.OutputCustom1ReferenceObject.TagData);

            if (channel.OutputCustom2ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector2)
                GetAdapter(channel.OutputCustom2ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.OutputCustom2ReferenceObject.TagData);

            if (channel.OutputCustom3ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector3)
                GetAdapter(channel.OutputCustom3ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.OutputCustom3ReferenceObject.TagData);

            if (channel.OutputCustom4ReferenceObject.TagData.ConnectorType == ConnectorType.OutputCustomVerticalConnector4)
                GetAdapter(channel.OutputCustom4ReferenceObject.TagData.ConnectorType)
                    .UpdateRefRouteWhenHighlightedByContextMenuOfChannel(channel.OutputCustom4ReferenceObject.TagData);

            RemoveAllSelectedTags();
        }
        
        public void UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(double opacityLevel)
        {
            // Loops over a copy because RemoveHighlightedTag changes _highlightedTags during the
            // loop.
            foreach (FlowTagVM tag in new List<FlowTagVM>(_highlightedTags))
            {
                // Only tags that were not highlighted by the context menu are unhighlighted
                if (!tag.IsHighlightByContextMenu)
                {
                    tag.IsHighlighted = false;
                    tag.ChannelParent.IsHighlighted = false;
                    tag.OpacityLevel = opacityLevel;
                    RemoveHighlightedTag(tag);
                }
            }
        }

        /// <summary>
        /// Restarts tag naming at "I", for use when a new project begins.
        /// </summary>
        public void ResetIndexOfTag()
        {
            ReferenceTagRouteFactory.Instance.ResetIndexOfTag();
        }

        #endregion
        // End public methods region
    }
}
