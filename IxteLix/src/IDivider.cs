/*
 * Named region bounded by decimal Left, Right, Top and Bottom edges and linked by a uint
 * GPIOPinID, with an ID and a location. The types do not require Left to stay below Right or Top
 * below Bottom.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDivider
    {
        #region Properties

        /**************.  Divider Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        decimal Left { get; set; }
        decimal Right { get; set; }
        decimal Top { get; set; }
        decimal Bottom { get; set; }
        uint GPIOPinID { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Divider Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDivider divider);
        #endregion
    }
}
