using System.ComponentModel;

namespace Themes.Enumerations
{
    /// <summary>
    /// The colour themes a program can wear; the description is the name shown to the user and the
    /// text the settings files keep.
    /// </summary>
    public enum ETheme
    {
        [Description("Light")]
        Light,
        [Description("Dark")]
        Dark,
        [Description("Light Blue")]
        LightBlue
    }
}
