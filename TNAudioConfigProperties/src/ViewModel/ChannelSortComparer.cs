using System;
using System.Collections.Generic;
using Common.Enumerations;

namespace TNAudioConfigProperties.ViewModel
{
    /// <summary>
    /// Implements System.Collections.Generic.IComparer for an AudioConfigResourceVM
    /// </summary>
    public class ChannelSortComparer : IComparer<AudioConfigResourceVM>
    {
        /// <summary>
        /// _sortType passed in to the constructor.
        /// </summary>
        private readonly EChannelSortBy _SortType;

        /// <summary>
        /// The sort type is fixed at construction, so sorting another way needs a new comparer.
        /// </summary>
        public ChannelSortComparer(EChannelSortBy sortType)
        {
            _SortType = sortType;
        }

        /// <summary>
        /// IComparer implementation.
        /// </summary>
        /// <remarks>
        /// Groups by resource type first, puts groups before regular resources, then sorts depending on the sort type:
        /// <list type="bullet">
        /// <item><term>EChannelSortBy.Alphanumeric</term><description>Sorts by Name.</description></item>
        /// <item><term>EChannelSortBy.Device_ConnectorIndex</term><description>Groups by device, then sorts by connector index.</description></item>
        /// <item><term>default</term><description>Sorts by name.</description></item>
        /// </list>
        /// </remarks>
        public int Compare(AudioConfigResourceVM x, AudioConfigResourceVM y)
        {
            //Sort by Type first.
            int result = CompareResourceType(x, y);
            // Neither argument may be null, since both are used without a check. A non-zero
            // difference in type index decides the order on its own.
            if (result != 0)
                return result;  //No point to do any more; they're different resouce types.
                
            
            //Group resources next, if any
            result = CompareGroup(x.IsGroup, y.IsGroup);
            // This is reached only when both type indexes match. Groups already get their own
            // index for most types, so this step mainly decides for group types the index table
            // does not list. Those share the regular index.
            if (result != 0)
                return result;  //No point if only one is a group.

            //Finally compare the other stuff.
            switch (_SortType)
            {
                case EChannelSortBy.Alphanumeric:
                    // String.Compare here is culture-sensitive and case-sensitive, and a null Name
                    // sorts before any other name.
                    return String.Compare(x.Name, y.Name);
                
                case EChannelSortBy.Device_ConnectorIndex:
                    return DeviceCompare(x, y);
                default:
                    // Unknown sort types fall back to the same order as byName.
                    return String.Compare(x.Name, y.Name);
            }
        }

        /// <summary>
        /// Helps sort a group of resources, so grouped items appear at the top of each list.
        /// </summary>
        private int CompareGroup(bool a, bool b)
        {
            if (a == b)
                return 0;
            // A group sorts ahead of a non-group that has the same type index.
            if (a)
                return -1;  //a before b
            return 1;
        }

        /// <summary>
        /// Helps sort resources into groups by type (CompBlock, AnalogOut, etc)
        /// </summary>
        /// <remarks>
        /// When sorting a list of AudioConfigResourceVM, it is best to group resources into categories by type, and then by name (subsort).
        /// By using a numeric "sort index", we can arrange all of the types in a desired order.
        /// </remarks>
        private int CompareResourceType(AudioConfigResourceVM a, AudioConfigResourceVM b)
        {
            // Subtraction cannot overflow because every index lies between 0 and 210. Example:
            // eAnalogIn (59) against eAnalogOut (200) gives -141, so the input sorts first.
            return ResourceTypeSortIndex(a) - ResourceTypeSortIndex(b);
        }

