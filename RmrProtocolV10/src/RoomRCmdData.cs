namespace RmrProtocol_V10
{
    /// <summary>
    /// What the converters write into the header of a packet that carries a room command to a
    /// device (SyneLia's CommandConverter names them): its packet type and its status.
    /// </summary>
    public static class RoomRCmdData
    {
        /// <summary>
        /// A command the device carries out, one whose answer is asked for, and a request to all.
        /// </summary>
        public enum EPacketType : uint
        {
            EPAToDevice = 1,
            EPAToDeviceCmd = 2,
            Request = 3,
        }

        /// <summary>
        /// A query still waiting for its answer, and a command sent or answered in full.
        /// </summary>
        public enum Status : uint
        {
            Doing = 0,
            OK = 1,
        }
    }
}
