/*
 * Orders audio configuration resources for display in three stages. First comes a numeric rank
 * derived from the routable type and group membership, then groups before non-groups, then either
 * the name or the device display order and connector index, as chosen in the constructor. The rank
 * table places grouped huddle endpoints first (0–4) and ungrouped ones next (50–54). It pushes
 * output, processing block, USB and Bluetooth types toward the end, so a sort with this comparer
 * clusters items by kind before the chosen key applies.
 */
using Common.Enumerations;
using static Common.Utahsystem;
using System;
using System.Collections.Generic;

namespace HDLAudioConfigProperties.ViewModel
{
    public class ChannelSortComparer : IComparer<AudioConfigResourceVM>
    {
        /// <summary>
        /// Chooses the final tie-breaker. Any value other than the two handled ones falls back to
        /// name order.
        /// </summary>
        private EChannelSortBy _SortType;

        public ChannelSortComparer(EChannelSortBy sortType)
        {
            _SortType = sortType;
        }

        #region IComparer Implementation
/// <summary>
/// Custom compare method
/// </summary>
/// <param name="x"></param>
/// <param name="y"></param>
/// <returns>An integer which indicates whether the first argument is less than, 
/// equal to, or greater than the second. 
/// The value will be a negative integer, zero, or a positive integer to indicate "less than", "equals to" or "greater than" respectively.</returns>
        public Int32 Compare(AudioConfigResourceVM x, AudioConfigResourceVM y)
        {
            //sort by resource type, group , then either name or device
            Int32 result = CompareResourceType(x, y);
            // A non-zero rank difference settles the order outright, and the later steps only
            // break ties.
            if(result != 0)
            {
                return result;
            }

            result = CompareGroup(x.IsGroup,y.IsGroup);
            if(result != 0)
            {
                return result;
            }

            switch(_SortType)
            {
                case EChannelSortBy.Alphanumeric:
                    // String.Compare is culture-sensitive and places a null name before any
                    // non-null one.
                    return String.Compare(x.Name, y.Name);
                case EChannelSortBy.Device_ConnectorIndex:
                    return DeviceCompare(x, y);
                default:
                    return String.Compare(x.Name, y.Name);
            }
        }

        /// <summary>
        /// Returns -1 when only a is a group, so groups sort ahead of non-groups of equal rank, and
        /// 0 when both flags agree.
        /// </summary>
        private Int32 CompareGroup(Boolean a,Boolean b)
        {
            if (a == b)
                return 0;
            else
            {
                if (a) return -1;
                else return 1;
            }
        }

        private Int32 CompareResourceType(AudioConfigResourceVM a, AudioConfigResourceVM b)
        {
            // Ranks lie between 0 and 204, so the subtraction can't overflow. For example, grouped
            // HuddleMicrophone (0) against ungrouped HuddleMicrophone (50) gives -50, which puts
            // the group first.
            return ResourceTypeSortIndex(a) - ResourceTypeSortIndex(b);
        }

        private Int32 ResourceTypeSortIndex(AudioConfigResourceVM audioConfigRes)
        {
            if (audioConfigRes.IsGroup)
            {
                // A grouped item whose type isn't listed here, such as USBTransmit, leaves this
                // switch and is ranked by the ungrouped table below (100).
                switch (audioConfigRes.RoutableType)
                {
                    case RoutableType.HuddleMicrophone:
                        return 0;
                    case RoutableType.HuddleSpeakerOutput:
                        return 1;
                    case RoutableType.HuddleLineInput:
                        return 2;
                    case RoutableType.HuddleAuxTransmit:
                        return 3;
                    case RoutableType.HuddleAuxReceive:
                        return 4;

                    case RoutableType.HuddleOutput:
                        return 150;
                    case RoutableType.HuddleProcBlock:
                        return 151;
                    case RoutableType.USBReceive:
                        return 152;
                    case RoutableType.BluetoothReceive:
                        return 153;
                    case RoutableType.BluetoothTransmit:
                        return 154;
                }
            }
            switch (audioConfigRes.RoutableType)
            {
                case RoutableType.HuddleMicrophone:
                   return 50;
                case RoutableType.HuddleSpeakerOutput:
                    return 51;
                case RoutableType.HuddleLineInput:
                   return  52;
                case RoutableType.HuddleAuxTransmit:
                    return 53;
                case RoutableType.HuddleAuxReceive:
                    return 54;
                case RoutableType.USBTransmit:
                    return 100;
                case RoutableType.HuddleOutput:
                    return 200;
                case RoutableType.HuddleProcBlock:
                    return 201;
                case RoutableType.USBReceive:
                    return 202;
                case RoutableType.BluetoothReceive:
                    return 203;
                case RoutableType.BluetoothTransmit:
                    return 204;
                // Unlisted types rank 150, the same as a grouped HuddleOutput. An ungrouped
                // unlisted type therefore ties with a grouped HuddleOutput, and CompareGroup then
                // places the HuddleOutput first.
                default:
                    return 150;
            }
        }

        //sort by device order then connector order.
        private Int32 DeviceCompare(AudioConfigResourceVM a,AudioConfigResourceVM b)
        {
            // Example: items with (display order, connector) of (2,5) and (2,3) share display
            // order 2, so connector 3 comes first. An item with (1,9) precedes both, because
            // display order decides before the connector.
            if(a.DeviceDisplayOrderIndex == b.DeviceDisplayOrderIndex)
            {
                return a.DeviceConnectorIndex.CompareTo(b.DeviceConnectorIndex);
            }
            else
            {
                return a.DeviceDisplayOrderIndex.CompareTo(b.DeviceDisplayOrderIndex);
            }
        }
        #endregion IComparer Implementation
    }
}
