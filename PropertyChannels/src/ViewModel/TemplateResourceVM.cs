/*
 * Wraps either a stored channel template or a "New" placeholder for one channel type as a list
 * entry. The entry exposes the type, a group name and a display name, and carries a selection flag
 * the editor sets and clears.
 */
using Common;
using CommonResources.Properties;
using RmrProtocol_V10;
using RoomRWrappers;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class TemplateResourceVM : ViewModelBase
    {
        #region Construction

        const string NEW_NAME = "<New>";

        public enum EResourceType
        {
            Item = 0,
            New = 1
        }

        /// <summary>
        /// An entry for an existing template: RoutableType and Name come from the template.
        /// </summary>
        public TemplateResourceVM(WChannelTemplate item)
        {
            ResourceType = EResourceType.Item;
            Item = item;
        }

        /// <summary>
        /// A placeholder entry: it has no template, so Item stays null and Name shows
        /// "&lt;New&gt;".
        /// </summary>
        public TemplateResourceVM(ERoutableType routableType)
        {
            ResourceType = EResourceType.New;
            _newRoutableType = routableType;
        }

        #endregion
        #region Publics
        public EResourceType ResourceType { get; }
        public WChannelTemplate Item { get; }
        public ERoutableType RoutableType
        {
            get
            {
                // Item entries cast the template's own type value, while placeholders return the
                // type they were built with.
                return ResourceType == EResourceType.Item ? (ERoutableType)Item.RoutableType : _newRoutableType;
            }
        }

        public string GroupTypeName
        {
            get
            {
                return Utahsystem.RoutableTypeToGroupTypeName(RoutableType, true);
            }
        }

        public string Name
        {
            get
            {
                return ResourceType == EResourceType.Item ? Item.Name : NEW_NAME;
            }
        }

        private readonly ERoutableType _newRoutableType;

        private bool _isSelected = false;
        /// <summary>
        /// Raises a change on every set, even when the value is unchanged.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Lets the editor refresh one binding from outside, e.g. Name after Apply has renamed the
        /// underlying template.
        /// </summary>
        public void UpdateProperty(string name)
        {

            RaisePropertyChanged(name);
        }
        #endregion
    }
}
