namespace ZalviVio
{
    /// <summary>
    /// None is 0, so an unset platform value reads as None.
    /// </summary>
    public enum UtahPlatforms
    {
        None = 0,
        GreenRiver,
        Telvevan,
        Sundance,
        Ideal,
        TimpLite
    }
}
