namespace ZenteZo
{
    public partial class Constants
    {
        /// <summary>
        /// What a packet carries: data that sets a value, a command that asks for one, or an
        /// application message such as a partition preset change.
        /// </summary>
        public enum EPacketType
        {
            ptData = 1,
            ptCommand = 2,
            ptApp = 3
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
