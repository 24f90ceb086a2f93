/*
 * Offers the filter type choices for one FilterVM as description strings, together with the
 * current selection. Which enum supplies the list depends on the runtime type of the group's
 * _refChannel, and falls back to EFilterType. The list is sorted ordinally, built on first read
 * and cached. The selection maps the FilterVM's FilterType to its description and parses a chosen
 * string back. A subscription to the CFilter node re-raises the selection when the node's
 * FilterType changes, and Dispose removes it.
 */
using Common.Converters;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class FilterTypeCollection : ViewModelBase
    {
        private FilterVM filterVM;
        private CFilter _node;
        private ObservableCollection<string> _filterTypes;

        public FilterTypeCollection(FilterVM filterVM, CFilter node)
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


        public string SelectedFilterType
        {
            get
            {
                // Eight EFilterType values map to their descriptions, and any other value shows as
                // an empty string.
                switch (filterVM.FilterType)
                {
                    case EFilterType.LowShelving:
                        return EnumDescription.GetDescription(EFilterType.LowShelving);
                    case EFilterType.LowPass:
                        return EnumDescription.GetDescription(EFilterType.LowPass);
                    case EFilterType.HighPass:
                        return EnumDescription.GetDescription(EFilterType.HighPass);
                    case EFilterType.HighShelving:
                        return EnumDescription.GetDescription(EFilterType.HighShelving);
                    case EFilterType.Notch:
                        return EnumDescription.GetDescription(EFilterType.Notch);
                    case EFilterType.PEQ:
                        return EnumDescription.GetDescription(EFilterType.PEQ);
                    case EFilterType.None:
                        return EnumDescription.GetDescription(EFilterType.None);
                    case EFilterType.AllPass:
                        return EnumDescription.GetDescription(EFilterType.AllPass);
                    default:
                        return String.Empty;
                }
            }
            set
            {
                // The chosen string is always parsed as an EFilterType description, whichever enum
                // supplied the list.
                filterVM.FilterType = EnumDescription.ValueOf<EFilterType>(value);
            }
        }
        public ObservableCollection<string> FilterTypes
        {
            get
            {
                // Cached after the first read, so the list reflects the type of _refChannel at
                // that moment.
                if (_filterTypes == null)
                {
                    List<string> lst = new List<string>();

                    // The type tests run in order and the first match decides. An object that
                    // would pass several tests gets the list of the earliest one.
                    if (filterVM.GroupVM._refChannel is CBasicMicrophone)
                    {
                        foreach (EBasicMicFilterType filterType in Enum.GetValues(typeof(EBasicMicFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CMicrophone)
                    {
                        foreach (EMicFilterType filterType in Enum.GetValues(typeof(EMicFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CStandardMicrophone)
                    {
                        foreach (EMicFilterType filterType in Enum.GetValues(typeof(EMicFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CBeamFormingMicrophone)
                    {
                        foreach (EBeamformerFilterType filterType in Enum.GetValues(typeof(EBeamformerFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CCTBeamFormingMicrophone)
                    {
                        foreach (EBeamformerFilterType filterType in Enum.GetValues(typeof(EBeamformerFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CCTHBeamFormingMicrophone)
                    {
                        foreach (EBeamformerFilterType filterType in Enum.GetValues(typeof(EBeamformerFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CCT2BeamFormingMicrophone)
                    {
                        foreach (EBeamformerFilterType filterType in Enum.GetValues(typeof(EBeamformerFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is COutputGR)
                    {
                        foreach (EOutputGRFilterType filterType in Enum.GetValues(typeof(EOutputGRFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CCTSpeakerOutput || filterVM.GroupVM._refChannel is CCT2SpeakerOutput || filterVM.GroupVM._refChannel is CCTHSpeakerOutput)
                    {
                        foreach (ECTSpeakerFilterType filterType in Enum.GetValues(typeof(ECTSpeakerFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else if (filterVM.GroupVM._refChannel is CHuddleMicrophone)
                    {
                        foreach (EMicFilterType filterType in Enum.GetValues(typeof(EMicFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }
                    else
                    {
                        foreach (EFilterType filterType in Enum.GetValues(typeof(EFilterType)))
                        {
                            lst.Add(EnumDescription.GetDescription(filterType));
                        }
                    }

                    // The sort makes the order independent of enum declaration order and of
                    // culture.
                    lst.Sort(new FilterTypeComparer());

                    _filterTypes = new ObservableCollection<string>(lst);
                }
                return _filterTypes;
            }
        }

        private void _CFilterNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "FilterType":
                    RaisePropertyChanged("SelectedFilterType");
                    break;
            }
        }
    }
    public class FilterTypeComparer : IComparer<string>
    {
        /// <summary>
        /// This compares UTF-16 code units, so upper case sorts before lower case: "Z" (90) comes
        /// before "a" (97).
        /// </summary>
        public int Compare(string x, string y)
        {
            return String.CompareOrdinal(x, y);
        }
    }
}
