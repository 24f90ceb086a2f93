/*
 * Same four members as IDanteInput (a name, an ID, a second name and a location) under a separate
 * interface whose SetValues takes a CExpDanteInput. The two are therefore not interchangeable by
 * type.
 */
using IxteLix;


namespace IxteLix
{
    public interface IExpDanteInput
    {
        #region Properties

        /**************.  ExpDanteInput Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        string SecondaryName { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ExpDanteInput Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CExpDanteInput expdanteinput);
        #endregion
    }
}
