/*
 * Wraps a user control that raises a bubbling CompressorLostFocus routed event once keyboard focus
 * has left the control and every element inside it, and swallows mouse presses so they go no
 * further up the tree. IsAdorner toggles a framed look, with a visible close button, 15-unit
 * rounded corners and a one-unit border, against a flat look with none of them. Dispose hands
 * cleanup on to the DataContext when it is disposable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Compressor.xaml
    /// </summary>
    public partial class Compressor : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// This default does not go through the setter, so the border and close button keep their
        /// InitializeComponent state until IsAdorner is set.
        /// </summary>
        private bool _isAdorner = true;

        public Compressor()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(this.Compressor_IsKeyboardFocusWithinChanged);
        }

        public event RoutedEventHandler CompressorLostFocus
        {
            add { this.AddHandler(CompressorLostFocusEvent, value); }
            remove { this.RemoveHandler(CompressorLostFocusEvent, value); }
        }

        // Using a routed event, we can set up a custom event "CompressorLostFocusEvent"
        public static readonly RoutedEvent 
            CompressorLostFocusEvent = EventManager.RegisterRoutedEvent("CompressorLostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Compressor));

        private void Compressor_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A false-to-true change, or a focus move between children, raises nothing.
            if ((bool)e.OldValue && !(bool)e.NewValue)
                this.RaiseEvent(new RoutedEventArgs(CompressorLostFocusEvent, this));
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handled stops the MouseDown from reaching ancestor elements.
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
                // Hidden keeps the button's layout slot, so switching modes does not reflow the
                // control.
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
