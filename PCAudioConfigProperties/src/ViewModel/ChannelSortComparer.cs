/*
 * Orders audio resource view models for display. Items are compared first by a resource-type rank
 * that also depends on whether the item is a group, then with groups ahead of single channels, and
 * finally by the sort type chosen at construction. That last step uses either natural name order
 * or device display order followed by connector index.
 */
using Common.Enumerations;
using Common.Helpers;
using RmrProtocol_V10;
using System.Collections.Generic;
using static Common.Utahsystem;

namespace PCAudioConfigProperties.ViewModel
{
    public class ChannelSortComparer : IComparer<AudioConfigResourceVM>
    {
        private NaturalComparer naturalComparer;
        private readonly EChannelSortBy _SortType;
        public ChannelSortComparer(EChannelSortBy sortType)
        {
            _SortType = sortType;
            naturalComparer = new NaturalComparer();
        }

        /// <summary>
        /// Example: two non-group items of equal rank named Mic 2 and Mic 10 put Mic 2 first under
        /// natural ordering. Any sort type other than Device_ConnectorIndex falls back to name
        /// order.
        /// </summary>
        public int Compare(AudioConfigResourceVM x, AudioConfigResourceVM y)
        {
            int compareResourceType = CompareResourceType(x, y);
            if (compareResourceType != 0)
            {
                return compareResourceType;
            }

            int compareGroup = CompareGroup(x.IsGroup, y.IsGroup);
            if (compareGroup != 0)
            {
                return compareGroup;
            }

            switch (_SortType)
            {
                case EChannelSortBy.Alphanumeric:
                    return naturalComparer.Compare(x.Name, y.Name);
                case EChannelSortBy.Device_ConnectorIndex:
                    return DeviceCompare(x, y);
                default:
                    return naturalComparer.Compare(x.Name, y.Name);
            }
        }

        /// <summary>
        /// Returns -1 when only a is a group, so groups sort ahead of single channels, and 0 when
        /// both are groups or neither is.
        /// </summary>
        private int CompareGroup(bool a, bool b)
        {
            if (a == b)
            {
                return 0;
            }
            return a ? -1 : 1;
        }

        private int CompareResourceType(AudioConfigResourceVM a, AudioConfigResourceVM b)
        {
            // The sign of the difference gives the order, with ranks taken from
            // ChannelGroupRoutableSortIndex for each item's routable type and group flag.
            return ResourceTypeSortIndex(a) - ResourceTypeSortIndex(b);
        }

        private int ResourceTypeSortIndex(AudioConfigResourceVM audioConfigRes)
        {
            return ChannelGroupRoutableSortIndex(audioConfigRes.RoutableType, audioConfigRes.IsGroup);
        }

        /// <summary>
        /// Ties on display order fall back to connector index. Example: (display 1, connector 3)
        /// sorts after (0, 9) and before (1, 5).
        /// </summary>
        private int DeviceCompare(AudioConfigResourceVM a, AudioConfigResourceVM b)
        {
            if (a.DeviceDisplayOrderIndex == b.DeviceDisplayOrderIndex)
            {
                return a.DeviceConnectorIndex.CompareTo(b.DeviceConnectorIndex);
            }

            return a.DeviceDisplayOrderIndex.CompareTo(b.DeviceDisplayOrderIndex);
        }
    }
}
