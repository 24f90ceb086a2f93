/*
 * Output-side twin of IDanteInput with identical members. Because SetValues here takes a
 * CDanteOutput, one class can stand in for both only by implementing both SetValues overloads.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDanteOutput
    {
        #region Properties

        /**************.  DanteOutput Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        string SecondaryName { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  DanteOutput Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDanteOutput danteoutput);
        #endregion
    }
}
