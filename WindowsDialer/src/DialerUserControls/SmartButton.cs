using System.Windows.Controls;

namespace WindowsDialer.DialerUserControls
{
    /// <summary>
    /// A key of the dial pads. It is a plain button: the pads watch its IsPressed to send the
    /// box a key press and a key release, and read its Name to know which key it is.
    /// </summary>
    public class SmartButton : Button
    {
    }
}
