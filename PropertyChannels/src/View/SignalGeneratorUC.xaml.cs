/*
 * A WPF user control that raises a bubbling routed event when keyboard focus leaves it and keeps
 * mouse-down presses from bubbling past it. The IsAdorner setter switches its close button and
 * rounded border on or off. Dispose passes disposal on to the DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Model;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    public partial class SignalGeneratorUC : UserControl, IPropertyChannelView, IDisposable
    {
        public SignalGeneratorUC()
        {
            InitializeComponent();

            // Subscribing here means every focus change within the control reaches the handler
            // that decides whether to raise SignalGeneratorLostFocus.
            IsKeyboardFocusWithinChanged += SignalGeneratorUC_IsKeyboardFocusWithinChanged;
        }

        #region Event handler

        /// <summary>
        /// Bubble routing lets any ancestor element handle SignalGeneratorLostFocus without holding
        /// a reference to this control.
        /// </summary>
        public static readonly RoutedEvent SignalGeneratorLostFocusEvent = EventManager.RegisterRoutedEvent("SignalGeneratorLostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SignalGeneratorUC));

        public event RoutedEventHandler SignalGeneratorLostFocus
        {
            add { AddHandler(SignalGeneratorLostFocusEvent, value); }
            remove { RemoveHandler(SignalGeneratorLostFocusEvent, value); }
        }

        private void SignalGeneratorUC_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fires only on a true-to-false change, so moving focus between child elements does
            // not raise the event; only leaving the whole control does.
            if (((bool)e.OldValue) && (bool)e.NewValue == false)
            {
                RaiseEvent(new RoutedEventArgs(SignalGeneratorLostFocusEvent, this));
            }
        }
        #endregion

        #region Prevent to blocking event from Opens(MouseMove, MouseUp)
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops MouseDown from bubbling to ancestors.
            e.Handled = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting the field to true does not run the setter, so the visuals stay as the XAML
        /// defines them until IsAdorner is assigned.
        /// </summary>
        private bool _isAdorner = true;

        public bool IsAdorner
        {
            get => _isAdorner;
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
                    buttonClose.Visibility = Visibility.Collapsed;
                    borderMain.CornerRadius = new CornerRadius(0);
                    borderMain.BorderThickness = new Thickness(0);
                }
            }
        }
        #endregion

        #region Interface implementation

        public void Dispose()
        {
            // Does nothing when the DataContext is null or does not implement IDisposable.
            if (DataContext is IDisposable dataContext)
                dataContext.Dispose();
        }
        #endregion
    }
}
