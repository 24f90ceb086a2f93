using System;

namespace RmrProtocol_V10
{

    // SINGLE OPERAND INTERFACE
    //
    // This enables the OperandGroup to be received within the base target device
    //
    public interface ISingleOperandGroupCommand : IRCommand
    {

        /// <summary>
        /// Extends IRCommand, so implementers also provide XML serialization and GetPacketData.
        /// </summary>
        UInt32 GroupID { get; set; }

        UInt32 GroupType { get; set; }

        String GroupName { get; set; }

        CLocationID LocationID { get; set; }
    }
}
