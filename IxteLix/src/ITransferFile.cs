/*
 * Declares a file-transfer command contract with no properties, exchanged as a whole SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ITransferFile
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CTransferFile transferfile);
    }
}
