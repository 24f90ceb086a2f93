/*
 * Models one filter group with a title, a selection flag and three checkable items keyed by
 * ActiveEnum: Enabled, Disabled and Unsupported. The constructor builds every item unchecked, so a
 * new group starts with nothing ticked. Callers change the group through its setters or by setting
 * IsChecked on an item. Both the group's setters and ItemFilterModel's setters report each change
 * through ModelBase.OnPropertyChanged.
 */
namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// AES67 Filter Group
    /// </summary>
    [System.Serializable]
    public class AES67FilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// AES67 filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// AES67 filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// AES67 filter values
        /// </summary>
        private Dictionary<ActiveEnum, ItemFilterModel> _aES67Filters;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AES67FilterGroup()
            : base()
        {
            // The title is not a literal string. It comes from ConverterHelper.GetUIString by key,
            // as the item labels below do.
            this._groupName = ConverterHelper.GetUIString("FITLER_AES67");
            this._isSelected = false;

            // Exactly three entries are added, each with IsChecked false. Reading the indexer with
            // an ActiveEnum value not added here throws KeyNotFoundException.
            this._aES67Filters = new Dictionary<ActiveEnum, ItemFilterModel>()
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
                // The notification fires on every assignment, even when the value does not change.
                // The string must match the property name exactly for a binding to pick it up.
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
        /// Gets or sets AES67Filters
        /// </summary>
        public Dictionary<ActiveEnum, ItemFilterModel> AES67Filters
        {
            get
            {
                return this._aES67Filters;
            }

            set
            {
                this._aES67Filters = value;
                // Only replacing the whole dictionary raises this notification. Ticking an item
                // inside it raises IsChecked on that ItemFilterModel alone, not on this group.
                this.OnPropertyChanged("AES67Filters");
            }
        }
        #endregion
    }
}
