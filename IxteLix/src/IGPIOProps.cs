/*
 * Paired high and low commands, each given both as a string and as a binary CCommand, with an ID
 * and a location, exchanged through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IGPIOProps
    {
        #region Properties

        /**************.  GPIOProps Properties *****************/
        uint ID { get; set; }
        string HighCommand { get; set; }
        string LowCommand { get; set; }
        /// <summary>
        /// Which of the two forms, text or binary, gets used is not decided by this contract.
        /// </summary>
        CCommand HighBinaryCommand { get; set; }
        CCommand LowBinaryCommand { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  GPIOProps Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CGPIOProps gpioprops);
        #endregion
    }
}
