/*
 * Holds three static lookup tables keyed by routable type, with extension methods that query them.
 * Suffixes gives the name suffixes for each type. ComboTypes pairs every receiver-like type with
 * its transmitter-like partner in both directions. TripleTypes repeats two of those pairs.
 * IsComboType and IsTripleType only test whether a key is present, while GetSuffixes indexes
 * Suffixes directly. The fields are readonly, but the dictionaries themselves stay mutable and are
 * shared by every caller.
 */
using RmrProtocol_V10;
using System.Collections.Generic;

namespace Common.Extensions
{
    public static class ERoutableTypeExtensions
    {
        /// <summary>
        /// Each type has one or two suffixes; two-suffix types carry both an _L and an _R variant,
        /// e.g. eTS80LVSSFibreReceiver gives "_L_Rx" and "_R_Rx". The pairs are not always
        /// symmetric: eAES67QuadNetworkReceiver and e84NQuadInputCR have two suffixes, but their
        /// partners have one. The keys here are the same 14 types as in ComboTypes.
        /// </summary>
        public static readonly Dictionary<ERoutableType, IReadOnlyList<string>> Suffixes = new Dictionary<ERoutableType, IReadOnlyList<string>>
                                                                                            {
                                                                                                {ERoutableType.eTS80LVSSFibreReceiver,  new List<string>{"_L_Rx", "_R_Rx"}},
                                                                                                {ERoutableType.eTS80LVSSFibreTransmitter,  new List<string>{"_L_Tx", "_R_Tx"}},
                                                                                                {ERoutableType.eUltraLVSSFibreReceiver, new List<string>{"_Rx"}},
                                                                                                {ERoutableType.eUltraLVSSFibreTransmitter, new List<string>{"_Tx"}},
                                                                                                {ERoutableType.e80LVSSFibreTransmitter, new List<string>{"_Tx"}},
                                                                                                {ERoutableType.e80LVSSFibreReceiver, new List<string>{"_Rx"}},
                                                                                                {ERoutableType.e84NQuadFibreReceiver, new List<string>{"_Rx"}},
                                                                                                {ERoutableType.e84NQuadFibreTransmitter, new List<string>{"_Tx"}},
                                                                                                {ERoutableType.e84NQuadTS80LVSSReceiver, new List<string>{"_L_Rx", "_R_Rx"}},
                                                                                                {ERoutableType.e84NQuadTS80LVSSTransmitter, new List<string>{"_L_Tx", "_R_Tx"}},
                                                                                                {ERoutableType.eAES67QuadNetworkReceiver, new List<string>{"_L_Rx", "_R_Rx"}},
                                                                                                {ERoutableType.eAES67QuadNetworkTransmitter, new List<string>{"_Tx"}},
                                                                                                {ERoutableType.e84NQuadInputCR,  new List<string>{"_L_Rx", "_R_Rx"}},
                                                                                                {ERoutableType.e84NQuadOutputCR, new List<string>{"_Tx"}}
                                                                                            };

        /// <summary>
        /// Seven pairs, each entered in both directions, so looking up a type's partner and then
        /// that partner's partner returns the original type. A new pair needs both entries, and a
        /// matching entry in Suffixes, or GetSuffixes will throw for it.
        /// </summary>
        public static readonly Dictionary<ERoutableType, ERoutableType> ComboTypes = new Dictionary<ERoutableType, ERoutableType>
                                                                                            {
                                                                                                {ERoutableType.eTS80LVSSFibreTransmitter, ERoutableType.eTS80LVSSFibreReceiver},
                                                                                                {ERoutableType.eTS80LVSSFibreReceiver, ERoutableType.eTS80LVSSFibreTransmitter},
                                                                                                {ERoutableType.eUltraLVSSFibreReceiver, ERoutableType.eUltraLVSSFibreTransmitter},
                                                                                                {ERoutableType.eUltraLVSSFibreTransmitter, ERoutableType.eUltraLVSSFibreReceiver},
                                                                                                {ERoutableType.e80LVSSFibreTransmitter, ERoutableType.e80LVSSFibreReceiver},
                                                                                                {ERoutableType.e80LVSSFibreReceiver, ERoutableType.e80LVSSFibreTransmitter},
                                                                                                {ERoutableType.e84NQuadFibreReceiver, ERoutableType.e84NQuadFibreTransmitter},
                                                                                                {ERoutableType.e84NQuadFibreTransmitter, ERoutableType.e84NQuadFibreReceiver},
                                                                                                {ERoutableType.e84NQuadTS80LVSSTransmitter, ERoutableType.e84NQuadTS80LVSSReceiver},
                                                                                                {ERoutableType.e84NQuadTS80LVSSReceiver, ERoutableType.e84NQuadTS80LVSSTransmitter},
                                                                                                {ERoutableType.eAES67QuadNetworkReceiver, ERoutableType.eAES67QuadNetworkTransmitter},
                                                                                                {ERoutableType.eAES67QuadNetworkTransmitter, ERoutableType.eAES67QuadNetworkReceiver},
                                                                                                {ERoutableType.e84NQuadInputCR, ERoutableType.e84NQuadOutputCR},
                                                                                                {ERoutableType.e84NQuadOutputCR, ERoutableType.e84NQuadInputCR}
                                                                                            };

        /// <summary>
        /// Two of the seven ComboTypes pairs, again entered in both directions. Every key here is
        /// also a ComboTypes key, so IsTripleType true implies IsComboType true.
        /// </summary>
        public static readonly Dictionary<ERoutableType, ERoutableType> TripleTypes = new Dictionary<ERoutableType, ERoutableType>
                                                                                            {
                                                                                                {ERoutableType.eAES67QuadNetworkReceiver, ERoutableType.eAES67QuadNetworkTransmitter},
                                                                                                {ERoutableType.eAES67QuadNetworkTransmitter, ERoutableType.eAES67QuadNetworkReceiver},
                                                                                                {ERoutableType.e84NQuadInputCR, ERoutableType.e84NQuadOutputCR},
                                                                                                {ERoutableType.e84NQuadOutputCR, ERoutableType.e84NQuadInputCR}
                                                                                            };

        /// <summary>
        /// Returns true for exactly the 14 keys of ComboTypes; the partner itself is read from the
        /// dictionary, not returned here.
        /// </summary>
        public static bool IsComboType(this ERoutableType eRoutableType)
        {
            return ERoutableTypeExtensions.ComboTypes.ContainsKey(eRoutableType);
        }

        public static bool IsTripleType(this ERoutableType eRoutableType)
        {
            return ERoutableTypeExtensions.TripleTypes.ContainsKey(eRoutableType);
        }

        /// <summary>
        /// Uses the indexer, so a type missing from Suffixes throws KeyNotFoundException. Because
        /// the key sets match, a type for which IsComboType is true always has suffixes.
        /// </summary>
        public static IReadOnlyList<string> GetSuffixes(this ERoutableType eRoutableType)
        {
            return ERoutableTypeExtensions.Suffixes[eRoutableType];
        }
    }
}
