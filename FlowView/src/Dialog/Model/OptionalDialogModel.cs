using FlowView.ViewModel;

namespace FlowView.Dialog.Model
{
    /// <summary>
    /// A model that represenst the Optional's name and ID. 
    /// In addition to having a IsChecked read write.
    /// </summary>
    public class OptionalDialogModel : SimpleViewModelBase
    {
        private bool _isChecked;
        /// <summary>
        /// ID of optional
        /// </summary>
        public uint ID { get; set; }
        /// <summary>
        /// The name of the optional
        /// </summary>
        public string Name { get; set; }

        public string Tooltip { get; set; }
        
        public bool AvailableToSelect { get; set; }
        
        /// <summary>
        /// Get-only, so the sub text can only be set through the constructor; it defaults to an
        /// empty string when omitted.
        /// </summary>
        public string SubText { get; }

        /// <summary>
        /// If the embedded channel can be part of a multi-chasiss dialog setting.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// status sets AvailableToSelect only; IsChecked always starts false and is left for the
        /// dialog to toggle.
        /// </summary>
        public OptionalDialogModel(uint id, string name, string tooltip, bool status, string subText="")
        {
            ID = id;
            Name = name;
            Tooltip = tooltip;
            AvailableToSelect = status;
            SubText = subText;
        }
    }
}
