using Xceed.Wpf.Toolkit;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// The suite's gain box (dB), placed in views as c1:GainControl.
    /// </summary>
    public class GainControl : DoubleUpDown
    {
    }
}
