/*
 * Holds one filter group for device lock state: a title, a selection flag and three checkable
 * items keyed by LockStateEnum, namely Locked, UnLocked and Unsupported. Every item is created
 * unchecked in the constructor, and its label text is fetched through ConverterHelper.GetUIString.
 * Each property setter notifies through ModelBase.OnPropertyChanged with the property's own name.
 * The items in the dictionary report their own IsChecked changes, separately from the group.
 */
namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Device Lock Filter Group
    /// </summary>
    [System.Serializable]
    public class DeviceLockFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Device lock filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Device lock filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Device lock filter values
        /// </summary>
        private Dictionary<LockStateEnum, ItemFilterModel> _deviceLockFilters;
        #endregion

        /// <summary>
        /// Device Lock
        /// </summary>
        public DeviceLockFilterGroup()
            : base()
        {
            // The title is looked up by key rather than written as a literal, matching how the
            // item labels are built.
            this._groupName = ConverterHelper.GetUIString("FITLER_DEVICE_LOCK");
            this._isSelected = false;

            // One entry is added for each of the three listed lock states, and all start
            // unchecked. An indexer lookup with any LockStateEnum value not added here throws
            // KeyNotFoundException.
            this._deviceLockFilters = new Dictionary<LockStateEnum, ItemFilterModel>()
            {
                { LockStateEnum.Locked,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_DEVICE_LOCK_LOCKED")
                                       }
                },
                { LockStateEnum.UnLocked,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_DEVICE_LOCK_UNCLOCKED")
                                       }
                },
                { LockStateEnum.Unsupported,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_DEVICE_LOCK_UNSUPPORTED")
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
                // The notification fires on every assignment, even when the name does not change.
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
                // The setter stores the value and notifies without comparing it to the old value,
                // so writing the same value still raises IsSelected.
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets DeviceLockFilters
        /// </summary>
        public Dictionary<LockStateEnum, ItemFilterModel> DeviceLockFilters
        {
            get
            {
                return this._deviceLockFilters;
            }

            set
            {
                this._deviceLockFilters = value;
                // Assigning a new dictionary raises DeviceLockFilters. Changing IsChecked on an
                // existing item does not, because that change is reported by the ItemFilterModel
                // itself.
                this.OnPropertyChanged("DeviceLockFilters");
            }
        }
        #endregion
    }
}
