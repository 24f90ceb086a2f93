using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A button that shows a processing block's state and opens the block.
    /// </summary>
    public class StatusButton : Button
    {
    }
}
