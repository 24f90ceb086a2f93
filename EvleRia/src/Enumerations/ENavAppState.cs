namespace EvleRia.Enumerations
{
    public enum ENavAppState
    {
        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        None = 0,
        Start = 1,
        Offline = 2, // App is in Offline mode
        Online = 3, // App is in Online mode
    }
}
