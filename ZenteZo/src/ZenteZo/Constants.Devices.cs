/*
 * Gives each device a fixed integer identifier, numbered from one.
 */
namespace ZenteZo
{
    public partial class Constants
    {
        public enum EDevices
        {
            /// <summary>
            /// Zero is unnamed, so a default EDevices value matches no device.
            /// </summary>
            TIMP013 = 1,
            TIMP014 = 2,
            TIMP017 = 3,
            TIMP018 = 4,
            HUD001 = 5
        }
    }   
}
