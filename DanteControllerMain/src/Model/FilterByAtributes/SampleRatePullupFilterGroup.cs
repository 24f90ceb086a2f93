/*
 * Holds one filter group for sample-rate pull-up: a localized title, a selection flag and four
 * checkable items keyed by PullUpEnum. The constructor creates every item unchecked with a fixed
 * percentage label. Each property setter reports its change through ModelBase.OnPropertyChanged
 * using the property's name. The items report their own IsChecked changes independently of the
 * group.
 */
namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;

    using System;
    using System.Collections.Generic;
    using DanteController.Model.Enumeration;

    /// <summary>
    /// Sample rate pull up filter group
    /// </summary>
    [System.Serializable]
    public class SampleRatePullupFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Sample rate pull up filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Sample rate pull up filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Sample rate pull up filter values
        /// </summary>
        private Dictionary<PullUpEnum, ItemFilterModel> _sampleRatePullupFilters;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SampleRatePullupFilterGroup()
            : base()
        {
            // The group title is fetched by key through ConverterHelper.GetUIString, unlike the
            // item labels.
            this._groupName = ConverterHelper.GetUIString("FITLER_SAMPLE_RATE_PULL_UP");
            this._isSelected = false;

            // Four entries are added in this order: PLUS_PERCENT_4_1667 as "+4.1667%",
            // PLUS_PERCENT_0_1 as "+0.1%", MINUS_PERCENT_0_1 as "-0.1%" and MINUS_PERCENT_4 as
            // "-4%". All start unchecked. These labels are literals and are not looked up through
            // the UI-string helper. Any PullUpEnum value not added here throws
            // KeyNotFoundException on indexer lookup.
            this._sampleRatePullupFilters = new Dictionary<PullUpEnum, ItemFilterModel>()
                                                {
                                                    {
                                                        PullUpEnum.PLUS_PERCENT_4_1667,
                                                        new ItemFilterModel()
                                                                           {
                                                                               IsChecked = false,
                                                                               Key = "+4.1667%"
                                                                           }
                                                    },
                                                    {
                                                        PullUpEnum.PLUS_PERCENT_0_1,
                                                        new ItemFilterModel()
                                                                           {
                                                                               IsChecked = false,
                                                                               Key = "+0.1%"
                                                                           }
                                                    },
                                                    {
                                                        PullUpEnum.MINUS_PERCENT_0_1,
                                                        new ItemFilterModel()
                                                                           {
                                                                               IsChecked = false,
                                                                               Key = "-0.1%"
                                                                           }
                                                    },
                                                    {
                                                        PullUpEnum.MINUS_PERCENT_4,
                                                        new ItemFilterModel()
                                                                           {
                                                                               IsChecked = false,
                                                                               Key = "-4%"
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
                // The notification fires on every assignment with no equality check.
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
                // The stored flag is announced to bindings under the name "IsSelected".
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets SampleRatePullupFilters
        /// </summary>
        public Dictionary<PullUpEnum, ItemFilterModel> SampleRatePullupFilters
        {
            get
            {
                // The live dictionary instance is returned, not a copy, so a caller that edits an
                // item edits this group's state.
                return this._sampleRatePullupFilters;
            }

            set
            {
                this._sampleRatePullupFilters = value;
                // Only replacing the dictionary raises SampleRatePullupFilters. An item's
                // IsChecked change is raised by that ItemFilterModel instead.
                this.OnPropertyChanged("SampleRatePullupFilters");
            }
        }
        #endregion
    }
}