        /// <summary>
        /// Returns a numeric sort index based on the resource type of the passed in resource.
        /// </summary>
        private int ResourceTypeSortIndex(AudioConfigResourceVM audioConfigRes)
        {
            //Input groups get index of 000 to 099, output groups 150 to 153
            if (audioConfigRes.IsGroup)
            {
                // Group types not listed here fall through to the regular switch below. Input
                // groups (0 to 7) sort ahead of every regular resource. Output groups (150 to 153)
                // sit between regular inputs and regular outputs.
                switch (audioConfigRes.RoutableType)
                {
                    case Common.Utahsystem.RoutableType.ePhysicalTalkbackInput:
                        // The leading zeros are only layout. C# integer literals are decimal, so
                        // 007 is 7.
                        return 000;
                    case Common.Utahsystem.RoutableType.ePhysicalTalkbackOutput:
                        return 001;
                    case Common.Utahsystem.RoutableType.eDARComponent:
                        return 002;
                    case Common.Utahsystem.RoutableType.eBasicMicrophoneComponent:
                        return 003;
                    case Common.Utahsystem.RoutableType.eDialogMicrophoneComponent:
                        return 004;
                    case Common.Utahsystem.RoutableType.eBeamformingMicrophoneComponent:
                        return 005;
                    case Common.Utahsystem.RoutableType.eOutputGR:
                        return 006;
                    case Common.Utahsystem.RoutableType.eCommBlock:
                        return 007;

                    case Common.Utahsystem.RoutableType.eAnalogOut:
                        return 150;
                    case Common.Utahsystem.RoutableType.ePhysicalTalkbackOut:
                        return 151;
                    case Common.Utahsystem.RoutableType.eDARComponentOut:
                        return 152;
                    case Common.Utahsystem.RoutableType.eSpeaker:
                        return 153;
                }
            }

            //All regular inputs are 050 to 199
            switch (audioConfigRes.RoutableType)
            {   
                case Common.Utahsystem.RoutableType.ePhysicalTalkbackInput:
                    return 050;
                case Common.Utahsystem.RoutableType.ePhysicalTalkbackOutput:
                    return 051;
                case Common.Utahsystem.RoutableType.eDARComponent:
                    return 052;
                case Common.Utahsystem.RoutableType.eBasicMicrophoneComponent:
                    return 053;
                case Common.Utahsystem.RoutableType.eDialogMicrophoneComponent:
                    return 054;
                case Common.Utahsystem.RoutableType.eBeamformingMicrophoneComponent:
                    return 055;
                case Common.Utahsystem.RoutableType.eOutputGR:
                    return 056;
                case Common.Utahsystem.RoutableType.eCommBlock:
                    return 057;
                case Common.Utahsystem.RoutableType.eProcBlock:
                    return 058;
                case Common.Utahsystem.RoutableType.eAnalogIn:
                    return 059;
                case Common.Utahsystem.RoutableType.eAES3In:
                    return 060;
                case Common.Utahsystem.RoutableType.eEmbedderIn:
                    return 061;
                case Common.Utahsystem.RoutableType.eFader:
                    return 062;
                case Common.Utahsystem.RoutableType.eDialNormInput:
                    return 063;
                case Common.Utahsystem.RoutableType.eMic:
                    return 064;

                case Common.Utahsystem.RoutableType.eCommBlockIn:
                    return 100;
                case Common.Utahsystem.RoutableType.ePhysicalTalkbackIn:
                    return 101;

                //All regular outputs are 200 to 299
                case Common.Utahsystem.RoutableType.eAnalogOut:
                    return 200;
                case Common.Utahsystem.RoutableType.ePhysicalTalkbackOut:
                    return 201;
                case Common.Utahsystem.RoutableType.eDARComponentOut:
                    return 202;
                case Common.Utahsystem.RoutableType.eSpeaker:
                    return 203;
                case Common.Utahsystem.RoutableType.eAES3Out:
                    return 204;
                case Common.Utahsystem.RoutableType.eEmbedderOut:
                    return 205;
                case Common.Utahsystem.RoutableType.eCommBlockOut:
                    return 206;
                case Common.Utahsystem.RoutableType.eDialNorm:
                    return 207;
                case Common.Utahsystem.RoutableType.eDialNormDetector:
                    return 208;
                case Common.Utahsystem.RoutableType.eDialNormExporter:
                    return 209;
                case Common.Utahsystem.RoutableType.ePhysicalConsole:
                    return 210;



                // Unlisted types get 150, the same index as an eAnalogOut group. They land after
                // regular inputs and before regular outputs, and on that tie CompareGroup puts the
                // group first.
                default:
                    return 150;
            }
        }

        /// <summary>
        /// Sort function for sorting by device.
        /// </summary>
        /// <remarks>
        /// Sorts by device display order, then by connector index within a device.
        /// </remarks>
        private int DeviceCompare(AudioConfigResourceVM a, AudioConfigResourceVM b)
        {
            // Connector index orders resources only within one device. Equal display order and
            // connector indexes give 0, so the caller's sort decides their relative order.
            if (a.DeviceDisplayOrderIndex == b.DeviceDisplayOrderIndex)
                return a.DeviceConnectorIndex.CompareTo(b.DeviceConnectorIndex);

            return a.DeviceDisplayOrderIndex.CompareTo(b.DeviceDisplayOrderIndex);
        }
    }
}
