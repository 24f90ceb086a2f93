namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Tx Multicast Flow Filter Group
    /// </summary>
    [System.Serializable]
    public class TxMulticastFlowFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Tx multicast flow filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Tx multicast flow filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Tx multicast flow filter values
        /// </summary>
        private Dictionary<FlowTypeEnum, ItemFilterModel> _txMulticastFlowFilters;
        #endregion

        /// <summary>
        /// Tx multicast flow
        /// </summary>
        public TxMulticastFlowFilterGroup()
            : base()
        {
            this._groupName = ConverterHelper.GetUIString("FITLER_TX_MULTICAST_FLOW");
            // The group starts unselected.
            this._isSelected = false;

            // One unchecked item: a device with a transmit multicast flow.
            this._txMulticastFlowFilters = new Dictionary<FlowTypeEnum, ItemFilterModel>()
            {
                { FlowTypeEnum.MULTICAST,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_TX_MULTICAST_FLOW_MULTICAST")
                                       }
                }
            };
        }

        #region property

        /// <summary>
        /// Gets or sets GroupName
        /// </summary>
        public string GroupName
        {
            get
            {
                return this._groupName;
            }

            set
            {
                this._groupName = value;
                this.OnPropertyChanged("GroupName");
            }
        }

        /// <summary>
        /// Gets or sets IsSelected
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                this._isSelected = value;
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets TxMulticastFlowFilters
        /// </summary>
        public Dictionary<FlowTypeEnum, ItemFilterModel> TxMulticastFlowFilters
        {
            get
            {
                return this._txMulticastFlowFilters;
            }

            set
            {
                this._txMulticastFlowFilters = value;
                this.OnPropertyChanged("TxMulticastFlowFilters");
            }
        }
        #endregion
    }
}
