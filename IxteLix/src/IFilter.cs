/*
 * One filter stage with a decimal frequency, gain and bandwidth, byte codes for type, subtype and
 * slope, an enable byte, an ID and a location, exchanged as a C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IFilter
    {
        #region Properties

        /**************.  Filter Properties *****************/
        decimal Frequency { get; set; }
        decimal FilterGain { get; set; }
        decimal Bandwidth { get; set; }
        byte FilterType { get; set; }
        uint ID { get; set; }
        byte Enable { get; set; }
        byte FilterSlope { get; set; }
        /// <summary>
        /// Type, subtype and slope are bare byte codes. Which values are legal is not set by these
        /// declarations.
        /// </summary>
        byte FilterSubType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Filter Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CFilter filter);
        #endregion
    }
}
