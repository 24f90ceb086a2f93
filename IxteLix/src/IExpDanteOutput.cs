/*
 * Output counterpart of IExpDanteInput with the same members. Called through this interface, the
 * payload setter defaults to isCopy false and sendNotifications true, whatever defaults the class
 * declares.
 */
using IxteLix;


namespace IxteLix
{
    public interface IExpDanteOutput
    {
        #region Properties

        /**************.  ExpDanteOutput Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        string SecondaryName { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ExpDanteOutput Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CExpDanteOutput expdanteoutput);
        #endregion
    }
}
