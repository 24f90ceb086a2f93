/*
 * Draws a crosspoint matrix of outputs (columns) by inputs (rows) as WPF lines on a canvas. It
 * keeps the main scroll viewer in step with the top and left label scroll viewers, and turns
 * mouse, key and scroll input into cell-indexed events for a MatrixUCVM view model. Setting the
 * DataContext wires the view model's selection and refresh events to this control and this
 * control's events to the view model's handlers, then draws the grid; Dispose removes the same
 * wiring. Every drawing and hit-test method shares one geometry: a cell pitch of cell size plus
 * line width, offset by the border width, with the cell size chosen by the zoom combo box. Grid
 * redraws clear the canvas back to its first two children and add lines in an order where later
 * lines paint over earlier ones, and scroll notifications are held back while a mouse button is
 * down and replayed on release.
 */
using Common.Helpers;
using static Common.Utahsystem;
using DanteController.Common.Utilities;
using DanteControllerMatrix.Model;
using DanteControllerMatrix.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using RoutableType = RmrProtocol_V10.ERoutableType;

namespace DanteControllerMatrix.View
{
    public partial class MatrixUC2 : UserControl, IDisposable
    {
        /// <summary>
        /// Cell coordinates passed by these delegates are the column and row indices computed by
        /// GetCellHit: x counts outputs across the canvas and y counts inputs down it.
        /// ScrollChangedDelegate carries the first and last visible column and row as worked out by
        /// CalculateVisibleCells.
        /// </summary>
        public delegate void InputLabelListClickDelegate();
        public delegate void KeyDownDelegate(Key keyPressed, EModifierKeyType modKeyType);
        public delegate void KeyUpDelegate(Key keyPressed, EModifierKeyType modKeyType);
        public delegate void MouseCellHoverDelegate(Boolean IsLeftButton, Int32 x, Int32 y);
        public delegate void MouseLeaveCanvasDelegate();
        public delegate void MouseLeaveCellDelegate(Int32 x, Int32 y);
        public delegate void MouseUpDelegate(Boolean IsLeftButton, Int32 x, Int32 y);
        public delegate void OutputLabelListClickDelegate();
        public delegate void ScrollChangedDelegate(Int32 leftX, Int32 topY, Int32 rightX, Int32 bottomY);

        /// <summary>
        /// Raised from MainSV_PreviewMouseUp only when the release lands on the cell last recorded
        /// by CellMouseEnter_Handeler after a press seen by MainSV_PreviewMouseDown;
        /// DataContextChanged connects it to the view model's MouseUpHandler.
        /// </summary>
        public event MouseUpDelegate MouseUpEvt;
        public event MouseCellHoverDelegate MouseCellHoverEvt;
        public event MouseLeaveCellDelegate MouseLeaveCellEvt;
        public event MouseLeaveCanvasDelegate MouseLeaveCanvasEvt;
        public event KeyUpDelegate KeyUpEvt;
        public event KeyDownDelegate KeyDownEvt;
        /// <summary>
        /// Raised with the visible cell range after scrolling, but deferred while a mouse button is
        /// held; ScrollHome raises it directly.
        /// </summary>
        public event ScrollChangedDelegate ScrollChangedEvt;
        public event OutputLabelListClickDelegate OutputLabelListEvt;
        public event InputLabelListClickDelegate InputLabelListEvt;


        /// <summary>
        /// Zoom level, set by ConfigureSizeSettings from zoom combo box index 0, 1 or 2 and exposed
        /// through CellSizeMode.
        /// </summary>
        public enum SizeMode
        {
            Small,
            Medium,
            Large
        }

        #region fields

        /// <summary>
        /// Marks the absence of a cell; the stored selection starts at this value and a selection
        /// change carrying it in either index clears the highlight.
        /// </summary>
        private const Int32 NO_CELL = -1;
        private const Double SCROLL_VIEW_BAR_WIDTH = 18;

        //Common
        private const Double SMALL_CROSSPOINT_SIZE = 15.0;
        /// <summary>
        /// Crosspoint side lengths for the three zoom levels; ConfigureSizeSettings copies one into
        /// _cellwidth, which sets the cell pitch, for example 21 + 4 = 25 at medium.
        /// </summary>
        private const Double MEDIUM_CROSSPOINT_SIZE = 21.0;
        private const Double LARGE_CROSSPOINT_SIZE = 27.0;

        //Label
        private const Double LARGE_LABEL_ROW_HEIGHT = 31;
        /// <summary>
        /// Per-zoom label sizes exposed through CurrentLabelHeight, CurrentLabelRowHeight and
        /// AttenFontSize; each row height is the label height plus 6 at large and plus 4 at medium
        /// and small.
        /// </summary>
        private const Double LARGE_LABEL_HEIGHT = 25;
        private const Double LARGE_FONT_SIZE = 11;
        private const Double MEDIUM_LABEL_ROW_HEIGHT = 25;
        private const Double MEDIUM_LABEL_HEIGHT = 21;
        private const Double MEDIUM_FONT_SIZE = 9;
        private const Double SMALL_LABEL_ROW_HEIGHT = 19;
        private const Double SMALL_LABEL_HEIGHT = 15;
        private const Double SMALL_FONT_SIZE = 8;

        // Label Font Size
        private const Double LABEL_FONT_SIZE_SMALL = 10;
        /// <summary>
        /// Label text sizes copied into _labelFontSize by ConfigureSizeSettings and exposed through
        /// LabelFontSize.
        /// </summary>
        private const Double LABEL_FONT_SIZE_MEDIUM = 12;
        private const Double LABEL_FONT_SIZE_LARGE = 14;


        /// <summary>
        /// Cell last entered by the pointer, stored in both the left and right pairs by
        /// CellMouseEnter_Handeler and reset to -1 when the pointer or a press lands off the cells;
        /// MainSV_PreviewMouseUp compares the release cell against the pair for the button used.
        /// </summary>
        private Int32 m_lastMouseLeftX = NO_CELL;
        private Int32 m_lastMouseLeftY = NO_CELL;
        private Int32 m_lastMouseRightX = NO_CELL;
        private Int32 m_lastMouseRightY = NO_CELL;

