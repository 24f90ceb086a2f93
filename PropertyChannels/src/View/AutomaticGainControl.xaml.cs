/*
 * Wraps a user control that raises a bubbling AGCLostFocus routed event when keyboard focus leaves
 * the control and everything inside it, and stops mouse presses from bubbling past it. The
 * IsAdorner property switches between two looks: a framed one with a visible close button, rounded
 * corners and a one-unit border, and a flat one without them. Disposing the control also disposes
 * its DataContext when that object is disposable, so the view owns the cleanup of its data
 * context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for AutomaticGainControl.xaml
    /// </summary>
    public partial class AutomaticGainControl : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// The default true does not run the setter, so until IsAdorner is assigned the look is
        /// whatever InitializeComponent produced.
        /// </summary>
        private bool _isAdorner = true;

        public AutomaticGainControl()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(this.AutomaticGainControl_IsKeyboardFocusWithinChanged);
      }

        public event RoutedEventHandler AGCLostFocus
        {
            add { this.AddHandler(AGCLostFocusEvent, value); }
            remove { this.RemoveHandler(AGCLostFocusEvent, value); }
        }

        // Using a routed event, we can set up a custom event "AGCLostFocusEvent"
        public static readonly RoutedEvent AGCLostFocusEvent = EventManager.RegisterRoutedEvent("AGCLostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AutomaticGainControl));

        private void AutomaticGainControl_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the true-to-false change raises the event; focus moving between children keeps
            // IsKeyboardFocusWithin true and raises nothing.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                this.RaiseEvent(new RoutedEventArgs(AGCLostFocusEvent, this));
            }
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops the MouseDown from bubbling to ancestor elements.
            e.Handled = true;
        }

        public bool IsAdorner 
        {
            get { return this._isAdorner; }
            set 
            { 
              this._isAdorner = value;
              if (this._isAdorner)
              {
                this.buttonClose.Visibility = System.Windows.Visibility.Visible;
                this.borderMain.CornerRadius = new CornerRadius(15.0);
                this.borderMain.BorderThickness = new Thickness(1.0);
              }
              else
              {
                // Hidden rather than Collapsed keeps the button's layout space, so the control
                // does not change size between the two modes.
                this.buttonClose.Visibility = System.Windows.Visibility.Hidden;
                this.borderMain.CornerRadius = new CornerRadius(0.0);
                this.borderMain.BorderThickness = new Thickness(0.0);
              }
            }
        }

        public void Dispose()
        {
          IDisposable d = this.DataContext as IDisposable;
          if (d != null)
            d.Dispose();
        }
    }
}
