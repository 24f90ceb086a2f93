/*
 * A WPF user control that draws a crosspoint matrix with outputs as columns and inputs as rows,
 * turns mouse, keyboard and scroll activity into cell coordinates, and passes them to a MatrixUCVM
 * through its own events. When the DataContext changes, the control detaches from the old view
 * model, wires its events to the new one and redraws the grid. Drawing works in layers on
 * MatrixCanvas: black grid lines, thinner white lines over them, black section separators, then
 * red selection lines or a red selection rectangle on top. Cell geometry comes from the zoom combo
 * box, and one cell pitch (cell size plus line width) is used both to draw lines and to map pixel
 * positions back to cell indices. Three scroll viewers (top header, left header and main) are kept
 * in step so the labels line up with the matrix.
 */
using System;
using Common.Helpers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using TNMatrix.ViewModel;
using static Common.Utahsystem;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for MatrixUC.xaml
    /// </summary>
    public partial class MatrixUC2 : UserControl, IDisposable
    {
        #region constants

        /// <summary>
        /// Marks "no cell" in every stored mouse and selection coordinate; hit tests also report
        /// failure with -1.
        /// </summary>
        private const int NO_CELL = -1;
        const double SCROLL_VIEW_BAR_WIDTH = 18;
        const double SMALL_CROSSPOINT_SIZE = 15;
        const double MEDIUM_CROSSPOINT_SIZE = 21;
        const double LARGE_CROSSPOINT_SIZE = 27;
        const double LARGE_LABEL_ROW_HEIGHT = 31;
        const double LARGE_LABEL_HEIGHT = 25;
        const double LARGE_FONT_SIZE = 11;
        const double MEDIUM_LABEL_ROW_HEIGHT = 25;
        const double MEDIUM_LABEL_HEIGHT = 21;
        const double MEDIUM_FONT_SIZE = 9;
        const double SMALL_LABEL_ROW_HEIGHT = 19;
        const double SMALL_LABEL_HEIGHT = 15;
        const double SMALL_FONT_SIZE = 8;
        const double LABEL_FONT_SIZE_SMALL = 10;
        const double LABEL_FONT_SIZE_MEDIUM = 12;
        const double LABEL_FONT_SIZE_LARGE = 14;
        /// <summary>
        /// Width of the edge band, in cells, that triggers auto-scroll while dragging; at the small
        /// size this is 15 * 2.75 = 41.25 pixels.
        /// </summary>
        const double SCROLL_ZONE_SIZE = 2.75;
        #endregion

        #region fields
        private MatrixUCVM _matrixUCVM;
        int _inputCount;
        int _outputCount;
        private ScrollChangedEventArgs _lastScrollChangedEventArgs;
        private int _lastClickedInputItemNumber = 0;
        private Rectangle _savedRect;
        /// <summary>
        /// Tick count of the last vertical scroll applied by UpdateVerticalScrollValue, used to
        /// throttle repeated calls.
        /// </summary>
        long _lastVerticalScrollUpdateTicks = 0;
        /// <summary>
        /// Minimum gap between vertical scroll updates in DateTime ticks of 100 ns each, so
        /// 1,200,000 ticks is 0.12 s (0.48 s when the interval is multiplied by 4).
        /// </summary>
        const long SCROLL_UPDATE_MIN_TICKS = 1200000;
        #endregion

        #region properties
        /// <summary>
        /// Cell edge length in pixels. It is cast to int in the hit-test math, so it must stay a
        /// whole number for drawing and hit testing to agree.
        /// </summary>
        public double CurrentCellHeightWidthDouble { get; private set; } = SMALL_CROSSPOINT_SIZE;
        /// <summary>
        /// The initial values here are overwritten by ConfigureSizeSettings in the constructor
        /// whenever the zoom combo box has index 0, 1 or 2.
        /// </summary>
        public double CurrentLabelRowHeight { get; private set; } = LARGE_LABEL_ROW_HEIGHT;
        public double CurrentLabelHeight { get; private set; } = LARGE_LABEL_HEIGHT;
        public double LabelFontSize { get; private set; } = LABEL_FONT_SIZE_SMALL;
        public double AttenFontSize { get; private set; } = LARGE_FONT_SIZE;

        #endregion

        public enum SizeMode { Small, Medium, Large };
        /// <summary>
        /// Kept in step with CurrentCellHeightWidthDouble by ConfigureSizeSettings.
        /// </summary>
        public SizeMode CellSizeMode { get; private set; }

        /// <summary>
        /// Cell under the last left mouse-down; it anchors click detection on mouse up and the
        /// corner of drag selections.
        /// </summary>
        private int _lastMouseDownLeftX = NO_CELL;
        private int _lastMouseDownLeftY = NO_CELL;
        /// <summary>
        /// Cell under the last right mouse-down; a right click is reported only if mouse up lands
        /// on this same cell.
        /// </summary>
        private int _lastMouseDownRightX = NO_CELL;
        private int _lastMouseDownRightY = NO_CELL;
        /// <summary>
        /// Last cell reached while dragging with the left button, clamped to 0 or more; it is the
        /// far corner of a multi-select.
        /// </summary>
        private int _lastMouseMoveX = NO_CELL;
        private int _lastMouseMoveY = NO_CELL;

        /// <summary>
        /// Crosspoint currently drawn in red; it is repainted white when the view model selects a
        /// different one.
        /// </summary>
        private int _selectedX = NO_CELL;
        private int _selectedY = NO_CELL;

        /// <summary>
        /// Thickness of the black grid lines. Together with the cell size it sets the pitch, e.g.
        /// 15 + 4 = 19 pixels per cell at small zoom.
        /// </summary>
        private int _linewidth = 4;
        /// <summary>
        /// Thickness of the white line drawn over each black line, which leaves 1 pixel of black on
        /// either side.
        /// </summary>
        private int _cellSeparatorWidth = 2;
        /// <summary>
        /// Offset of the grid from the canvas edge; it is added to every line coordinate.
        /// </summary>
        private int _borderwidth = 1;


        #region events

        #region delegates
        public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false);
        public delegate void MouseDownDelegate(bool IsLeftButton, int x, int y);
        public delegate void MultiselectDelegate(int x1, int x2, int y1, int y2, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false);
        public delegate void KeyUpDelegate(Key keyPressed, ModifierKeyType modKeyType);
        public delegate void KeyDownDelegate(Key keyPressed, ModifierKeyType modKeyType);
        public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
        public delegate void OutputLabelListClickDelegate();
        public delegate void InputLabelListClickDelegate();
        #endregion

        #region dispose
        /// <summary>
        /// Detaches every handler attached in MatrixUserControl_DataContextChanged. It leaves
        /// _matrixUCVM set, so that handler can call it to unhook the old view model before
        /// switching to the new one.
        /// </summary>
        public void Dispose()
        {
            if (_matrixUCVM != null)
            {
                _matrixUCVM.SelectedCrosspointChangedEvt -= MatrixVM_SelectedCrosspointChangeEvt;
                _matrixUCVM.RefreshMatrixRequest -= MatrixVM_RefreshMatrixRequest;
                MouseUpEvt -= _matrixUCVM.MouseUpHandler;
                MultiSelectEvt -= _matrixUCVM.MultiselectHandler;
                MouseDownEvt -= _matrixUCVM.MouseDownHandler;
                ScrollChangedEvt -= _matrixUCVM.ScrollChangedHandler;
                KeyUpEvt -= _matrixUCVM.KeyUpEvtHandler;
                KeyDownEvt -= _matrixUCVM.KeyDownEvtHandler;
                OutputLabelListEvt -= _matrixUCVM.OutputLabelListEvtHandler;
                InputLabelListEvt -= _matrixUCVM.InputLabelListEvtHandler;
            }
        }
        #endregion
        public event MouseUpDelegate MouseUpEvt;
        public event MultiselectDelegate MultiSelectEvt;
        public event MouseDownDelegate MouseDownEvt;
        public event KeyUpDelegate KeyUpEvt;
        public event KeyDownDelegate KeyDownEvt;
        public event ScrollChangedDelegate ScrollChangedEvt;
        public event OutputLabelListClickDelegate OutputLabelListEvt;
        public event InputLabelListClickDelegate InputLabelListEvt;
        #endregion

        #region methods

        public MatrixUC2()
        {
            // Set before InitializeComponent; ConfigureSizeSettings then sets it again from the
            // combo box, which exists only once InitializeComponent has run.
            this.CellSizeMode = SizeMode.Small;
            InitializeComponent();
            ConfigureSizeSettings();
        }



        /// <summary>
        /// Public entry point that draws the full grid. It reads InputCount and OutputCount from a
        /// MatrixUCVM DataContext.
        /// </summary>
        public void InitMatrixGrid()
        {
            DrawMatrixGrid();
        }

        /// <summary>
        /// Scrolls the left header and main viewer together, but ignores calls that arrive within
        /// the tick interval of the last applied one. This stops mouse-move auto-scroll from
        /// running away. Horizontal scrolling has no such limit.
        /// </summary>
        public void UpdateVerticalScrollValue(double newVerticalScrollValue)
        {
            long ticksInterval = SCROLL_UPDATE_MIN_TICKS;
            if(ToggleDragCB.IsChecked.Value || PasteDragCB.IsChecked.Value)
            {
                //slow the scroll speed down a bit
                ticksInterval *= 4;
            }
            // For example, with no drag mode checked, a call 0.05 s after the last update is
            // dropped because it is under the 0.12 s gap.
            if (DateTime.Now.Ticks -  _lastVerticalScrollUpdateTicks < ticksInterval)
                return;
            //scroll both the left and main scrollviewer
            leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
            MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
            // The timestamp is updated only when a scroll is actually applied, so dropped calls do
            // not extend the wait.
            _lastVerticalScrollUpdateTicks = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Keeps the output header and the main viewer at the same horizontal offset.
        /// </summary>
        public void UpdateHorizontalScrollValue(double newHorizontalScrollValue)
        {
            topSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
            MainSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
        }
        private void PropertiesExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            //---set to header only
            PropertiesExpander.Height = 26;

        }

        private void PropertiesExpander_Expanded(object sender, RoutedEventArgs e)
        {
            //---set to fixed large size (can be adjusted at runtime by user)
            PropertiesExpander.Height = 208;
        }

        /// <summary>
        /// Rebuilds the canvas contents. The first two children (an ItemsControl and a Rectangle)
        /// are kept and put back, and everything else, including old grid and selection lines, is
        /// removed. This relies on those two elements being the canvas's first two children.
        /// </summary>
        private void DrawMatrixGrid()
        {
            ItemsControl mx = MatrixCanvas.Children[0] as ItemsControl;
            Rectangle rect = MatrixCanvas.Children[1] as Rectangle;
            topSV.SetValue(Grid.ColumnSpanProperty, 5);
            MainSV.SetValue(Grid.ColumnSpanProperty, 4);
            MatrixCanvas.Children.Clear();
            MatrixCanvas.Children.Add(mx);
            MatrixCanvas.Children.Add(rect);
            // Order matters: the white lines must be drawn after the black ones so they sit
            // centered on top of them.
            DrawBlackLines(MatrixCanvas);
            DrawWhiteLines(MatrixCanvas);
        }

        /// <summary>
        /// Sizes the canvas from the view model's counts and draws one black vertical line per
        /// column boundary (outputs + 1) and one horizontal line per row boundary (inputs + 1).
        /// </summary>
        private void DrawBlackLines(Canvas matrixCanvas)
        {
            _inputCount = ((MatrixUCVM)this.DataContext).InputCount;
            _outputCount = ((MatrixUCVM)this.DataContext).OutputCount;
            // With 10 inputs at small size: 10 * 15 + 11 * 4 - 1 - 1 = 192 pixels high.
            matrixCanvas.Height = _inputCount * this.CurrentCellHeightWidthDouble + (_inputCount + 1) * _linewidth - _borderwidth - _borderwidth;
            matrixCanvas.Width = _outputCount * this.CurrentCellHeightWidthDouble + (_outputCount + 1) * _linewidth - _borderwidth - _borderwidth;

            var wallColor = new SolidColorBrush();
            wallColor.Color = System.Windows.Media.Color.FromRgb(0, 0, 0);
            Line currentLine;
            for (int i = 0; i <= _outputCount; i++)
            {
                currentLine = new Line();
                // Boundary i sits at i * pitch + border; at small size, boundary 2 is at 2 * 15 +
                // 2 * 4 + 1 = 39.
                currentLine.X1 = i * this.CurrentCellHeightWidthDouble + i * _linewidth + _borderwidth;
                currentLine.Y1 = _borderwidth;
                currentLine.X2 = currentLine.X1;
                // Vertical lines run the full height of the grid: border + inputs * (cell + line
                // width).
                currentLine.Y2 = _borderwidth + _inputCount * this.CurrentCellHeightWidthDouble + _inputCount * _linewidth;
                currentLine.Stroke = wallColor;
                currentLine.StrokeThickness = _linewidth;

                matrixCanvas.Children.Add(currentLine);
            }
            for (int i = 0; i <= _inputCount; i++)
            {
                currentLine = new Line();
                currentLine.X1 = _borderwidth;
                currentLine.Y1 = i * this.CurrentCellHeightWidthDouble + i * _linewidth + _borderwidth;
                currentLine.X2 = _borderwidth + _outputCount * this.CurrentCellHeightWidthDouble + _outputCount * _linewidth;
                currentLine.Y2 = currentLine.Y1;
                currentLine.Stroke = wallColor;
                currentLine.StrokeThickness = _linewidth;

                matrixCanvas.Children.Add(currentLine);
            }
        }

        /// <summary>
        /// Draws 2-pixel white lines at the same positions as the black 4-pixel lines, which gives
        /// each boundary a black-white-black double-line look. It finishes by redrawing the section
        /// separators on top. It relies on _inputCount and _outputCount having been set by
        /// DrawBlackLines.
        /// </summary>
        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            Line currentLine;

            var fillColor = new SolidColorBrush();
            fillColor.Color = System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

            for (int i = 0; i <= _outputCount; i++)
            {
                currentLine = new Line();
                currentLine.X1 = i * this.CurrentCellHeightWidthDouble + i * _linewidth + _borderwidth;
                currentLine.Y1 = _borderwidth;
                currentLine.X2 = currentLine.X1;
                // Ends 1 pixel short of the black line's end so the black still closes off the
                // bottom edge.
                currentLine.Y2 = _borderwidth + _inputCount * this.CurrentCellHeightWidthDouble + _inputCount * _linewidth - 1;
                currentLine.Stroke = fillColor;
                currentLine.StrokeThickness = _cellSeparatorWidth;

                matrixCanvas.Children.Add(currentLine);
            }
            for (int i = 0; i <= _inputCount; i++)
            {
                currentLine = new Line();
                currentLine.X1 = _borderwidth;
                currentLine.Y1 = i * this.CurrentCellHeightWidthDouble + i * _linewidth + _borderwidth;
                currentLine.X2 = _borderwidth + _outputCount * this.CurrentCellHeightWidthDouble + _outputCount * _linewidth;
                currentLine.Y2 = currentLine.Y1;
                currentLine.Stroke = fillColor;
                currentLine.StrokeThickness = _cellSeparatorWidth;

                matrixCanvas.Children.Add(currentLine);
            }
            
            // Separators must be drawn last so the white lines do not cover them.
            DrawSectionSeparatorLines();
        }

        /// <summary>
        /// Draws 3-pixel black lines at the column and row boundaries that the view model reports
        /// as section breaks, painting over the white centers. Each separator value is a boundary
        /// index and uses the same pitch formula as the grid lines. Also called after erasing a
        /// selection, since the white repaint covers separators.
        /// </summary>
        private void DrawSectionSeparatorLines()
        {
            SolidColorBrush wallColor = new SolidColorBrush();
            wallColor.Color = System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
            //draw over top of the other lines
            MatrixUCVM matrixUCVM = this.DataContext as MatrixUCVM;
            var verticalSeparators = matrixUCVM.GetVerticalSectionSeparators();
            var horizontalSeparators = matrixUCVM.GetHorizontalSectionSeparators();
            Line line;
            if(verticalSeparators.Count > 0)
            {
                foreach(int sectionLocation in verticalSeparators)
                {
                    line = new Line();
                    line.X1 = sectionLocation * this.CurrentCellHeightWidthDouble + sectionLocation * _linewidth + _borderwidth;
                    // Inset by 1 pixel at both ends so the thicker line stays inside the outer
                    // black border.
                    line.Y1 = _borderwidth + 1;
                    line.X2 = line.X1;
                    line.Y2 = _borderwidth + _inputCount * this.CurrentCellHeightWidthDouble + _inputCount * _linewidth - 1;
                    line.Stroke = wallColor;
                    line.StrokeThickness = _cellSeparatorWidth + 1;

                    MatrixCanvas.Children.Add(line);
                }
            }
            if (horizontalSeparators.Count > 0)
            {
                foreach (int sectionLocation in horizontalSeparators)
                {
                    line = new Line();
                    line.X1 = _borderwidth + 1;
                    line.Y1 = sectionLocation * this.CurrentCellHeightWidthDouble + sectionLocation * _linewidth + _borderwidth;
                    line.X2 = _borderwidth + _outputCount * this.CurrentCellHeightWidthDouble + _outputCount * _linewidth - 1;
                    line.Y2 = line.Y1;
                    line.Stroke = wallColor;
                    line.StrokeThickness = _cellSeparatorWidth + 1;

                    MatrixCanvas.Children.Add(line);
                }
            }
        }

        /// <summary>
        /// Handler for the main viewer's scrolling. It moves both headers to match, works out which
        /// cell range is now visible, and reports it so the view model can act on the visible
        /// range. The busy cursor is set before the event is raised.
        /// </summary>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e == null)
                return;
           
            topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            leftSV.ScrollToVerticalOffset(e.VerticalOffset);
            // The visible range runs from the scroll offset to offset plus viewport size, both
            // converted to cell indices.
            CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset), new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset), out var leftX, out var topY, out var rightX, out var bottomY);
            if (ScrollChangedEvt != null)
            {

				Common.Helpers.UIServices.SetBusyState();

                ScrollChangedEvt(leftX, topY, rightX, bottomY);
                
            }
        }

        /// <summary>
        /// The output header drives the main viewer horizontally; the main viewer's own handler
        /// then scrolls the header back to the same value, so the two stay aligned.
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
        /// Converts a canvas point into a column x and row y. It fails when the canvas is disabled
        /// or the point is outside the viewport or matrix. A click exactly on a boundary pixel also
        /// fails, unless a starting cell is supplied or selection drag is on. The initial cell lets
        /// a drag release on a boundary count toward the cell it came from.
        /// </summary>
        private bool GetCellHit(Point clickPoint, out int x, out int y, int initialX = NO_CELL, int initialY = NO_CELL)
        {
            x = -1;
            y = -1;
            if(!MatrixCanvas.IsEnabled || PointInScrollBar(clickPoint))
            {
                return false;
            }

            //don't register clicks directly on a crosspoint separator line
            if (((int)clickPoint.X) % (_cellSeparatorWidth / 2 + (int)this.CurrentCellHeightWidthDouble + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0
                    || ((int)clickPoint.Y) % ((_cellSeparatorWidth / 2) + (int)this.CurrentCellHeightWidthDouble + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0)
            {
                if (initialX == NO_CELL && initialY == NO_CELL && !SelectionDragCB.IsChecked.Value)
                {
                    return false;
                }
            }

            // Plain integer division by the pitch; X = 40 at small size gives 40 / 19 = column 2.
            x = (int)clickPoint.X / ((int)this.CurrentCellHeightWidthDouble + _linewidth);
            y = (int)clickPoint.Y / ((int)this.CurrentCellHeightWidthDouble + _linewidth);

            // On a boundary pixel the division returns the cell to the right. When the drag
            // started further left, the result steps back one, e.g. X = 38 with initialX 1 gives
            // 2, then 1.
            if (((int)clickPoint.X) % (_cellSeparatorWidth / 2 + (int)this.CurrentCellHeightWidthDouble + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0
		            && initialX != NO_CELL 
		            && initialX < x)
            {
                x = x - 1;
            }

            if (((int)clickPoint.Y) % ((_cellSeparatorWidth / 2) + (int)this.CurrentCellHeightWidthDouble + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0
					&& initialY != NO_CELL
		            && initialY < y)
            {
                y = y - 1;
            }

            if (x == NO_CELL  || y == NO_CELL) return false;
            return true;
        }
        /// <summary>
        /// Maps the viewport's corner points to cell indices with the same pitch division as hit
        /// testing. At small size, offset 380 and viewport 570 give leftX 20 and rightX 950 / 19 =
        /// 50.
        /// </summary>
        private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
        {
            leftX = (int)topLeft.X / ((int)this.CurrentCellHeightWidthDouble + _linewidth);
            topY = (int)topLeft.Y / ((int)this.CurrentCellHeightWidthDouble + _linewidth);
            rightX = (int)bottomRight.X / ((int)this.CurrentCellHeightWidthDouble + _linewidth);
            bottomY = (int)bottomRight.Y / ((int)this.CurrentCellHeightWidthDouble + _linewidth);
        }

        /// <summary>
        /// Ends a click or drag. It releases mouse capture and turns the pointer into a cell in the
        /// scrolled content's coordinates. It then raises either MultiSelectEvt (a selection drag
        /// that ended on another cell, or off any cell) or MouseUpEvt (release on the same cell as
        /// the press). Afterwards it replays any saved scroll event and clears the stored press
        /// cells.
        /// </summary>
        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.Capture(null);
            ScrollViewer sv = sender as ScrollViewer;
            if (sv == null) return;

            Point p = e.GetPosition(sv);
            // The position is relative to the visible viewport, so the scroll offsets are added to
            // get canvas coordinates.
            p.X += sv.HorizontalOffset;
            p.Y += sv.VerticalOffset;

            //if getcellhit fails use the below check only
            if (!GetCellHit(p, out var xItemHit, out var yItemHit) && e.ChangedButton == MouseButton.Left)
            {
                // A left release off the grid during a selection drag still completes the
                // selection, using the last cell reached by mouse move.
                if (SelectionDragCB.IsChecked.Value && _lastMouseDownLeftX != NO_CELL && _lastMouseDownLeftY != NO_CELL)
                {
                    SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);
					return;
                }
            }
            // In selection drag mode the press cell is passed as the starting cell, so a release
            // on a boundary pixel is still accepted and snapped toward the start.
            if (SelectionDragCB.IsChecked.Value
                ?
                GetCellHit(p, out xItemHit, out yItemHit, _lastMouseDownLeftX, _lastMouseDownLeftY)
                :
                GetCellHit(p, out xItemHit, out yItemHit))
            {

                if (e.ChangedButton == MouseButton.Left)
                {
                    if (xItemHit != _lastMouseDownLeftX || yItemHit != _lastMouseDownLeftY)
                    {
                        // Release on a cell other than the press cell: the selection is sent and
                        // the method returns early, so the press cells are not reset here.
                        // SendMultiSelectEvent resets them itself only when a selection rectangle
                        // was drawn.
                        if (SelectionDragCB.IsChecked.Value && _lastMouseDownLeftX != NO_CELL && _lastMouseDownLeftY != NO_CELL)
                        {
                            if (SelectionDragCB.IsChecked.Value)
                            {
                                SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);
                            }
							return;
                        }
						
                    }
                    // Only a release on the same cell as the press counts as a click; the modifier
                    // keys are read at release time.
                    if (xItemHit == _lastMouseDownLeftX && yItemHit == _lastMouseDownLeftY)
                    {
                        //do shift/ctrl/alt key handling here
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(true, xItemHit, yItemHit,
                                Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift),
                                Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl),
                                Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt)
                            );
                        }

                    }


                }
                else
                {
                    // A right button release is reported only when it lands on the cell of the
                    // right press; no modifier keys are passed.
                    if (xItemHit == _lastMouseDownRightX && yItemHit == _lastMouseDownRightY)
                    {
                        if (MouseUpEvt != null)
                        {
                            MouseUpEvt(false, xItemHit, yItemHit);
                        }
                    }
                }
            }
            // A stored scroll event is replayed once and then cleared.
            if (_lastScrollChangedEventArgs != null)
            {
                ScrollViewer_ScrollChanged(sv, _lastScrollChangedEventArgs);
                
                _lastScrollChangedEventArgs = null;
            }

            _lastMouseDownLeftX = NO_CELL;
            _lastMouseDownLeftY = NO_CELL;
            _lastMouseDownRightX = NO_CELL;
            _lastMouseDownRightY = NO_CELL;
			
        }


        /// <summary>
        /// Starts a click or drag. It removes any previous selection rectangle and records the
        /// pressed cell for the button used. For the left button it also notifies the view model
        /// and captures the mouse on the canvas, so mouse-up and drag still arrive if the pointer
        /// leaves the canvas.
        /// </summary>
        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //delete the rectangle if it found 
            if (_savedRect != null)
            {
                MatrixCanvas.Children.Remove(_savedRect);
                _savedRect = null;

            }
            ScrollViewer sv = sender as ScrollViewer;
            if (sv == null) return;

            Point p = e.GetPosition(sv as UIElement);
            p.X += sv.HorizontalOffset;
            p.Y += sv.VerticalOffset;

            // Pressing outside any cell clears all press state. A left press is still reported,
            // with NO_CELL coordinates.
            if (!GetCellHit(p, out var xItemHit, out var yItemHit))
            {
                _lastMouseDownLeftX = NO_CELL;
                _lastMouseDownLeftY = NO_CELL;
                _lastMouseDownRightX = NO_CELL;
                _lastMouseDownRightY = NO_CELL;
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (MouseDownEvt != null) MouseDownEvt(true, NO_CELL, NO_CELL);
                }

                return;
            }

            if (e.ChangedButton == MouseButton.Left)
            {
                _lastMouseDownLeftX = xItemHit;
                _lastMouseDownLeftY = yItemHit;

                if (MouseDownEvt != null) MouseDownEvt(true, xItemHit, yItemHit);
                MatrixCanvas.CaptureMouse();
            }
            else
            {
                _lastMouseDownRightX = xItemHit;
                _lastMouseDownRightY = yItemHit;

                if (MouseDownEvt != null) MouseDownEvt(false, xItemHit, yItemHit);
            }
        }


        /// <summary>
        /// Called by the view model when the selected crosspoint moves; note the row index comes
        /// first. A repeat of the current selection does nothing. Otherwise the old highlight is
        /// painted white, the separators it covered are redrawn, and the new highlight is drawn in
        /// red.
        /// </summary>
        public void MatrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            if (_selectedX == xIndex && _selectedY == yIndex)
                return;

            DrawSelectionLines(_selectedX, _selectedY, false);
            DrawSectionSeparatorLines();
            DrawSelectionLines(xIndex, yIndex, true);

            _selectedX = xIndex;
            _selectedY = yIndex;
        }

        /// <summary>
        /// Draws the two vertical lines of column xIndex from the top border down to the bottom of
        /// row yIndex. It also draws the two horizontal lines of row yIndex from the left border
        /// across to the right side of column xIndex, which traces the path from both headers to
        /// the cell. Red lines are 1 pixel thick. White lines are 2 pixels so they fully restore
        /// the separator center. When selecting, it also scrolls the headers so the cell is in
        /// view.
        /// </summary>
        private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
        {
            // Outside selection drag mode, any leftover selection rectangle is cleared when the
            // highlight moves.
            if (!SelectionDragCB.IsChecked.Value && _savedRect != null) 
            {
                MatrixCanvas.Children.Remove(_savedRect);
                _savedRect = null;

            }
            SolidColorBrush brush = new SolidColorBrush();
            if(isSelected == false)
            {
                brush.Color = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
            }
            else
            {
                brush.Color = Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
            }

            Line currentLine = new Line();
            currentLine.X1 = xIndex * this.CurrentCellHeightWidthDouble + xIndex * _linewidth + _borderwidth;
            currentLine.Y1 = _borderwidth;
            currentLine.X2 = currentLine.X1;
            currentLine.Y2 = _borderwidth + (yIndex + 1) * this.CurrentCellHeightWidthDouble + (yIndex + 1) * _linewidth - 1;
            currentLine.Stroke = brush;
            currentLine.StrokeThickness = _cellSeparatorWidth - 1;
            if (isSelected == false)
            {
                currentLine.StrokeThickness++;
            }

            if (isSelected)
            {
                // If the column's left edge is hidden to the left by more than half a cell, scroll
                // so it sits half a cell from the left edge.
                if (topSV.HorizontalOffset > currentLine.X1 - this.CurrentCellHeightWidthDouble / 2)
                {
                    
                    UpdateHorizontalScrollValue(currentLine.X1 - this.CurrentCellHeightWidthDouble / 2);
                }
                else if (currentLine.X1 + this.CurrentCellHeightWidthDouble * 1.5 > topSV.HorizontalOffset + topSV.Width)
                {
                    UpdateHorizontalScrollValue(currentLine.X1 - topSV.Width + this.CurrentCellHeightWidthDouble * 2);
                }
            }
				MatrixCanvas.Children.Add(currentLine);

			
			currentLine = new Line();
            currentLine.X1 = (xIndex + 1) * this.CurrentCellHeightWidthDouble + (xIndex + 1) * _linewidth + _borderwidth;
            currentLine.Y1 = _borderwidth;
            currentLine.X2 = currentLine.X1;
            currentLine.Y2 = _borderwidth + (yIndex + 1) * this.CurrentCellHeightWidthDouble + (yIndex + 1) * _linewidth - 1;
            currentLine.Stroke = brush;
            currentLine.StrokeThickness = _cellSeparatorWidth - 1;
            if (isSelected == false)
            {
                currentLine.StrokeThickness++;
            }

            MatrixCanvas.Children.Add(currentLine);

            // Horizontal lines use 1 pixel for red and 2 for white, matching the vertical lines.
            double penWidth;
            if (isSelected)
            {
                penWidth = (_cellSeparatorWidth - 1);
            }
            else
            {
                penWidth = (_cellSeparatorWidth);
            }
            currentLine = new Line();
            currentLine.X1 = _borderwidth;
            currentLine.Y1 = yIndex * this.CurrentCellHeightWidthDouble + yIndex * _linewidth + _borderwidth;
            currentLine.Y2 = currentLine.Y1;
            currentLine.X2 = _borderwidth + (xIndex + 1) * this.CurrentCellHeightWidthDouble + (xIndex + 1) * _linewidth;
            currentLine.Stroke = brush;
            currentLine.StrokeThickness = penWidth;

            if (isSelected)
            {
                // A row hidden above the viewport scrolls up by 1.5 cells from the current offset
                // rather than jumping to the row. Vertical scrolling is throttled, so repeated
                // selections may be needed to reach a distant row.
                if (leftSV.VerticalOffset > currentLine.Y1 - this.CurrentCellHeightWidthDouble/2)
                {
                    UpdateVerticalScrollValue(leftSV.VerticalOffset - this.CurrentCellHeightWidthDouble * 1.5);
                }
                else if (currentLine.Y1 + this.CurrentCellHeightWidthDouble * 1.5 > leftSV.VerticalOffset + leftSV.Height )
                {
                    UpdateVerticalScrollValue(currentLine.Y1 - leftSV.Height + this.CurrentCellHeightWidthDouble * 2);
                }
            }

            MatrixCanvas.Children.Add(currentLine);

            currentLine = new Line();
            currentLine.X1 = _borderwidth;
            currentLine.Y1 = (yIndex + 1) * this.CurrentCellHeightWidthDouble + (yIndex + 1) * _linewidth + _borderwidth;
            currentLine.Y2 = currentLine.Y1;
            currentLine.X2 = _borderwidth + (xIndex + 1) * this.CurrentCellHeightWidthDouble + (xIndex + 1) * _linewidth;
            currentLine.Stroke = brush;
            currentLine.StrokeThickness = penWidth;

            MatrixCanvas.Children.Add(currentLine);

        }

        /// <summary>
        /// Draws the red rectangle for a selection drag between two corner cells given in either
        /// order. Only one rectangle is kept at a time, in _savedRect.
        /// </summary>
        private void DrawSelectionRect(int x1, int x2, int y1, int y2, bool isSelected = true)
        {
            //remove the previous selection rectangle
            if (_savedRect != null)
            {
                MatrixCanvas.Children.Remove(_savedRect);
                _savedRect = null;

            }

            if (x1 > x2)
            {
                var temp = x1;
                x1 = x2;
                x2 = temp;

            }
            if (y1 > y2)
            {
                var temp = y1;
                y1 = y2;
                y2 = temp;

            }
            // A corner at or past the last column or row is pulled back by one, e.g. x2 = 10 with
            // 10 outputs becomes 9.
            if (x2 >= _outputCount)
            {
                x2--;
            }
            if (y2 >= _inputCount)
            {
                y2--;
            }

            SolidColorBrush brush = new SolidColorBrush();

            brush.Color = Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);



            // At small size, with x1 2, x2 4, y1 1 and y2 3: left 38, top 19, right 97, bottom 78,
            // giving a 59 by 59 rectangle.
            double cellStart = x1 * this.CurrentCellHeightWidthDouble + x1 * _linewidth ;
            double cellEnd = y1 * this.CurrentCellHeightWidthDouble + y1 * _linewidth + _borderwidth -1;
            double cellStart2 = (x2 + 1) * this.CurrentCellHeightWidthDouble + (x2 + 1) * _linewidth + _borderwidth + 1;
            double cellEnd2 = (y2 + 1) * this.CurrentCellHeightWidthDouble + (y2 + 1) * _linewidth + _borderwidth + 1;

            Rectangle rectangle = new Rectangle()
            {
                Stroke = brush,
                StrokeThickness = _cellSeparatorWidth,
                Width = cellStart2 - cellStart,
                Height = cellEnd2 - cellEnd
            };
            
            Canvas.SetLeft(rectangle, cellStart );
            Canvas.SetTop(rectangle, cellEnd);

            MatrixCanvas.Children.Add(rectangle);

            _savedRect = rectangle;
        }

        /// <summary>
        /// Forwards key releases with a single modifier. When several are held, Shift wins over
        /// Ctrl and Ctrl wins over Alt. The key is marked handled only when a listener is attached.
        /// </summary>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {

            if (KeyUpEvt != null)
            {
                //add specific mod keys for a more reliable set of values to transmit
                ModifierKeyType modKeyType = ModifierKeyType.None;
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    modKeyType = ModifierKeyType.Shift;
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    modKeyType = ModifierKeyType.Control;
                }
                else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    modKeyType = ModifierKeyType.Alt;
                }
                KeyUpEvt(e.Key, modKeyType);
                e.Handled = true;
            }

        }
        /// <summary>
        /// A held arrow key produces repeated key-down events but only one key-up. Each repeat is
        /// therefore forwarded as a key-up with no modifier, so the view model moves once per
        /// repeat. Handled stays false so the key keeps routing.
        /// </summary>
        private void MainSV_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //allow for key down with a repeated key
            if (e.Key == Key.Up ||  e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Down)
            {
                if(e.IsRepeat)
                {
                    //send key up for each repeated arrow key
                    KeyUpEvt(e.Key, ModifierKeyType.None);
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Marks Tab as handled so it goes no further in event routing; other keys pass through.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// View model request to redraw. The grid is rebuilt from the current counts and cell size,
        /// which drops any drawn selection lines.
        /// </summary>
        public void MatrixVM_RefreshMatrixRequest()
        {
            Common.Helpers.UIServices.SetBusyState();

            DrawMatrixGrid();
        }

        /// <summary>
        /// Copies the size constants for the selected zoom index (0 small, 1 medium, 2 large) into
        /// the public size properties. Any other index leaves the current values in place.
        /// </summary>
        private void ConfigureSizeSettings()
        {
            switch (ZoomComboBox.SelectedIndex)
            {
                case 0://small
                    this.CurrentCellHeightWidthDouble = SMALL_CROSSPOINT_SIZE;
                    this.CurrentLabelHeight = SMALL_LABEL_HEIGHT;
                    this.CurrentLabelRowHeight = SMALL_LABEL_ROW_HEIGHT;
                    this.AttenFontSize = SMALL_FONT_SIZE;
                    this.CellSizeMode = SizeMode.Small;
                    this.LabelFontSize = LABEL_FONT_SIZE_SMALL;
                    break;
                case 1:// medium
                    this.CurrentCellHeightWidthDouble = MEDIUM_CROSSPOINT_SIZE;
                    this.CurrentLabelHeight = MEDIUM_LABEL_HEIGHT;
                    this.CurrentLabelRowHeight = MEDIUM_LABEL_ROW_HEIGHT;
                    this.AttenFontSize = MEDIUM_FONT_SIZE;
                    this.CellSizeMode = SizeMode.Medium;
                    this.LabelFontSize = LABEL_FONT_SIZE_MEDIUM;
                    break;
                case 2:// large
                    this.CurrentCellHeightWidthDouble = LARGE_CROSSPOINT_SIZE;
                    this.CurrentLabelHeight = LARGE_LABEL_HEIGHT;
                    this.CurrentLabelRowHeight = LARGE_LABEL_ROW_HEIGHT;
                    this.AttenFontSize = LARGE_FONT_SIZE;
                    this.CellSizeMode = SizeMode.Large;
                    this.LabelFontSize = LABEL_FONT_SIZE_LARGE;

                    break;
            }
        }
        /// <summary>
        /// After the size properties change, both label lists are refreshed, and the new cell size
        /// is pushed to the view model before it is asked to refresh without reloading.
        /// </summary>
        private void ZoomSelectionChangedHandler(object sender, RoutedEventArgs e)
        {
            ConfigureSizeSettings();

            //-- Have to force a full refresh of the labels lists to clear an issue
            //-- with labels that were rendered when the zoom was set to small
            //-- having an unintentional offset when displayed while "medium" is selected.
            InputLabelsList.Items.Refresh();
            OutputLabelList.Items.Refresh();
                
            if (this.DataContext != null)
            {
                ((MatrixUCVM)this.DataContext).CrosspointHeightWidth = this.CurrentCellHeightWidthDouble;
                ((MatrixUCVM)this.DataContext).RefreshMatrix(reloadVM: false);
            }
        }

        /// <summary>
        /// Scrolls all three viewers to the origin and reports the cell range visible at offset 0
        /// directly, instead of waiting for the scroll handler. Any stored scroll event is
        /// discarded first so it is not replayed later.
        /// </summary>
        private void ScrollHome(object sender, RoutedEventArgs e)
        {
            Common.Helpers.UIServices.SetBusyState();

            _lastScrollChangedEventArgs = null;
            MainSV.ScrollToHorizontalOffset(0);
            MainSV.ScrollToVerticalOffset(0);
            leftSV.ScrollToVerticalOffset(0);
            topSV.ScrollToHorizontalOffset(0);
            // At small size with a 570 by 380 viewport this reports columns 0 to 30 and rows 0 to
            // 20.
            CalculateVisibleCells(new Point(0, 0), new Point(0 + MainSV.ViewportWidth, 0 + MainSV.ViewportHeight), out var leftX, out var topY, out var rightX, out var bottomY);
            ScrollChangedEvt(leftX, topY, rightX, bottomY);
        }



        private void OutputLabelList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OutputLabelListEvt?.Invoke();
        }

        //it opens the channel info window in the properties part 

        public void Channel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handled stays false so the click keeps routing to other handlers.
            PropertiesExpander.IsExpanded = true;
				e.Handled = false;
        }
        
        private void InputLabelsList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (InputLabelsList.SelectedItem != null)
            {
                // Recorded only when a row is selected; the event is raised either way.
                _lastClickedInputItemNumber = InputLabelsList.SelectedIndex;
            }
            InputLabelListEvt?.Invoke();
        }

        /// <summary>
        /// The order matters here. Dispose unhooks everything from the previous view model still
        /// held in _matrixUCVM, and only then is the field replaced and the new model hooked up. A
        /// DataContext that is not a MatrixUCVM leaves the control detached and the grid not
        /// redrawn.
        /// </summary>
        private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Dispose();
            _matrixUCVM = this.DataContext as MatrixUCVM;
            if (_matrixUCVM != null)
            {
                _matrixUCVM.SelectedCrosspointChangedEvt += MatrixVM_SelectedCrosspointChangeEvt;
                _matrixUCVM.RefreshMatrixRequest += MatrixVM_RefreshMatrixRequest;
                this.MultiSelectEvt += this._matrixUCVM.MultiselectHandler;
                this.MouseUpEvt += this._matrixUCVM.MouseUpHandler;
                this.MouseDownEvt += this._matrixUCVM.MouseDownHandler;
                this.ScrollChangedEvt += this._matrixUCVM.ScrollChangedHandler;
                this.KeyUpEvt += this._matrixUCVM.KeyUpEvtHandler;
                this.KeyDownEvt += this._matrixUCVM.KeyDownEvtHandler;
                this.OutputLabelListEvt += this._matrixUCVM.OutputLabelListEvtHandler;
                this.InputLabelListEvt += this._matrixUCVM.InputLabelListEvtHandler;

                InitMatrixGrid();
            }
        }


        /// <summary>
        /// Forwards the label column's wheel input to the main viewer. A positive delta (wheel up)
        /// lowers the offset, and the main viewer's scroll handler then brings the left header in
        /// line.
        /// </summary>
        private void LeftSV_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(MainSV.VerticalOffset -  e.Delta);
        }

        /// <summary>
        /// Runs during left-button drags. Each time the pointer enters a new cell, it updates the
        /// drag corner and acts on the checked drag mode: selection rectangle, toggle drag, or
        /// paste drag. Then, whether or not a cell was hit, it auto-scrolls when the pointer is
        /// within the edge band of the visible area.
        /// </summary>
        private void MatrixCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Assumes the sender is the scroll viewer, with the position made into content
            // coordinates as in the mouse handlers.
            Point p = Mouse.GetPosition(sender as ScrollViewer);
            p.X += (sender as ScrollViewer).HorizontalOffset;
            p.Y += (sender as ScrollViewer).VerticalOffset;
            int x, y;
            if (PointInScrollBar(p))// check if mouse over the scrollbar
                return;
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (GetCellHit(p, out x, out y))
                {
                    if (_lastMouseMoveX != x || _lastMouseMoveY != y)
                    {
                        _lastMouseMoveX = x;
                        _lastMouseMoveY = y;
                        // Keeps the drag corner from going negative before it is used as a
                        // rectangle corner.
                        _lastMouseMoveX = _lastMouseMoveX < 0 ? 0 : _lastMouseMoveX;
                        _lastMouseMoveY = _lastMouseMoveY < 0 ? 0 : _lastMouseMoveY;
                        if ((_lastMouseDownLeftX != _lastMouseMoveX || _lastMouseDownLeftY != _lastMouseMoveY) && SelectionDragCB.IsChecked.Value)
                        {
                            // A drag with no recorded press cell draws no rectangle.
                            if (_lastMouseDownLeftX == NO_CELL || _lastMouseDownLeftY == NO_CELL)
                                return;
                            DrawSelectionRect(_lastMouseDownLeftX, _lastMouseMoveX, _lastMouseDownLeftY, _lastMouseMoveY);
                            // While a crosspoint is selected, a selection drag sends NO_CELL
                            // coordinates to the view model. The two flags are true when Ctrl or
                            // Alt is not held.
                            if (_selectedX != NO_CELL || _selectedY != NO_CELL)
                            {
                                ((MatrixUCVM)this.DataContext).MouseDragEvent(NO_CELL, NO_CELL,
                                    Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl),
                                    Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt)
                                    );

                            }
                        }
                        else if (ToggleDragCB.IsChecked.Value)
                        {
                            ((MatrixUCVM)this.DataContext).MouseDragEvent(x, y,
                                Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl),
                                Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt)
                                );
                        }
                        else if (PasteDragCB.IsChecked.Value)
                        {
                            ((MatrixUCVM)this.DataContext).MouseRightDragEvent(x, y,
                                Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl),
                                Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt)
                                );
                        }
                    }
                }
                // Auto-scroll step in cells: 4 normally, 1 in toggle or paste drag, where the move
                // event fires constantly. At small size that is 60 or 15 pixels per step.
                int scrollRate = 4;
					if (ToggleDragCB.IsChecked.Value || PasteDragCB.IsChecked.Value)//slow down by period because scroll event is constantly called
						scrollRate = 1;
                // Uses the left and top header sizes as the visible height and width, since they
                // scroll together with the main viewer.
                if (p.Y + this.CurrentCellHeightWidthDouble * SCROLL_ZONE_SIZE > leftSV.VerticalOffset + leftSV.Height)
                {
                    UpdateVerticalScrollValue(leftSV.VerticalOffset + this.CurrentCellHeightWidthDouble * scrollRate);
                }
                if (p.Y + this.CurrentCellHeightWidthDouble * -1 * SCROLL_ZONE_SIZE < leftSV.VerticalOffset)
                {
                    UpdateVerticalScrollValue(leftSV.VerticalOffset - this.CurrentCellHeightWidthDouble * scrollRate);
                }
                if (p.X + this.CurrentCellHeightWidthDouble * SCROLL_ZONE_SIZE > topSV.HorizontalOffset + topSV.Width)
                {
                        UpdateHorizontalScrollValue(topSV.HorizontalOffset + this.CurrentCellHeightWidthDouble * scrollRate);
                }

                if (p.X + this.CurrentCellHeightWidthDouble * -1 * SCROLL_ZONE_SIZE < topSV.HorizontalOffset)
                {
                    UpdateHorizontalScrollValue(topSV.HorizontalOffset - this.CurrentCellHeightWidthDouble * scrollRate);
                }
            }

        }

        private void MatrixCanvas_MouseEnterLeave(object sender, MouseEventArgs e)
        {
            ((MatrixUCVM)this.DataContext).MouseEnterLeaveMatrix();
        }


        /// <summary>
        /// Handles a left drag released outside the canvas area of the surrounding grid. If a
        /// selection drag moved to another cell, the selection still ends with the last cell
        /// reached, as on the canvas itself.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            Mouse.Capture(null);

            Grid _sender = sender as Grid;

            Point p = Mouse.GetPosition(_sender);

            // A release inside the canvas bounds is left to MainSV_PreviewMouseUp.
            if (MatrixCanvas.Width >= p.X && MatrixCanvas.Height >= p.Y)	return;
            if (_lastMouseDownLeftX == NO_CELL || _lastMouseDownLeftY == NO_CELL)	return;

            if (SelectionDragCB.IsChecked.Value)
            {
                if (_lastMouseDownLeftX != _lastMouseMoveX || _lastMouseDownLeftY != _lastMouseMoveY)
                {

                    SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);

                    
                }
            }
        }
        /// <summary>
        /// Puts the press cell and the given cell in order to get column and row ranges, then
        /// raises MultiSelectEvt with the current modifier keys. For example, press (5, 2) and drag
        /// to (1, 7) give columns 1 to 5 and rows 2 to 7. The drag state and rectangle are cleared
        /// only when a rectangle exists.
        /// </summary>
        private void SendMultiSelectEvent(int xItemHit, int yItemHit)
        {
            int smallerX, biggerX;
            if (_lastMouseDownLeftX > xItemHit)
            {
                smallerX = xItemHit;
                biggerX = _lastMouseDownLeftX;
            }
            else
            {
                smallerX = _lastMouseDownLeftX;
                biggerX = xItemHit;
            }

            int smallerY, biggerY;
            if (_lastMouseDownLeftY > yItemHit)
            {
                smallerY = yItemHit;
                biggerY = _lastMouseDownLeftY;
            }
            else
            {
                smallerY = _lastMouseDownLeftY;
                biggerY = yItemHit;
            }

            // Invoked directly, so a view model must be attached before a selection drag
            // completes.
            MultiSelectEvt(smallerX, biggerX, smallerY, biggerY, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift),
                Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl),
                Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt));
            if (_savedRect != null)
            {
                MatrixCanvas.Children.Remove(_savedRect);
                _lastMouseMoveX = _lastMouseDownLeftX = _lastMouseMoveY = _lastMouseDownLeftY = NO_CELL;
                _savedRect = null;
            }
        }



        /// <summary>
        /// Treats as "scroll bar" any point past the right or bottom edge of the visible viewport,
        /// and also any point past the matrix's own width or height. At small size with 10 outputs,
        /// the matrix width limit is 10 * 19 = 190.
        /// </summary>
        private bool PointInScrollBar(Point p)
        {
            //to hit zones have to check horizontal and vertical scrollbar offsets

            //test to see if it the horizontal scroll bar
            if (p.X > MainSV.HorizontalOffset + MainSV.ViewportWidth  //  point is outside viewport to the left or right
                || p.X > _outputCount * (this.CurrentCellHeightWidthDouble + _linewidth)    ) //  whole matrix is contained in viewport
                return true;

            // The same two limits are applied vertically, using the viewport height and the row
            // count.
            if (p.Y > MainSV.VerticalOffset + MainSV.ViewportHeight //  point is outside viewport vertically (up or down)
                 || p.Y > _inputCount * (this.CurrentCellHeightWidthDouble + _linewidth)) //  whole matrix is contained in viewport
                return true;

            return false;
        }

        #endregion
    }
}
