/*
 * Pairs a numeric source ID with a display name and orders such pairs so that entries with ID 0
 * come before all others, while the remaining entries are ordered by name.
 */
using System.Collections.Generic;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    #region Infrastructure

    public class ChannelSource
    {
        public ChannelSource(uint channelSourceID, string name)
        {
            ChannelSourceID = channelSourceID;
            ChannelName = name;
        }

        public uint ChannelSourceID { get; private set; }
        public string ChannelName { get; private set; }
    }
     /// <summary>
    /// Returns lists sorted by type. None first, then the rest sorted alphabetically
    /// </summary>
    public class ChannelSourceComparer : IComparer<ChannelSource>
    {
        /// <summary>
        /// When either ID is 0, names are ignored: two zero IDs compare equal, x=0 and y=7 gives
        /// -1, and x=7 and y=0 gives 1.
        /// </summary>
        public int Compare(ChannelSource x, ChannelSource y)
        {
            if (x.ChannelSourceID == 0u ||
                y.ChannelSourceID == 0u)
            {
                if (x.ChannelSourceID == y.ChannelSourceID)
                {
                    return 0;
                }
                return x.ChannelSourceID == 0u ? -1 : 1;
            }

            // Both IDs are nonzero here, so only the names decide. string.Compare uses the current
            // culture, so the order of names can vary between cultures.
            return string.Compare(x.ChannelName, y.ChannelName);
        }
    }

    #endregion Infrastructure
}
