using System.Windows.Controls.Primitives;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A toggle button with a lamp (mute, phantom power, ALC).
    /// </summary>
    public class LedToggleButton : ToggleButton
    {
    }
}
