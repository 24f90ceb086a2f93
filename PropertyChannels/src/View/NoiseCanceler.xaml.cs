/*
 * A WPF user control that turns loss of keyboard focus from anywhere inside it into a bubbling
 * routed event. It also swallows mouse-down clicks, switches between a rounded, bordered look with
 * a close button and a flat, borderless one, and disposes its data context.
 */
namespace PropertyChannels.View
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using PropertyChannels.Interfaces;

    /// <summary>
    /// Interaction logic for NoiseCanceler.xaml
    /// </summary>    
    public partial class NoiseCanceler : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// Bubbling lets an ancestor element handle focus loss without subscribing to this control
        /// directly.
        /// </summary>
        public static readonly RoutedEvent NoiseCancellerLostFocusEvent = EventManager.RegisterRoutedEvent(
          "NoiseCancellerLostFocus",
          RoutingStrategy.Bubble,
          typeof(RoutedEventHandler),
          typeof(NoiseCanceler)
        );


        /// <summary>
        /// The setter does not run for this initial value, so the border and button keep their
        /// markup values until IsAdorner is assigned.
        /// </summary>
        private bool _isAdorner = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="NoiseCanceler"/> class.
        /// </summary>
        public NoiseCanceler()
        {
            this.InitializeComponent();

            this.IsKeyboardFocusWithinChanged +=
              new DependencyPropertyChangedEventHandler(UserControl1_IsKeyboardFocusWithinChanged);
        }

        /// <summary>
        /// Occurs when keyboard focus leaves the NoiseCanceler.
        /// </summary>
        public event RoutedEventHandler NoiseCancellerLostFocus
        {
            add { this.AddHandler(NoiseCancellerLostFocusEvent, value); }
            remove { this.RemoveHandler(NoiseCancellerLostFocusEvent, value); }
        }

        private void UserControl1_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Raises the event only on a true-to-false change, when focus leaves the control and
            // its children; moving focus between children keeps the value true.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                this.RaiseEvent(new RoutedEventArgs(NoiseCancellerLostFocusEvent, this));
            }
        }

        private void userControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops this mouse-down from bubbling further to ancestors.
            e.Handled = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is adorner.
        /// </summary>
        public bool IsAdorner
        {
            get { return this._isAdorner; }
            set
            {
                this._isAdorner = value;
                if (this._isAdorner)
                {
                    this.buttonClose.Visibility = Visibility.Visible;
                    this.borderMain.CornerRadius = new CornerRadius(15);
                    this.borderMain.BorderThickness = new Thickness(1);
                }
                else
                {
                    this.buttonClose.Visibility = Visibility.Hidden;
                    this.borderMain.CornerRadius = new CornerRadius(0);
                    this.borderMain.BorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// Clean up logic on Model View.
        /// </summary>
        public void Dispose()
        {
            // A null data context, or one that is not IDisposable, is skipped without error.
            var viewModel = DataContext as IDisposable;
            if (viewModel != null)
            {
                viewModel.Dispose();
            }
        }
    }
}
