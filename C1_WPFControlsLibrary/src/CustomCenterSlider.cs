using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A slider whose track is centred on zero (beam height and rotation).
    /// </summary>
    public class CustomCenterSlider : Slider
    {
    }
}
