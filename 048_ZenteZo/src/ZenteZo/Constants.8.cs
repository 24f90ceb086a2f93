namespace ZenteZo
{
    public partial class Constants
    {
        /// <summary>
        /// What a packet carries: data that sets a value, or a command that asks for one.
        /// </summary>
        public enum EPacketType
        {
            ptData = 1,
            ptCommand = 2
        }

        /// <summary>
        /// The status of a packet whose command succeeded.
        /// </summary>
        public enum EStatus
        {
            sOK = 1
        }
    }
}
