/*
 * One command inside a matrix event: a ushort Index, a target device string with an IsLocalTarget
 * flag, and the command held both as TextCommand and as a binary CCommand. The two forms sit side
 * by side, and this contract does not say which one is used.
 */
using System;
using IxteLix;


namespace IxteLix
{
    public interface IConvMatrixEvtCommand
    {
        #region Properties

        /**************.  ConvMatrixEvtCommand Properties *****************/
        ushort Index { get; set; }
        string TargetDevice { get; set; }
        bool IsLocalTarget { get; set; }
        string TextCommand { get; set; }
        CCommand Command { get; set; }
        #endregion
        #region Methods

        /**************.  ConvMatrixEvtCommand Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CConvMatrixEvtCommand convmatrixevtcommand);
        #endregion
    }
}
