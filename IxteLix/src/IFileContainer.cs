/*
 * Packet-level container that pairs a CVersion with a CKernel and converts as a whole to and from
 * a C1Packet.SPacket. The shared validation, defaults, equality and SetValues members complete the
 * contract.
 */
using System;
using IxteLix;


namespace IxteLix
{
    public interface IFileContainer
    {
        #region Properties

        /**************.  FileContainer Properties *****************/
        CVersion Version { get; set; }
        CKernel Kernel { get; set; }
        #endregion
        #region Methods

        /**************.  FileContainer Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CFileContainer filecontainer);
        #endregion
    }
}
