/*
 * Offers the filter slope choices of one FilterVM as description strings for a list and its
 * selection. FilterSlopes builds a fresh list on every read and leaves out the 18 dB slope while
 * the filter type is LowPass. SelectedFilterSlope converts between the FilterVM's slope and its
 * description. RefreshFilterSlopes raises both names so bound controls re-read the list and the
 * selection.
 */
using Common.Converters;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using System;
using System.Collections.ObjectModel;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class FilterSlopeCollection : ViewModelBase
    {
        private FilterVM filterVM;
        private CFilter _node;
        private ObservableCollection<string> _filterSlopes;

        public FilterSlopeCollection(FilterVM filterVM, CFilter node)
        {
            this.filterVM = filterVM;
            _node = node;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        public string SelectedFilterSlope
        {
            get
            {
                // Only the three named slopes have a description, and any other value shows as an
                // empty string.
                switch (filterVM.FilterSlope)
                {
                    case ENode_Slope.dB12:
                        return EnumDescription.GetDescription(ENode_Slope.dB12);
                    case ENode_Slope.dB18:
                        return EnumDescription.GetDescription(ENode_Slope.dB18);
                    case ENode_Slope.dB24:
                        return EnumDescription.GetDescription(ENode_Slope.dB24);
                    default:
                        return String.Empty;
                }
            }
            set
            {
                // A null selection, as a list may send while its items are replaced, leaves the
                // slope unchanged.
                if (value != null)
                {
                    filterVM.FilterSlope = EnumDescription.ValueOf<ENode_Slope>(value);
                }
            }
        }
        public ObservableCollection<string> FilterSlopes
        {
            get
            {
                // No caching: a new collection is made on each read, so a refresh picks up a
                // changed filter type.
                _filterSlopes = new ObservableCollection<string>();
                foreach (ENode_Slope filterType in Enum.GetValues(typeof(ENode_Slope)))
                {
                    if (filterType == ENode_Slope.dB18 && filterVM.FilterType == EFilterType.LowPass)
                        continue; // Low Pass Slope 18 dB/Oct not supported
                    _filterSlopes.Add(EnumDescription.GetDescription(filterType));
                }
                return _filterSlopes;
            }
        }

        public void RefreshFilterSlopes()
        {
            RaisePropertyChanged("FilterSlopes");
            RaisePropertyChanged("SelectedFilterSlope");
        }
    }
}
