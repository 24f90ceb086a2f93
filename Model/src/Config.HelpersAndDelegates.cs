/*
 * Partial Config code with list-comparison helpers, lookups over the channel map _propertyObjs, a
 * finalizer that detaches a handler, and the enums and delegate signatures used for Config's
 * change notifications. The lookup helpers are lazy LINQ or iterator sequences, so they read
 * _propertyObjs and the TruthConfig list when enumerated, not when called.
 */
using Common;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using static Common.Utahsystem;
using DebugUtils;
using ViewModelSupport;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    public abstract partial class Config : ModelNotifyChanged
    {
        public static readonly decimal NO_ATTENUATION = 100000.0M;
        /// <summary>
        /// Compares position by position with Equals, so [1,2] and [2,1] are not equal; a null
        /// element in collection1 throws when Equals is called on it.
        /// </summary>
        private bool OrderEqual<T>(IList<T> collection1, IList<T> collection2)
        {
            if (collection1.Count != collection2.Count)
            {
                return false;
            }
            for (int i = 0; i < collection1.Count; ++i)
            {
                if (!collection1[i].Equals(collection2[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Compares as multisets: counts from collection1 are used up by collection2, so [1,1,2]
        /// against [1,2,2] gives counts {1:2, 2:1}, then 1 drops to 1, 2 drops to 0 and is removed,
        /// and the second 2 is missing, so the result is false.
        /// </summary>
        private bool UnorderEqual<T>(IList<T> collection1, IList<T> collection2)
        {
            if (collection1.Count != collection2.Count)
            {
                return false;
            }
            // Dictionary keys cannot be null, so a null element makes this throw
            // ArgumentNullException instead of returning.
            Dictionary<T, int> collection1Dictionary = new Dictionary<T, int>();
            foreach (var item in collection1)
            {
                if (collection1Dictionary.ContainsKey(item))
                    collection1Dictionary[item]++;
                else
                    collection1Dictionary[item] = 1;
            }

            // Because the lengths already match, consuming every item here without a miss means
            // both lists hold the same items with the same counts.
            foreach (var item in collection2)
            {
                if (collection1Dictionary.ContainsKey(item))
                {
                    collection1Dictionary[item] -= 1;

                    if (collection1Dictionary[item] == 0)
                        collection1Dictionary.Remove(item);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        #region GatingGroup Members

        #region Event Register
        ~Config()
        {
            // Removal matches by delegate equality (same target and method), so a newly built
            // delegate detaches the handler added earlier.
            this.GatingGroupMemberMicChanged -= new GatingGroupMemberMicChangedDelegate(Config_GatingGroupMemberMicChanged);
        }

        #endregion

        #endregion

        #region Microphone helpers

        /// <summary>
        /// Returns the output or input channel list of a given MixerBlockProps object.
        /// </summary>
        private List<uint> GetMemberList(MixerBlockProps mxbProp, bool isOutput)
        {
            List<uint> memberList = null;
            if (isOutput)
            {
                memberList = mxbProp.OutputChannels;
            }
            else
            {
                memberList = mxbProp.InputChannels;
            }
            return memberList;
        }
        #endregion

        #region Get TruthConfigObjs

        /// <summary>
        /// Yields TruthConfigs for every _propertyObjs entry keyed by micId: first those matching
        /// the LocationID of any zone the channel carries, then those matching the channel's own
        /// LocationID. A TruthConfig can appear twice if a zone and the channel share a LocationID.
        /// </summary>
        private IEnumerable<TruthConfig> FindAssociatedTruthConfigObj(uint micId)
        {
            var micChannel = _propertyObjs.Where(x => x.Key == micId).Select(x => x.Value);
            foreach (var channel in micChannel)
            {
                // Channels without zones skip the zone pass but still get the LocationID match
                // below.
                IHaveWBFZones hasBFZones = channel as IHaveWBFZones;
                if (hasBFZones != null)
                {
                    foreach (RmrProtocol_V10.CBFZone zone in hasBFZones.BFZone)
                    {
                        foreach (var tc in GetAllTruthConfigObj().Where(x => x.ControllerLocationID == zone.LocationID))
                        {
                            yield return tc;
                        }
                    }
                }
                foreach (var tc in GetAllTruthConfigObj().Where(x => x.ControllerLocationID == channel.LocationID))
                {
                    yield return tc;
                }
            }
        }
        #endregion

        #region Iterate Through all Corresponding Micophone Ids for Configurable Microphone Channels
        /// <summary>
        /// A non-microphone channel maps to itself alone. A microphone channel maps to the other
        /// microphone channels with the same ChannelSourceID; the channel itself is left out by ID.
        /// For example, channels 5 and 9 with source 3 give 9 when called for 5.
        /// </summary>
        private IEnumerable<IWPropertyChannel> GetAssociatedMicChannel(IWPropertyChannel channel)
        {
            if ((ERoutableType)channel.RoutableType != ERoutableType.MicrophoneInput && (ERoutableType)channel.RoutableType != ERoutableType.MicrophoneInputMetaChannel)
            {
                return Enumerable.Repeat(channel, 1);
            }

            // The cast assumes every microphone channel implements IHaveWChannelSourceID; a
            // channel that does not throws InvalidCastException.
            uint channelSourceID = ((IHaveWChannelSourceID)channel).ChannelSourceID;
            uint excludeID = channel.ID;

            // Deferred: the filter runs on enumeration, so changes to _propertyObjs made before
            // then are included.
            return _propertyObjs
                .Where(WPropertyChannel => ((ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.MicrophoneInput || (ERoutableType)WPropertyChannel.Value.RoutableType == ERoutableType.MicrophoneInputMetaChannel)
                    && ((IHaveWChannelSourceID)WPropertyChannel.Value).ChannelSourceID == channelSourceID && WPropertyChannel.Value.ID != excludeID)
                .Select(WPropertyChannel => WPropertyChannel.Value);
        }
        #endregion

        public enum ComponentType
        {
            Microphone = 0,
            LogicalComponent = 1,
            DeviceResource = 2,
        };
        /// <summary>
        /// Members carry explicit numbers that are not in declaration order;
        /// MultipleCrosspointsChangesDone is 4, so an integer cast must use these exact values.
        /// </summary>
        public enum CrosspointChangeType
        {
            Add = 0,
            Delete = 1,
            Update = 2,
            DeleteAll = 3,
            // GRModelWrappers: a crosspoint unmuted, which the GR wrappers send as connected
            RestoreFromMute = 6200,
            // TNModelWrappers: the end of a batch of changes, which carries no crosspoint
            MultipleCrosspointsChangesDone = 4,
            // HDLModelWrappers: a crosspoint's mute change, which the macro recorder records
            eMute = 7720,
        };

        #region Delegates

        /// <summary>
        /// Describes one crosspoint by group, ID and routable type of each end, plus attenuation,
        /// type and mute state.
        /// </summary>
        public delegate void MultipleCrosspointsChangedDelegate(CrosspointChangeType crosspointChangeType, uint inputGroupID, uint InputID, ERoutableType inputRoutableType, uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, CrosspointType crosspointType, bool isMuted);
        public delegate void CrosspointChangedFromStackDelegate(CrosspointChangeType crosspointChangeType, Crosspoint cp);
        public delegate void CrosspointChangeDelegate(CrosspointChangeType crosspointChangeType, Crosspoint cp);
        public delegate void TruthConfigChangedDelegate(bool isAdd, TruthConfig truthConfig);
        public delegate void GatingGroupMemberMicChangedDelegate(uint gatingGroupID, uint memberID, bool isAdd);
        public delegate void ConfigureAsLineInputChangedDelegate(uint channelID, bool configureAsLineInput);
        public delegate void OutRefMicrophoneRefChangedDelegate(Config sender, OutputReferenceProps outputReference, uint logicalCompMicID, bool isAdd);
        public delegate void OutputRefCrosspointChangedDelegate(Config sender, OutputReferenceCrosspointChangedEventArg outputRefCrosspoint);
        public delegate void MixerBlockMemberChangedEventDelegate(Config sender, MixerBlockMemberChangedEventArg e);

        #endregion
    }
}
