/*
 * FeedbackEliminator is a user control that raises a bubbling FeedbackEliminatorLostFocus event
 * once keyboard focus has left the control and everything inside it. It stops mouse-down clicks
 * from travelling further up the tree. IsAdorner toggles between a framed mode, with rounded
 * corners, a one-unit border and a visible close button, and a borderless mode with the button
 * collapsed. Disposing the control disposes its DataContext if that object implements IDisposable.
 */
using PropertyChannels.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for FeedbackEliminator.xaml
    /// </summary>
    public partial class FeedbackEliminator : UserControl, IPropertyChannelView, IDisposable
    {
        /// <summary>
        /// Because the event bubbles, a containing panel can listen for it from above instead of
        /// subscribing to each instance.
        /// </summary>
        public static readonly RoutedEvent FeedbackEliminatorLostFocusEvent =
      EventManager.RegisterRoutedEvent("FeedbackEliminatorLostFocus",
          RoutingStrategy.Bubble,
          typeof(RoutedEventHandler),
          typeof(FeedbackEliminator));

        public event RoutedEventHandler FeedbackEliminatorLostFocus
        {
            add { this.AddHandler(FeedbackEliminatorLostFocusEvent, value); }
            remove { this.RemoveHandler(FeedbackEliminatorLostFocusEvent, value); }
        }

        /// <summary>
        /// The field starts true but the setter's visual changes never run for this default, so the
        /// XAML decides the first appearance.
        /// </summary>
        bool _isAdorner = true;
        public FeedbackEliminator()
        {
            InitializeComponent();
            this.IsKeyboardFocusWithinChanged += FeedbackEliminator_IsKeyboardFocusWithinChanged;
        }
        void FeedbackEliminator_IsKeyboardFocusWithinChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Both casts are needed because DependencyPropertyChangedEventArgs carries the values
            // as object. Only a change from focused-within to not focused-within counts as leaving
            // the control.
            if ((bool)e.OldValue == true && (bool)e.NewValue == false)
            {
                this.RaiseEvent(new RoutedEventArgs(FeedbackEliminatorLostFocusEvent, this));
            }
        }


        //---------- Neeed for keep control with in canvas----- 
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Setting Handled ends normal routing here, so parent MouseDown handlers are skipped.
            e.Handled = true;
        }

        public bool IsAdorner
        {
            get
            {
                return this._isAdorner;
            }
            set
            {
                // The value is stored before the branch, and each assignment reapplies all three
                // visual settings, so repeating the same value is harmless.
                this._isAdorner = value;

                if (this._isAdorner)
                {
                    this.buttonClose.Visibility = Visibility.Visible;
                    this.borderMain.CornerRadius = new CornerRadius(15);
                    this.borderMain.BorderThickness = new Thickness(1);

                }
                else
                {
                    this.buttonClose.Visibility = Visibility.Collapsed;
                    this.borderMain.CornerRadius = new CornerRadius(0);
                    this.borderMain.BorderThickness = new Thickness(0);
                }
            }
        }

        public void Dispose()
        {
            // The DataContext is disposed again on each call to Dispose.
            IDisposable d = this.DataContext as IDisposable;
            if (d != null)
                d.Dispose();
        }
    }
}
