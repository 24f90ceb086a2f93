/*
 * Named input with an ID, a second name and a location, moved through C1Packet.SPayload.
 * IDanteOutput, IExpDanteInput and IExpDanteOutput declare the same members and differ only in the
 * class that SetValues accepts.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDanteInput
    {
        #region Properties

        /**************.  DanteInput Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        string SecondaryName { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  DanteInput Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDanteInput danteinput);
        #endregion
    }
}
