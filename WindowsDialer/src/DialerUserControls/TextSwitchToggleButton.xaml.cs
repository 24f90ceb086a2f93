/*
 * Toggle button whose two text labels are exposed as dependency properties, so they can be bound
 * or styled from XAML, while its visual content is loaded from XAML by InitializeComponent.
 */
namespace WindowsDialer.DialerUserControls;
using System.Windows;
using System.Windows.Controls.Primitives;

public partial class TextSwitchToggleButton : ToggleButton
{
    /// <summary>
    /// Registered with the default "F0", so an instance that never sets LeftText reads back that
    /// string, and RightTextProperty uses the same default.
    /// </summary>
    public static readonly DependencyProperty LeftTextProperty = DependencyProperty.Register("LeftText",
                                                                                 typeof(string),
                                                                                 typeof(TextSwitchToggleButton),
                                                                                 new FrameworkPropertyMetadata("F0"));

    public static readonly DependencyProperty RightTextProperty = DependencyProperty.Register("RightText",
                                                                                  typeof(string),
                                                                                  typeof(TextSwitchToggleButton),
                                                                                  new FrameworkPropertyMetadata("F0"));

    public TextSwitchToggleButton() =>
        InitializeComponent();

    public string LeftText
    {
        // The CLR wrapper only forwards to GetValue and SetValue, so bindings and styles that set
        // LeftTextProperty directly bypass any logic added here.
        get => (string) GetValue(LeftTextProperty);
        set => SetValue(LeftTextProperty,
                        value);
    }

    public string RightText
    {
        get => (string) GetValue(RightTextProperty);
        set => SetValue(RightTextProperty,
                        value);
    }
}
