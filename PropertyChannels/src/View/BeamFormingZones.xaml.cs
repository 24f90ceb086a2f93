/*
 * Wraps a user control that raises a bubbling BeamformerZonesLostFocus routed event when keyboard
 * focus leaves the control and all its children, and keeps mouse presses from bubbling past it.
 * Disposing it also disposes its DataContext if that object is disposable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.Interfaces;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for BeamFormingZones.xaml
    /// </summary>
    public partial class BeamFormingZones : UserControl, IPropertyChannelView, IDisposable
    {
        public event RoutedEventHandler BeamformerZonesLostFocus
        {
            add { this.AddHandler(BeamformerZonesLostFocusEvent, value); }
            remove { this.RemoveHandler(BeamformerZonesLostFocusEvent, value); }
        }

        // Using a routed event, we can set up a custom event "BeamformerZonesLostFocusEvent"
        public static readonly RoutedEvent BeamformerZonesLostFocusEvent = EventManager.RegisterRoutedEvent("BeamformerZonesLostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BeamFormingZones));

        public BeamFormingZones()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(this.BeamFormingZones_IsKeyboardFocusWithinChanged);
        }

        private void BeamFormingZones_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fires only on the move from focus inside to focus outside; moves between child
            // elements keep IsKeyboardFocusWithin true.
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                this.RaiseEvent(new RoutedEventArgs(BeamformerZonesLostFocusEvent, this));
            }
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Setting this only stores the value; unlike the other two views it changes nothing on
        /// screen.
        /// </summary>
        public bool IsAdorner { get; set; }

        public void Dispose()
        {
          // A null or non-disposable data context is left alone.
          IDisposable d = this.DataContext as IDisposable;
          if (d != null)
            d.Dispose();
        }
    }
}
