/*
 * A WPF limiter view implementing IPropertyChannelView that can appear as an adorner or as a plain
 * embedded panel. IsAdorner toggles the close button and border shape as one unit. Keyboard-focus
 * loss is turned into the bubbling LimiterLostFocus routed event through a handler wired in the
 * constructor. Mouse presses are handled here so they do not go further up. Dispose releases the
 * DataContext if it is disposable.
 */
using PropertyChannels.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Limiter.xaml
    /// </summary>
    public partial class Limiter : UserControl, IPropertyChannelView, IDisposable
    {

        /// <summary>
        /// The mode flag returned by IsAdorner; it changes only through the setter.
        /// </summary>
        bool _isAdorner = true;

        /// <summary>
        /// Bubbling lets a container hosting several channel views handle LimiterLostFocus once for
        /// all of them.
        /// </summary>
        public static readonly RoutedEvent LimiterLostFocusEvent = EventManager.RegisterRoutedEvent(nameof(LimiterLostFocus), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Limiter));
        public event RoutedEventHandler LimiterLostFocus
        {
            add { AddHandler(LimiterLostFocusEvent, value); }
            remove { RemoveHandler(LimiterLostFocusEvent, value); }
        }

        public Limiter()
        {
            InitializeComponent();
            IsKeyboardFocusWithinChanged += Limiter_IsKeyboardFocusWithinChanged;
        }

        private void Limiter_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // True before and false after means keyboard focus has moved outside the control and
            // every descendant. Focus changes among inner controls keep the value true and are
            // ignored.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                RaiseEvent(new RoutedEventArgs(LimiterLostFocusEvent, this));
            }
        }

        /// <summary>
        /// Override this tunneling event, so it can not get to the DeviceView
        /// It causes DeviceView to dragmove
        //  Also afects Adorners
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Ordinary handlers on ancestors no longer see this press; those added with
            // handledEventsToo still do.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                _isAdorner = value;
                // Toggles three properties together. Setting true again reapplies radius 15,
                // thickness 1 and a visible close button without other effect.
                if (_isAdorner)
                {
                    buttonClose.Visibility = Visibility.Visible;
                    borderMain.CornerRadius = new CornerRadius(15);
                    borderMain.BorderThickness = new Thickness(1.0);
                }
                else
                {
                    // Hidden keeps the close button's layout space, so the content position is the
                    // same in both modes.
                    buttonClose.Visibility = Visibility.Hidden;
                    borderMain.CornerRadius = new CornerRadius(0);
                    borderMain.BorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// Disposes the DataContext only when it implements IDisposable. DataContext is left
        /// assigned, so the view model can still be reached after disposal.
        /// </summary>
        public void Dispose()
        {
            (DataContext as IDisposable)?.Dispose();
        }

    }

}
