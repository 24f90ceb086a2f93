using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A label that can be edited in place (a channel's or group's name), as EditableTextBlockUC.
    /// </summary>
    public class EditableTextBlockTempUC : EditableTextBlockUC
    {
    }
}
