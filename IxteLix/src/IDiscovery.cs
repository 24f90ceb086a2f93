/*
 * Packet-level message holding one CVTable. GetPacketData returns a C1Packet.SPacket,
 * SetPacketData accepts one and returns a bool, and the shared validation, defaults and equality
 * members complete the contract.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDiscovery
    {
        #region Properties

        /**************.  Discovery Properties *****************/
        CVTable VTable { get; set; }
        #endregion
        #region Methods

        /**************.  Discovery Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CDiscovery discovery);
        #endregion
    }
}