        /// <summary>
        /// Cell currently painted with the red selection lines, kept so the next selection change
        /// can repaint it white.
        /// </summary>
        private Int32 _selectedX = NO_CELL;
        private Int32 _selectedY = NO_CELL;

        /// <summary>
        /// Indices of the first output column and first input row of each new device, rebuilt from
        /// scratch by DrawSeperateDevicesLines.
        /// </summary>
        private List<Int32> ListXPivots = new List<int>();
        private List<Int32> ListYPivots = new List<int>();

        /// <summary>
        /// View model captured when DataContext changes; held so Dispose can detach from the same
        /// instance it subscribed to.
        /// </summary>
        private DanteControllerMatrix.ViewModel.MatrixUCVM _matrixUCVM;

        /// <summary>
        /// Output and input counts copied from the view model by DrawBlackLines; the other drawing
        /// methods and GetCellHit rely on them, so they only reflect the view model as of the last
        /// grid redraw.
        /// </summary>
        private Int32 _inputCount;
        private Int32 _outputCount;

        //Variables for crosspoint size
        private Double _cellwidth = 15;
        /// <summary>
        /// Defaults until ConfigureSizeSettings runs; an unrecognised zoom index leaves whatever
        /// values were set last.
        /// </summary>
        private Double _labelHeight = 25;
        private Double _labelRowHeight = 31;
        private Double _attenFontSize = 11;

        //variables for grid lines
        private Int32 _linewidth = 4;

        /// <summary>
        /// Width of the white separator drawn on top of each 4-unit black line: the black stroke
        /// spans 2 units each side of the line coordinate and the white one spans 1, leaving a
        /// 1-unit black edge on each side.
        /// </summary>
        private Int32 _cellSeparatorWidth = 2;
        /// <summary>
        /// Offset added to every line coordinate, so boundary i of the grid sits at i * (cell +
        /// line) + 1.
        /// </summary>
        private Int32 _borderwidth = 1;

        private Double _labelFontSize = 10.0f;

        //Variable which restricts events
        private Boolean _mouseDown;

        //Variable used to store last scroll event received while mouse is down
        private ScrollChangedEventArgs _lastScrollChangedEventArgs;

        //Variable to store current size selected of cross points
        private SizeMode _cellSizeMode = SizeMode.Small;
        /// <summary>
        /// Assigned from DataContext each time DrawSectionSeparatorLines runs; separate from
        /// _matrixUCVM, which the event wiring and Dispose use.
        /// </summary>
        private MatrixUCVM matrixUCVM;

        #endregion fields

        #region constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public MatrixUC2()
        {
            this._cellSizeMode = SizeMode.Small;

            // ConfigureSizeSettings reads ZoomComboBox, which exists only after
            // InitializeComponent has built the XAML tree, so the order of these two calls
            // matters.
            InitializeComponent();
            ConfigureSizeSettings();
        }       

        #endregion constructor

        #region Dispose
        /// <summary>
        /// Unsubscribes from the events of the view model
        /// </summary>
        public void Dispose()
        {
            // Removes the same eight subscriptions that MatrixUserControl_DataContextChanged adds,
            // for the view model held in _matrixUCVM.
            if (this._matrixUCVM != null)
            {
                this._matrixUCVM.SelectedCrosspointChangedEvt -= this.matrixVM_SelectedCrosspointChangeEvt;
                this._matrixUCVM.RefreshMatrixRequest -= this.matrixVM_RefreshMatrixRequest;

                MouseUpEvt -= _matrixUCVM.MouseUpHandler;
                MouseCellHoverEvt -= _matrixUCVM.MouseHoverCellHandler;
                MouseLeaveCanvasEvt -= _matrixUCVM.MouseLeaveCanvasHandler;
                ScrollChangedEvt -= _matrixUCVM.ScrollChangedHandler;
                KeyUpEvt -= _matrixUCVM.KeyUpEvtHandler;
                KeyDownEvt -= _matrixUCVM.KeyDownEvtHandler;
            }
        }
        #endregion Dispose

        #region Public properties
        /// <summary>
        /// Current cell side length; DrawSelectionLines uses it for the half-cell margin when
        /// scrolling a selection into view.
        /// </summary>
        public Double CurrentCellHeightWidthDouble
        {
            get { return this._cellwidth; }
        }
        public Double CurrentLabelRowHeight
        {
            get { return this._labelRowHeight; }
        }
        public Double CurrentLabelHeight
        {
            get { return this._labelHeight; }
        }

        public Double LabelFontSize
        {
            get { return this._labelFontSize; }
        }

        public Double AttenFontSize
        {
            get { return this._attenFontSize; }
        }

        public SizeMode CellSizeMode
        {
            get { return this._cellSizeMode; }
        }

        #endregion Public properties

        #region public functions

        //Initialize the UI elements
        public void InitMatrixGrid()
        {
            // The grid is drawn first and the view model is asked to subscribe afterwards; a
            // DataContext that is not a MatrixUCVM skips the second step.
            this.DrawMatrixGrid();

            MatrixUCVM matrixUCVM = this.DataContext as MatrixUCVM;
            if (matrixUCVM != null)
            {
                // Subscribe from the matrix Events
                matrixUCVM.InitSubscription();
            }
        }

        /// <summary>
        /// Moves the row labels and the matrix together so rows stay aligned with their labels; the
        /// top labels are not touched.
        /// </summary>
        public void UpdateVerticalScrollValue(Double newVerticalScrollValue)
        {
            this.leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
            MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
        }

