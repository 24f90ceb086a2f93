/*
 * Text counterpart to ICommand: an ID, a location and one CmdString, with the usual validation,
 * defaults, equality, C1Packet.SPayload round trip and SetValues for a CCommandString.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICommandString
    {
        #region Properties

        /**************.  CommandString Properties *****************/
        uint ID { get; set; }
        string CmdString { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  CommandString Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CCommandString commandstring);
        #endregion
    }
}
