namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Subscriptions Filter Group
    /// </summary>
    [System.Serializable]
    public class SubscriptionsFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Subscriptions filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Subscriptions filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Subscriptions filter values
        /// </summary>
        private Dictionary<ConnectToStatusEnum, ItemFilterModel> _subscriptionskFilters;
        #endregion

        /// <summary>
        /// Subscriptions
        /// </summary>
        public SubscriptionsFilterGroup()
            : base()
        {
            this._groupName = ConverterHelper.GetUIString("FITLER_SUBSCRIPTIONS");
            // The group starts unselected.
            this._isSelected = false;

            // One unchecked item for each subscription status the device tree shows; Incomplete also takes Switching.
            this._subscriptionskFilters = new Dictionary<ConnectToStatusEnum, ItemFilterModel>()
            {
                { ConnectToStatusEnum.Subscribed,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SUBSCRIPTIONS_SUBSCRIBED")
                                       }
                },
                { ConnectToStatusEnum.Incomplete,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SUBSCRIPTIONS_INCOMPLETE")
                                       }
                },
                { ConnectToStatusEnum.UNRESOLVED,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SUBSCRIPTIONS_UNRESOLVED")
                                       }
                },
                { ConnectToStatusEnum.SUBSCRIPTION_ERROR,
                    new ItemFilterModel()
                                       {
                                           IsChecked = false,
                                           Key = ConverterHelper.GetUIString("FITLER_SUBSCRIPTIONS_ERROR")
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
        /// Gets or sets SubscriptionskFilters
        /// </summary>
        public Dictionary<ConnectToStatusEnum, ItemFilterModel> SubscriptionskFilters
        {
            get
            {
                return this._subscriptionskFilters;
            }

            set
            {
                this._subscriptionskFilters = value;
                this.OnPropertyChanged("SubscriptionskFilters");
            }
        }
        #endregion
    }
}
