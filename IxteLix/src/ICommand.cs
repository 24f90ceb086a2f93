/*
 * Binary command record: a raw byte array Cmd, a uint CmdLength, a ushort CmdID, an ID and a
 * location, exchanged through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICommand
    {
        #region Properties

        /**************.  Command Properties *****************/
        byte[] Cmd { get; set; }
        uint ID { get; set; }
        ushort CmdID { get; set; }
        /// <summary>
        /// CmdLength is a separate uint from Cmd.Length, and this contract does not tie the two
        /// together.
        /// </summary>
        uint CmdLength { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Command Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CCommand command);
        #endregion
    }
}
