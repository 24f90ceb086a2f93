/*
 * A WPF user control that draws an output-ref by component crosspoint grid on a canvas, tracks
 * mouse and key input over it, and keeps the header and side lists scrolled in line with the main
 * view. A view model assigned as DataContext is wired up in the DataContext change handler: the
 * control raises mouse, scroll, key and drag events to it. In return it gets selection and refresh
 * callbacks, which redraw the grid or the red selection outline. Shared state is the cell geometry
 * fields, the ref and component counts cached at each redraw, and the last pressed cell per mouse
 * button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using PCOutputRefMatrix.ViewModel;
using Common.Helpers;

namespace PCOutputRefMatrix.View
{
	public partial class OutputRefMatrixUC : UserControl, IDisposable
	{
		#region Class Data

		public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y);

		public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);

		public delegate void KeyUpDelegate(Key keyPressed, bool shiftKeyDown);

		public delegate void KeyDownDelegate(Key keyPressed, bool shiftKeyDown);

		public delegate void MouseMoveEventDelegate(int x, int y, bool isCtrlButtonPressed);

		/// <summary>
		/// Raised towards the view model; the DataContext change handler subscribes the current
		/// view model's handlers and Dispose removes them.
		/// </summary>
		public event MouseUpDelegate MouseUpEvt;
		public event KeyUpDelegate KeyUpEvt;
		public event KeyDownDelegate KeyDownEvt;
		public event ScrollChangedDelegate ScrollChangedEvt;

		public event MouseMoveEventDelegate MouseMoveEvt;

		// Private Data
		private OutputRefMatrixVM _outputRefMatrixVM;

		private const int NO_CELL = -1;

		private const double SCROLL_VIEW_BAR_WIDTH = 18.0;
		private const double SMALL_CROSSPOINT_SIZE = 15.0;
		private const double MEDIUM_CROSSPOINT_SIZE = 21.0;
		private const double LARGE_CROSSPOINT_SIZE = 27.0;

		/// <summary>
		/// Each pair holds the cell found on the last press of that button, or NO_CELL; a mouse-up
		/// fires only when it lands on the same cell.
		/// </summary>
		private int _lastMouseLeftX = NO_CELL; //stores the last "left mouse down" position
		private int _lastMouseLeftY = NO_CELL;
		private int _lastMouseRightX = NO_CELL; //stores the last "right mouse down" position
		private int _lastMouseRightY = NO_CELL;

		/// <summary>
		/// Cell currently outlined in red, so the next selection change can paint its outline back
		/// to white; reset to NO_CELL on each full redraw.
		/// </summary>
		private int _selectedX = NO_CELL;
		private int _selectedY = NO_CELL;

		private int _refCount;
		private int _componentCount; //how many components in this matrix

		private double _cellwidth = 27; //cellheight = cell width
		private GridLength _cellHeightWidth;
		private double _labelFontSize = 9;
		private int _linewidth = 4;
		private int _cellSeparatorWidth = 2;
		private int _borderwidth = 1;

		/// <summary>
		/// Set on a press and cleared on a release inside the main scroll viewer; drag-select in
		/// MouseMoveHandler runs only while it is set.
		/// </summary>
		private bool _isMouseDownOnMatrixView;
		
		#endregion

		#region Constructors


		public OutputRefMatrixUC()
		{
			InitializeComponent();

			// equates to fixed width per cell and fixed height        
			_cellHeightWidth = new GridLength(_cellwidth);

			// Makes the cell size and label font size available as resources to elements inside
			// this control.
			Resources.Add("CurrentCellHeightWidth", _cellHeightWidth);
			Resources.Add("CurrentCellHeightWidthDouble", _cellwidth);
			Resources.Add("LabelFontSize", _labelFontSize);
		}

		/// <summary>
		/// Only detaches event handlers in both directions between this control and the view model;
		/// it is also called before each new view model is attached. Removing a handler that is not
		/// subscribed does nothing, so repeated calls have no further effect.
		/// </summary>
		public void Dispose()
		{
			if (_outputRefMatrixVM != null)
			{
				_outputRefMatrixVM.SelectedCrosspointChangedEvt -= MatrixVM_SelectedCrosspointChangeEvt;
				_outputRefMatrixVM.RefreshMatrixRequest -= MatrixVM_RefreshMatrixRequest;

				this.MouseUpEvt -= _outputRefMatrixVM.MouseUpHandler;
				this.ScrollChangedEvt -= _outputRefMatrixVM.ScrollChangedHandler;
				this.KeyUpEvt -= _outputRefMatrixVM.KeyUpEvtHandler;
				this.KeyDownEvt -= _outputRefMatrixVM.KeyDownEvtHandler;
				this.MouseMoveEvt -= _outputRefMatrixVM.MouseMoveHandler;
			}
		}
		#endregion

        #region Properties
        public double CurrentCellHeightWidthDouble
        {
            get { return _cellwidth; }
        }

        public GridLength CurrentCellHeightWidth
        {
            get { return _cellHeightWidth; }
	    }

		public void InitMatrixGrid()
		{
			DrawMatrixGrid();
		}


	    #endregion
        #region Public Methods

		public void UpdateVerticalScrollValue(double newVerticalScrollValue)
		{
			leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
			MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
		}

        #endregion
        #region Private Methods
        
        /// <summary>
        /// Full redraw: keeps the first two canvas children (an ItemsControl and a Rectangle, cast
        /// by position, so they must stay first and second), drops all lines drawn before, and
        /// forgets the selection, then draws the black grid and the white lines on top.
        /// </summary>
        private void DrawMatrixGrid()
        {
            var  row = (ItemsControl)this.MatrixCanvas.Children[0];
            var  rect = (Rectangle) MatrixCanvas.Children[1];

            MatrixCanvas.Children.Clear();
            _selectedX = NO_CELL;
            _selectedY = NO_CELL;
            MatrixCanvas.Children.Add(row);
            MatrixCanvas.Children.Add(rect);
            
            topSV.SetValue(Grid.ColumnSpanProperty, 5);
            MainSV.SetValue(Grid.ColumnSpanProperty, 4);

            DrawBlackLines(MatrixCanvas);
            DrawWhiteLines(MatrixCanvas);
        }

        private void DrawBlackLines(Canvas matrixCanvas)
		{
			// DataContext is cast directly, so this must only run while the data context is an
			// OutputRefMatrixVM, as it is when called from the DataContext and refresh handlers.
			_refCount = ((OutputRefMatrixVM)this.DataContext).OutputRefCount;
			_componentCount = ((OutputRefMatrixVM)this.DataContext).ComponentCount;
			
			// Example with the 27-pixel cells and 4-pixel lines: 3 components give 3*27 + 4*4 - 4
			// = 93 pixels.
			matrixCanvas.Height = _componentCount * _cellwidth + (_componentCount + 1) * _linewidth - 4;
			matrixCanvas.Width = _refCount * _cellwidth + (_refCount + 1) * _linewidth - 4;

            var solidColorBrush = new SolidColorBrush { Color = Color.FromRgb(0, 0, 0) };

			//vertical lines
			for (int n = 0; n <= _refCount; n++)
			{
				var line = new Line();
				// Grid line n sits at n*(27+4)+1, so lines fall at 1, 32, 63, 94 and so on; the
				// same spacing is used by hit-testing and the selection lines.
				line.X1 = (n) * (_cellwidth) + (n * _linewidth) + _borderwidth; 
				line.Y1 = _borderwidth;
				line.X2 = line.X1;
				line.Y2 = _borderwidth + _componentCount * _cellwidth + _componentCount * _linewidth;
				line.Stroke = solidColorBrush;
				line.StrokeThickness = _linewidth;
				matrixCanvas.Children.Add(line);
			}

			//horizontal lines
			for (int n = 0; n <= _componentCount; n++)
			{
				var line = new Line();
				line.X1 = _borderwidth;
				line.Y1 = (n) * (_cellwidth) + (n * _linewidth) + _borderwidth;
				line.X2 = _borderwidth + _refCount * _cellwidth + _refCount * _linewidth;
				line.Y2 = line.Y1;
				line.Stroke = solidColorBrush;
				line.StrokeThickness = _linewidth;
				matrixCanvas.Children.Add(line);
			}
		}

        // we won't see the black lines where the cells overlap
        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            var solidColorBrush = new SolidColorBrush { Color = Color.FromArgb(255, 255, 255, 255) };

            for (int n = 0; n <= _refCount; n++)
            {
                var line = new Line();

                line.X1 = (n)*(_cellwidth) + (n*_linewidth) + _borderwidth;
                line.Y1 = _borderwidth;
                line.X2 = line.X1;
                line.Y2 = _borderwidth + _componentCount*_cellwidth + _componentCount*_linewidth - 1;
                line.Stroke = solidColorBrush;
                line.StrokeThickness = _cellSeparatorWidth;
                matrixCanvas.Children.Add(line);
            }

            for (int n = 0; n <= _componentCount; n++)
            {
                var line = new Line();

                line.X1 = _borderwidth;
                line.Y1 = (n)*(_cellwidth) + (n*_linewidth) + _borderwidth;
                line.X2 = _borderwidth + _refCount*_cellwidth + _refCount*_linewidth;
                line.Y2 = line.Y1;
                line.Stroke = solidColorBrush;
                line.StrokeThickness = _cellSeparatorWidth;
                matrixCanvas.Children.Add(line);
            }
            DrawSectionSeparatorLines();
			
        }

        private void DrawSectionSeparatorLines()
        {
            var solidColorBrush = new SolidColorBrush();
            solidColorBrush.Color = Color.FromArgb(255, 0, 0, 0);
        }

		
		/// <summary>
		/// When the main view scrolls, the top header follows horizontally and the left list
		/// follows vertically. The range of visible cells is then sent to the view model.
		/// </summary>
		private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
			leftSV.ScrollToVerticalOffset(e.VerticalOffset);

			int leftX, topY, rightX, bottomY;

            // Example: horizontal offset 100 and viewport width 300 give columns 100/31 = 3
            // through 400/31 = 12.
            CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset),
							new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset),
			                out leftX, out topY, out rightX, out bottomY);

			if (ScrollChangedEvt != null)
			{
				UIServices.SetBusyState();
				ScrollChangedEvt(leftX, topY, rightX, bottomY);
			}	
		}
      
        /// <summary>
        /// These handlers push another viewer's offset back onto the main view; the main view then
        /// pushes the same offset out again, and this loop stops because the offset no longer
        /// changes.
        /// </summary>
        private void ScrollViewer_OutputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        private void ScrollViewer_InputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }

        /// <summary>
        /// Maps a point in canvas coordinates to a column and row on a 31-pixel pitch, the cell
        /// width plus the line width. It returns false with both outputs at NO_CELL when the canvas
        /// is disabled, the point is negative, or the point lies past the visible viewport or past
        /// the last cell.
        /// </summary>
        private bool GetCellHit(Point clickPoint, out int x, out int y)
        {
            x = NO_CELL;
            y = NO_CELL;

            if (!MatrixCanvas.IsEnabled || clickPoint.X < 0 || clickPoint.Y < 0) return false; // Matrix disabled
            if (clickPoint.X > MainSV.HorizontalOffset + MainSV.ViewportWidth || clickPoint.X > _refCount*(_cellwidth + _linewidth)) return false; // We've scrolled off the right or bottom of the toggle buttons
            if (clickPoint.Y > MainSV.VerticalOffset + MainSV.ViewportHeight || clickPoint.Y > _componentCount*(_cellwidth + _linewidth)) return false;

            // The divisor works out to 1 + 27 + 4 - 2 + 1 = 31, so any point whose whole-pixel
            // coordinate is a multiple of 31 counts as on a line and hits no cell; for example X =
            // 62 is rejected while X = 40 gives column 1.
            if ((int)clickPoint.X % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0 ||
				(int)clickPoint.Y % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0)
                return false; // Point is on a line

            x = ((int)clickPoint.X / ((int)_cellwidth + _linewidth));
            y = ((int)clickPoint.Y / ((int)_cellwidth + _linewidth));

            if (x >= 0 && y >= 0)
            {
                // Valid cell hit.
                return true;
            }
            return false;
        }

		/// <summary>
		/// Integer division by the 31-pixel pitch turns pixel corners into cell indices; a partly
		/// visible cell at either edge is included.
		/// </summary>
		private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
		{
			leftX = (int)topLeft.X / ((int)_cellwidth + _linewidth);
            topY = (int)topLeft.Y / ((int)_cellwidth + _linewidth);

			rightX = (int)bottomRight.X / ((int)_cellwidth + _linewidth);
            bottomY = (int)bottomRight.Y / ((int)_cellwidth + _linewidth);
		}

	
        /// <summary>
        /// Completes a click: the view model is notified only when the release hits the same cell
        /// that was pressed with that button. A left click also moves the label and component list
        /// selections to that cell, but only when a handler is subscribed. The stored press cells
        /// are cleared on every release, hit or not.
        /// </summary>
        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null) return;
            _isMouseDownOnMatrixView = false;

            Point p = e.GetPosition(scrollViewer);
            // The position is relative to the viewport, so the scroll offsets are added to get
            // canvas coordinates.
            p.X += scrollViewer.HorizontalOffset;
            p.Y += scrollViewer.VerticalOffset;
            int x, y;

            if (GetCellHit(p, out x, out y))
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (x == _lastMouseLeftX && y == _lastMouseLeftY)
                    {
                        // Same cell hit on mouse-down and up  - fire event 
                        if (MouseUpEvt != null)
						{
							MouseUpEvt(true, x, y);
							OutputRefLabels.SelectedIndex = x;
							ComponentList.SelectedIndex = y;
						}
                    }
                }
                else        // RH Mouse
                {
                    if (x == _lastMouseRightX && y == _lastMouseRightY)
                    {
                        // Same cell hit on mouse-down and up  - fire event 
                        if (MouseUpEvt != null) MouseUpEvt(false, x, y);
                    }
                }
            }
            _lastMouseLeftX = NO_CELL;
            _lastMouseLeftY = NO_CELL;
            _lastMouseRightX = NO_CELL;
            _lastMouseRightY = NO_CELL;
        }

        /// <summary>
        /// Records which cell each button pressed for the later mouse-up test; a press off any cell
        /// clears both buttons' records.
        /// </summary>
        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null) return;
            _isMouseDownOnMatrixView = true;

            Point p = e.GetPosition(scrollViewer);
            p.X += scrollViewer.HorizontalOffset;
            p.Y += scrollViewer.VerticalOffset;
            int x, y;

            if (GetCellHit(p, out x, out y))
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    _lastMouseLeftX = x;
                    _lastMouseLeftY = y;
                }
                else
                {
                    _lastMouseRightX = x;
                    _lastMouseRightY = y;
                }
            }
            else
            {
                // Click outside a hit - reset
                _lastMouseLeftX = NO_CELL;
                _lastMouseLeftY = NO_CELL;
                _lastMouseRightX = NO_CELL;
                _lastMouseRightY = NO_CELL;
            }
        }

        /// <summary>
        /// The view model passes the row first and the column second. The old outline is painted
        /// back to white before the new one is drawn red, and a repeat of the current selection
        /// draws nothing.
        /// </summary>
        public void MatrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            if (_selectedX == xIndex && _selectedY == yIndex) return;
            DrawSelectionLines(_selectedX, _selectedY, false);
            DrawSectionSeparatorLines();
            DrawSelectionLines(xIndex, yIndex, true);

            _selectedX = xIndex;
            _selectedY = yIndex;
        }

        /// <summary>
        /// Draws the two vertical borders of column xIndex from the top down to row yIndex, and the
        /// two horizontal borders of row yIndex from the left edge across to column xIndex, in red
        /// or white. Each call adds four more Line children, which stay on the canvas until the
        /// next full redraw clears it.
        /// </summary>
        private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
        {
            var solidColorBrush = new SolidColorBrush();
            if (!isSelected)
            {
                solidColorBrush.Color = Color.FromArgb(255, 255, 255, 255);
            }
            else
            {
                solidColorBrush.Color = Color.FromArgb(255, 255, 0, 0);
            }

	        //vertical lines
			var line = new Line();
			line.X1 = (xIndex) * (_cellwidth) + (xIndex * _linewidth) + _borderwidth; 
			line.Y1 = _borderwidth;
			line.X2 = line.X1;
			line.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth -1;
			line.Stroke = solidColorBrush;
			line.StrokeThickness = _cellSeparatorWidth;
			MatrixCanvas.Children.Add(line);

			line = new Line();
			line.X1 = (xIndex + 1) * (_cellwidth) + ((xIndex + 1) * _linewidth) + _borderwidth; 
			line.Y1 = _borderwidth;
			line.X2 = line.X1;
			line.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth - 1;
			line.Stroke = solidColorBrush;
			line.StrokeThickness = _cellSeparatorWidth;
			MatrixCanvas.Children.Add(line);

	        int width = 0;
	        if (isSelected)
	        {
		        // Selected horizontal borders are drawn one pixel thinner (1 instead of 2), while
		        // the white repaint uses the full separator width to cover them completely.
		        width = _cellSeparatorWidth - 1;
	        }
	        else
	        {
		        width = _cellSeparatorWidth;
	        }

			line = new Line();
			line.X1 = _borderwidth;
			line.Y1 = (yIndex) * (_cellwidth) + (yIndex * _linewidth) + _borderwidth;
			line.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
			line.Y2 = line.Y1;
			line.Stroke = solidColorBrush;
			line.StrokeThickness = width;
			MatrixCanvas.Children.Add(line);

			line = new Line();
			line.X1 = _borderwidth;
			line.Y1 = (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth + _borderwidth;
			line.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
			line.Y2 = line.Y1;
			line.Stroke = solidColorBrush;
			line.StrokeThickness = width;
			MatrixCanvas.Children.Add(line);
        }

        /// <summary>
        /// Key releases go to the view model with the shift state; Tab is marked handled only when
        /// a handler is subscribed.
        /// </summary>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUpEvt != null)
            {
                KeyUpEvt(e.Key, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift));
                if (e.Key == Key.Tab)
                    e.Handled = true;
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Tab presses are swallowed here and never reach the view model.
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
                return;
            }

            if (KeyDownEvt != null)
            {
                KeyDownEvt(e.Key, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift));
                // Left unhandled so the key keeps routing after the view model has seen it.
                e.Handled = false;
            }
        }
       /// <summary>
       /// when the matrix vm repopulates the cross point data,
       /// redraw the numbers and colours.
       /// </summary>
        public void MatrixVM_RefreshMatrixRequest()
        {
            UIServices.SetBusyState();
            DrawMatrixGrid();   
        }

        private void PreviewKeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Wheel up gives a positive delta, so the main view's offset drops by the delta and it
		/// scrolls up.
		/// </summary>
		private void LeftSV_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			MainSV.ScrollToVerticalOffset(MainSV.VerticalOffset - e.Delta);
		}

        /// <summary>
        /// Drag-select: while the left button stays down after a press on the matrix and the
        /// pointer is over the main viewer itself, each cell passed over is selected in both lists
        /// and reported with the Ctrl state.
        /// </summary>
        private void MouseMoveHandler(object sender, MouseEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null || IsMouseDownOnMatrixViewAndPressed(e) == false)
	            return;

	        Point clickPoint = e.GetPosition(scrollViewer);
            if (!MainSV.IsMouseDirectlyOver) 
				return;

	        clickPoint.X += scrollViewer.HorizontalOffset;
			clickPoint.Y += scrollViewer.VerticalOffset;

	        int x, y;
            if (GetCellHit(clickPoint, out x, out y))
            {
                OutputRefLabels.SelectedIndex = x;
                ComponentList.SelectedIndex = y;
                MouseMoveEvt?.Invoke(x, y, Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
            }

            // Within three cells (81 pixels) of the bottom or top of the viewport, the view nudges
            // itself by 27/76, about 0.36 pixels, per move event. It checks the bottom edge first
            // and returns after scrolling down.
            if (clickPoint.Y + _cellwidth * 3 > MainSV.ViewportHeight + MainSV.VerticalOffset)
            {
                var delta = _cellwidth / 76;
                MainSV.ScrollToVerticalOffset(MainSV.VerticalOffset + delta);
                return;
            }

            if (clickPoint.Y - _cellwidth * 3 < MainSV.VerticalOffset)
            {
                var delta = _cellwidth / 76;
                MainSV.ScrollToVerticalOffset(MainSV.VerticalOffset - delta);
            }
        }

        private bool IsMouseDownOnMatrixViewAndPressed(MouseEventArgs e)
        {
            return _isMouseDownOnMatrixView && e.LeftButton == MouseButtonState.Pressed;
        }
        
        private void ScrollHome(object sender, RoutedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(0);
            MainSV.ScrollToHorizontalOffset(0);
        }

        private void ScrollViewer_ComponentScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }

        private void ScrollViewer_GroupScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

		/// <summary>
		/// If the new DataContext is not an OutputRefMatrixVM, the field becomes null, nothing is
		/// attached and the grid is not redrawn.
		/// </summary>
		private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Each new view model gets handlers; the old one's handlers are removed first.
			// Dispose detaches the current one's.
			Dispose();
			_outputRefMatrixVM = DataContext as OutputRefMatrixVM;
			if (_outputRefMatrixVM != null)
			{
				//vm to ui control events
				_outputRefMatrixVM.SelectedCrosspointChangedEvt +=
					this.MatrixVM_SelectedCrosspointChangeEvt;
				_outputRefMatrixVM.RefreshMatrixRequest += this.MatrixVM_RefreshMatrixRequest;
				this.MouseMoveEvt += _outputRefMatrixVM.MouseMoveHandler;


				//ui control to vm events
				this.MouseUpEvt += _outputRefMatrixVM.MouseUpHandler;
				this.ScrollChangedEvt += _outputRefMatrixVM.ScrollChangedHandler;
				this.KeyUpEvt += _outputRefMatrixVM.KeyUpEvtHandler;
				this.KeyDownEvt += _outputRefMatrixVM.KeyDownEvtHandler;

				this.InitMatrixGrid();
			}
		}
		#endregion
		
	}
}
