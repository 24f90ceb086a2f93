/*
 * Connects the dialer view's keypad and input boxes to the DialerVM held in DataContext. The
 * constructor hooks each listed button's IsPressed value, so every press and release reaches the
 * view model as the button's Name plus a Press or Release state. Nothing is forwarded while
 * DataContext is not a DialerVM. Key releases in the SIP URI box are handed on as they are, and
 * resizing splits the height between the keypad and the number area.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WindowsDialer.DialerUserControls;
using WindowsDialer.Screen.Dialer.ViewModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Dialer.View
{
    /// <summary>
    /// Interaction logic for DialerUC.xaml
    /// </summary>
    public partial class DialerUC 
    {
        /// <summary>
        /// Re-read on every access, so it is null whenever DataContext is unset or of another type;
        /// the handlers check for this before calling it.
        /// </summary>
        private DialerVM ViewModel
        {
            get { return DataContext as DialerVM; }
        }

        public DialerUC()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the named buttons it hooks are only
            // assigned there.
            RegisterEventForButton();
        }

        private void RegisterEventForButton()
        {
            // Watching IsPressed, rather than Click, gives the view model the press and the
            // release as separate calls. One descriptor serves every button.
            var prop = DependencyPropertyDescriptor.FromProperty(ButtonBase.IsPressedProperty, typeof(SmartButton));
            prop.AddValueChanged(cusButton1, IsPressedChanged);
            prop.AddValueChanged(cusButton2, IsPressedChanged);
            prop.AddValueChanged(cusButton3, IsPressedChanged);
            prop.AddValueChanged(cusButton4, IsPressedChanged);
            prop.AddValueChanged(cusButton5, IsPressedChanged);
            prop.AddValueChanged(btnNumber1, IsPressedChanged);
            prop.AddValueChanged(btnNumber2, IsPressedChanged);
            prop.AddValueChanged(btnNumber3, IsPressedChanged);
            prop.AddValueChanged(btnNumber4, IsPressedChanged);
            prop.AddValueChanged(btnNumber5, IsPressedChanged);
            prop.AddValueChanged(btnNumber6, IsPressedChanged);
            prop.AddValueChanged(btnNumber7, IsPressedChanged);
            prop.AddValueChanged(btnNumber8, IsPressedChanged);
            prop.AddValueChanged(btnNumber9, IsPressedChanged);
            prop.AddValueChanged(btnNumber0, IsPressedChanged);
            prop.AddValueChanged(btnNumberAsterics, IsPressedChanged);
            prop.AddValueChanged(btnNumberSharp, IsPressedChanged);
        }

        private void IsPressedChanged(object sender, System.EventArgs e)
        {
            if (ViewModel != null)
            {
                var control = sender as Button;
                // IsPressed already holds its new value here, so true means the button went down
                // and false means it came up.
                if (control.IsPressed)
                {
                    // The view model tells buttons apart only by their Name string, so renaming a
                    // button in the XAML changes what is sent.
                    ViewModel.ButtonAction(control.Name, ButtonState.Press);
                }
                else
                {
                    ViewModel.ButtonAction(control.Name, ButtonState.Release);
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void lblPhoneNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (lblPhoneNumber.Text != null && lblPhoneNumber.Text.Length > 0)
            {
                // Puts the caret after the last character with nothing selected, so appended
                // digits stay in view; an empty text is left alone.
                lblPhoneNumber.SelectionStart = lblPhoneNumber.Text.Length;
                lblPhoneNumber.SelectionLength = 0;
            }
        }

        private void txtbSIPURI_KeyUp(object sender, KeyEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.SipURIKeyUpHandler(sender, e);
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, an ActualHeight of 600 gives the keypad 300 and the number area 60.
            this.KeyPad_Button.Height = this.ActualHeight * 0.5;
            this.PhoneNumberArea.Height = this.ActualHeight * 0.1;
        }
    }
}
