/*
 * Declares the contract for SNMP settings: byte-array user ID and keys, community strings, manager
 * address and port, and enable flags, with validation, defaults, equality and two-way conversion
 * with an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISNMPSettings
    {
        byte[] SNMPUserId {			// Octect data type
			get; set; }
        byte[] SNMPUserAuthorizationKey {			// Octect data type
			get; set; }
        byte[] SNMPPrivacyKey {			// Octect data type
			get; set; }
        uint ID { get; set; }
        string Context { get; set; }
        string PrivateCommunity { get; set; }
        string PublicCommunity { get; set; }
        string UserName { get; set; }
        byte AuthenticationEnable { get; set; }
        byte PrivacyEnable { get; set; }
        int ManagerPort { get; set; }
        string ManagerIP { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        /// <summary>
        /// Returns success as a bool, and because payload is an out parameter it is assigned on
        /// every normal return, including a false one.
        /// </summary>
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSNMPSettings snmpsettings);
    }
}
