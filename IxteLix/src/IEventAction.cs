/*
 * Action tied to an event by a uint EventID and a ushort EventType. The command is carried both as
 * text in Cmd and as a binary CCommand in EventCommand, and the record round-trips through
 * C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IEventAction
    {
        #region Properties

        /**************.  EventAction Properties *****************/
        uint ID { get; set; }
        uint EventID { get; set; }
        ushort EventType { get; set; }
        /// <summary>
        /// Here Cmd is a string, whereas ICommand.Cmd is a byte array.
        /// </summary>
        string Cmd { get; set; }
        CCommand EventCommand { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  EventAction Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CEventAction eventaction);
        #endregion
    }
}
