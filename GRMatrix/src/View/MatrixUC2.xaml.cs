/*
 * Draws a crosspoint grid on a canvas inside a scroll viewer, with output labels above it and
 * input labels to its left that scroll in step with it. It turns mouse, key and scroll input into
 * cell-index events for its MatrixUCVM data context. DrawMatrixGrid clears the canvas down to its
 * first two children, then draws thick black grid lines, thinner white lines over them, and black
 * section separators; selection highlights are added on top later as extra lines. Cell geometry
 * comes from _cellwidth, _linewidth and _borderwidth, which the zoom combo box sets. The same cell
 * pitch turns pixel positions back into cell indices, both for clicks and for the visible range. A
 * press and release on the same cell raise MouseUpEvt, and a scroll that happens while a button is
 * down is held and replayed on release.
 */
using Common;
using Common.Helpers;
using static Common.Utahsystem;
using GRMatrix.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GRMatrix.View
{
    public partial class MatrixUC2 : UserControl, IDisposable
    {
        /// <summary>
        /// x is the output (column) index and y the input (row) index of the cell released on;
        /// IsLeftButton is false for every non-left button.
        /// </summary>
        public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y);
        /// <summary>
        /// Cell indices of the visible area, found by integer division of the pixel edges by the
        /// cell pitch; they are not clamped to the input or output counts.
        /// </summary>
        public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
        public delegate void KeyUpDelegate(Key keyPressed, EModifierKeyType modKeyType);
        public delegate void KeyDownDelegate(Key keyPressed, EModifierKeyType modKeyType);

        public event MouseUpDelegate MouseUpEvt;
        public event KeyUpDelegate KeyUpEvt;
        public event KeyDownDelegate KeyDownEvt;
        public event ScrollChangedDelegate ScrollChangedEvt;

        public enum SizeMode
        {
            Small, Medium, Large
        }

        #region constants

        /// <summary>
        /// Marks "no cell" in the last-press and selection fields; real cell indices start at 0.
        /// </summary>
        private const int NO_CELL = -1;

        /// <summary>
        /// Width of vertical scroll bar
        /// </summary>
        private const double SCROLL_VIEW_BAR_WIDTH = 18;

        #region matrix display size constants

        /// <summary>
        /// SMALL crosspoint cell size in pixels
        /// </summary>
        private const double SMALL_CROSSPOINT_SIZE = 15;
        /// <summary>
        /// MEDIUM crosspoint cell size in pixels
        /// </summary>
        private const double MEDIUM_CROSSPOINT_SIZE = 21;
        /// <summary>
        /// LARGE crosspoint cell size in pixels
        /// </summary>
        private const double LARGE_CROSSPOINT_SIZE = 27;
        /// <summary>
        /// LARGE label row height in pixels
        /// </summary>
        private const double LARGE_LABEL_ROW_HEIGHT = 31;
        /// <summary>
        /// LARGE size label height in pixels
        /// </summary>
        private const double LARGE_LABEL_HEIGHT = 25;
        /// <summary>
        /// LARGE attenuation font size.
        /// </summary>
        private const double LARGE_FONT_SIZE = 11;

        /// <summary>
        /// MEDIUM label row height in pixels
        /// </summary>
        private const double MEDIUM_LABEL_ROW_HEIGHT = 25;
        /// <summary>
        /// MEDIUM size label height in pixels
        /// </summary>
        private const double MEDIUM_LABEL_HEIGHT = 21;
        /// <summary>
        /// MEDIUM attenuation font size.
        /// </summary>
        private const double MEDIUM_FONT_SIZE = 9;

        /// <summary>
        /// SMALL label row height in pixels
        /// </summary>
        private const double SMALL_LABEL_ROW_HEIGHT = 19;
        /// <summary>
        /// SMALL size label height in pixels
        /// </summary>
        private const double SMALL_LABEL_HEIGHT = 15;
        /// <summary>
        /// SMALL attenuation font size.
        /// </summary>
        private const double SMALL_FONT_SIZE = 8;
        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Width of crosspoint cells in pixels
        /// </summary>
        public double CurrentCellHeightWidthDouble { get { return _cellwidth; } }

        /// <summary>
        /// Height of the cell row that contains labels 
        /// </summary>
        public double CurrentLabelRowHeight { get { return _labelRowHeight; } }

        /// <summary>
        /// Height of output labels displayed above input labels
        /// </summary>
        public double CurrentLabelHeight { get { return _labelHeight; } }

        /// <summary>
        /// Gets the attenuation cell font size.
        /// </summary>
        /// <value>The size of the font.</value>
        public double AttenFontSize
        {
            get { return _attenFontSize; }
        }

        public SizeMode CellSizeMode
        {
            get { return _cellSizeMode; }
            set { _cellSizeMode = value; }
        }

        #endregion

        #region fields

        int _inputCount = 0;
        int _outputCount = 0;
        int _lastMouseLeftX = NO_CELL;
        int _lastMouseLeftY = NO_CELL;
        int _lastMouseRightX = NO_CELL;
        int _lastMouseRightY = NO_CELL;
        int _selectedX = NO_CELL;
        int _selectedY = NO_CELL;
        bool _mouseDown = false;
        ScrollChangedEventArgs _lastScrollChangedEventArgs = null;
        /// <summary>
        /// Static, so the zoom level chosen in one instance is shared by every MatrixUC2 instance.
        /// </summary>
        static SizeMode _cellSizeMode = SizeMode.Small; 
        /// <summary>
        /// These start values mix the small cell size with large label sizes; ConfigureSizeSettings
        /// overwrites all of them whenever the zoom combo box index is 0, 1 or 2.
        /// </summary>
        double _cellwidth = SMALL_CROSSPOINT_SIZE;
        double _labelHeight = LARGE_LABEL_HEIGHT;
        double _labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
        double _attenFontSize = LARGE_FONT_SIZE;
        /// <summary>
        /// Grid lines are 4 pixels thick, so the pitch from one cell to the next is _cellwidth +
        /// _linewidth, e.g. 15 + 4 = 19 pixels at Small size.
        /// </summary>
        int _linewidth = 4; //in pixels
        /// <summary>
        /// White lines of this thickness are drawn centred on the 4-pixel black lines, leaving 1
        /// pixel of black on each side.
        /// </summary>
        int _cellSeparatorWidth = 2;
        int _borderwidth = 1;

        #endregion

        public MatrixUC2()
        {
            // ConfigureSizeSettings must run after InitializeComponent because it reads
            // ZoomComboBox, which exists only once the XAML is loaded.
            InitializeComponent();
            ConfigureSizeSettings();
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Delegate called from ViewModel when matrix size or number of inputs/outputs changes
        /// </summary>
        public void InitMatrixGrid()
        {
            DrawMatrixGrid();
            MatrixUCVM mvm = DataContext as MatrixUCVM;
            if(mvm != null)
            {
                CellSizeMode = _cellSizeMode; 
            }
        }

        #region public methods

        /// <summary>
        /// Update the matrix control's scroll view.
        /// </summary>
        public void UpdateVerticalScrollValue(double newVerticalScrollValue)
        {
            // Scrolls the input labels and the matrix together so each row stays beside its label.
            leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
            MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Keeps the ItemsControl and Rectangle that must be the canvas's first two children (the
        /// casts throw otherwise) and discards every line from earlier draws, selection highlights
        /// included.
        /// </summary>
        private void DrawMatrixGrid()
        {
            //pop out canvas contents
            ItemsControl ic = (ItemsControl)MatrixCanvas.Children[0];
            Rectangle mr = (Rectangle)MatrixCanvas.Children[1];

            MatrixCanvas.Children.Clear();
            // Selection is reset because its highlight lines were just removed; otherwise a later
            // selection of the same cell would be skipped as "no change" and never redrawn.
            _selectedX = NO_CELL;
            _selectedY = NO_CELL;

            MatrixCanvas.Children.Add(ic);
            MatrixCanvas.Children.Add(mr);

            topSV.SetValue(Grid.ColumnSpanProperty, 5);
            MainSV.SetValue(Grid.ColumnSpanProperty, 4);

            // Black lines must come first: DrawBlackLines also loads _inputCount and _outputCount,
            // which DrawWhiteLines and the separator code rely on, and the white lines must lie on
            // top of the black ones.
            DrawBlackLines(MatrixCanvas);
            DrawWhiteLines(MatrixCanvas);
        }

        private void DrawBlackLines(Canvas matrixCanvas)
        {
            // The hard casts throw if the data context is not a MatrixUCVM.
            _inputCount = ((MatrixUCVM)DataContext).InputCount;
            _outputCount = ((MatrixUCVM)DataContext).OutputCount;
            // Height is one cell per input plus one line for each gap and both edges, e.g. 8
            // inputs at Small size: 8 * 15 + 9 * 4 = 156 pixels.
            matrixCanvas.Height = _inputCount * _cellwidth + (_inputCount + 1) * _linewidth;
            matrixCanvas.Width = _outputCount * _cellwidth + (_outputCount + 1) * _linewidth;

            SolidColorBrush blackBrush = new SolidColorBrush { Color = Color.FromRgb(0, 0, 0) };
            blackBrush.Freeze();
            Line l;

            //vertical
            for (int i = 0; i <= _outputCount; i++)
            {
                l = new Line();
                l.X1 = i * _cellwidth + i * _linewidth + _borderwidth;
                l.Y1 = _borderwidth;
                l.X2 = l.X1;
                l.Y2 = (_borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth);
                l.Stroke = blackBrush;
                l.StrokeThickness = _linewidth;
                matrixCanvas.Children.Add(l);
            }

            for (int i = 0; i <= _inputCount; i++)
            {
                l = new Line();
                l.X1 = _borderwidth;
                l.Y1 = i * _cellwidth + i * _linewidth + _borderwidth;
                l.X2 = (_borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth);
                l.Y2 = l.Y1;
                l.Stroke = blackBrush;
                l.StrokeThickness = _linewidth;
                matrixCanvas.Children.Add(l);
            }

        }

        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            Line l;
            // This brush is opaque white; drawn 2 pixels wide over the 4-pixel black lines, it
            // splits each grid line into black, white and black stripes.
            SolidColorBrush transparentBrush = new SolidColorBrush { Color = Color.FromArgb(255, 255, 255, 255) };
            transparentBrush.Freeze();

            //vertical
            for (int i = 0; i <= _outputCount; i++)
            {
                l = new Line();
                l.X1 = i * _cellwidth + i * _linewidth + _borderwidth;
                l.Y1 = _borderwidth;
                l.X2 = l.X1;
                // Stops 1 pixel short of the black line's lower end.
                l.Y2 = (_borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth) - 1;
                l.Stroke = transparentBrush;
                l.StrokeThickness = _cellSeparatorWidth;

                matrixCanvas.Children.Add(l);
            }

            for (int i = 0; i <= _inputCount; i++)
            {
                l = new Line();
                l.X1 = _borderwidth;
                l.Y1 = i * _cellwidth + i * _linewidth + _borderwidth;
                l.X2 = (_borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth);
                l.Y2 = l.Y1;
                l.Stroke = transparentBrush;
                l.StrokeThickness = _cellSeparatorWidth;
                matrixCanvas.Children.Add(l);
            }
            // Separators are drawn after the white lines so they paint over them.
            DrawSectionSeparatorLines();
        }

        /// <summary>
        /// Draws 3-pixel black lines at the column and row boundaries whose indices the view model
        /// returns, covering the white centre stripe so that section breaks show as solid black. A
        /// separator index i falls on the same boundary as grid line i, inset by 1 pixel at each
        /// end.
        /// </summary>
        private void DrawSectionSeparatorLines()
        {
            SolidColorBrush separatorBrush = new SolidColorBrush { Color = Color.FromArgb(255, 0, 0, 0) };
            MatrixUCVM vm = DataContext as MatrixUCVM;
            List<int> verticalSeparators  = vm.GetVerticalSectionSeparators();
            List<int> horizontalSeparators = vm.GetHorizontalSectionSeparators();
            Line l;

            if (verticalSeparators.Count > 0)
            {
                foreach (int i in verticalSeparators)
                {
                    l = new Line();
                    l.X1 = i * _cellwidth + i * _linewidth + _borderwidth;
                    l.Y1 = _borderwidth + 1;
                    l.X2 = l.X1;
                    l.Y2 = (_borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth) - 1;
                    l.Stroke = separatorBrush;
                    l.StrokeThickness = _cellSeparatorWidth + 1;

                    MatrixCanvas.Children.Add(l);

                }
            }

            if (horizontalSeparators.Count > 0)
            {
                foreach (int j in horizontalSeparators)
                {
                    l = new Line();
                    l.X1 = _borderwidth + 1;
                    l.Y1 = j * _cellwidth + j * _linewidth + _borderwidth;
                    l.X2 = (_borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth) - 1;
                    l.Y2 = l.Y1;
                    l.Stroke = separatorBrush;
                    l.StrokeThickness = _cellSeparatorWidth + 1;
                    MatrixCanvas.Children.Add(l);
                }
            }
        }

        #region event handlers

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e == null)
                return;

            // Keeps the output label strip and the input label strip aligned with the matrix
            // scroll position.
            topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            leftSV.ScrollToVerticalOffset(e.VerticalOffset);

            // While a button is down only the latest args are kept; MainSV_PreviewMouseUp replays
            // them, so a single redraw request follows the click.
            if (_mouseDown) //don't redraw anything if we're clicking on the matrix
            {
                _lastScrollChangedEventArgs = e;

                return;
            }

            #region calculate new visible cells, perform redraw
            int leftX, topY, rightX, bottomY;

            // Example at Small size: offsets (0, 0) with a 300 x 200 viewport give columns 0 to
            // 300 / 19 = 15 and rows 0 to 200 / 19 = 10.
            CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset), new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset), out leftX, out topY, out rightX, out bottomY);

            if (ScrollChangedEvt != null)
            {
                // The busy state is set only when a listener exists, just before the listener
                // runs.
                UIServices.SetBusyState();
                ScrollChangedEvt(leftX, topY, rightX, bottomY);
            }
            #endregion
        }

        /// <summary>
        /// scrollbar for top view, syncs position with main view
        /// </summary>
        private void ScrollViewer_OutputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            //this may generate an unnecessary callback to main view scroller...no harm
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        /// <summary>
        /// scrollbar for left view, syncs position with main view
        /// </summary>
        private void ScrollViewer_InputScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            //this may generate an unnecessary callback to main view scroller...no harm
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }

        #region mouse handling

        /// <summary>
        /// Returns false, with both indices NO_CELL, when the canvas is disabled, when the point is
        /// past the viewport or the last cell, or when it lies exactly on a multiple of the cell
        /// pitch; otherwise integer division by the pitch gives the column and the row.
        /// </summary>
        private bool GetCellHit(Point clickPoint, out int x, out int y)
        {
            x = NO_CELL;
            y = NO_CELL;

            if (!MatrixCanvas.IsEnabled)
                return false;

            // The point must already include the scroll offsets, as the mouse handlers add them,
            // so that both sides of each test are in canvas coordinates.
            if (clickPoint.X > (MainSV.HorizontalOffset + MainSV.ViewportWidth) || clickPoint.X > _outputCount * ((_cellwidth + _linewidth))) //check if hit outside canvas right side
                return false;
            if (clickPoint.Y > (MainSV.VerticalOffset + MainSV.ViewportHeight) || clickPoint.Y > _inputCount * (_cellwidth + _linewidth)) //check if hit outside canvas lower side
                return false;
            // With _cellSeparatorWidth at 2 the divisor reduces to _cellwidth + _linewidth, the
            // cell pitch; e.g. at Small size X = 38 gives 38 % 19 == 0 and is rejected as a
            // boundary, while X = 40 maps to column 40 / 19 = 2.
            if (((int)clickPoint.X % (((_cellSeparatorWidth / 2)) + _cellwidth + _linewidth - _cellSeparatorWidth + (_cellSeparatorWidth / 2))) == 0 ||
                ((int)clickPoint.Y % (((_cellSeparatorWidth / 2)) + _cellwidth + _linewidth - _cellSeparatorWidth + (_cellSeparatorWidth / 2))) == 0) //chck if on cell boundary
                return false;

            x = (int)clickPoint.X / ((int)_cellwidth + _linewidth);
            y = (int)clickPoint.Y / ((int)_cellwidth + _linewidth);

            return true;
        }

        /// <summary>
        /// Calculates the visible cells from the given top-left and bottom-right points.
        /// </summary>
        private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
        {
            // Pixel positions are truncated before dividing, so a partly visible cell at either
            // edge is counted as visible.
            leftX = (int)topLeft.X / ((int)_cellwidth + _linewidth);
            topY = (int)topLeft.Y / ((int)_cellwidth + _linewidth);
            rightX = (int)bottomRight.X / ((int)_cellwidth + _linewidth);
            bottomY = (int)bottomRight.Y / ((int)_cellwidth + _linewidth);
        }

        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer sv = sender as ScrollViewer;
            if (sv == null)
                return;

            // Cleared before the replay below so that ScrollViewer_ScrollChanged redraws instead
            // of storing the args again.
            _mouseDown = false;
            Point p = e.GetPosition(sv);

            p.X += sv.HorizontalOffset;
            p.Y += sv.VerticalOffset;

            int x;
            int y;

            // A click counts only when press and release land on the same cell with the same
            // button; a left release checks the left press fields, and any other button checks the
            // right press fields.
            if (GetCellHit(p, out x, out y))//did we hit the canvas? (not black line, out of bounds etc) 
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (x == _lastMouseLeftX && y == _lastMouseLeftY && MouseUpEvt != null) MouseUpEvt(true, x, y);
                }
                else if (x == _lastMouseRightX && y == _lastMouseRightY)
                {
                    if (MouseUpEvt != null) MouseUpEvt(false, x, y);
                }
            }

            if (_lastScrollChangedEventArgs != null)
            {
                // Only the last scroll seen during the press is replayed, and then cleared.
                ScrollViewer_ScrollChanged(sv, _lastScrollChangedEventArgs); //redo the scroll that has occurred while the user wass clicking
                _lastScrollChangedEventArgs = null;
            }
            // Press positions are reset after every release, hit or not, so a later release
            // without its own matching press fires nothing.
            _lastMouseLeftX = NO_CELL;
            _lastMouseLeftY = NO_CELL;
            _lastMouseRightX = NO_CELL;
            _lastMouseRightY = NO_CELL;
        }

        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer sv = sender as ScrollViewer;
            if (sv == null)
                return;

            // Set even when the press misses every cell, so scrolls during any press are deferred.
            _mouseDown = true;
            Point p = e.GetPosition(sv);

            p.X += sv.HorizontalOffset;
            p.Y += sv.VerticalOffset;

            int x;
            int y;

            // A miss clears the press positions for both buttons, so a press on a line followed by
            // a release on a cell fires nothing.
            if (!GetCellHit(p, out x, out y))//did we hit the canvas? (not black line, out of bounds etc) 
            {
                _lastMouseLeftX = NO_CELL;
                _lastMouseLeftY = NO_CELL;
                _lastMouseRightX = NO_CELL;
                _lastMouseRightY = NO_CELL;
                return;
            }
            else
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    _lastMouseLeftX = x;
                    _lastMouseLeftY = y;
                }
                else
                {
                    // Every non-left button, middle included, is recorded as a right press.
                    _lastMouseRightX = x;
                    _lastMouseRightY = y;
                }
            }
        }

        #endregion
        /// <summary>
        /// Listens for a change in 'selected' crosspoint and updates highlighting accordingly
        /// </summary>
        public void MatrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            //if no change, don't redraw this
            if ((_selectedX == xIndex) && (_selectedY == yIndex))
                return;

            //un-highlight old crosspoint location
            DrawSelectionLines(_selectedX, _selectedY, false);
            //Must redraw the section line on the previously highlighted cross point as they may have been overdrawn by the un-highlight process.
            DrawSectionSeparatorLines();
            //highlight new crossppoint location
            DrawSelectionLines(xIndex, yIndex, true);


            // Stored only after both redraws so the next call can erase this cell's highlight; the
            // handler takes the row index first and the column second.
            _selectedX = xIndex;
            _selectedY = yIndex;
        }

        /// <summary>
        /// Adds four new lines on top of the canvas. Two run down the left and right edges of
        /// column xIndex, from the top of the grid to the bottom of row yIndex; two run along the
        /// top and bottom edges of row yIndex, from the left of the grid to the right edge of
        /// column xIndex. White repaints the normal separators, red marks the selection, and the
        /// lines build up until DrawMatrixGrid clears the canvas. With index NO_CELL, as on the
        /// first selection after a redraw, the lines fall at or beyond the grid's top-left edge.
        /// </summary>
        private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
        {
            SolidColorBrush transparentRedBrush = new SolidColorBrush();

            if (!isSelected)
            {
                transparentRedBrush.Color = Color.FromArgb(255, 255, 255, 255);
            }
            else
            {
                transparentRedBrush.Color = Color.FromArgb(255, 255, 0, 0);
            }

            Line l;

            l = new Line();
            l.X1 = xIndex * _cellwidth + xIndex * _linewidth + _borderwidth;
            l.Y1 = _borderwidth;
            l.X2 = l.X1;
            // Example at Small size, row 2: Y2 = 1 + 3 * 15 + 3 * 4 - 1 = 57, one pixel above the
            // centre of the black line under row 2 at y = 58.
            l.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth - 1;
            l.Stroke = transparentRedBrush;
            l.StrokeThickness = _cellSeparatorWidth;
            MatrixCanvas.Children.Add(l);

            l = new Line();
            l.X1 = (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth + _borderwidth;
            l.Y1 = _borderwidth;
            l.X2 = l.X1;
            l.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth - 1;
            l.Stroke = transparentRedBrush;
            l.StrokeThickness = _cellSeparatorWidth;
            MatrixCanvas.Children.Add(l);

            //if un-selecting, overtake existing white lines, else overtake the black lines
            int thickness = 0;
            if (isSelected)
            {
                // Red horizontal lines are 1 pixel wide so they stay inside the white stripe;
                // erasing uses the full 2 pixels so the red is fully covered.
                thickness = _cellSeparatorWidth - 1;
            }
            else
            {
                thickness = _cellSeparatorWidth;
            }

            l = new Line();
            l.X1 = _borderwidth;
            l.Y1 = yIndex * _cellwidth + yIndex * _linewidth + _borderwidth;
            l.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
            l.Y2 = l.Y1;
            l.Stroke = transparentRedBrush;
            l.StrokeThickness = thickness;
            MatrixCanvas.Children.Add(l);

            l = new Line();
            l.X1 = _borderwidth;
            l.Y1 = (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth + _borderwidth;
            l.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
            l.Y2 = l.Y1;
            l.Stroke = transparentRedBrush;
            l.StrokeThickness = thickness;
            MatrixCanvas.Children.Add(l);
        }

        /// <summary>
        /// Handler that sends KeyUp events to view model
        /// </summary>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUpEvt != null)
            {
                // Only one modifier is reported, with Shift taking precedence over Ctrl and Ctrl
                // over Alt; the key is marked handled only when a listener exists.
                EModifierKeyType kt = EModifierKeyType.None;
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    kt = EModifierKeyType.Shift;
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    kt = EModifierKeyType.Control;
                }
                else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    kt = EModifierKeyType.Alt;
                }

                KeyUpEvt(e.Key, kt);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Handler that swallows Tab key presses
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Tab is marked handled so it goes no further, and every other key passes through
                // untouched.
                e.Handled = true;
                return;
            }
        }
        #endregion

        #region requests from ViewModel

        public void MatrixVM_RefreshMatrixRequest()
        {
            // Sets the busy state before the full grid rebuild, which clears any selection
            // highlight.
            UIServices.SetBusyState();
            DrawMatrixGrid();
        }

        /// <summary>
        /// Maps zoom combo box index 0, 1 or 2 to the Small, Medium or Large constants; any other
        /// index, such as -1 with nothing selected, leaves every size field unchanged.
        /// </summary>
        private void ConfigureSizeSettings()
        {
            switch (ZoomComboBox.SelectedIndex)
            {
                case 0:
                    _cellwidth = SMALL_CROSSPOINT_SIZE;
                    _labelHeight = SMALL_LABEL_HEIGHT;
                    _labelRowHeight = SMALL_LABEL_ROW_HEIGHT;
                    _attenFontSize = SMALL_FONT_SIZE;
                    _cellSizeMode = SizeMode.Small;
                    break;
                case 1:
                    _cellwidth = MEDIUM_CROSSPOINT_SIZE;
                    _labelHeight = MEDIUM_LABEL_HEIGHT;
                    _labelRowHeight = MEDIUM_LABEL_ROW_HEIGHT;
                    _attenFontSize = MEDIUM_FONT_SIZE;
                    _cellSizeMode = SizeMode.Medium;
                    break;

                case 2:
                    _cellwidth = LARGE_CROSSPOINT_SIZE;
                    _labelHeight = LARGE_LABEL_HEIGHT;
                    _labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
                    _attenFontSize = LARGE_FONT_SIZE;
                    _cellSizeMode = SizeMode.Large;
                    break;
            }
        }

        /// <summary>
        /// Selects the matching combo box entry first, then applies sizes from that index using the
        /// same mapping as the parameterless overload.
        /// </summary>
        private void ConfigureSizeSettings(SizeMode size)
        {
            switch (size)
            {
                case SizeMode.Small: ZoomComboBox.SelectedIndex = 0;  break;
                case SizeMode.Medium: ZoomComboBox.SelectedIndex = 1; break;
                case SizeMode.Large: ZoomComboBox.SelectedIndex = 2;  break;
            }
            switch (ZoomComboBox.SelectedIndex)
            {
                case 0:
                    _cellwidth = SMALL_CROSSPOINT_SIZE;
                    _labelHeight = SMALL_LABEL_HEIGHT;
                    _labelRowHeight = SMALL_LABEL_ROW_HEIGHT;
                    _attenFontSize = SMALL_FONT_SIZE;
                    _cellSizeMode = SizeMode.Small;
                    break;
                case 1:
                    _cellwidth = MEDIUM_CROSSPOINT_SIZE;
                    _labelHeight = MEDIUM_LABEL_HEIGHT;
                    _labelRowHeight = MEDIUM_LABEL_ROW_HEIGHT;
                    _attenFontSize = MEDIUM_FONT_SIZE;
                    _cellSizeMode = SizeMode.Medium;
                    break;

                case 2:
                    _cellwidth = LARGE_CROSSPOINT_SIZE;
                    _labelHeight = LARGE_LABEL_HEIGHT;
                    _labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
                    _attenFontSize = LARGE_FONT_SIZE;
                    _cellSizeMode = SizeMode.Large;
                    break;
            }
        }

        /// <summary>
        /// HAndle size selection combo box change event; update cell sizes.
        /// </summary>
        private void ZoomSelectionChangedHandler(object sender, RoutedEventArgs e)
        {
            // Sizes are updated before the label lists refresh and before the new cell size goes
            // to the view model, which is then asked to refresh the matrix.
            ConfigureSizeSettings();

            InputLabelsList.Items.Refresh();
            OutputLabelList.Items.Refresh();

            // The data context is cast without a check, so when it is set it must be a MatrixUCVM.
            if (DataContext != null)
            {
                ((MatrixUCVM)DataContext).CrosspointHeightWidth = _cellwidth;
                ((MatrixUCVM)DataContext).RefreshMatrix(false);
            }
        }

        #endregion

        #region handlers

        private void ScrollHome(object sender, RoutedEventArgs e)
        {
            UIServices.SetBusyState();

            //this may generate an unnecessary callback to main view scroller...no harm
            _lastScrollChangedEventArgs = null;
            // The pending scroll args were just cleared so a later mouse release cannot replay an
            // older position; all four viewers go to 0 so the headers line up with the matrix.
            MainSV.ScrollToHorizontalOffset(0);
            MainSV.ScrollToVerticalOffset(0);
            leftSV.ScrollToVerticalOffset(0);
            topSV.ScrollToHorizontalOffset(0);

            #region calculate new visible cells, perform redraw
            int leftX, topY, rightX, bottomY;

            // The visible range runs from the origin to the viewport size, e.g. 300 x 200 at Small
            // size gives columns 0 to 15 and rows 0 to 10.
            CalculateVisibleCells(new Point(0, 0), new Point(MainSV.ViewportWidth + 0, MainSV.ViewportHeight + 0), out leftX, out topY, out rightX, out bottomY);

            ScrollChangedEvt(leftX, topY, rightX, bottomY);
            #endregion
        }

        #endregion

        #endregion
    }
}
