/*
 * Holds the latency part of an attribute filter: a title looked up once from a resource key, a
 * selection flag, and a fixed map from each offered LatencyEnum value to a checkable item with a
 * label. The constructor builds all three, and the three properties only read or replace them,
 * each setter raising a change notification under its own property name. It has the same shape as
 * the AES67, device lock, sample rate and pull-up groups, differing only in key type and labels.
 * No call order is needed beyond construction.
 */
namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Latency Filter Group
    /// </summary>
    [System.Serializable]
    public class LatencyFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Latency filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Latency filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Latency filter values
        /// </summary>
        private Dictionary<LatencyEnum, ItemFilterModel> _latencyFilters;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public LatencyFilterGroup()
            : base()
        {
            // Only the group title comes from a resource key. The item labels below are literal
            // English text.
            this._groupName = ConverterHelper.GetUIString("FITLER_LATENCY");
            // The group starts unselected.
            this._isSelected = false;

            // There are nine fixed latency choices, from 150 microseconds up to 10 milliseconds,
            // and all start unchecked. "usec" means microseconds and "msec" milliseconds. For
            // example, OneMilliSecond is 1000 usec and TenMilliSecond is 10000 usec. Because the
            // labels are literal, they do not change with the UI language. A LatencyEnum value
            // with no entry here has no item in this group. An entry added here appears in the
            // group even if nothing else changes.
            this._latencyFilters = new Dictionary<LatencyEnum, ItemFilterModel>()
                                       {
                                           {
                                               LatencyEnum.OneFiftyMicroSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "150 usec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.TwoFiftyMicroSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "250 usec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.FiveHundredMicroSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "500 usec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.OneMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "1 msec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.TwoMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "2 msec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.FourMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "4 msec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.FiveMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "5 msec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.SixMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "6 msec"
                                                                  }
                                           },
                                           {
                                               LatencyEnum.TenMilliSecond,
                                               new ItemFilterModel()
                                                                  {
                                                                      IsChecked = false,
                                                                      Key = "10 msec"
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
            // Returns whatever was last stored: the looked-up title from the constructor until the
            // setter replaces it.
            get
            {
                // No lookup happens on read, so the title stays the one fetched at construction
                // even if the UI language changes later.
                return this._groupName;
            }

            // Any string is accepted, null and empty included, and the old value is not compared,
            // so assigning the same title again still raises a notification.
            set
            {
                // The field is written before the notification, so a handler that reads GroupName
                // while handling it sees the new title.
                this._groupName = value;
                // The name is passed as plain text and nothing ties it to the property at compile
                // time, so it must match GroupName exactly.
                this.OnPropertyChanged("GroupName");
            }
        }

        /// <summary>
        /// Gets or sets IsSelected
        /// </summary>
        public bool IsSelected
        {
            // False after construction, and changed only through the setter below.
            get
            {
                // Nothing in this class derives the flag from the items, so checking items does
                // not select the group, and selecting the group does not check any item.
                return this._isSelected;
            }

            // As with GroupName, every assignment notifies, even when true is set over true.
            set
            {
                this._isSelected = value;
                // Raised after the store, under the exact property name IsSelected.
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets LatencyFilters
        /// </summary>
        public Dictionary<LatencyEnum, ItemFilterModel> LatencyFilters
        {
            // Hands out the group's own dictionary reference, not a copy.
            get
            {
                // Adding, removing or replacing an entry through the returned reference changes
                // this group directly and raises no notification on the group; only the setter
                // below announces a new collection.
                return this._latencyFilters;
            }

            // Null is accepted, after which the getter returns null; a replacement also need not
            // hold all nine keys, and nothing here restores the default items.
            set
            {
                // Replacing the dictionary raises LatencyFilters. Checking an item raises
                // IsChecked on that item only.
                this._latencyFilters = value;
                // Raised after the field is updated, so a handler reading LatencyFilters gets the
                // new dictionary rather than the old one.
                this.OnPropertyChanged("LatencyFilters");
            }
        }
        #endregion
    }
}
