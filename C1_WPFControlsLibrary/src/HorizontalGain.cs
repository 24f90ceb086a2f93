using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A gain fader laid out horizontally (attack, release, ratio ...).
    /// </summary>
    public class HorizontalGain : GainControl
    {
        public HorizontalGain()
        {
            Orientation = Orientation.Horizontal;
        }
    }
}
