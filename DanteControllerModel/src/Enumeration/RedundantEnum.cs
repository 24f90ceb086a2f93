using System.ComponentModel;

namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// Whether a device's switch redundancy is on, as set and as shown to the user.
    /// </summary>
    public enum RedundantEnum
    {
        Disable,
        Enable,
        [Description("In Use")]
        InUse,
        [Description("Not In Use")]
        NotInUse
    }
}
