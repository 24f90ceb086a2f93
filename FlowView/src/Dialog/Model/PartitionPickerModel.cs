using FlowView.ViewModel;

namespace FlowView.Dialog.Model
{

    #region PartitionPickerModel
    /// <summary>
    /// Diplays a the partitions within a multi chassis block.   It is used in association with PartitionPickerDialog 
    /// to enable users to select partitions. 
    /// </summary>
    public class PartitionPickerModel : SimpleViewModelBase
    {
        private bool _isChecked;
        #region Properties
        /// <summary>
        /// The name of the partition
        /// </summary>
        public string Name { get; set; }

        public string Tooltip { get; set; }

        public bool AvailableToSelect { get; set; }

        /// <summary>
        /// If the physical component block can be part of a multi-chasiss dialog setting.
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
        #endregion

        /// <summary>
        /// status sets AvailableToSelect only; IsChecked starts false, so no partition is
        /// preselected.
        /// </summary>
        public PartitionPickerModel(string name, string tooltip, bool status)
        {
            Name = name;
            Tooltip = tooltip;
            AvailableToSelect = status;
        }
    }
    #endregion
}
