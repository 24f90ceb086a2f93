/*
 * Event identified by a ushort EventID with a description, holding an array of
 * CConvMatrixEvtCommand entries. Each entry carries its own Index, so an entry's array position
 * and its Index are separate values that need not match.
 */
using IxteLix;


namespace IxteLix
{
    public interface IConvergeMatrixEvent
    {
        #region Properties

        /**************.  ConvergeMatrixEvent Properties *****************/
        string Description { get; set; }
        ushort EventID { get; set; }
        CConvMatrixEvtCommand[] ConvMatrixEvtCommands { get; set; }
        #endregion
        #region Methods

        /**************.  ConvergeMatrixEvent Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CConvergeMatrixEvent convergematrixevent);
        #endregion
    }
}
