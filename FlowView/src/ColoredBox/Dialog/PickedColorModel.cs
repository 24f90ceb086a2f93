/*
 * Holds a background color string and an opacity value, both set by the constructor and settable
 * afterwards.
 */
using FlowView.ViewModel;

namespace FlowView.ColoredBox.Dialog;
public class PickedColorModel: SimpleViewModelBase
{
    public string BackgroundColor { get; set; }
    public double Opacity { get; set; }

    public PickedColorModel(string backgroundColor, double opacity)
    {
        BackgroundColor = backgroundColor;
        Opacity = opacity;
    }
}
