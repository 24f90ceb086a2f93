namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// RoomR properties a command names by number rather than through an object's property.
        /// </summary>
        public enum EProperties : uint
        {
            // 029_EvveTor: the feedback eliminator's lowest frequency, which its FBE command sets
            FEEDBACK_FRQ_MIN = 0x00290002,
        }

        /// <summary>
        /// RoomR properties a feedback command sets in place of the object's own ones.
        /// </summary>
        public enum EOverriddenProperties : uint
        {
            // 029_EvveTor: the notch settings its FBE command sets
            FREQUENCY = 0x00290003,
            GAIN = 0x00290004,
            WIDTH = 0x00290005,
            ROLLOFF = 0x00290006,
        }
    }
}
