/*
 * Base channel contract extended by IBeamFormingMicrophone, IClassDOutput, ICobraNet, IDucker and
 * IFader: gain with its min and max, ID, two names, a mute byte and a location, plus validation,
 * defaults, equality and a C1Packet.SPayload round trip.
 */
using IxteLix;


namespace IxteLix
{
    public interface IChannel
    {
        #region Properties

        /**************.  Channel Properties *****************/
        decimal Gain { get; set; }
        uint ID { get; set; }
        string Name { get; set; }
        byte Mute { get; set; }
        decimal GainMax { get; set; }
        decimal GainMin { get; set; }
        string SecondaryName { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Channel Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        /// <summary>
        /// Equals and GetHashCode match object's public members, so every class meets them even
        /// without overriding.
        /// </summary>
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CChannel channel);
        #endregion
    }
}
