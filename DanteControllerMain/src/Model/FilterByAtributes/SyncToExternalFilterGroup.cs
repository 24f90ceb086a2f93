namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Sync To External Filter Group
    /// </summary>
    [System.Serializable]
    public class SyncToExternalFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Sync to external filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Sync to external filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Sync to external filter values
        /// </summary>
        private Dictionary<ActiveEnum, ItemFilterModel> _syncToExternalkFilters;
        #endregion

        /// <summary>
        /// Sync to external
        /// </summary>
        public SyncToExternalFilterGroup()
            : base()
        {
            this._groupName = ConverterHelper.GetUIString("FITLER_SYNC_TO_EXTERNAL");
            // The group starts unselected.
            this._isSelected = false;

            // One unchecked item for each state a device's SyncToExternal takes.
            this._syncToExternalkFilters = new Dictionary<ActiveEnum, ItemFilterModel>()
            {
                { ActiveEnum.Enabled,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SYNC_TO_EXTERNAL_ENABLED")
                                       }
                },
                { ActiveEnum.Disabled,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SYNC_TO_EXTERNAL_DISABLED")
                                       }
                },
                { ActiveEnum.Unsupported,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SYNC_TO_EXTERNAL_UNSUPPORTED")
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
        /// Gets or sets SyncToExternalkFilters
        /// </summary>
        public Dictionary<ActiveEnum, ItemFilterModel> SyncToExternalkFilters
        {
            get
            {
                return this._syncToExternalkFilters;
            }

            set
            {
                this._syncToExternalkFilters = value;
                this.OnPropertyChanged("SyncToExternalkFilters");
            }
        }
        #endregion
    }
}