        /// <summary>
        /// Moves the column labels and the matrix together so columns stay aligned with their
        /// labels; the left labels are not touched.
        /// </summary>
        public void UpdateHorizontalScrollValue(Double newHorizontalScrollValue)
        {
            this.topSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
            this.MainSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
        }

        #endregion public functions

        #region private functions

        /// <summary>
        /// Rebuilds the whole grid: the first two canvas children are kept and every line is
        /// removed, then lines are added as black, white, section separators and device separators,
        /// each layer painting over the one before. The canvas must already hold at least two
        /// children, and each call also resets the column spans of the top and main scroll viewers.
        /// </summary>
        private void DrawMatrixGrid()
        {
            // Captured before Clear so the items control and rectangle survive the rebuild in the
            // same first two positions.
            var vertical = MatrixCanvas.Children[0] as ItemsControl;
            var rectangle = MatrixCanvas.Children[1] as Rectangle;

            MatrixCanvas.Children.Clear();

            MatrixCanvas.Children.Add(vertical);
            MatrixCanvas.Children.Add(rectangle);

            topSV.SetValue(Grid.ColumnSpanProperty, 5);
            MainSV.SetValue(Grid.ColumnSpanProperty, 4);

            DrawBlackLines(MatrixCanvas);
            DrawWhiteLines(MatrixCanvas);
            DrawSeperateDevicesLines(MatrixCanvas);

        }

        /// <summary>
        /// Reads the counts from the view model before anything else, so it has to run before the
        /// other drawing steps; it then sizes the canvas and draws one black line per column and
        /// row boundary, count + 1 in each direction.
        /// </summary>
        private void DrawBlackLines(Canvas matrixCanvas)
        {
            // Initialize input and outputCounts from current model
			
            this._inputCount = ((MatrixUCVM)this.DataContext).InputCount;
            this._outputCount = ((MatrixUCVM)this.DataContext).OutputCount;
			       
            // Height is rows * cell + (rows + 1) * line - 2; for 3 inputs at small size that is
            // 3*15 + 4*4 - 2 = 59.
            matrixCanvas.Height = (this._inputCount  * _cellwidth) + (this._inputCount + 1) * this._linewidth  - 2;
            matrixCanvas.Width = (this._outputCount * _cellwidth) + (this._outputCount + 1) * this._linewidth - 2 ;
            
            SolidColorBrush blackBrush = new SolidColorBrush();
            blackBrush.Color = Color.FromRgb(0, 0, 0);
            
            Line lineBlack;
            for (int i = 0; i <= this._outputCount; i++)
            {
                //black lines
                lineBlack = new Line();
                // Boundary i sits at i * (cell + line) + border; at small size column boundary 2
                // is at 2*19 + 1 = 39, and the line runs from the top border down to the last row
                // boundary.
                lineBlack.X1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                lineBlack.Y1 = this._borderwidth; 
                lineBlack.X2 = lineBlack.X1;
                lineBlack.Y2 = this._borderwidth + (this._inputCount * this._cellwidth) + (this._inputCount * this._linewidth);
                lineBlack.Stroke = blackBrush;
                lineBlack.StrokeThickness = this._linewidth;
                matrixCanvas.Children.Add(lineBlack);
            }

            // Same layout turned 90 degrees: one horizontal line per row boundary, spanning all
            // columns.
            for (int i = 0; i <= this._inputCount; i++)
            {
                //black lines
                lineBlack = new Line();
                lineBlack.X1 = this._borderwidth;
                lineBlack.Y1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                lineBlack.X2 = this._borderwidth + (this._outputCount * this._cellwidth) + (this._outputCount * this._linewidth);
                lineBlack.Y2 = lineBlack.Y1;
                lineBlack.Stroke = blackBrush;
                lineBlack.StrokeThickness = this._linewidth;
                matrixCanvas.Children.Add(lineBlack);
            }
        }

        /// <summary>
        /// Paints a 2-unit white line on the same coordinates as each black line, leaving thin
        /// black edges, then adds the section separators on top.
        /// </summary>
        private void DrawWhiteLines(Canvas matrixCanvas)
        {
            // Draw the matrix normal lines
            Line lineWhite;

            SolidColorBrush whiteBrush = new SolidColorBrush();
            whiteBrush.Color = Color.FromArgb(255, 255, 255, 255);
            
            for (int i = 0; i <= this._outputCount; i++)
            {
                //white lines
                lineWhite = new Line();
                lineWhite.X1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                lineWhite.Y1 = this._borderwidth; 
                lineWhite.X2 = lineWhite.X1;
                // Stops one unit short of the bottom boundary, unlike the black lines.
                lineWhite.Y2 = this._borderwidth  + (this._inputCount * this._cellwidth) + (this._inputCount * this._linewidth) - 1;
                lineWhite.Stroke = whiteBrush;
                lineWhite.StrokeThickness = this._cellSeparatorWidth;
                matrixCanvas.Children.Add(lineWhite);
            }

            for (int i = 0; i <= this._inputCount; i++)
            {
                //white lines
                lineWhite = new Line();
                lineWhite.X1 = this._borderwidth;
                lineWhite.Y1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                lineWhite.X2 = this._borderwidth + (this._outputCount * this._cellwidth) + (this._outputCount * this._linewidth);
                lineWhite.Y2 = lineWhite.Y1;
                lineWhite.Stroke = whiteBrush;
                lineWhite.StrokeThickness = this._cellSeparatorWidth;
                matrixCanvas.Children.Add(lineWhite);
            }

            // Called here so section separators are added after, and therefore drawn over, the
            // white lines.
            DrawSectionSeparatorLines();
        }

