/*
 * Joins the IOutput and IChannel contracts and repeats the shared method set, adding only
 * SetValues for a CClassDOutput. A single public IsValid, Equals and so on in the class serves
 * this interface and IChannel alike.
 */
using IxteLix;


namespace IxteLix
{
    public interface IClassDOutput : IOutput, IChannel
    {
        #region Properties

        #endregion
        #region Methods

        /**************.  ClassDOutput Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CClassDOutput classdoutput);
        #endregion
    }
}
