/*
 * Declares TLS material for SIP: private and local certificates, an array of CA certificates and a
 * zipped byte blob, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipTLS
    {
        string SipPrivateCert { get; set; }
        string SipLocalCert { get; set; }
        string[] SipCACerts { get; set; }
        /// <summary>
        /// NumCACerts and ZippedCertsLength are stored apart from the arrays they count, so nothing
        /// here keeps them in step with those arrays.
        /// </summary>
        byte NumCACerts { get; set; }
        uint ID { get; set; }
        uint ZippedCertsLength { get; set; }
        byte[] ZippedCerts { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipTLS voiptls);
    }
}
