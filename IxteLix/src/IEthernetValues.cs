/*
 * Network settings: IP address, subnet mask, gateway, domain name and two DNS server addresses,
 * all as strings, plus bool switches for DHCP and DNS, an ID and a location. The settings move
 * through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IEthernetValues
    {
        #region Properties

        /**************.  EthernetValues Properties *****************/
        string IPAddress { get; set; }
        uint ID { get; set; }
        string DomainName { get; set; }
        string DNSAddress1 { get; set; }
        string DNSAddress2 { get; set; }
        string Gateway { get; set; }
        string SubnetMask { get; set; }
        /// <summary>
        /// The address fields are strings, so any format checks belong to IsValid or the
        /// implementing class rather than to the types.
        /// </summary>
        bool DHCPEnable { get; set; }
        bool DNSEnable { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  EthernetValues Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CEthernetValues ethernetvalues);
        #endregion
    }
}
