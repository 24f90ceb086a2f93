/*
 * A WPF user control that reports when keyboard focus leaves it and switches between a rounded,
 * closable look and a flat one. A bubbling DelayLostFocus routed event is raised only when focus
 * goes from inside the control to outside it. Mouse presses are marked handled, and IsAdorner
 * toggles the close button and border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// CalculatedDelay.xaml の相互作用ロジック
    /// </summary>
    public partial class CalculatedDelay : UserControl, Interfaces.IPropertyChannelView
    {
        /// <summary>
        /// Bubble routing lets any ancestor element handle this event.
        /// </summary>
        public static readonly RoutedEvent DelayLostFocusEvent = EventManager.RegisterRoutedEvent("DelayLostFocus", RoutingStrategy.Bubble,
                                                                                                typeof(RoutedEventHandler), typeof(CalculatedDelay));
        public event RoutedEventHandler DelayLostFocus
        {
            add { this.AddHandler(DelayLostFocusEvent, value); }
            remove { this.RemoveHandler(DelayLostFocusEvent, value); }
        }

        /// <summary>
        /// The constructor does not run the setter, so the chrome keeps its InitializeComponent
        /// state until IsAdorner is first assigned.
        /// </summary>
        private bool _isAdorner = true;
        public CalculatedDelay()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += Delay_IsKeyboardFocusWithinChanged;
        }

        private void Delay_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the true-to-false transition raises the event, so focus moving between child
            // elements stays silent.
            if ((bool)e.OldValue && !(bool)e.NewValue)
                this.RaiseEvent(new RoutedEventArgs(DelayLostFocusEvent, this));
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the press stops it bubbling further up to ancestor elements.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                _isAdorner = value;

                if (_isAdorner)
                {
                    buttonClose.Visibility = Visibility.Visible;
                    borderMain.CornerRadius = new CornerRadius(15);
                    borderMain.BorderThickness = new Thickness(1);
                }
                else
                {
                    // Collapsed, unlike Hidden, also frees the button's layout space.
                    buttonClose.Visibility = Visibility.Collapsed;
                    borderMain.CornerRadius = new CornerRadius(0);
                    borderMain.BorderThickness = new Thickness(0);
                }
            }
        }
    }
}
