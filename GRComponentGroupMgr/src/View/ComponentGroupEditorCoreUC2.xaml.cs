using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Common.Helpers;

namespace GRComponentGroupMgr.View
{
    public partial class ComponentGroupEditorCoreUC2 : UserControl, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Grid sizes are cached here by DrawBlackLines and read by the hit test, so clicks only
        /// map correctly after the grid has been drawn at least once.
        /// </summary>
        private int _groupCount;
        private int _componentCount;
        private const int NO_CELL = -1;
        private const double SCROLL_VIEW_BAR_WIDTH = 18.0;
        private const double SMALL_CROSSPOINT_SIZE = 15.0;
        private const double MEDIUM_CROSSPOINT_SIZE = 21.0;
        private const double LARGE_CROSSPOINT_SIZE = 27.0;


        /// <summary>
        /// These are used to track the result of a mouse up and down over the same cell. 
        /// </summary>
        private int _lastMouseLeftX = NO_CELL;
        private int _lastMouseLeftY = NO_CELL;
        private int _lastMouseRightX = NO_CELL;
        private int _lastMouseRightY = NO_CELL;

        private int _selectedX = NO_CELL;
        private int _selectedY = NO_CELL;
        GridLength _cellHeightWidth;

        /// <summary>
        /// Pitch of one cell is _cellwidth + _linewidth; at 27 and 4 that is 31 pixels, so pixel 62
        /// falls in column 2.
        /// </summary>
        private double _cellwidth = LARGE_CROSSPOINT_SIZE; // the is the height/width of the crosspoint cell which is the width of
                                                           // the lines that show an enabled crosspoint
        private double _labelFontSize = 9;
        private int _linewidth = 4;
        private int _cellSeparatorWidth = 2;
        private int _borderwidth = 1;                      // The amount of border around the entire grid
        #endregion

        #region Constructor and Destructor

        public ComponentGroupEditorCoreUC2()
        {
            InitializeComponent();
            // The GridLength is captured once here, so later changes to _cellwidth do not reach
            // CurrentCellHeightWidth or the resources.
            _cellHeightWidth = new GridLength(_cellwidth);
            // Adding the same resource keys twice throws, so this must run only once per instance.
            Resources.Add("CurrentCellHeightWidth", _cellHeightWidth);
            Resources.Add("CurrentCellHeightWidthDouble", _cellwidth);
            Resources.Add("LabelFontSize", _labelFontSize);
        }

        public void Dispose()
        {
        }

        #endregion

        #region Public Properties

