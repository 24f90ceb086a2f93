using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PropertyChannels.Interfaces;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for AudioFilter.xaml
    /// </summary>
    public partial class AudioFilter : System.Windows.Controls.UserControl, IPropertyChannelView, System.IDisposable
    {
        /// <summary>
        /// Routed event raised when keyboard focus leaves this control.
        /// </summary>
        public static readonly RoutedEvent AudioFilterLostFocusEvent = EventManager.RegisterRoutedEvent("AudioFilterLostFocus"
            , RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AudioFilter));
        /// <summary>
        /// Bubbles, so a container can react when focus leaves any part of the filter editor.
        /// </summary>
        public event RoutedEventHandler AudioFilterLostFocus
        {
            add { this.AddHandler(AudioFilterLostFocusEvent, value); }
            remove { this.RemoveHandler(AudioFilterLostFocusEvent, value); }
        }

        public AudioFilter()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += AudioFilter_IsKeyboardFocusWithinChanged;
        }

        private void AudioFilter_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fires only on the true-to-false change, not when focus moves between the control's
            // children.
            if (((bool)e.OldValue) && (!(bool)e.NewValue))
            {
                RaiseEvent(new RoutedEventArgs(AudioFilterLostFocusEvent, this));
            }
        }
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
			// This prevents the Tile underneath from being selected when this Filter is clicked on.
            e.Handled = true;
        }

        bool _isAdorner = true;
		/// <summary>
		/// If true, show the close button and a rounded border.  Otherwise, hide the close button and the border.
		/// </summary>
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

        private void e_MouseMove(object sender, MouseEventArgs e)
        {
            if ((sender as System.Windows.Shapes.Ellipse).IsMouseCaptured == true)
            {
                // Sets the node's top-left margin so the ellipse centre follows the pointer within
                // MainGrid.
                Point p = e.MouseDevice.GetPosition(MainGrid);
                System.Windows.Shapes.Ellipse ell = sender as System.Windows.Shapes.Ellipse;
                (ell.DataContext as FilterVM).NodeMargin = new Thickness(p.X - ell.Width / 2D, p.Y - ell.Height / 2D, 0, 0);
            }
        }

        private void e_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
			// Reminder: Must call CaptureMouse for the Ellipse control if doing this in the OnMouseDown method
            (sender as System.Windows.Shapes.Ellipse).ReleaseMouseCapture();
        }

        /// <summary>
        /// Capture keeps move and up events coming to the ellipse while it is dragged outside its
        /// bounds.
        /// </summary>
        public void e_MouseDown(object sender, MouseButtonEventArgs e)
        {
			// Reminder: Must call CaptureMouse for the Ellipse control if doing this in the OnMouseDown method
            (sender as System.Windows.Shapes.Ellipse).CaptureMouse();
            FilterVM vm = (sender as System.Windows.Shapes.Ellipse).DataContext as FilterVM;
            if (vm != null)
            {
                vm.NodeSelected();
            }
        }

		// Bandwidth Adjust
		private decimal _bandwidthClick = 0;
		private Point _bandwidthMouseDownPoint = new Point();

        private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the new grid size to the view model so it can rescale the curve to the space
            // it now has.
            AudioFilterVM? vm = this.DataContext as AudioFilterVM;
            if (vm != null)
            {
                vm.SizeChanged(e.NewSize.Width, e.NewSize.Height);
            }
        }

        private void DoubleUpDown_PreviewKeyDown(object sender, KeyEventArgs e)
        {
			// Swallow the Return key
            if (e.Key.Equals(System.Windows.Input.Key.Return))
            {
                e.Handled = true;
            }
        }

		#region Bandwidth Adjust

        /// <summary>
        /// Records the start point and the starting bandwidth; the move handler computes the new
        /// bandwidth from the horizontal distance since this point.
        /// </summary>
        private void BandwidthAdjust_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Reminder: Must call CaptureMouse for the Ellipse control if doing this in the OnMouseDown method
            _bandwidthMouseDownPoint = e.MouseDevice.GetPosition(MainGrid);
            (sender as System.Windows.Shapes.Ellipse).CaptureMouse();
            FilterVM vm = (sender as System.Windows.Shapes.Ellipse).DataContext as FilterVM;
            if (vm != null)
            {
                _bandwidthClick = vm.Bandwidth;
                vm.NodeSelected();
            }
		}

        private void BandwidthAdjust_MouseUp(object sender, MouseButtonEventArgs e)
        {
			// Reminder: Must call CaptureMouse for the Ellipse control if doing this in the OnMouseDown method
            (sender as System.Windows.Shapes.Ellipse).ReleaseMouseCapture();
        }

        private void BandwidthAdjust_MouseMove(object sender, MouseEventArgs e)
        {
			if ((sender as System.Windows.Shapes.Ellipse).IsMouseCaptured == true)
			{
				Point p = e.MouseDevice.GetPosition(MainGrid);

				// Bandwidth * 20 turns bandwidth into pixels, and the final * 0.05 turns it back.
				// For example, bandwidth 1.5 gives 30 px, and dragging 10 px to the right gives newWidth
				// = 41, so the bandwidth becomes 2.05.
				double nodeWidth = (double)(_bandwidthClick * 20);  // width of Node in double.

				double newWidth = p.X + nodeWidth - _bandwidthMouseDownPoint.X + 1D;  // make sure we capture graph endpoint (100%)

				// The clamp to 1..100 pixels keeps bandwidth between 0.05 and 5.0.
				if(newWidth < 1)
				{
					newWidth = 1;
				}
				if (newWidth > 100)
				{
					newWidth = 100;
				}
				FilterVM vm = (sender as System.Windows.Shapes.Ellipse).DataContext as FilterVM;
				vm.Bandwidth = (decimal)((newWidth) * 0.05);
			}
		}
		#endregion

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
