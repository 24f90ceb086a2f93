/*
 * Draws the crosspoint matrix of a component-group editor as black and white lines on a WPF
 * canvas, and turns mouse, keyboard and scroll input on that grid into cell-indexed events. When
 * the data context becomes a ComponentGroupEditorVM2, the control wires its own events to that
 * view model's handlers and subscribes to its selection and refresh requests. It then draws the
 * grid sized from the view model's group and component counts. Hit testing, visible-range
 * reporting and selection drawing all map pixels to cells by dividing by the cell pitch, which is
 * cell width plus line width (31 by default). The main scroll viewer keeps the top and left scroll
 * viewers aligned, and they scroll it back.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using TNComponentGroupMgr.ViewModel;
using Common.Helpers;

#endregion // Using Directives

namespace TNComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for ComponentGroupEditorCoreUC2.xaml
    /// </summary>
    public partial class ComponentGroupEditorCoreUC2 : UserControl, IDisposable
    {
        /// <summary>
        /// The view model currently wired to this control. Dispose and the data-context handler use
        /// it to remove the earlier subscriptions before new ones are added.
        /// </summary>
        private ComponentGroupEditorVM2 _componentGroupEditorVM2;

        #region Event Declations, Delegates
        /// <summary>
        /// Raised only when a button is released over the same cell it was pressed on. IsLeftButton
        /// is false for any button other than the left one.
        /// </summary>
        public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y);
        public event MouseUpDelegate MouseUpEvt;

        public delegate void KeyUpDelegate(Key keyPressed, bool shiftKeyDown);
        public event KeyUpDelegate KeyUpEvt;

        public delegate void KeyDownDelegate(Key keyPressed, bool shiftKeyDown);
        public event KeyDownDelegate KeyDownEvt;

        /// <summary>
        /// Carries the range of cell indices touched by the viewport. The right and bottom indices
        /// are not clamped to the counts, so they can exceed the last cell.
        /// </summary>
        public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
        public event ScrollChangedDelegate ScrollChangedEvt;

        public delegate void MouseMoveEventDelegate(int x, int y, bool isCtrlButtonPressed);
        public event MouseMoveEventDelegate MouseMoveEvt;

        /// <summary>
        /// Removes every subscription made in MatrixUserControl_DataContextChanged. The field stays
        /// set, and removing a handler that is not subscribed does nothing, so a second call has no
        /// effect.
        /// </summary>
        public void Dispose()
        {
            if (_componentGroupEditorVM2 != null)
            {
                // Unsubscribe from the event.
                _componentGroupEditorVM2.SelectedCrosspointChangedEvt -= matrixVM_SelectedCrosspointChangeEvt;
                _componentGroupEditorVM2.RefreshMatrixRequest -= matrixVM_RefreshMatrixRequest;
                MouseUpEvt -= _componentGroupEditorVM2.MouseUpHandler;
                MouseMoveEvt -= _componentGroupEditorVM2.MouseMoveHandler;
                ScrollChangedEvt -= _componentGroupEditorVM2.ScrollChangedHandler;
                KeyUpEvt -= _componentGroupEditorVM2.KeyUpEvtHandler;
                KeyDownEvt -= _componentGroupEditorVM2.KeyDownEvtHandler;
            }
        }
        #endregion

        /// <summary>
        /// Cell under the last left-button press, or -1 when there is none. Mouse-up compares
        /// against it, so a click only counts when press and release hit the same cell.
        /// </summary>
        private int _lastMouseLeftX = -1;
        private int _lastMouseLeftY = -1;

        private int _lastMouseRightX = -1;
        private int _lastMouseRightY = -1;

        private const int NO_CELL = -1;
        /// <summary>
        /// Cell whose selection outline is currently drawn, with NO_CELL meaning none. The
        /// selection handler uses it both to erase the old outline and to ignore repeats.
        /// </summary>
        private int _selectedX = NO_CELL;
        private int _selectedY = NO_CELL;

        private const double SCROLL_VIEW_BAR_WIDTH = 18;
        private const double SMALL_CROSSPOINT_SIZE = 15;
        private const double MEDIUM_CROSSPOINT_SIZE = 21;
        private const double LARGE_CROSSPOINT_SIZE = 27;

        /// <summary>
        /// Cell size in pixels. The distance from one cell to the next is this plus _linewidth, so
        /// 27 + 4 = 31 by default.
        /// </summary>
        double _cellwidth = LARGE_CROSSPOINT_SIZE;
        double _labelFontSize = 9;

        int _groupCount = 0; //number of levels
        int _componentCount = 0; //number of confidence tests
        
        /// <summary>
        /// The black grid lines are _linewidth thick, and the white separators drawn over them on
        /// the same coordinates are _cellSeparatorWidth thick. That leaves a 1-pixel black edge on
        /// each side.
        /// </summary>
        int _linewidth = 4;
        int _cellSeparatorWidth = 2;
        /// <summary>
        /// Offset of the first grid line from the canvas origin.
        /// </summary>
        int _borderwidth = 1;

        private GridLength _cellHeightWidth;
        /// <summary>
        /// Publishes the cell size and label font size under resource keys that the XAML can
        /// reference, so cell templates and drawn lines use the same size.
        /// </summary>
        public ComponentGroupEditorCoreUC2()
        {
            InitializeComponent();
            _cellHeightWidth = new GridLength(_cellwidth);
            Resources.Add("CurrentCellHeightWidth", _cellHeightWidth);
            Resources.Add("CurrentCellHeightWidthDouble", _cellwidth);
            Resources.Add("LabelFontSize", _labelFontSize);
        }
        public double CurrentCellHeightWidthDouble
        {
            get { return _cellwidth; }
        }
        public GridLength CurrentCellHeightWidth
        {
            get { return _cellHeightWidth; }
        }
        
        /// <summary>
        /// DrawMatrixGrid reads the counts from DataContext, so DataContext must already be a
        /// ComponentGroupEditorVM2 when this is called.
        /// </summary>
        public void InitMatrixGrid()
        {
             DrawMatrixGrid();

        }
        /// <summary>
        /// Moves the left viewer and the main viewer together so the rows stay aligned.
        /// </summary>
        public void UpdateVerticalScrollValue(double newVerticalScrollValue)
        {
            leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
            MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
        }
        /// <summary>
        /// Rebuilds the canvas by keeping its two fixed children, dropping every previously drawn
        /// grid and selection line, and appending fresh lines. Children added later paint over
        /// earlier ones.
        /// </summary>
        private void DrawMatrixGrid()
        {
            // Precondition: the canvas's first child must be the ItemsControl and its second the
            // Rectangle, or these casts throw.
            ItemsControl lst = (ItemsControl)MatrixCanvas.Children[0];
            Rectangle input_bar = (Rectangle)MatrixCanvas.Children[1];
            
            // erase the old background
            MatrixCanvas.Children.Clear();

            // add back the items control (i.e. our crosspoint cells )
            MatrixCanvas.Children.Add(lst);
            MatrixCanvas.Children.Add(input_bar);

            topSV.SetValue(Grid.ColumnSpanProperty, 5);
            MainSV.SetValue(Grid.ColumnSpanProperty, 4);

            // draw some new background
            DrawBlackLines(MatrixCanvas);
            // White goes after black so the thinner white lines sit on top of the black ones.
            DrawWhiteLines(MatrixCanvas);
        }
        private void DrawBlackLines(Canvas matrixCanvas)
        {
            // The cast throws if DataContext is not a ComponentGroupEditorVM2. The counts are
            // cached in fields for hit testing and the other drawing methods.
            _groupCount = ((ComponentGroupEditorVM2)DataContext).GroupCount;
            _componentCount = ((ComponentGroupEditorVM2)DataContext).ComponentCount;

            // The size covers every cell plus one line per boundary, less 2. For example, 3 groups
            // give 3*27 + 4*4 - 2 = 95 pixels of height.
            matrixCanvas.Height = _groupCount * _cellwidth + (_groupCount + 1) * _linewidth - 2;
            matrixCanvas.Width = _componentCount * _cellwidth + (_componentCount + 1) * _linewidth - 2;

            SolidColorBrush b = new SolidColorBrush();
            b.Color = Color.FromRgb(0, 0, 0);

            // One vertical line per column boundary, count + 1 in all, at X = i*31 + 1. With 2
            // components they sit at 1, 32 and 63.
            for (int i = 0; i <= _componentCount; i++)
            {
                Line line = new Line();
                line.X1 = i * _cellwidth + i * _linewidth + _borderwidth;
                line.Y1 = _borderwidth;
                line.X2 = line.X1;
                line.Y2 = _borderwidth + _groupCount * _cellwidth + _groupCount * _linewidth;
                line.Stroke = b;
                line.StrokeThickness = _linewidth;
                matrixCanvas.Children.Add(line);
            }

            // One horizontal line per row boundary, placed the same way along Y.
            for (int i = 0; i <= _groupCount; i++)
            {
                Line line = new Line();
                line.X1 = _borderwidth;
                line.Y1 = i * _cellwidth + i * _linewidth + _borderwidth;
                line.X2 = _borderwidth + _componentCount * _cellwidth + _componentCount * _linewidth;
                line.Y2 = line.Y1;
                line.Stroke = b;
                line.StrokeThickness = _linewidth;
                matrixCanvas.Children.Add(line);
            }
        }
        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            SolidColorBrush white = new SolidColorBrush();
            white.Color = Color.FromArgb(255, 255, 255, 255);
            for (int i = 0; i <= _componentCount; i++)
            {
                Line line = new Line();
                line.X1 = i * _cellwidth + i * _linewidth + _borderwidth;
                line.Y1 = _borderwidth;
                line.X2 = line.X1;
                // Ends 1 pixel short of the black line's end.
                line.Y2 = _borderwidth + _groupCount * _cellwidth + _groupCount * _linewidth - 1;
                line.Stroke = white;
                line.StrokeThickness = _cellSeparatorWidth;
                matrixCanvas.Children.Add(line);
            }

            for (int i = 0; i <= _groupCount; i++)
            {
                Line line = new Line();
                line.X1 = _borderwidth;
                line.Y1 = i * _cellwidth + i * _linewidth + _borderwidth;
                line.X2 = _borderwidth + _componentCount * _cellwidth + _componentCount * _linewidth;
                line.Y2 = line.Y1;
                line.Stroke = white;
                line.StrokeThickness = _cellSeparatorWidth;
                matrixCanvas.Children.Add(line);
            }
            DrawSectionSeparatorLines();
        }
        private void DrawSectionSeparatorLines()
        {
            SolidColorBrush l = new SolidColorBrush();
            l.Color = Color.FromArgb(255, 0, 0, 0);
        }
        /// <summary>
        /// Handles scrolling of the main viewer: aligns the top viewer horizontally and the left
        /// viewer vertically with it, then reports the visible cell range. The busy state is set
        /// only when there is a subscriber.
        /// </summary>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            this.topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            this.leftSV.ScrollToVerticalOffset(e.VerticalOffset);

            int leftX, topY, rightX, bottomY;

            // The viewport in canvas coordinates: its top-left corner is the scroll offset, and
            // its bottom-right corner is the offset plus the viewport size.
            CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset), new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset), out leftX, out topY, out rightX, out bottomY);
            
            if (ScrollChangedEvt != null)
            {
                UIServices.SetBusyState();
                ScrollChangedEvt(leftX, topY, rightX, bottomY);
            }

        }
        /// <summary>
        /// Scrolling the top viewer moves the main viewer horizontally. ScrollViewer_ScrollChanged
        /// then echoes the same offset back, so both settle on one value.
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
        /// Maps a point in canvas coordinates to a cell index. It returns false, with x and y at
        /// -1, when the canvas is disabled, the point lies past the viewport or past the last cell,
        /// or it falls exactly on a grid-line pixel.
        /// </summary>
        private bool GetCellHit(Point clickPoint, out int x, out int y)
        {
            x = -1;
            y = -1;

            if (!MatrixCanvas.IsEnabled) return false;

            // Did they miss?
            if ((clickPoint.X > MainSV.HorizontalOffset + MainSV.ViewportWidth) ||
                (clickPoint.X > _componentCount * (_cellwidth + _linewidth)))
            {
                return false;
            }
            if ((clickPoint.Y > MainSV.VerticalOffset + MainSV.ViewportHeight) ||
                (clickPoint.Y > _groupCount * (_cellwidth + _linewidth)))
            {
                return false;
            }

            // Clicked on the little lines?
            if (((int)clickPoint.X % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + (_cellSeparatorWidth / 2)) == 0) ||
                ((int)clickPoint.Y % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + (_cellSeparatorWidth / 2)) == 0))
            {
                return false;
            }
            // Integer division by the pitch gives the index. For example, X = 40 gives 40 % 31 =
            // 9, which is not a line, and 40 / 31 = cell 1.
            x = (int)clickPoint.X / ((int)_cellwidth + _linewidth);
            y = (int)clickPoint.Y / ((int)_cellwidth + _linewidth);
            return true;
        }
        /// <summary>
        /// Divides each corner by the cell pitch. With a horizontal offset of 100 and a viewport
        /// 300 wide, leftX = 100/31 = 3 and rightX = 400/31 = 12.
        /// </summary>
        private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
        {
            leftX = (int)topLeft.X / ((int)_cellwidth + _linewidth);
            topY = (int)topLeft.Y / ((int)_cellwidth + _linewidth);
            rightX = (int)bottomRight.X / ((int)_cellwidth + _linewidth);
            bottomY = (int)bottomRight.Y / ((int)_cellwidth + _linewidth);
        }

        /// <summary>
        /// Raises MouseUpEvt only when the release hits the cell recorded at press time for that
        /// button. All four recorded positions are cleared afterward whatever the outcome, so each
        /// click needs its own press.
        /// </summary>
        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer mainSV = sender as ScrollViewer;
            if (mainSV == null) return;
            // Adds the scroll offsets to turn the viewer-relative position into the canvas
            // coordinates that GetCellHit expects.
            Point clickPoint = e.GetPosition(mainSV);
            clickPoint.X += mainSV.HorizontalOffset;
            clickPoint.Y += mainSV.VerticalOffset;

            int cellX, cellY;

            if (GetCellHit(clickPoint, out cellX, out cellY))
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if ((cellX == _lastMouseLeftX) && (cellY == _lastMouseLeftY))
                    {
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(true, cellX, cellY);
                        }
                    }
                }
                else
                {
                    if ((cellX == _lastMouseRightX) && (cellY == _lastMouseRightY))
                    {
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(false, cellX, cellY);
                        }
                    }
                }
            }
            _lastMouseLeftX = -1;
            _lastMouseLeftY = -1;
            _lastMouseRightX = -1;
            _lastMouseRightY = -1;


        }
        /// <summary>
        /// Records the pressed cell for each button, tracking any non-left button as right. A press
        /// off the grid clears both records, so a later release cannot match.
        /// </summary>
        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer mainSV = sender as ScrollViewer;
            if (mainSV == null) return;

            Point clickPoint = e.GetPosition(mainSV);
            clickPoint.X += mainSV.HorizontalOffset;
            clickPoint.Y += mainSV.VerticalOffset;

            int cellX, cellY;
            if (GetCellHit(clickPoint, out cellX, out cellY))
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    _lastMouseLeftX = cellX;
                    _lastMouseLeftY = cellY;
                }
                else
                {
                    _lastMouseRightX = cellX;
                    _lastMouseRightY = cellY;
                }
            }
            else
            {
                _lastMouseLeftX = -1;
                _lastMouseLeftY = -1;
                _lastMouseRightX = -1;
                _lastMouseRightY = -1;
            }
        }
        /// <summary>
        /// Arguments arrive row first, then column. A repeat of the current cell does nothing.
        /// </summary>
        public void matrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            if (_selectedX == xIndex && _selectedY == yIndex) return;
            // When nothing is selected yet, the index is -1 and the white lines land at or before
            // the grid's first border, for example at X = -30 and X = 1.
            DrawSelectionLines(_selectedX, _selectedY, false);
            DrawSectionSeparatorLines();
            // The erase runs before the draw so the white cannot paint over edges the new outline
            // shares with the old one.
            DrawSelectionLines(xIndex, yIndex, true);
            _selectedX = xIndex;
            _selectedY = yIndex;
        }
        /// <summary>
        /// Draws the cell's left and right edges from the top of the grid down to the cell's
        /// bottom, and its top and bottom edges from the grid's left border across to the cell's
        /// right. Red marks a selection and white restores the separators. Each call appends four
        /// lines that stay on the canvas until the next DrawMatrixGrid.
        /// </summary>
        private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
        {
            SolidColorBrush yellow = new SolidColorBrush();
            if (!isSelected)
            {
                yellow.Color = Color.FromArgb(255, 255, 255, 255);
            }
            else
            {
                yellow.Color = Color.FromArgb(255, 255, 0, 0);
            }

            Line line = new Line();
            line.X1 = xIndex * _cellwidth + xIndex * _linewidth + _borderwidth;
            line.Y1 = _borderwidth;
            line.X2 = line.X1;
            line.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth - 1;
            line.Stroke = yellow;
            line.StrokeThickness = _cellSeparatorWidth;
            MatrixCanvas.Children.Add(line);

            line = new Line();
            line.X1 = (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth + _borderwidth;
            line.Y1 = _borderwidth;
            line.X2 = line.X1;
            line.Y2 = _borderwidth + (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth - 1;
            line.Stroke = yellow;
            line.StrokeThickness = _cellSeparatorWidth;
            MatrixCanvas.Children.Add(line);

            // Horizontal lines are 1 pixel thick in red but the full separator width in white, so
            // erasing fully covers what was drawn.
            int temp = 0;
            if (isSelected)
            {
                temp = _cellSeparatorWidth - 1;
            }
            else
            {
                temp = _cellSeparatorWidth;
            }

            line = new Line();
            line.X1 = _borderwidth;
            line.Y1 = yIndex * _cellwidth + yIndex * _linewidth + _borderwidth;
            line.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
            line.Y2 = line.Y1;
            line.Stroke = yellow;
            line.StrokeThickness = temp;
            MatrixCanvas.Children.Add(line);

            line = new Line();
            line.X1 = _borderwidth;
            line.Y1 = (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth + _borderwidth;
            line.X2 = _borderwidth + (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth;
            line.Y2 = line.Y1;
            line.Stroke = yellow;
            line.StrokeThickness = temp;
            MatrixCanvas.Children.Add(line);
        }
        /// <summary>
        /// Forwards the released key with the Shift state. Tab is marked handled only when there is
        /// a subscriber.
        /// </summary>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUpEvt != null)
            {
                KeyUpEvt(e.Key, (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)));

                if (e.Key == Key.Tab)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Tab is consumed on key-down and never forwarded, so it does not move focus. Other keys
        /// are forwarded and left unhandled, so routing continues.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
                return;  
            }

            if (KeyDownEvt != null)
            {
                KeyDownEvt(e.Key, (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)));
                e.Handled = false;
            }
        }
        /// <summary>
        /// The redraw removes any selection outline, so the selection resets to NO_CELL. The next
        /// selection change is then drawn rather than skipped as a repeat.
        /// </summary>
        public void matrixVM_RefreshMatrixRequest() 
        {
            UIServices.SetBusyState();
            DrawMatrixGrid();      
            _selectedX = NO_CELL;
            _selectedY = NO_CELL;
        }

        private void PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Only the main viewer moves here; its scroll handler brings the top and left viewers
        /// along.
        /// </summary>
        private void ScrollHome(object sender, RoutedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(0);
            MainSV.ScrollToHorizontalOffset(0);
        }
        private void ScrollViewer_ComponentScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }
        private void ScrollViewer_GroupScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }
        /// <summary>
        /// While the left button is held, reports the cell under the pointer together with the Ctrl
        /// state, and scrolls horizontally near the viewport edges.
        /// </summary>
        private void MouseMoveHandler(object sender, MouseEventArgs e)
        {
            var s = sender as ScrollViewer;
            if (s == null) return;

            if (e.LeftButton != MouseButtonState.Pressed) return;

            Point clickPoint = e.GetPosition(s);
            clickPoint.X += s.HorizontalOffset;
            clickPoint.Y += s.VerticalOffset;

            int cellX, cellY;

            if (GetCellHit(clickPoint, out cellX, out cellY))
            {
                if (MouseMoveEvt != null)
                    MouseMoveEvt(cellX, cellY, Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
            }

            // Scroll if necessary
            // X axis
            if (clickPoint.X + _cellwidth*3 > MainSV.ViewportWidth + MainSV.HorizontalOffset)
            {
                MainSV.ScrollToHorizontalOffset(MainSV.HorizontalOffset + _cellwidth/76);
            }
            else if (clickPoint.X - _cellwidth*3 < MainSV.HorizontalOffset)
            {
                MainSV.ScrollToHorizontalOffset(MainSV.HorizontalOffset - _cellwidth/76);
            }
        }

        /// <summary>
        /// Hooks the view and the new view model together and redraws the grid for its counts.
        /// Handlers on a previous view model are removed first.
        /// </summary>
        private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Must run before the field is reassigned, because it unsubscribes whatever the field
            // still refers to.
            Dispose();
            _componentGroupEditorVM2 = DataContext as ComponentGroupEditorVM2;

            if (_componentGroupEditorVM2 != null)
            {
                // Subscribe to important events
                _componentGroupEditorVM2.SelectedCrosspointChangedEvt += matrixVM_SelectedCrosspointChangeEvt;
                _componentGroupEditorVM2.RefreshMatrixRequest += matrixVM_RefreshMatrixRequest;
                MouseUpEvt += _componentGroupEditorVM2.MouseUpHandler;
                MouseMoveEvt += _componentGroupEditorVM2.MouseMoveHandler;
                ScrollChangedEvt += _componentGroupEditorVM2.ScrollChangedHandler;
                KeyUpEvt += _componentGroupEditorVM2.KeyUpEvtHandler;
                KeyDownEvt += _componentGroupEditorVM2.KeyDownEvtHandler;
                // The grid is redrawn only for a ComponentGroupEditorVM2; for any other context
                // the previous lines remain.
                InitMatrixGrid();
            }
        }

    }
}
