/*
 * Named group that keeps its members as an array of CIDList, with a uint PropertyID, a ushort
 * group type code, a bool selection flag and a location. Like the other payload records, it
 * round-trips through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IComponentGroup
    {
        #region Properties

        /**************.  ComponentGroup Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        uint PropertyID { get; set; }
        bool IsSelected { get; set; }
        ushort LogicalComponentGrpType { get; set; }
        CLocationID LocationID { get; set; }
        /// <summary>
        /// The setter replaces the whole MemberIDs array. No length or null rule is declared for
        /// it.
        /// </summary>
        CIDList[] MemberIDs { get; set; }
        #endregion
        #region Methods

        /**************.  ComponentGroup Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CComponentGroup componentgroup);
        #endregion
    }
}
