/*
 * View contract with one settable flag for adorner display.
 */
namespace PropertyChannels.Interfaces {
    public interface IPropertyChannelView {
        bool IsAdorner { get; set; }
    }
}
