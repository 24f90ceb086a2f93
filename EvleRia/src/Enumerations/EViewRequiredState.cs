namespace EvleRia.Enumerations
{
    /// <summary>
    /// Defines the required state necessary to be met before a ViewModel can be navigated too
    /// </summary>
    public enum EViewRequiredState
    {
        None = 0,
        Project,
        Connected,
        Live,
        CompatibleFirmware
    }
}
