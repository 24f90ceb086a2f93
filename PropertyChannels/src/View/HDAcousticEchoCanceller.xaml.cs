/*
 * A WPF echo-canceller view that switches between an adorner look and an embedded look through
 * IsAdorner. The constructor wires IsKeyboardFocusWithinChanged, so leaving the control raises the
 * bubbling HDAECLostFocus event for containers to react to. The mouse-down handler marks the event
 * handled so it goes no further up the tree. Dispose forwards to a disposable DataContext.
 * Together these let a host show the control, close it when focus leaves, and clean up its view
 * model.
 */
using Model;
using PropertyChannels.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for HDAcousticEchoCanceller.xaml
    /// </summary>
    public partial class HDAcousticEchoCanceller : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// Holds the mode last set through IsAdorner and returned by its getter.
        /// </summary>
        bool _isAdorner = true;

        /// <summary>
        /// The routed event identifier; the source of each raised event is this control, so
        /// handlers on ancestors can tell which channel view lost focus.
        /// </summary>
        public static readonly RoutedEvent HDAECLostFocusEvent = EventManager.RegisterRoutedEvent(nameof(HDAECLostFocus), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HDAcousticEchoCanceller));
        public event RoutedEventHandler HDAECLostFocus
        {
            add { AddHandler(HDAECLostFocusEvent, value); }
            remove { RemoveHandler(HDAECLostFocusEvent, value); }
        }

        public HDAcousticEchoCanceller()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, so the named parts from the XAML
            // already exist when focus first changes.
            IsKeyboardFocusWithinChanged += HDAcousticEchoCanceller_IsKeyboardFocusWithinChanged;
        }

        private void HDAcousticEchoCanceller_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Both values are boxed booleans; only the true-to-false change, meaning focus has
            // left the control and all of its children, produces the event.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                RaiseEvent(new RoutedEventArgs(HDAECLostFocusEvent, this));
            }
        }

        /// <summary>
        /// Override this tunneling event, so it can not get to the DeviceView
        /// It causes DeviceView to dragmove
        //  Also afects Adorners
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handled is set unconditionally, for every mouse button.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                _isAdorner = value;
                // Visible close button, radius 15 and a border 1 thick in adorner mode; hidden
                // button, square corners and no border otherwise.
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
        /// Calls Dispose on the DataContext when it implements IDisposable and otherwise does
        /// nothing. The reference stays in place afterwards.
        /// </summary>
        public void Dispose()
        {
            (DataContext as IDisposable)?.Dispose();
        }

        

    }

}
