using System;
using System.Windows;
using System.Windows.Input;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for AcousticEchoCanceller.xaml
    /// </summary>
    public partial class AcousticEchoCanceller : System.Windows.Controls.UserControl, IPropertyChannelView, System.IDisposable
    {
        /// <summary>
        /// Routed event raised when keyboard focus leaves this control.
        /// </summary>
        public static readonly RoutedEvent AECLostFocusEvent = EventManager.RegisterRoutedEvent("AECLostFocus"
            , RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AcousticEchoCanceller));

        /// <summary>
        /// Bubbles, so a container can react when focus leaves any part of this control.
        /// </summary>
        public event RoutedEventHandler AECLostFocus
        {
            add { this.AddHandler(AECLostFocusEvent, value); }
            remove { this.RemoveHandler(AECLostFocusEvent, value); }
        }

        public AcousticEchoCanceller()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += AcousticEchoCanceller_IsKeyboardFocusWithinChanged;
        }

        private void AcousticEchoCanceller_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fires only on the true-to-false change, that is, once when focus leaves the control
            // and not when focus moves between its children.
            if (((bool)e.OldValue) && (!(bool)e.NewValue))
            {
                RaiseEvent(new RoutedEventArgs(AECLostFocusEvent, this));
            }
        }

		/// <summary>
		/// This prevents the Tile underneath from being selected when this AEC is clicked on.
		/// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops it from bubbling to the Tile underneath.
            e.Handled = true;
        }

		/// <summary>
		/// If true, show the close button and a rounded border.  Otherwise, hide the close button and the border.
		/// </summary>
		bool _isAdorner = true;
        public bool IsAdorner
        {
            get { return _isAdorner; }
            set
            {
                _isAdorner = value;
                if (_isAdorner)
                {
                    buttonClose.Visibility = System.Windows.Visibility.Visible;
                    borderMain.CornerRadius = new CornerRadius(15.0);
                    borderMain.BorderThickness = new Thickness(1.0);
                }
                else
                {
                    buttonClose.Visibility = System.Windows.Visibility.Collapsed;
                    borderMain.CornerRadius = new CornerRadius(0.0);
                    borderMain.BorderThickness = new Thickness(0.0);
                }
            }
        }

        /// <summary>
        /// Disposes the DataContext when it is disposable; this view does not own any other
        /// resources.
        /// </summary>
        public void Dispose()
        {
            System.IDisposable? disposableVM = this.DataContext as System.IDisposable;
            if (disposableVM != null)
            {
                disposableVM.Dispose();
            }
        }

    }
}
