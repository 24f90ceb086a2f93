/*
 * A WPF equalizer view that can appear either as an adorner or embedded in a parent. The IsAdorner
 * setter switches the close button, corner radius and border thickness together. A focus-change
 * handler turns the loss of keyboard focus into the bubbling GraphicEQLostFocus event. The
 * MouseDown handler stops the press there, and disposal is forwarded to the DataContext when it
 * supports it.
 */
using PropertyChannels.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for GraphicEqualizer.xaml
    /// </summary>
    public partial class GraphicEqualizer : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// Backing value for IsAdorner; only the setter changes it, and it changes the visuals at
        /// the same time.
        /// </summary>
        bool _isAdorner = true;

        /// <summary>
        /// Registered once when the type initializes, with a Bubble strategy so containers can
        /// listen for it by attaching a handler.
        /// </summary>
        public static readonly RoutedEvent GraphicEQLostFocusEvent = EventManager.RegisterRoutedEvent(nameof(GraphicEQLostFocus), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AutomaticGainControl));
        public event RoutedEventHandler GraphicEQLostFocus
        {
            add { AddHandler(GraphicEQLostFocusEvent, value); }
            remove { RemoveHandler(GraphicEQLostFocusEvent, value); }
        }

        public GraphicEqualizer()
        {
            InitializeComponent();
        }

        private void UserControl_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

            // Fires only on the transition out of the control. For example, focus moving from a
            // slider to a text box inside it stays true and raises nothing; tabbing out of the
            // control goes from true to false and raises the event once.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                RaiseEvent(new RoutedEventArgs(GraphicEQLostFocusEvent, this));
            }
        }

        /// <summary>
        /// Override this tunneling event, so it can not get to the DeviceView
        /// It causes DeviceView to dragmove
        //  Also afects Adorners
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops ordinary handlers above; handlers registered with
            // handledEventsToo still run.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                _isAdorner = value;
                // Each assignment reapplies the visuals, even when the value is unchanged. True
                // gives a visible close button, radius 15 and thickness 1; false gives hidden, 0
                // and 0.
                if (_isAdorner)
                {
                    buttonClose.Visibility = Visibility.Visible;
                    borderMain.CornerRadius = new CornerRadius(15);
                    borderMain.BorderThickness = new Thickness(1.0);
                }
                else
                {
                    buttonClose.Visibility = Visibility.Hidden;
                    borderMain.CornerRadius = new CornerRadius(0);
                    borderMain.BorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// Ends the life of the bound view model only if it is IDisposable. The control itself
        /// holds nothing else to release.
        /// </summary>
        public void Dispose()
        {
            (DataContext as IDisposable)?.Dispose();
        }
    }

}
