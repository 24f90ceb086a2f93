using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A dimension label beside a drawing.
    /// </summary>
    public class DimensionText : TextBlock
    {
    }
}
