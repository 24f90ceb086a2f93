/*
 * Packet-level command that, like IClearFilter, carries only a CLocationID and is built from or
 * turned into a whole C1Packet.SPacket rather than a payload. SetValues takes a
 * CCrossoverFilterCmd.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICrossoverFilterCmd
    {
        #region Properties

        /**************.  CrossoverFilterCmd Properties *****************/
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  CrossoverFilterCmd Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CCrossoverFilterCmd crossoverfiltercmd);
        #endregion
    }
}
