/*
 * A keypad window is placed over the main application window. It watches the IsPressed state of
 * twelve keypad buttons and forwards every press and release, with the button's element name, to
 * the view model's ButtonAction, which raises ButtonStateChangedEvt. The watchers are added
 * through a DependencyPropertyDescriptor in the constructor and removed from the same descriptor
 * in OnClosed. The window also keeps the caret at the end of the number text and sizes the keypad
 * to 80% of the window.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WindowsDialer.DialerUserControls;
using WindowsDialer.Screen.Popups.KeypadActiveCall.ViewModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Popups.KeypadActiveCall.View
{
    public partial class KeypadDlg : System.Windows.Window
    {
        /// <summary>
        /// Null when DataContext is unset or is not a KeypadDlgVM, so button changes before a view
        /// model is assigned are ignored.
        /// </summary>
        private KeypadDlgVM ViewModel { get { return this.DataContext as KeypadDlgVM; } }

        public KeypadDlg()
        {
            InitializeComponent();
            RegisterEventForButton();
        }

        private void RegisterEventForButton()
        {
            // ButtonBase exposes no change event for IsPressed, so value-change callbacks are
            // registered on the dependency property for each keypad button.
            DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromProperty(System.Windows.Controls.Primitives.ButtonBase.IsPressedProperty, typeof(SmartButton));
            descriptor.AddValueChanged(btnNumber1, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber2, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber3, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber4, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber5, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber6, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber7, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber8, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber9, IsPressedChanged);
            descriptor.AddValueChanged(btnNumber0, IsPressedChanged);
            descriptor.AddValueChanged(btnNumberAsterics, IsPressedChanged);
            descriptor.AddValueChanged(btnNumberSharp, IsPressedChanged);
        }

        /// <summary>
        /// Runs on both transitions of IsPressed, so one press of a key produces a Press followed
        /// by a Release.
        /// </summary>
        private void IsPressedChanged(object sender, System.EventArgs e)
        {
            if (this.ViewModel != null)
            {
                Button btnButton = sender as Button;

                // The element name is passed on, not the digit. For example, pressing the 5 key
                // sends "btnNumber5" with Press, and letting go sends it with Release.
                if (btnButton.IsPressed)
                    this.ViewModel.ButtonAction(btnButton.Name, ButtonState.Press);
                else
                    this.ViewModel.ButtonAction(btnButton.Name, ButtonState.Release);
            }
        }

        private void lblPhoneNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or null text is skipped, since there is nothing to move past.
            if (lblPhoneNumber.Text != null && lblPhoneNumber.Text.Length > 0)
            {
                // set the cursor to the end of the text.
                lblPhoneNumber.SelectionStart = lblPhoneNumber.Text.Length;
                lblPhoneNumber.SelectionLength = 0;
            }
        }

        protected override void OnInitialized(EventArgs e)
        {
            Window MainWindow = Application.Current.MainWindow;

            base.OnInitialized(e);
            this.Width = MainWindow.ActualWidth;
            this.Height = MainWindow.ActualHeight;
            // Height equals the main window's but Top is 77 px lower, so this window extends 77 px
            // past the main window's bottom edge.
            this.Top = MainWindow.Top + 77;
            this.Left = MainWindow.Left;

            // The keypad takes 80% of each dimension. A 480 by 800 window gives a 384 by 640
            // keypad.
            Keypad.Height = this.Height * 0.8;
            Keypad.Width = this.Width * 0.8;

        }

        private void btnCloseKeypad_Click(object sender, RoutedEventArgs e)
        {
            // Closing runs OnClosed, which detaches the IsPressed callbacks.
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removal must use the same property, owner type and handler as registration.
            // Otherwise the descriptor keeps references to the buttons and this window after it
            // closes.
            DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromProperty(System.Windows.Controls.Primitives.ButtonBase.IsPressedProperty, typeof(SmartButton));
            descriptor.RemoveValueChanged(btnNumber1, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber2, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber3, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber4, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber5, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber6, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber7, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber8, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber9, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumber0, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumberAsterics, IsPressedChanged);
            descriptor.RemoveValueChanged(btnNumberSharp, IsPressedChanged);
            base.OnClosed(e);
        }
    }
}
