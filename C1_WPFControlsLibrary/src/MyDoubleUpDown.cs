using Xceed.Wpf.Toolkit;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// The suite's numeric up-down box, placed in views as c1:MyDoubleUpDown.
    /// </summary>
    public class MyDoubleUpDown : DoubleUpDown
    {
    }
}