        public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y);
        public delegate void KeyUpDelegate(Key keyPressed, bool shiftKeyDown);
        public delegate void KeyDownDelegate(Key keyPressed, bool shiftKeyDown);
        public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
        public event MouseUpDelegate MouseUpEvt;
        public event KeyUpDelegate KeyUpEvt;
        public event KeyDownDelegate KeyDownEvt;
        public event ScrollChangedDelegate ScrollChangedEvt;


        public double CurrentCellHeightWidthDouble
        {
            get { return _cellwidth; }
        }

        public GridLength CurrentCellHeightWidth
        {
            get { return _cellHeightWidth; }
        }

        #endregion

        #region Public Methods

        public void InitMatrixGrid()
        {
            DrawMatrixGrid();
        }

        public void UpdateVerticalScrollValue(double newVerticalScrollValue)
        {
            leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
            MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Draws the vertical and horizontal lines. The lines are drawn in two passes, first black and
        /// then white over it. The white lines are thinner and are drawn over the black ones leaving a black
        /// surround around a white line which will make a change of state from black to white highly visible.
        /// </summary>

        private void DrawMatrixGrid()
        {
            // Keep a reference to the collection that backs the crosspoint control and the item control itself.
            // We need to keep the reference to the crosspoint control until we are done with it.
            Canvas gridCanvas = MatrixCanvas;
            // The canvas is expected to hold the items control at index 0 and the highlight
            // rectangle at index 1; DrawMatrixGrid depends on this order.
            ItemsControl stackCrosspointGrid = (ItemsControl)MatrixCanvas.Children[0];
            Rectangle rect = (Rectangle)MatrixCanvas.Children[1];

            // Clearing removes every line from earlier draws and selection highlights, then
            // restores the two fixed children in their original order so the next redraw finds
            // them at the same indexes.
            gridCanvas.Children.Clear();
            gridCanvas.Children.Add(stackCrosspointGrid);
            gridCanvas.Children.Add(rect);

            // Set the changes to the top panel scrollviewer.
            topSV.SetValue(Grid.ColumnSpanProperty, 1 + 4);

            // Set changes to the main panel scroll viewer.
            MainSV.SetValue(Grid.ColumnSpanProperty, 1 + 3);

            // Black must be drawn before white because later canvas children paint on top;
            // reversing the calls would hide the thin white lines.
            DrawBlackLines(MatrixCanvas);
            DrawWhiteLines(MatrixCanvas);
        }

        private void DrawBlackLines(Canvas matrixCanvas)
        {
            // DataContext must already be a ComponentGroupEditorVM2 when drawing; any other type
            // makes this cast throw.
            _groupCount = ((ViewModel.ComponentGroupEditorVM2)DataContext).GroupCount;
            _componentCount = ((ViewModel.ComponentGroupEditorVM2)DataContext).ComponentCount;

            // Size is n cells plus n + 1 separator lines; with 3 groups at 27 and 4 that is 3*27 +
            // 4*4 = 97.
            matrixCanvas.Height = (_groupCount * _cellwidth) + (_groupCount + 1) * _linewidth;
            matrixCanvas.Width = (_componentCount * _cellwidth) + (_componentCount + 1) * _linewidth;

            var darkBrush = new SolidColorBrush();
            darkBrush.Color = Color.FromRgb(0, 0, 0);

            // Draw the vertical lines for the input grids
            for (int line = 0; line <= _componentCount; line++)
            {
                Line vertLine = new Line();

                // Line k sits at k pitches from the origin plus the border; with the defaults line
                // 2 is at 2*31 + 1 = 63.
                vertLine.X1 = line * _cellwidth + line * _linewidth + _borderwidth;
                vertLine.Y1 = _borderwidth;
                vertLine.X2 = vertLine.X1;
                // Lines run to the last separator at n pitches; with zero groups they collapse to
                // a point.
                vertLine.Y2 = _borderwidth + (_groupCount * _cellwidth) + (_groupCount * _linewidth);
                vertLine.Stroke = darkBrush;
                vertLine.StrokeThickness = _linewidth;

                matrixCanvas.Children.Add(vertLine);
            }

            // Draw Black Horizonal Lines
            for (int line = 0; line <= _groupCount; line++)
            {
                Line horLine = new Line();

                horLine.X1 = _borderwidth;
                horLine.Y1 = line * _cellwidth + line * _linewidth + _borderwidth;
                horLine.X2 = _borderwidth + (_componentCount * _cellwidth) + (_componentCount * _linewidth);
                horLine.Y2 = horLine.Y1;
                horLine.Stroke = darkBrush;
                horLine.StrokeThickness = _linewidth;

                matrixCanvas.Children.Add(horLine);
            }
        }

        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            Line whiteLine;
            var whiteBrush = new SolidColorBrush();
            whiteBrush.Color = Color.FromArgb(255, 255, 255, 255);

            // Draw White Veritical Lines, So we can see the grid when selected
            for (int line = 0; line <= _componentCount; line++)
            {
                whiteLine = new Line();

                whiteLine.X1 = line * _cellwidth + line * _linewidth + _borderwidth;
                whiteLine.Y1 = _borderwidth;
                whiteLine.X2 = whiteLine.X1;
                // One pixel shorter than the black line so the black end stays visible around the
                // white one.
                whiteLine.Y2 = _borderwidth + (_groupCount * _cellwidth) + (_groupCount * _linewidth) - 1; // Subtract off width of section border line. 
                whiteLine.Stroke = whiteBrush;
                // At 2 the white stroke is half the black 4, leaving a 1 pixel black edge on each
                // side.
                whiteLine.StrokeThickness = _cellSeparatorWidth;

                matrixCanvas.Children.Add(whiteLine);
            }

            // Draw White Horizonal Lines, So we can see the grid when selected
            for (int line = 0; line <= _groupCount; line++)
            {
                whiteLine = new Line();

                whiteLine.X1 = _borderwidth;
                whiteLine.Y1 = line * _cellwidth + line * _linewidth + _borderwidth;
                whiteLine.X2 = _borderwidth + (_componentCount * _cellwidth) + (_componentCount * _linewidth);
                whiteLine.Y2 = whiteLine.Y1;
                whiteLine.Stroke = whiteBrush;
                whiteLine.StrokeThickness = _cellSeparatorWidth;

                matrixCanvas.Children.Add(whiteLine);
            }

            DrawSectionSeparatorLines();
        }

        private void DrawSectionSeparatorLines()
        {
            var blackBrush = new SolidColorBrush();
            blackBrush.Color = Color.FromArgb(255, 0, 0, 0);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Headers follow the main grid so row and column labels stay aligned with the cells.
        /// </summary>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            leftSV.ScrollToVerticalOffset(e.VerticalOffset);

            // Get rows
            int leftX;
            int topRow;
            int rightCol;
            int bottomRow;
            // Visible range is given as cell indexes, taken by integer division of the offsets by
            // the 31 pixel pitch.
            CalculateVisibleCells(
                new Point(e.HorizontalOffset, e.VerticalOffset),
                new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset),
                out leftX, out topRow, out rightCol, out bottomRow);

            // Notify VM that scroll changed
            if (ScrollChangedEvt != null)
            {
                // Busy state is set only when someone listens, since the listener may do slow work
                // for the new range.
                UIServices.SetBusyState();
                ScrollChangedEvt(leftX, topRow, rightCol, bottomRow);
            }
        }

        private void ScrollViewer_OutputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        void ScrollViewer_InputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }


        /// <summary>
        /// Converts a content-space point into cell indexes; returns false and leaves both at
        /// NO_CELL when disabled, outside the grid or on a separator.
        /// </summary>
        private bool GetCellHit(Point clickPoint, out int x, out int y)
        {
            x = NO_CELL;
            y = NO_CELL;

            if (!MatrixCanvas.IsEnabled)
            {
                // If the grid is disabled just return.
                return (false);
            }

            // Only deal with clicks over the source and destination list boxes
            if ((clickPoint.X <= MainSV.HorizontalOffset + MainSV.ViewportWidth) &&	// inside the left edge
                 (clickPoint.X <= _componentCount * (_cellwidth + _linewidth)) &&	// inside the right edge
                 (clickPoint.Y <= MainSV.VerticalOffset + MainSV.ViewportHeight) && // inside the bottom edge
                 (clickPoint.Y <= (_groupCount * (_cellwidth + _linewidth)))) // inside the top edge
            {
                // make sure we are not on an edge as I can't be bothered dealing with selection of the boundary separators
                if ((((int)clickPoint.X % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2)) == 0.0) ||
                    ((((int)clickPoint.Y % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2)) == 0.0)))
                {
                    return (false);
                }

                // Integer division picks the cell; 70 / 31 gives index 2.
                x = (int)clickPoint.X / ((int)_cellwidth + _linewidth);
                y = (int)clickPoint.Y / ((int)_cellwidth + _linewidth);

                return (true);
            }

            return (false);
        }

        private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
        {
            leftX = (int)topLeft.X / ((int)_cellwidth + _linewidth);
            topY = (int)topLeft.Y / ((int)_cellwidth + _linewidth);
            rightX = (int)bottomRight.X / ((int)_cellwidth + _linewidth);
            bottomY = (int)bottomRight.Y / ((int)_cellwidth + _linewidth);
        }

        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var scrollViewerSender = sender as ScrollViewer;
            if (scrollViewerSender == null)
            {
                return;
            }

            // Adds the scroll offsets so the point is in canvas coordinates rather than viewport
            // coordinates.
            Point p = e.GetPosition(scrollViewerSender);
            p.X += scrollViewerSender.HorizontalOffset;
            p.Y += scrollViewerSender.VerticalOffset;

            int x;
            int y;


            // Get the cell hit info, if no cell was hit this click is probably irrelevent.
            if (GetCellHit(p, out x, out y))
            {
                // Handle both possible button pushes
                if (e.ChangedButton == MouseButton.Left)
                {
                    // Left mouse up? Only process if we were the last left mouse down seen so we don't double process. 
                    if ((x == _lastMouseLeftX) && (y == _lastMouseLeftY))
                    {
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(true, x, y);  // True - left button, false - right button
                        }
                    }
                }
                else
                {
                    // Right mouse up? Only process if we were the last right mouse down seen so we don't double process. 
                    if ((x == _lastMouseRightX) && (y == _lastMouseRightY))
                    {
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(false, x, y);  // True - left button, false - right button
                        }

                    }
                }
            }

            // Reset the mouse point cache after mouse up
            _lastMouseLeftX = NO_CELL;
            _lastMouseLeftY = NO_CELL;
            _lastMouseRightX = NO_CELL;
            _lastMouseRightY = NO_CELL;

        }

        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var scrollViewerSender = sender as ScrollViewer;
            if (scrollViewerSender == null)
            {
                return;
            }

            Point p = e.GetPosition(scrollViewerSender);
            p.X += scrollViewerSender.HorizontalOffset;
            p.Y += scrollViewerSender.VerticalOffset;

            int x;
            int y;

            // Get the cell hit info, if no cell was hit this click is probably irrelevent.
            if (!GetCellHit(p, out x, out y))
            {
                // Reset the mouse point cache if the mouse down was not over a cell.
                _lastMouseLeftX = NO_CELL;
                _lastMouseLeftY = NO_CELL;
                _lastMouseRightX = NO_CELL;
                _lastMouseRightY = NO_CELL;
                return;
            }

            // see if it was a left or a right hit, store the hit.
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

        // This is called in order to update the editor state and to draw the highlight rectangle around the selected cell.
        public void matrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            // If the selected cell hasn't changed don't bother.
            if ((_selectedX == xIndex) && (_selectedY == yIndex))
            {
                return;
            }

            // The old highlight is overpainted in white at its previous indexes; the first time
            // these are NO_CELL and draw at negative positions.
            DrawSelectionLines(_selectedX, _selectedY, false);
            DrawSectionSeparatorLines();
            DrawSelectionLines(xIndex, yIndex, true);
            // Stored after drawing so the next change knows which cell to clear.
            _selectedX = xIndex;
            _selectedY = yIndex;
        }

        /// <summary>
        /// Darws red bracketing lines around the selected cell.
        /// </summary>
        private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
        {
            // Deselection paints white over the earlier red lines instead of removing them, so
            // canvas children accumulate until the next full redraw.
            var brush = new SolidColorBrush();
            if (!isSelected)
            {
                brush.Color = Color.FromArgb(255, 255, 255, 255);
            }
            else
            {
                brush.Color = Color.FromArgb(255, 255, 0, 0);
            }

            Line rLine;

            // Draw the edges edges of the selection box.
            rLine = new Line();
            rLine.X1 = xIndex * _cellwidth + xIndex * _linewidth + _borderwidth;
            rLine.Y1 = _borderwidth;
            rLine.X2 = rLine.X1;
            // Vertical edges run from the top of the grid down to the bottom of the selected row,
            // so the highlight brackets the column above the cell too.
            rLine.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + ((yIndex + 1) * _linewidth) - 1; // account for the width of the upper black border
            rLine.StrokeThickness = _cellSeparatorWidth;
            rLine.Stroke = brush;
            MatrixCanvas.Children.Add(rLine);

            rLine = new Line();
            rLine.X1 = ((xIndex + 1) * _cellwidth) + ((xIndex + 1) * _linewidth) + _borderwidth;
            rLine.Y1 = _borderwidth;
            rLine.X2 = rLine.X1;
            rLine.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + ((yIndex + 1) * _linewidth) - 1;
            rLine.StrokeThickness = _cellSeparatorWidth;
            rLine.Stroke = brush;
            MatrixCanvas.Children.Add(rLine);


            // The red horizontal lines are one pixel thinner than the white ones, so the white
            // repaint on deselection fully covers them.
            int lineWidth = 0;
            if (isSelected)
            {
                lineWidth = _cellSeparatorWidth - 1; // A bit of a hack due to imprecision in line spacing and antialising
            }
            else
            {
                lineWidth = _cellSeparatorWidth;
            }

            // Draw the horizontal edges of selection box.
            rLine = new Line();
            rLine.X1 = _borderwidth;
            rLine.Y1 = yIndex * _cellwidth + yIndex * _linewidth + _borderwidth;
            // Horizontal edges run from the left of the grid to the right of the selected column,
            // bracketing the row to the left of the cell.
            rLine.X2 = _borderwidth + (xIndex + 1) * _cellwidth + ((xIndex + 1) * _linewidth);
            rLine.Y2 = rLine.Y1;
            rLine.StrokeThickness = lineWidth;
            rLine.Stroke = brush;
            MatrixCanvas.Children.Add(rLine);

            rLine = new Line();
            rLine.X1 = _borderwidth;
            rLine.Y1 = (yIndex + 1) * _cellwidth + ((yIndex + 1) * _linewidth) + _borderwidth;
            rLine.X2 = _borderwidth + (xIndex + 1) * _cellwidth + ((xIndex + 1) * _linewidth);
            rLine.Y2 = rLine.Y1;
            rLine.StrokeThickness = lineWidth;
            rLine.Stroke = brush;
            MatrixCanvas.Children.Add(rLine);
        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUpEvt != null)
            {
                KeyUpEvt(e.Key, (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)));
                // Keys are marked handled only when a listener exists; otherwise they keep routing
                // to the parent.
                e.Handled = true;
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Trap tabs so they don't tab to the control.
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
                return;
            }

            if (KeyDownEvt != null)
            {
                KeyDownEvt(e.Key, (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)));
                e.Handled = true;
            }
        }

        public void matrixVM_RefreshMatrixRequest()
        {
            UIServices.SetBusyState();
            // Full redraw discards the current selection highlight lines, so the stored selection
            // is cleared with them and the next selection draws its outline again.
            DrawMatrixGrid();
            _selectedX = NO_CELL;
            _selectedY = NO_CELL;
        }

        private void PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ScrollHome(object sender, RoutedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(0);
            MainSV.ScrollToHorizontalOffset(0);
        }

        /// <summary>
        /// Keeps the main grid in step when the column header strip scrolls.
        /// </summary>
        private void ScrollViewer_ComponentScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        /// <summary>
        /// Keeps the main grid in step when the group name list scrolls.
        /// </summary>
        private void ScrollViewer_GroupScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }

        #endregion
    }
}
