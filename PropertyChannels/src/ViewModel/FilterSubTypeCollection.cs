/*
 * Offers the low-pass and high-pass subtype choices of one FilterVM as description strings. The
 * list is built once from every EHighOrLowPassType value and then cached. The selection maps the
 * FilterVM's subtype to its description and parses a chosen description back. The constructor
 * subscribes to the CFilter node so that a change of its FilterType re-raises the selection, and
 * Dispose removes that subscription.
 */
using Common.Converters;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class FilterSubTypeCollection : ViewModelBase
    {
        private FilterVM filterVM;
        private CFilter _node;
        private ObservableCollection<string> _filterSubTypes;

        public FilterSubTypeCollection(FilterVM filterVM, CFilter node)
        {
            this.filterVM = filterVM;

            _node = node;
            _node.PropertyChanged += _CFilterNode_PropertyChanged;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _node.PropertyChanged -= _CFilterNode_PropertyChanged;
        }


        public string SelectedFilterSubType
        {
            get
            {
                // Only LowPass and HighPass have a description here, and any other subtype shows
                // as an empty string.
                switch (filterVM.FilterSubType)
                {
                    case EHighOrLowPassType.LowPass:
                        return EnumDescription.GetDescription(EHighOrLowPassType.LowPass);
                    case EHighOrLowPassType.HighPass:
                        return EnumDescription.GetDescription(EHighOrLowPassType.HighPass);
                    default:
                        return String.Empty;
                }
            }
            set
            {
                // The string is parsed as an EHighOrLowPassType description, so it must be one of
                // the entries in FilterSubTypes.
                filterVM.FilterSubType = EnumDescription.ValueOf<EHighOrLowPassType>(value);
            }
        }
        public ObservableCollection<string> FilterSubTypes
        {
            get
            {
                // Built on first read only, because the set of enum values does not change.
                if (_filterSubTypes == null)
                {
                    _filterSubTypes = new ObservableCollection<string>();

                    foreach (EHighOrLowPassType filterType in Enum.GetValues(typeof(EHighOrLowPassType)))
                    {
                        _filterSubTypes.Add(EnumDescription.GetDescription(filterType));
                    }
                }
                return _filterSubTypes;
            }
        }

        private void _CFilterNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "FilterType":
                    // A new filter type can change the subtype the FilterVM reports, so bindings
                    // re-read the selection.
                    RaisePropertyChanged("SelectedFilterSubType");
                    break;
            }
        }
    }
}
