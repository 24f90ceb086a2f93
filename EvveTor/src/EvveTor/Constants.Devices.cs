namespace EvveTor
{
    public partial class Constants
    {
        public enum EDevices
        {
            /// <summary>
            /// Numbering starts at 1, so the later members count up and HUD001 equals 5.
            /// </summary>
            TIMP013 = 1,
            TIMP014,
            TIMP017,
            TIMP018,
            HUD001
        }
    }
}
