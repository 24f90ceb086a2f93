/*
 * Holds one filter group for sample rate: a localized title, a selection flag and six checkable
 * items keyed by SampleRateEnum, covering 44.1k through 192k. The constructor creates every item
 * unchecked with a short fixed label. The group exposes the items through SampleRateFilters. Each
 * setter notifies through ModelBase.OnPropertyChanged, and each item raises its own IsChecked
 * change. None of the group's code reads the checked state, so acting on the ticks is left to the
 * code that holds the group.
 */
namespace DanteControllerMain.Model.FilterByAtributes
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;

    using System.Collections.Generic;

    /// <summary>
    /// Sample rate filter group
    /// </summary>
    [System.Serializable]
    public class SampleRateFilterGroup : ModelBase
    {
        #region private members
        /// <summary>
        /// Sample rate filter name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Sample rate filter selection status
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Sample rate filter values
        /// </summary>
        private Dictionary<SampleRateEnum, ItemFilterModel> _simpleRateFilters;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SampleRateFilterGroup()
            : base()
        {
            // Only the group title goes through ConverterHelper.GetUIString. The item labels below
            // are plain literals.
            this._groupName = ConverterHelper.GetUIString("FITLER_SAMPLE_RATE");
            // A new group starts unselected.
            this._isSelected = false;

            // Six entries are created, one per listed rate, and all are unchecked. Each Key is a
            // fixed abbreviated label, so SAMPLERATE_44100 shows as "44.1k" and SAMPLERATE_192000
            // as "192k". Because these labels are literals, they do not pass through the UI-string
            // lookup used for the title. Reading the indexer with a SampleRateEnum value not added
            // here throws KeyNotFoundException.
            this._simpleRateFilters = new Dictionary<SampleRateEnum, ItemFilterModel>()
                                      {
                                          {
                                              SampleRateEnum.SAMPLERATE_44100,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "44.1k"
                                                                 }
                                          },
                                          {
                                              SampleRateEnum.SAMPLERATE_48000,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "48k"
                                                                 }
                                          },
                                          {
                                              SampleRateEnum.SAMPLERATE_88200,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "88.2k"
                                                                 }
                                          },
                                          {
                                              SampleRateEnum.SAMPLERATE_96000,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "96k"
                                                                 }
                                          },
                                          {
                                              SampleRateEnum.SAMPLERATE_176400,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "176.4k"
                                                                 }
                                          },
                                          {
                                              SampleRateEnum.SAMPLERATE_192000,
                                              new ItemFilterModel()
                                                                 {
                                                                     IsChecked = false,
                                                                     Key = "192k"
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
                // The setter notifies on every assignment, including one that writes the current
                // value again.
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
                // IsSelected is stored and announced here. The group's own code never reads it
                // back.
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets SampleRateFilters
        /// </summary>
        public Dictionary<SampleRateEnum, ItemFilterModel> SampleRateFilters
        {
            get
            {
                // The backing field _simpleRateFilters is returned as SampleRateFilters. Callers
                // receive the same dictionary instance, so changes made through the returned
                // reference act on this group's items directly.
                return this._simpleRateFilters;
            }

            set
            {
                this._simpleRateFilters = value;
                // The notification uses the property name "SampleRateFilters", not the field name,
                // which is what bindings need. It is raised only when the dictionary is replaced,
                // not when an item inside it is ticked.
                this.OnPropertyChanged("SampleRateFilters");
            }
        }
        #endregion
    }
}