        /// <summary>
        /// Finds where consecutive output labels, then input labels, change device name, draws a
        /// 2-unit black line at each change and records the index in the pivot lists. With outputs
        /// on devices A, A, B the only pivot is 2 and its line goes at x = 2 * pitch + 1. Each
        /// label's Routable must be a LogicalComponentDante, or the cast throws.
        /// </summary>
        private void DrawSeperateDevicesLines(Canvas matrixCanvas)
        {
            // Cleared first because this method runs again on every selection change and grid
            // redraw.
            ListXPivots.Clear();
            ListYPivots.Clear();

            Line lineblack;

            List<MatrixLabelVM> OutputList = ((MatrixUCVM)this.DataContext).OutputLabels;
            List<MatrixLabelVM> InputList = ((MatrixUCVM)this.DataContext).InputLabels;

            //防止找不到设备的情况
            if (this._outputCount == 0 || this._inputCount == 0)
            {
                // Returns before the first-element lookups below, which would fail on an empty
                // list.
                return;
            }

            // Seeded with the first label's device, so index 0 never counts as a change.
            String LastDeviceName = ((LogicalComponentDante)OutputList[0].Routable).DanteTreeModel.DeviceName; ;
            for (int i = 0; i < this._outputCount; i++)
            {
                if (!LastDeviceName.Equals(((LogicalComponentDante)(OutputList[i].Routable)).DanteTreeModel.DeviceName))
                {
                                           
                    ListXPivots.Add(i);

                    LastDeviceName = ((LogicalComponentDante)(OutputList[i].Routable)).DanteTreeModel.DeviceName;

                    lineblack = new Line();
                    lineblack.X1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                    lineblack.Y1 = this._borderwidth;
                    lineblack.X2 = lineblack.X1;
                    lineblack.Y2 = this._borderwidth + (this._inputCount * this._cellwidth) + (this._inputCount * this._linewidth) - 1;
                    lineblack.Stroke = ColorUtil.Black;
                    lineblack.StrokeThickness = this._cellSeparatorWidth;
                    matrixCanvas.Children.Add(lineblack);
                }
            }

            // Input rows go through the same comparison, restarting from the first input's device.
            LastDeviceName = ((LogicalComponentDante)(InputList[0].Routable)).DanteTreeModel.DeviceName;
            for (int i = 0; i < this._inputCount; i++)
            {
                if (!LastDeviceName.Equals(((LogicalComponentDante)(InputList[i].Routable)).DanteTreeModel.DeviceName))
                {                  
                    ListYPivots.Add(i);

                    LastDeviceName = ((LogicalComponentDante)(InputList[i].Routable)).DanteTreeModel.DeviceName;
                   
                    lineblack = new Line();
                    lineblack.X1 = this._borderwidth;
                    lineblack.Y1 = (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                    lineblack.X2 = this._borderwidth + (this._outputCount * this._cellwidth) + (this._outputCount * this._linewidth);
                    lineblack.Y2 = lineblack.Y1;
                    lineblack.Stroke = ColorUtil.Black;
                    lineblack.StrokeThickness = this._cellSeparatorWidth;
                    matrixCanvas.Children.Add(lineblack);
                }
            }
        }

        /// <summary>
        /// Draws a 3-unit black line at each section index from the view model, vertical for column
        /// indices and horizontal for row indices, inset by one unit at both ends so they sit
        /// inside the grid border.
        /// </summary>
        private void DrawSectionSeparatorLines()
        {
            //draw separator line between sections
            SolidColorBrush blackBrush = new SolidColorBrush();
            blackBrush.Color = Color.FromArgb(255, 0, 0, 0);

            // Refreshed from DataContext on every call, and the separator lists are requested
            // afresh each time.
            matrixUCVM = this.DataContext as MatrixUCVM;

            List<Int32> iVerticalSectionSeparators = matrixUCVM.GetVerticalSectionSeparators();
            List<Int32> iHorizontalSectionSeparators = matrixUCVM.GetHorizontalSectionSeparators();

            Line line;
            if (iVerticalSectionSeparators.Count > 0)
            {
                //loop for vertical section separators
                foreach (Int32 i in iVerticalSectionSeparators)
                {
                    line = new Line();
                    // Uses the same boundary formula as the grid lines; section index 4 at small
                    // size lands on x = 4*19 + 1 = 77.
                    line.X1 = i * this._cellwidth + i * this._linewidth + this._borderwidth;
                    line.Y1 = this._borderwidth + 1;
                    line.X2 = line.X1;
                    line.Y2 = this._borderwidth + (this._inputCount * this._cellwidth) + (this._inputCount * this._linewidth) - 1;
                    line.Stroke = blackBrush;//black
                    line.StrokeThickness = this._cellSeparatorWidth + 1;
                    MatrixCanvas.Children.Add(line);
                }
            }          

            if (iHorizontalSectionSeparators.Count > 0)
            {
                //foreach loop for horizontal section separators
                foreach (Int32 i in iHorizontalSectionSeparators)
                {
                    line = new Line();
                    line.X1 = this._borderwidth + 1;
                    line.Y1 =  (i * this._cellwidth) + (i * this._linewidth) + this._borderwidth;
                    line.X2 = this._borderwidth + (this._outputCount * this._cellwidth) + (this._outputCount * this._linewidth) - 1; ;
                    line.Y2 = line.Y1;
                    line.Stroke = blackBrush;//black
                    line.StrokeThickness = this._cellSeparatorWidth + 1;
                    MatrixCanvas.Children.Add(line);
                }
            }
        }

        /// <summary>
        /// Runs when scroll event is triggered
        /// </summary>
        /// <param name="sender">Scroll viwer object</param>
        /// <param name="e">Event arguments</param>
        private void ScrollViewer_ScrollChanged(Object sender, ScrollChangedEventArgs e)
        {
            // A null argument does nothing.
            if (e == null)
            {
                return;
            }

            // update the other two scroll view bars to keep them synchronised
            // with the main matrix scroll bar positions
            this.topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            // Labels are kept in step before the mouse check, so they follow the matrix even while
            // notifications are deferred.
            this.leftSV.ScrollToVerticalOffset(e.VerticalOffset);

            //Event should not be handled if mouse is down
            if (this._mouseDown == true)
            {
                // Only the latest arguments are kept; MainSV_PreviewMouseUp replays them once the
                // button is released, so scrolling during a press reports one visible range at the
                // end.
                this._lastScrollChangedEventArgs = e;

                return;
            }

            Int32 leftX, topY, rightX, bottomY;
            // Viewport corners in content coordinates; with HorizontalOffset 100 and ViewportWidth
            // 300 at small size the visible columns are 100/19 = 5 to 400/19 = 21.
            this.CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset),
                new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset), out leftX, out topY,
                out rightX, out bottomY);

