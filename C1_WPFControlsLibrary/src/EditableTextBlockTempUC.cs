using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A label that can be edited in place (a channel's name).
    /// </summary>
    public class EditableTextBlockTempUC : TextBox
    {
    }
}
