/*
 * A WPF user control implementing IPropertyChannelView that can appear either as a rounded,
 * bordered adorner with a close button or as a flat panel with neither. The constructor subscribes
 * to the keyboard-focus-within change, so the control raises its own bubbling GateLostFocus event
 * once focus has left it completely. Mouse-down is marked handled here so ancestors do not act on
 * it. Dispose passes disposal on to the DataContext.
 */
using PropertyChannels.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Gate.xaml
    /// </summary>
    public partial class Gate : UserControl, IPropertyChannelView, IDisposable
    {
        bool _isAdorner = true;

        /// <summary>
        /// Because the routing strategy is Bubble, any ancestor can attach a handler for this
        /// event. The arguments name this control as the source.
        /// </summary>
        public static readonly RoutedEvent GateLostFocusEvent = EventManager.RegisterRoutedEvent(nameof(GateLostFocus), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Gate));
        public event RoutedEventHandler GateLostFocus
        {
            add { AddHandler(GateLostFocusEvent, value); }
            remove { RemoveHandler(GateLostFocusEvent, value); }
        }

        public Gate()
        {
            InitializeComponent();
            IsKeyboardFocusWithinChanged += Gate_IsKeyboardFocusWithinChanged;
        }

        private void Gate_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change from true to false counts. Moving focus between child controls
            // inside the gate keeps IsKeyboardFocusWithin true and raises nothing.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                RaiseEvent(new RoutedEventArgs(GateLostFocusEvent, this));
            }
        }

        /// <summary>
        /// Override this tunneling event, so it can not get to the DeviceView
        /// It causes DeviceView to dragmove
        //  Also afects Adorners
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handlers further up that were added with handledEventsToo still receive the event;
            // ordinary handlers do not.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                // The field is written before the visuals, so the getter reflects the request even
                // while the border is being updated.
                _isAdorner = value;
                if (_isAdorner)
                {
                    buttonClose.Visibility = Visibility.Visible;
                    borderMain.CornerRadius = new CornerRadius(15);
                    borderMain.BorderThickness = new Thickness(1.0);
                }
                else
                {
                    // Hidden rather than Collapsed keeps the button's layout slot, so content does
                    // not shift between the two modes.
                    buttonClose.Visibility = Visibility.Hidden;
                    borderMain.CornerRadius = new CornerRadius(0);
                    borderMain.BorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// Disposes the DataContext only when it implements IDisposable; a null or non-disposable
        /// context is ignored. DataContext is not cleared, so a second call reaches the same object
        /// again.
        /// </summary>
        public void Dispose()
        {
            (DataContext as IDisposable)?.Dispose();
        }
    }

}