            if (this.ScrollChangedEvt != null)
            {
                // Busy state is set only when someone listens.
                UIServices.SetBusyState();
                this.ScrollChangedEvt(leftX, topY, rightX, bottomY);
            }
        }

        /// <summary>
        /// Horizontal scroll event runs when any of the properties are changed
        /// </summary>
        /// <param name="sender">Scrol viewer object</param>
        /// <param name="e">Event arguments</param>
        private void ScrollViewer_OutputScrollChanged(Object sender, ScrollChangedEventArgs e)
        {
            // update matrix with the new horizontal offset
            this.MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        /// <summary>
        /// Vertical scroll event runs when any of the properties are changed
        /// </summary>
        /// <param name="sender">Scrol viewer object</param>
        /// <param name="e">Event arguments</param>
        private void ScrollViewer_InputScrollChanged(Object sender, ScrollChangedEventArgs e)
        {
            //updating the Matix with new scroll offset
            this.MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }
       
        /// <summary>
        /// Helps to find out that if user clicked on the cross point region and not some where else
        /// </summary>
        /// <param name="clickPoint">Mouse click point</param>
        /// <param name="x">Output - X coordinate</param>
        /// <param name="y">Output - Y coordinate</param>
        /// <returns>Returns true if click point is on cross points</returns>
        private Boolean GetCellHit(Point clickPoint, out Int32 x, out Int32 y)
        {
            // Outputs start at -1 so every false return leaves them at no cell.
            x = -1;
            y = -1;
            
            //Return false if the control is disabled
            if (this.MatrixCanvas.IsEnabled == false)
            {
                // A disabled canvas reports no hit.
                return false;
            }

            //Return if click point is beyond view port
            if (clickPoint.X > (this.MainSV.HorizontalOffset + this.MainSV.ViewportWidth) ||
                clickPoint.X > ((Double)this._outputCount * ((Double)this._cellwidth + (Double)this._linewidth)))
            {
                // Rejects points right of the viewport or right of the last column; with 3 outputs
                // at small size anything past 3*19 = 57 is off the grid.
                return false;
            }

            if (clickPoint.Y > (this.MainSV.VerticalOffset + this.MainSV.ViewportHeight) ||
                clickPoint.Y > ((Double)this._inputCount * ((Double)this._cellwidth + (Double)this._linewidth)))
            {
                return false;
            }

            // The divisor works out to cell + line (1 + cell + 4 - 2 + 1), the pitch, so a point
            // whose truncated coordinate is an exact multiple of it lies on a boundary line and is
            // rejected; at small size X = 38 is refused while X = 40 maps to column 2.
            if (((Int32)clickPoint.X % ((this._cellSeparatorWidth / 2) + this._cellwidth + this._linewidth - this._cellSeparatorWidth + (this._cellSeparatorWidth / 2)) == 0) ||
                ((Int32)clickPoint.Y % ((this._cellSeparatorWidth / 2) + this._cellwidth + this._linewidth - this._cellSeparatorWidth + (this._cellSeparatorWidth / 2)) == 0))
            {
                return false;
            }

            // Integer division by the pitch gives the column and row; the cell size is truncated
            // to an integer first.
            x = (Int32)clickPoint.X / ((Int32)this._cellwidth + this._linewidth);
            y = (Int32)clickPoint.Y / ((Int32)this._cellwidth + this._linewidth);
            return true;
        }

        /// <summary>
        /// Helps to find out left X, top Y, right X and bottom Y coordinates of matrix grid in the control
        /// </summary>
        /// <param name="topLeft">Mouse point</param>
        /// <param name="bottomRight">Mouse point</param>
        /// <param name="leftX">Output - Left X</param>
        /// <param name="topY">Output - Top Y</param>
        /// <param name="rightX">Output - Right x</param>
        /// <param name="bottomY">Output - Bottom Y</param>
        private void CalculateVisibleCells(Point topLeft, Point bottomRight, out Int32 leftX, out Int32 topY, out Int32 rightX, out Int32 bottomY)
        {
            // Each corner is divided by the same pitch GetCellHit uses, so the right and bottom
            // values name the cell under each corner, including a partly visible one.
            leftX = (Int32)topLeft.X / ((Int32)this._cellwidth + this._linewidth);
            topY = (Int32)topLeft.Y / ((Int32)this._cellwidth + this._linewidth);
            rightX = (Int32)bottomRight.X / ((Int32)this._cellwidth + this._linewidth);
            bottomY = (Int32)bottomRight.Y / ((Int32)this._cellwidth + this._linewidth);
        }

        /// <summary>
        /// Mouse up event over visible portion of the map
        /// </summary>
        /// <param name="sender">Grid object</param>
        /// <param name="e">Event arguments</param>
        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Int32 x, y;
            ScrollViewer grid = sender as ScrollViewer;

            if (grid == null)
            {
                return;
            }

            Point point = e.GetPosition(grid);
            // Adding the scroll offsets turns a viewport position into a canvas position, the
            // frame GetCellHit expects.
            point.X += grid.HorizontalOffset;
            point.Y += grid.VerticalOffset;

            if (this.GetCellHit(point, out x, out y))
            {
                //Left click
                if (e.ChangedButton == MouseButton.Left)
                {
                    // Fires only when the release cell equals the last cell recorded by
                    // CellMouseEnter_Handeler and _mouseDown shows a press came through
                    // MainSV_PreviewMouseDown.
                    if (x == this.m_lastMouseLeftX && y == this.m_lastMouseLeftY &&
                        this.MouseUpEvt != null && this._mouseDown)
                    {
                        this.MouseUpEvt(true, x, y);
                    }
                }
                //Other buttons
                else
                {
                    // Right, middle and any other button share the right-hand pair and report
                    // false.
                    if (x == this.m_lastMouseRightX && y == this.m_lastMouseRightY &&
                        this.MouseUpEvt != null && this._mouseDown)
                    {
                        this.MouseUpEvt(false, x, y);
                    }
                }
            }

            // Cleared whether or not a cell was hit, which lets scroll notifications through
            // again.
            this._mouseDown = false;

            //Check if any scroll event has occurs while mouse was down
            if (this._lastScrollChangedEventArgs != null)
            {
                // Replays the deferred scroll now that the button is up, then clears it so it runs
                // once.
                this.ScrollViewer_ScrollChanged(grid, this._lastScrollChangedEventArgs);
                this._lastScrollChangedEventArgs = null;
            }
        }

        /// <summary>
        /// Mouse Down occurs when user presses mouse button over the visible area of the matrix
        /// </summary>
        /// <param name="sender">Grid object</param>
        /// <param name="e">Event arguments</param>
        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Int32 x, y;
            ScrollViewer grid = sender as ScrollViewer;

            if (grid == null)
            {
                return;
            }
            // Set before the hit test, so scroll notifications are deferred even for presses
            // outside the cells.
            this._mouseDown = true;

            Point point = e.GetPosition(grid);
            point.X += grid.HorizontalOffset;
            point.Y += grid.VerticalOffset;

            if (!this.GetCellHit(point, out x, out y))
            {
                // A press off the cells forgets the last cell, so the release cannot raise
                // MouseUpEvt unless the pointer enters a cell first.
                this.m_lastMouseLeftX = -1;
                this.m_lastMouseLeftY = -1;
                this.m_lastMouseRightX = -1;
                this.m_lastMouseRightY = -1;
            }
        }

        /// <summary>
        /// Event when crosspoint selected is changed
        /// </summary>
        /// <param name="yIndex">Row index</param>
        /// <param name="xIndex">Column index</param>
        public void matrixVM_SelectedCrosspointChangeEvt(Int32 yIndex, Int32 xIndex)
        {
            // The same cell again redraws nothing; the parameters arrive row first, column second.
            if (_selectedX == xIndex && _selectedY == yIndex)
            {
                return;
            }

            //Redraw the previous selection lines
            this.DrawSelectionLines(_selectedX, _selectedY, false);

            // The white repaint of the old selection covers parts of the section and device
            // separators, so both are drawn again on top before the new red lines.
            this.DrawSectionSeparatorLines();
            this.DrawSeperateDevicesLines(this.MatrixCanvas);

            // NO_CELL in either index clears the highlight without drawing a new one.
            if (yIndex != NO_CELL && xIndex != NO_CELL)
            {
                //Draw the new selection lines
                this.DrawSelectionLines(xIndex, yIndex, true);
            }
            // Stored even when cleared, so a later selection knows there is nothing red to
            // repaint.
            _selectedX = xIndex;
            _selectedY = yIndex;
        }

        /// <summary>
        /// Draws four lines tracing the path from the top and left edges to the cell: verticals at
        /// the cell's left and right column boundaries from the top border down to the cell's
        /// bottom, and horizontals at its top and bottom row boundaries from the left border across
        /// to the cell's right. Selected lines are red and 1 unit wide; clearing paints the same
        /// lines white at 2 units to cover the red.
        /// </summary>
        private void DrawSelectionLines(Int32 xIndex, Int32 yIndex, Boolean isSelected)
        {
            SolidColorBrush brush = new SolidColorBrush();
            if (isSelected == false)
            {
                brush.Color = Color.FromArgb(Byte.MaxValue, Byte.MaxValue, Byte.MaxValue, Byte.MaxValue);
            }
            else
            {
                brush.Color = Color.FromArgb(Byte.MaxValue, Byte.MaxValue, 0, 0);
            }

            Line line = new Line();
            line.X1 = xIndex * this._cellwidth + xIndex * this._linewidth + this._borderwidth;
            line.Y1 = this._borderwidth;
            line.X2 = line.X1;
            line.Y2 = this._borderwidth + (yIndex + 1) * this._cellwidth + (yIndex + 1) * this._linewidth - 1;
            line.Stroke = brush;
            line.StrokeThickness = this._cellSeparatorWidth - 1;

            if (isSelected == false)
            {
                line.StrokeThickness = line.StrokeThickness + 1;
            }

            // if selected, move the selected cell into view if
            // not already in view in the scrollviewer
            if (isSelected == true)
            {
                // If the cell's left boundary is left of the scroll offset, scroll so it sits half
                // a cell inside; at small size column 10 has X1 = 191, so an offset of 200 moves
                // to 183.5.
                if (this.topSV.HorizontalOffset > (line.X1 - (CurrentCellHeightWidthDouble / 2)))
                {
                    this.UpdateHorizontalScrollValue(line.X1 - (CurrentCellHeightWidthDouble / 2));
                }
                else
                {
                    // Otherwise, if the cell plus half a cell reaches past offset + topSV.Width,
                    // scroll so the cell ends about one cell inside the right edge; label and
                    // matrix viewers move together.
                    if ((line.X1 + (CurrentCellHeightWidthDouble * 1.5)) > (topSV.HorizontalOffset + topSV.Width))
                    {
                        this.UpdateHorizontalScrollValue((line.X1) - topSV.Width + (CurrentCellHeightWidthDouble * 2));
                    }
                }
            }
            MatrixCanvas.Children.Add(line);

            line = new Line();
            line.X1 = (xIndex + 1) * this._cellwidth + (xIndex + 1) * this._linewidth + this._borderwidth;
            line.Y1 = this._borderwidth;
            line.X2 = line.X1;
            line.Y2 = this._borderwidth + (yIndex + 1) * this._cellwidth + (yIndex + 1) * this._linewidth - 1;
            line.Stroke = brush;
            line.StrokeThickness = this._cellSeparatorWidth - 1;

            if (isSelected == false)
            {
                line.StrokeThickness = line.StrokeThickness + 1;
            }

            MatrixCanvas.Children.Add(line);


            // Horizontal lines use the thickness chosen here, matching the verticals: 1 when
            // selected, 2 when clearing.
            int thickness = 0;
            if (isSelected == true)
            {
                thickness = this._cellSeparatorWidth - 1;
            }
            else
            {
                thickness = this._cellSeparatorWidth;
            }
            line = new Line();
            line.X1 = this._borderwidth;
            line.Y1 = yIndex * this._cellwidth + yIndex * this._linewidth + this._borderwidth;
            line.X2 = this._borderwidth + (xIndex + 1) * this._cellwidth + (xIndex + 1) * this._linewidth;
            line.Y2 = line.Y1;
            line.Stroke = brush;
            line.StrokeThickness = thickness;
            // if selected, move the selected cell into view if
            // not already in view in the scrollviewer
            if (isSelected == true)
            {
                // Same rule vertically against leftSV: a row boundary above the offset scrolls up
                // to half a cell above the row, and a row reaching below offset + leftSV.Height
                // scrolls down.
                if (this.leftSV.VerticalOffset > (line.Y1 - (CurrentCellHeightWidthDouble / 2)))
                {
                    this.UpdateVerticalScrollValue(line.Y1 - (CurrentCellHeightWidthDouble / 2));
                }
                else
                {
                    if ((line.Y1 + (CurrentCellHeightWidthDouble * 1.5)) > (leftSV.VerticalOffset + leftSV.Height))
                    {
                        this.UpdateVerticalScrollValue((line.Y1) - leftSV.Height + (CurrentCellHeightWidthDouble * 2));
                    }
                }
            }
            MatrixCanvas.Children.Add(line);

            // Bottom boundary of the selected row; with the top line it brackets the row from the
            // left labels to the cell.
            line = new Line();
            line.X1 = this._borderwidth;
            line.Y1 = (yIndex + 1) * this._cellwidth + (yIndex + 1) * this._linewidth + this._borderwidth;
            line.X2 = this._borderwidth + (xIndex + 1) * this._cellwidth + (xIndex + 1) * this._linewidth;
            line.Y2 = line.Y1;
            line.Stroke = brush;
            line.StrokeThickness = thickness;
            MatrixCanvas.Children.Add(line);
        }

        /// <summary>
        /// Handles key up event for the grid
        /// </summary>
        /// <param name="sender">Object of the grid control</param>
        /// <param name="e">Event arguments</param>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            // Handled only when a listener exists; otherwise the key keeps routing.
            if (this.KeyUpEvt != null)
            {
                EModifierKeyType modKeyType = EModifierKeyType.None;

                // Only one modifier is reported, checked in the order Shift, Control, Alt, so
                // Shift with Ctrl reports Shift.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    modKeyType = EModifierKeyType.Shift;
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    modKeyType = EModifierKeyType.Control;
                }
                else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    modKeyType = EModifierKeyType.Alt;
                }

                this.KeyUpEvt(e.Key, modKeyType);

                //The event has been handled
                e.Handled = true;
            }
        }

        /// <summary>
        /// Forwards repeated arrow key presses as key up events
        /// </summary>
        /// <param name="sender">sender is MainScrollViewer</param>
        /// <param name="e">KeyEventArgs object</param>
        private void MainSV_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Each auto-repeat of a held arrow key is passed on as a key-up so a listener steps
            // once per repeat; non-repeated presses are left alone here.
            if (e.Key == Key.Up || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Down)
            {
                if (e.IsRepeat == true)
                {                 
                    this.KeyUpEvt(e.Key, EModifierKeyType.None);
                    // Left unhandled so normal key routing still runs.
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Handle the key press on the grid
        /// </summary>
        /// <param name="sender">The source of event</param>
        /// <param name="e">KeyEvent parameter</param>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            //suppress navigation behavior of the pressed key
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Refreshes the matrix grid when MatrixVM asks for a fresh view
        /// </summary>
        public void matrixVM_RefreshMatrixRequest()
        {
            // Refresh the matrix.
            UIServices.SetBusyState();
            // Full rebuild through DrawMatrixGrid, which rereads the counts and labels from the
            // view model.
            this.DrawMatrixGrid();
        }

        /// <summary>
        /// 当zoom比例改变的时候触发
        /// </summary>
        private void ConfigureSizeSettings()
        {
            // Index 0, 1 and 2 select small, medium and large; any other index, such as -1 with
            // nothing selected, changes nothing.
            switch (this.ZoomComboBox.SelectedIndex)
            {
                case 0:
                    this._cellwidth = SMALL_CROSSPOINT_SIZE;

                    this._labelHeight = SMALL_LABEL_HEIGHT;
                    this._labelRowHeight = SMALL_LABEL_ROW_HEIGHT;
                    this._attenFontSize = SMALL_FONT_SIZE;
                    this._cellSizeMode = SizeMode.Small;

                    this._labelFontSize = LABEL_FONT_SIZE_SMALL;
                    break;

                case 1:
                    this._cellwidth = MEDIUM_CROSSPOINT_SIZE;

                    this._labelHeight = MEDIUM_LABEL_HEIGHT;
                    this._labelRowHeight = MEDIUM_LABEL_ROW_HEIGHT;
                    this._attenFontSize = MEDIUM_FONT_SIZE;
                    this._cellSizeMode = SizeMode.Medium;

                    this._labelFontSize = LABEL_FONT_SIZE_MEDIUM;
                    break;

                case 2:
                    this._cellwidth = LARGE_CROSSPOINT_SIZE;

                    this._labelHeight = LARGE_LABEL_HEIGHT;
                    this._labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
                    this._attenFontSize = LARGE_FONT_SIZE;
                    this._cellSizeMode = SizeMode.Large;

                    this._labelFontSize = LABEL_FONT_SIZE_LARGE;
                    break;
            }
        }

        /// <summary>
        /// 处理matrix放大缩小执行的程序
        /// </summary>
        /// <param name="sender">callback object</param>
        /// <param name="e">argument</param>
        private void ZoomSelectionChangedHandler(object sender, SelectionChangedEventArgs e)
        {
            // Sizes are updated before the label lists regenerate their items and before the view
            // model gets the new cell size, so both see the new values.
            this.ConfigureSizeSettings();

            InputLabelsList.Items.Refresh();
            OutputLabelList.Items.Refresh();

            // The view model gets the new crosspoint size and then RefreshMatrix(false); with no
            // DataContext only the local sizes and label lists change.
            if (this.DataContext != null)
            {
                ((MatrixUCVM)this.DataContext).CrosspointHeightWidth = this._cellwidth;

                ((MatrixUCVM)this.DataContext).RefreshMatrix(false);
            }
        }

        /// <summary>
        /// 复位滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ScrollHome(object sender, RoutedEventArgs routedEventArgs)
        {
            // Returns all four scroll positions to the origin and reports the visible range
            // straight away; any deferred scroll is dropped first so a later mouse release cannot
            // replay an old position.
            UIServices.SetBusyState();
            this._lastScrollChangedEventArgs = null;
            this.MainSV.ScrollToHorizontalOffset(0);
            this.MainSV.ScrollToVerticalOffset(0);
            this.leftSV.ScrollToVerticalOffset(0);
            this.topSV.ScrollToHorizontalOffset(0);

            Int32 leftX, topY, rightX, bottomY;

            this.CalculateVisibleCells(new Point(0, 0), new Point((Double)this.MainSV.ViewportWidth + 0, (Double)this.MainSV.ViewportHeight + 0), out leftX, out topY,
                out rightX, out bottomY);
            // Raised without a listener check; the range runs from cell 0,0 to the cell under the
            // viewport's bottom-right corner.
            this.ScrollChangedEvt(leftX, topY, rightX, bottomY);

        }
        #endregion private functions


        #region Eevnt Handling

        private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext that is not a MatrixUCVM leaves _matrixUCVM null, and nothing is wired
            // or drawn.
            this._matrixUCVM = this.DataContext as MatrixUCVM;

            if (this._matrixUCVM != null)
            {
                // Wiring runs both ways: view model selection and refresh requests drive redraws
                // here, and this control's mouse, scroll and key events go to the view model.
                this._matrixUCVM.SelectedCrosspointChangedEvt += this.matrixVM_SelectedCrosspointChangeEvt;
                this._matrixUCVM.RefreshMatrixRequest += this.matrixVM_RefreshMatrixRequest;
                MouseUpEvt += _matrixUCVM.MouseUpHandler;
                MouseCellHoverEvt += _matrixUCVM.MouseHoverCellHandler;
                MouseLeaveCanvasEvt += _matrixUCVM.MouseLeaveCanvasHandler;
                ScrollChangedEvt += _matrixUCVM.ScrollChangedHandler;
                KeyUpEvt += _matrixUCVM.KeyUpEvtHandler;
                KeyDownEvt += _matrixUCVM.KeyDownEvtHandler;

                // The grid is drawn only after the wiring is in place.
                this.InitMatrixGrid();
            }
        }

        /// <summary>
        /// Handle the mouse move over the rectangles
        /// </summary>
        /// <param name="sender">The source of event</param>
        /// <param name="e">MouseEventArgs parameter</param>
        private void CellMouseEnter_Handeler(object sender, MouseEventArgs e)
        {

            Int32 x, y;
            // Expects the items control to sit in a Canvas inside a ScrollViewer; the position is
            // taken against that viewer and shifted by its offsets, as in the mouse button
            // handlers.
            ItemsControl itemGrid = sender as ItemsControl;

            if (itemGrid == null)
            {
                return;
            }

            var canvas = itemGrid.Parent as Canvas;
            ScrollViewer group = canvas.Parent as ScrollViewer;
            
            Point point = e.GetPosition(group);
            point.X += group.HorizontalOffset;
            point.Y += group.VerticalOffset;
            
            // Off the cells, both recorded cells are reset and no hover is raised.
            if (!this.GetCellHit(point, out x, out y))
            {
                this.m_lastMouseLeftX = -1;
                this.m_lastMouseLeftY = -1;
                this.m_lastMouseRightX = -1;
                this.m_lastMouseRightY = -1;
                return;
            }
           
            // Both pairs take the same cell, so a release of either button there can raise
            // MouseUpEvt.
            this.m_lastMouseLeftX = x;
            this.m_lastMouseLeftY = y;
            this.m_lastMouseRightX = x;
            this.m_lastMouseRightY = y;


            // The left-button flag is always reported as true here.
            if (this.MouseCellHoverEvt != null)
                this.MouseCellHoverEvt(true, x, y);
        }

        private void MatrixCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Raised on every leave of the canvas, with no cell arguments.
            this.MouseLeaveCanvasEvt?.Invoke();
        }

        private void HandleInputOutputLabelDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem item = (ListBoxItem)sender;

            var listItem = item.DataContext as MatrixLabelVM;

            if (listItem != null)
            {
                // Input labels send 0 and every other routable type sends 1, together with the
                // label's device name; nothing happens when the view model is not set or the
                // item's DataContext is not a MatrixLabelVM.
                _matrixUCVM?.UpdateCurrentDeviceInRightPannel(listItem.DeviceName, listItem.RoutableType == RoutableType.Input ? 0 : 1);
            }
        }
        #endregion Eevnt Handling
    }
}
