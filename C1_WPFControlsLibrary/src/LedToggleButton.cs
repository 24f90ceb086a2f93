using System.Windows;
using System.Windows.Controls.Primitives;
using C1_WPFControlsLibrary.ControlsCommon;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A toggle button with a lamp (mute, phantom power, ALC).
    /// </summary>
    public class LedToggleButton : ToggleButton
    {
        /// <summary>
        /// The state the panels' view models give their flags (Mute, PhantomPowerEnable ...);
        /// a click writes back On or Off, Indeterminate shows as the unset check state.
        /// </summary>
        public static readonly DependencyProperty ActiveStateProperty = DependencyProperty.Register(
            "ActiveState", typeof(EActiveState), typeof(LedToggleButton),
            new FrameworkPropertyMetadata(EActiveState.Off, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnActiveStateChanged));

        public EActiveState ActiveState
        {
            get { return (EActiveState)GetValue(ActiveStateProperty); }
            set { SetValue(ActiveStateProperty, value); }
        }

        protected override void OnToggle()
        {
            base.OnToggle();
            SetCurrentValue(ActiveStateProperty, IsChecked == true ? EActiveState.On : EActiveState.Off);
        }

        private static void OnActiveStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LedToggleButton button = (LedToggleButton)d;
            switch ((EActiveState)e.NewValue)
            {
                case EActiveState.On:
                    button.SetCurrentValue(IsCheckedProperty, true);
                    break;
                case EActiveState.Off:
                    button.SetCurrentValue(IsCheckedProperty, false);
                    break;
                default:
                    button.SetCurrentValue(IsCheckedProperty, null);
                    break;
            }
        }
    }
}
