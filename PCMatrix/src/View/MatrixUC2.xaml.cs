/*
 * Draws a grid of input rows and output columns on a canvas. It turns mouse positions inside the
 * scrolled matrix into cell indices and forwards presses, releases, drags, keys and visible ranges
 * to the view model through events that are wired up when DataContext changes. All geometry comes
 * from one pitch, the cell size plus the line width, so drawing, hit testing and the visible-range
 * math all multiply or divide by the same number. Press handlers record the starting cell, move
 * handlers track the current cell and a red drag rectangle, and release handlers compare the two
 * to choose between a single-cell event and a multi-select. The view model must be the DataContext
 * before the grid is drawn, because the row and column counts are read from it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Timers;

namespace PCMatrix.View
{
	public partial class MatrixUC2 : UserControl, IDisposable
	{
		/// <summary>
		/// Mirrors the three zoom choices; ConfigureSizeSettings sets it from ZoomComboBox index 0,
		/// 1 or 2.
		/// </summary>
		public enum SizeMode
		{
			Small,
			Medium,
			Large
		}

		/// <summary>
		/// Marks "no cell" for hit tests that miss, for cleared press and move positions, and for
		/// the empty selection.
		/// </summary>
		private const int NO_CELL = -1;

		private const double SCROLL_VIEW_BAR_WIDTH = 18;
		/// <summary>
		/// Cell edge length in pixels for each zoom level; with the 4 px line width the pitch
		/// becomes 19, 25 or 31.
		/// </summary>
		private const double SMALL_CROSSPOINT_SIZE = 15;
		private const double MEDIUM_CROSSPOINT_SIZE = 21;
		private const double LARGE_CROSSPOINT_SIZE = 27;

		/// <summary>
		/// Label sizes for each zoom level, copied into the fields by ConfigureSizeSettings and
		/// read back through the Current... properties.
		/// </summary>
		private const double LARGE_LABEL_ROW_HEIGHT = 31;
		private const double LARGE_LABEL_HEIGHT = 25;
		private const double LARGE_FONT_SIZE = 11;


		private const double MEDIUM_LABEL_ROW_HEIGHT = 25;
		private const double MEDIUM_LABEL_HEIGHT = 21;
		private const double MEDIUM_FONT_SIZE = 9;


		private const double SMALL_LABEL_ROW_HEIGHT = 19;
		private const double SMALL_LABEL_HEIGHT = 15;
		private const double SMALL_FONT_SIZE = 8;

		/// <summary>
		/// Label font sizes exposed through LabelFontSize, separate from the AttenFontSize values
		/// above.
		/// </summary>
		private const double LABEL_FONT_SIZE_SMALL = 10;
		private const double LABEL_FONT_SIZE_MEDIUM = 12;
		private const double LABEL_FONT_SIZE_LARGE = 14;

		//Scrull into view part
		private const double SCROLL_ZONE_SIZE = 2.75;
		/// <summary>
		/// 1,200,000 ticks of 100 ns is 120 ms, the shortest gap between two accepted vertical
		/// scroll updates; toggle and paste drags quadruple it to 480 ms.
		/// </summary>
		private const int SCROLL_UPDATE_MIN_TICKS = 1200000;
		/// <summary>
		/// Time of the last accepted vertical scroll in DateTime ticks; starting at zero lets the
		/// first update through.
		/// </summary>
		private long _lastVerticalScrollUpdateTicks = 0;

		/// <summary>
		/// Set by a left press inside a cell: Item1 flags that a press happened and Item2 holds the
		/// pointer position relative to the scroll viewer, with no offsets added.
		/// </summary>
		private Tuple<bool, Point> mouseDownPoint;


		private PCMatrix.ViewModel.MatrixUCVM _matrixUCVM;
		/// <summary>
		/// Cell under the last left press, or -1 after a missed press or a release; a release
		/// counts as a click only when it lands on this same cell.
		/// </summary>
		private int _lastMouseDownLeftX = -1;
		private int _lastMouseDownLeftY = -1;

		private int _lastMouseDownRightX = -1;
		private int _lastMouseDownRightY = -1;

		/// <summary>
		/// Cell the pointer reached during the last left-button drag, clamped to zero or above; it
		/// is the far corner for drag rectangles and multi-selects.
		/// </summary>
		private int _lastMouseMoveX = -1;
		private int _lastMouseMoveY = -1;

		/// <summary>
		/// Cell currently outlined by MatrixVM_SelectedCrosspointChangeEvt; it is reset to NO_CELL
		/// on a redraw because the redraw wipes the outline.
		/// </summary>
		private int _selectedX = -1;
		private int _selectedY = -1;

		/// <summary>
		/// Copied from the view model in DrawBlackLines and used by all later geometry and by
		/// PointInScrollBar.
		/// </summary>
		private int _inputCount;
		private int _outputCount;
		private bool _mouseDown;

		/// <summary>
		/// Set when a left press misses every cell and cleared on release; while it is set,
		/// MatrixCanvas_MouseMove ignores the drag.
		/// </summary>
		private bool _isScrollLock;

		/// <summary>
		/// Starts at the small cell size to match the constructor's SizeMode.Small;
		/// ConfigureSizeSettings overwrites these values with the zoom combo's choice.
		/// </summary>
		private double _cellwidth = SMALL_CROSSPOINT_SIZE;
        private double _labelHeight = LARGE_LABEL_HEIGHT;
		private double _labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
		private double _attenFontSize = 11;

		/// <summary>
		/// Scroll notification held for replay after a mouse release; both the release and
		/// ScrollHome clear it.
		/// </summary>
		ScrollChangedEventArgs _lastScrollChangedEventArgs;

		/// <summary>
		/// Black grid lines are 4 px wide and white separators 2 px wide, drawn over their centres,
		/// which leaves 1 px of black on each side; the border offset of 1 shifts every line
		/// inward.
		/// </summary>
		private int _linewidth = 4;
		private int _cellSeparatorWidth = 2;
		private int _borderwidth = 1;

		private SizeMode _cellSizeMode;
		private double _labelFontSize = LABEL_FONT_SIZE_SMALL;

		/// <summary>
		/// Index of the input label last picked with the left button; it is set only while the list
		/// has a selection.
		/// </summary>
		private int _lastClickedInputItemNumber;

		/// <summary>
		/// The single drag rectangle on the canvas; each new rectangle and each press removes the
		/// previous one first.
		/// </summary>
		private Rectangle _savedRect = null;

		/// <summary>
		/// Read-only access to the sizes picked by ConfigureSizeSettings.
		/// </summary>
		public double CurrentCellHeightWidthDouble
		{
			get{ return _cellwidth; }
		}
		public double CurrentLabelRowHeight
		{
			get { return _labelRowHeight; }
		}
		public double CurrentLabelHeight
		{
			get { return _labelHeight; }
		}
		public double LabelFontSize
		{
			get { return _labelFontSize; }
		}
		public double AttenFontSize
		{
			get {return _attenFontSize; }
		}
		public SizeMode CellSizeMode
		{
			get { return _cellSizeMode; }
		}

		/// <summary>
		/// Arguments are the first and last column and row that the viewport touches, in the order
		/// CalculateVisibleCells returns them.
		/// </summary>
		public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
		public event ScrollChangedDelegate ScrollChangedEvt;

		public delegate void OutputLabelListClickDelegate();
		public event OutputLabelListClickDelegate OutputLabelListEvt;

		public delegate void InputLabelListClickDelegate();
		public event InputLabelListClickDelegate InputLabelListEvt;

		/// <summary>
		/// Raised on a release over the same cell that was pressed; the modifiers are read from the
		/// keyboard at release time.
		/// </summary>
		public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false);
		public event MouseUpDelegate MouseUpEvt;

		/// <summary>
		/// SendMultiSelectEvent orders the arguments so that x1 &lt;= x2 and y1 &lt;= y2.
		/// </summary>
		public delegate void MultiselectDelegate(int x1, int x2, int y1, int y2, bool shiftPressed = false,
			bool ctrlPressed = false, bool altPressed = false);
		public event MultiselectDelegate MultiSelectEvt;

		public delegate void MouseDownDelegate(bool IsLeftButton, int x, int y);
		public event MouseDownDelegate MouseDownEvt;

		public delegate void KeyUpDelegate(Key keyPressed, Common.Utahsystem.EModifierKeyType modKeyType);
		public event KeyUpDelegate KeyUpEvt;

		public delegate void KeyDownDelegate(Key keyPressed, Common.Utahsystem.EModifierKeyType modKeyType);
		public event KeyDownDelegate KeyDownEvt;
        /// <summary>
        /// Element that got the last release in Border_MouseLeftButtonUp; the timer tick reads its
        /// method name from it.
        /// </summary>
        private FrameworkElement previousLabel;
        /// <summary>
        /// Created on the first left release handled by Border_MouseLeftButtonUp and then reused;
        /// its 300 ms run separates a single click from a following one.
        /// </summary>
        private System.Timers.Timer messageLabelClickTimer;

        public MatrixUC2()
		{
			_cellSizeMode = SizeMode.Small;
			InitializeComponent();

			// Must run after InitializeComponent, because it reads ZoomComboBox.SelectedIndex.
			ConfigureSizeSettings();
		}

		public void Dispose()
		{
			// Removes the event wiring in both directions before disposing the view model, so no
			// event on either side still points at the other.
			if(_matrixUCVM != null)
			{
				DetachViewModel(_matrixUCVM);

				_matrixUCVM.Dispose();
			}
		}

		/// <summary>
		/// Detaches the handlers that DataContextChanged attached between this control and vm.
		/// </summary>
		private void DetachViewModel(PCMatrix.ViewModel.MatrixUCVM vm)
		{
			vm.SelectedCrosspointChangedEvt -= MatrixVM_SelectedCrosspointChangeEvt;
			vm.RefreshMatrixRequest -= MatrixVM_RefreshMatrixRequest;
			vm.PropertyChanged -= _matrixUCVM_PropertyChanged;

			MouseUpEvt -= vm.MouseUpHandler;
			MultiSelectEvt -= vm.MultiselectHandler;
			MouseDownEvt -= vm.MouseDownHandler;
			ScrollChangedEvt -= vm.ScrollChangedHandler;
			KeyUpEvt -= vm.KeyUpEvtHandler;
			KeyDownEvt -= vm.KeyDownEvtHandler;
			OutputLabelListEvt -= vm.OutputLabelListEvtHandler;
			InputLabelListEvt -= vm.InputLabelListEvtHandler;
		}

		/// <summary>
		/// Public entry point for a full redraw; the same redraw also runs on each DataContext
		/// change.
		/// </summary>
		public void InitMatrixGrid()
		{
			DrawMatrixGrid();
		}


		/// <summary>
		/// Scrolls the row headers and the matrix together, but drops any call that arrives less
		/// than 120 ms after the last accepted one (480 ms while toggle or paste dragging).
		/// Auto-scroll during a drag therefore advances at most once per interval, and a dropped
		/// call is not retried.
		/// </summary>
		public void UpdateVerticalScrollValue(double newVerticalScrollValue)
		{
			long minUpdateTime = SCROLL_UPDATE_MIN_TICKS; 
			if((bool)ToggleDragCB.IsChecked || (bool)PasteDragCB.IsChecked)
			{
				minUpdateTime *= 4;
			}
			if(DateTime.Now.Ticks - _lastVerticalScrollUpdateTicks < minUpdateTime)
			{
				return;
			}
			leftSV.ScrollToVerticalOffset(newVerticalScrollValue);
			MainSV.ScrollToVerticalOffset(newVerticalScrollValue);
			// Stamped only after a scroll is applied, so rejected calls do not extend the wait.
			_lastVerticalScrollUpdateTicks = DateTime.Now.Ticks;
		}

		/// <summary>
		/// Horizontal scrolling has no throttle; the column header and the matrix move together.
		/// </summary>
		public void UpdateHorizontalScrollValue(double newHorizontalScrollValue)
		{
			topSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
			MainSV.ScrollToHorizontalOffset(newHorizontalScrollValue);
		}

		private void PropertiesExpander_Collapsed(object sender, RoutedEventArgs e)
		{
			PropertiesExpander.Height = 26;
        }

		private void PropertiesExpander_Expanded(object sender, RoutedEventArgs e)
		{
			PropertiesExpander.Height = 208;//This is ofset by the height of the shrunk expander
            // Re-expanding brings the selected label in each list back into view.
            OutputLabelList.ScrollIntoView(OutputLabelList.SelectedItem);
            InputLabelsList.ScrollIntoView(InputLabelsList.SelectedItem);
        }

		private void DrawMatrixGrid()
		{
			// When matrix grid is redrawn the first two controls are preserved.
			var lst = (ItemsControl)MatrixCanvas.Children[0];
			// The casts expect the ItemsControl at index 0 and the rectangle at index 1; lines,
			// the selection outline and any drag rectangle are all dropped and rebuilt.
			var highlightRectangleItem = (Rectangle)MatrixCanvas.Children[1];

			MatrixCanvas.Children.Clear();
			// The selection resets because its outline lines were among the removed children.
			_selectedX = NO_CELL;
			_selectedY = NO_CELL;
			MatrixCanvas.Children.Add(lst);
			MatrixCanvas.Children.Add(highlightRectangleItem);

			topSV.SetValue(Grid.ColumnSpanProperty, 5);
			MainSV.SetValue(Grid.ColumnSpanProperty, 4);

			// Black lines go first and white on top; in the reverse order the black would hide the
			// white centres.
			DrawBlackLines(MatrixCanvas);
			DrawWhiteLines(MatrixCanvas);
		}

		private void DrawBlackLines(Canvas matrixCanvas)
		{
			// DataContext has to be a MatrixUCVM here, because the casts throw otherwise.
			_inputCount = ((PCMatrix.ViewModel.MatrixUCVM)DataContext).InputCount;
			_outputCount = ((PCMatrix.ViewModel.MatrixUCVM)DataContext).OutputCount;
			// Canvas size for n cells is n cells plus n+1 lines, minus both borders: 8 inputs at
			// small size give 8*15 + 9*4 - 2 = 154 px.
			matrixCanvas.Height = _inputCount * _cellwidth + (_inputCount + 1) * _linewidth - (_borderwidth * 2);
			matrixCanvas.Width = _outputCount * _cellwidth + (_outputCount + 1) * _linewidth - (_borderwidth * 2);

			var brush = new SolidColorBrush();
			brush.Color = Color.FromRgb(0, 0, 0);
			Line line;
			// count+1 lines bound count cells; with 3 outputs at small size the vertical lines sit
			// at X = 1, 20, 39 and 58.
			for (var x = 0; x <= _outputCount; x++)
			{
				line = new Line();
				line.X1 = x * _cellwidth + x * _linewidth + _borderwidth;
				line.Y1 = 0 + _borderwidth;
				line.X2 = line.X1;
				line.Y2 = 0 + _borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth;
				line.Stroke = brush;
				line.StrokeThickness = _linewidth;
				matrixCanvas.Children.Add(line);
			}
			for (var y = 0; y <= _inputCount; y++)
			{
				line = new Line();
				line.X1 = 0 + _borderwidth;
				line.Y1 = y * _cellwidth + y * _linewidth + _borderwidth;
				line.X2 = 0 + _borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth;
				line.Y2 = line.Y1;
				line.Stroke = brush;
				line.StrokeThickness = _linewidth;
				matrixCanvas.Children.Add(line);
			}
		}

		private void DrawWhiteLines(Canvas matrixCanvas)
		{
			var brush = new SolidColorBrush();
			brush.Color = Color.FromArgb(255, 255, 255, 255);
			Line line;
			for (var x = 0; x <= _outputCount; x++)
			{
				line = new Line();
				line.X1 = x * _cellwidth + x * _linewidth + _borderwidth;
				line.Y1 = 0 + _borderwidth;
				line.X2 = line.X1;
				line.Y2 = 0 + _borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth - 1;
				line.Stroke = brush;
				// Uses the black lines' coordinates at half the width, so each grid line shows a
				// white core between 1 px black edges.
				line.StrokeThickness = _cellSeparatorWidth;
				matrixCanvas.Children.Add(line);
			}
			for (var y = 0; y <= _inputCount; y++)
			{
				line = new Line();
				line.X1 = 0 + _borderwidth;
				line.Y1 = y * _cellwidth + y * _linewidth + _borderwidth;
				line.X2 = 0 + _borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth;
				line.Y2 = line.Y1;
				line.Stroke = brush;
				line.StrokeThickness = _cellSeparatorWidth;
				matrixCanvas.Children.Add(line);
			}
			// Section separators are drawn last so they sit on top of the white lines.
			DrawSectionSeparatorLines();
		}

		private void DrawSectionSeparatorLines()
		{
			var brush = new SolidColorBrush();
			brush.Color = Color.FromArgb(255, 0, 0, 0);
			var matrixVM = DataContext as PCMatrix.ViewModel.MatrixUCVM;
			var xSeparators = matrixVM.GetVerticalSectionSeparators();
			var ySeparators = matrixVM.GetHorizontalSectionSeparators();

			Line line;

			if(xSeparators.Count > 0)
			{
				foreach(var lineX in xSeparators)
				{
					line = new Line();
					// A separator index is a gridline index, so k = 4 at small size lands on 4*19
					// + 1 = 77, the same X as gridline 4.
					line.X1 = lineX * _cellwidth + lineX * _linewidth + _borderwidth;
					line.Y1 = _borderwidth + 1;
					line.X2 = line.X1;
					line.Y2 = _borderwidth + _inputCount * _cellwidth + _inputCount * _linewidth - 1;
					line.Stroke = brush;
					// 3 px of black is wider than the 2 px white core, so the separator shows over
					// it.
					line.StrokeThickness = _cellSeparatorWidth + 1;
					MatrixCanvas.Children.Add(line);
				}
			}
			if(ySeparators.Count > 0)
			{
				foreach(var lineY in ySeparators)
				{
					line = new Line();
					line.X1 = _borderwidth + 1;
					line.Y1 = lineY * _cellwidth + lineY * _linewidth + _borderwidth;
					line.X2 = _borderwidth + _outputCount * _cellwidth + _outputCount * _linewidth - 1;
					line.Y2 = line.Y1;
					line.Stroke = brush;
					line.StrokeThickness = _cellSeparatorWidth + 1;
					MatrixCanvas.Children.Add(line);
				}
			}
		}

		private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			if(e == null)
			{
				return;
			}
			// Keeps the column and row headers aligned with the offsets in e.
			topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
			leftSV.ScrollToVerticalOffset(e.VerticalOffset);

			int leftX, rightX, topY, bottomY;
			// Offsets are pixel positions in the content, so the viewport corners convert straight
			// to cell indices.
			CalculateVisibleCells(new Point(e.HorizontalOffset, e.VerticalOffset),
				new Point(e.ViewportWidth + e.HorizontalOffset, e.ViewportHeight + e.VerticalOffset), out leftX, out topY, out rightX, out bottomY);

			if (ScrollChangedEvt != null)
			{
				// The busy cursor is set only when a listener will receive the range.
				Common.Helpers.UIServices.SetBusyState();
				ScrollChangedEvt(leftX, topY, rightX, bottomY);
			}
		}

		private void ScrollViewer_OutputScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Scrolling the column header moves the matrix to the same horizontal offset.
			MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
		}

		private void ScrollViewer_InputScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Scrolling the row header moves the matrix to the same vertical offset.
			MainSV.ScrollToVerticalOffset(e.VerticalOffset);
		}

		private bool GetCellHit(Point clickPoint, out int x, out int y, int initialX = -1, int initialY = -1)
		{
			x = -1;
			y = -1;
			// A disabled canvas, or a point past the viewport or the grid extent, is never a hit,
			// and x and y stay -1.
			if (!MatrixCanvas.IsEnabled || PointInScrollBar(clickPoint))
			{
				return false;
			}
			// The divisor is 1 + cell + line - 2 + 1; with the integer half of the 2 px separator
			// this equals the pitch (19 at small size), so a zero remainder means the point lies
			// exactly on a grid line. Such a point is rejected when there is no drag origin and
			// selection drag is off.
			if (((int)clickPoint.X) % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0 ||
				((int)clickPoint.Y) % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0)
			{
				if(initialX == NO_CELL && initialY == NO_CELL)
				{
					if(SelectionDragCB.IsChecked == false)
					{
						return false;
					}
				}
			}
			// Integer division by the pitch gives the cell: X = 45 at small size gives 45 / 19 =
			// column 2.
			x = (int)clickPoint.X / ((int)_cellwidth + _linewidth);
			y = (int)clickPoint.Y / ((int)_cellwidth + _linewidth);
			// During a drag, a point on a grid line resolves to the cell on the origin's side. X =
			// 38 with origin column 1 gives 2 and then 1, while with origin column 3 it stays 2.
			if (((int)clickPoint.X) % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0
				&& initialX != NO_CELL && initialX < x)
			{
				x = x - 1;
			}
			if (((int)clickPoint.Y) % (_cellSeparatorWidth / 2 + _cellwidth + _linewidth - _cellSeparatorWidth + _cellSeparatorWidth / 2) == 0
				&& initialY != NO_CELL && initialY < y)
			{
				y = y - 1;
			}

			if(x == NO_CELL || y == NO_CELL)
			{
				return false;
			}
			return true;
		}

		private void CalculateVisibleCells(Point topLeft, Point bottomRight, out int leftX, out int topY, out int rightX, out int bottomY)
		{
			//topLeft or topRight is the first pixel showing in the scroll viewer(top left corner)
			//bottomRight is the last pixel showing in the bottom right corner
			//left, top, right, bottom is there for the reading convention, these are cells that are currently shown(possibly only half shown)
			leftX = (int)topLeft.X / ((int)_cellwidth + _linewidth);
			// At small size, offset (100, 0) with a 400×300 viewport gives columns 5 to 26 and
			// rows 0 to 15.
			topY = (int)topLeft.Y / ((int)_cellwidth + _linewidth);
			rightX = (int)bottomRight.X / ((int)_cellwidth + _linewidth);
			bottomY = (int)bottomRight.Y / ((int)_cellwidth + _linewidth);
		}

		private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			// Ends the capture taken by a left press inside a cell and lifts the scroll lock set
			// by a missed press.
			Mouse.Capture(null);
			_isScrollLock = false;
			var scrollViewer = sender as ScrollViewer;
			if (scrollViewer == null)
			{
				return;
			}
			var clickPoint = e.GetPosition(scrollViewer);
			// Viewport position plus the scroll offsets gives content coordinates, the space
			// GetCellHit works in.
			clickPoint.X += scrollViewer.HorizontalOffset;
			clickPoint.Y += scrollViewer.VerticalOffset;

			int x, y;
			// A left release off the grid still finishes a selection drag at the last cell the
			// drag reached. It returns before the reset at the bottom, so the press positions are
			// cleared only inside SendMultiSelectEvent, and only when a drag rectangle exists.
			if (!GetCellHit(clickPoint, out x, out y) && e.ChangedButton == MouseButton.Left)
			{
				if(SelectionDragCB.IsChecked == true && _lastMouseDownLeftX != NO_CELL && _lastMouseDownLeftY != NO_CELL)
				{
					SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);
					return;
				}
			}

			_mouseDown = false;
			if (SelectionDragCB.IsChecked == true)
			{
				//Ensure that we always calculate straight/diagonal lines, check where the drag began
				if (GetCellHit(clickPoint, out x, out y, _lastMouseDownLeftX, _lastMouseDownLeftY))
				{
					//single cell point, send single cell event, else go to multiselect handler
					if (e.ChangedButton == MouseButton.Left)
					{
						// A release on a different cell than the press turns into a multi-select
						// from the press cell to the last move cell, after the expander re-reads
						// its IsExpanded binding.
						if(x != _lastMouseDownLeftX || y != _lastMouseDownLeftY)
						{
							if(SelectionDragCB.IsChecked == true && _lastMouseDownLeftX != NO_CELL && _lastMouseDownLeftY != NO_CELL)
							{
                                if((bool)SelectionDragCB.IsChecked)
                                {
                                    this.PropertiesExpander.GetBindingExpression(Expander.IsExpandedProperty).UpdateTarget();
                                    SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);
                                }
                                return;
							}
						}
						// A release on the pressed cell is a plain left click that carries the
						// modifiers held now.
						if(x == _lastMouseDownLeftX && y == _lastMouseDownLeftY)
						{
							if (MouseUpEvt != null)
							{
								MouseUpEvt(true, x, y, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift), Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl), Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt));
							}
						}
					}
					else
					{
						// For the right button, a click counts only if the release matches the
						// right press, and no modifiers are passed.
						if (x == _lastMouseDownRightX && y == _lastMouseDownRightY)
						{
							if (MouseUpEvt != null)
							{
								MouseUpEvt(false, x, y);
							}
						}
					}
				}
			}
			else
			{
				// Without selection drag, a press and release on the same cell make a click; a
				// release elsewhere raises nothing here.
				if (GetCellHit(clickPoint, out x, out y))
				{
					if(e.ChangedButton == MouseButton.Left)
					{
						if (x == _lastMouseDownLeftX && y == _lastMouseDownLeftY)
						{
							if (MouseUpEvt != null)
							{
								MouseUpEvt(true, x, y, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift), Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl), Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt));
							}
						}
					}
					else
					{
						if(x == _lastMouseDownRightX && y == _lastMouseDownRightY)
						{
							if (MouseUpEvt != null)
							{
								MouseUpEvt(false, x, y, false, false, false);
							}
						}
					}
				}

			}
			// Replays a held scroll notification once the button is up, then clears it so it runs
			// only once.
			if (_lastScrollChangedEventArgs != null)
			{
				ScrollViewer_ScrollChanged(scrollViewer, _lastScrollChangedEventArgs);
				_lastScrollChangedEventArgs = null;
			}
			// Clearing every press position stops a later release from matching a stale press.
			_lastMouseDownLeftX = -1;
			_lastMouseDownLeftY = -1;
			_lastMouseDownRightX = -1;
			_lastMouseDownRightY = -1;
		}

		private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Any press removes the drag rectangle left from an earlier drag.
			if(_savedRect != null)
			{
				MatrixCanvas.Children.Remove(_savedRect);
				_savedRect = null;
			}
			var scrollViewer = sender as ScrollViewer;
			if (scrollViewer == null)
			{
				return;
			}
			_mouseDown = true;
			var clickPoint = e.GetPosition(scrollViewer);
			clickPoint.X += scrollViewer.HorizontalOffset;
			clickPoint.Y += scrollViewer.VerticalOffset;
			int x, y;
			if (GetCellHit(clickPoint, out x, out y ))
			{
				if (e.ChangedButton == MouseButton.Left)
				{
					_lastMouseDownLeftX = x;
					_lastMouseDownLeftY = y;
					if (MouseDownEvt != null)
					{
						MouseDownEvt(true, x, y);
					}
					// Stored in viewport coordinates, the same space MatrixCanvas_MouseMove
					// compares against.
					var mousePoint = Mouse.GetPosition(sender as ScrollViewer);
					mouseDownPoint = new Tuple<bool, Point>(true, mousePoint);
					// The capture keeps move and release events arriving when the pointer leaves
					// the canvas during a drag.
					MatrixCanvas.CaptureMouse();
				}
				else
				{
					_lastMouseDownRightX = x;
					_lastMouseDownRightY = y;
					if (MouseDownEvt != null)
					{
						MouseDownEvt(false, x, y);
					}
				}
			}
			else
			{
				// A press off the grid clears all press positions; a left press also reports
				// NO_CELL to the view model and locks drag handling until release.
				_lastMouseDownLeftX = -1;
				_lastMouseDownLeftY = -1;
				_lastMouseDownRightX = -1;
				_lastMouseDownRightY = -1;
				if (e.ChangedButton == MouseButton.Left)
				{
					if (MouseDownEvt != null)
					{
						MouseDownEvt(true, NO_CELL, NO_CELL);
					}
					_isScrollLock = true;
				}
			}
		}

		/// <summary>
		/// The old selection is redrawn in white first, then the separators are drawn again because
		/// that white paint covers them. Only indices of zero or above are highlighted, so NO_CELL
		/// never gets the red outline.
		/// </summary>
		public void MatrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
		{
			// Reselecting the current cell redraws nothing.
			if (_selectedX == xIndex && _selectedY == yIndex)
			{
				return;
			}
			DrawSelectionLines(_selectedX, _selectedY, false);
			DrawSectionSeparatorLines();
			if (yIndex >= 0 && xIndex >= 0)
			{
				DrawSelectionLines(xIndex, yIndex, true);
			}
			_selectedX = xIndex;
			_selectedY = yIndex;
		}

		private void DrawSelectionLines(int xIndex, int yIndex, bool isSelected)
		{
			// With selection drag off, a leftover drag rectangle is removed before the outline
			// changes.
			if(SelectionDragCB.IsChecked == false && _savedRect != null)
			{
				MatrixCanvas.Children.Remove(_savedRect);
				_savedRect = null;
			}
			var brush = new SolidColorBrush();
			// White erases an old outline and red draws a new one.
			if (!isSelected)
			{
				brush.Color = Color.FromArgb(255, 255, 255, 255);
			}
			else
			{
				brush.Color = Color.FromArgb(255, 255, 0, 0);
			}
			// The two vertical lines run from the top of the grid down to the bottom of row
			// yIndex, and the two horizontal lines run from the left edge to the right of column
			// xIndex. At small size, cell (2, 1) gets verticals at X = 39 and 58 ending at Y = 38,
			// and horizontals at Y = 20 and 39 ending at X = 58.
			var borderLine = new Line();
			borderLine.X1 = xIndex * _cellwidth + xIndex * _linewidth + _borderwidth;
			borderLine.Y1 = 0 + _borderwidth;
			borderLine.X2 = borderLine.X1;
			borderLine.Y2 = 0 + _borderwidth + ((yIndex + 1) * _cellwidth) + ((yIndex + 1) * _linewidth) - 1;
			borderLine.Stroke = brush;
			borderLine.StrokeThickness = _cellSeparatorWidth - 1;
			// Erasing uses 2 px against the 1 px red, so the white fully covers the earlier red
			// line.
			if (!isSelected)
			{
				borderLine.StrokeThickness++;
			}
			if (isSelected)
			{
				// Scrolls so the selected column keeps half a cell of margin on the left. When the
				// column comes within 1.5 cells of the right edge, it scrolls so the column sits
				// two cells inside that edge.
				if(topSV.HorizontalOffset > borderLine.X1 - (CurrentCellHeightWidthDouble / 2))
				{
					UpdateHorizontalScrollValue(borderLine.X1 - (CurrentCellHeightWidthDouble / 2));
				}
				else if(borderLine.X1 + (CurrentCellHeightWidthDouble * 1.5) > topSV.HorizontalOffset + topSV.Width)
				{
					UpdateHorizontalScrollValue(borderLine.X1 - topSV.Width + (CurrentCellHeightWidthDouble * 2));
				}
			}
			MatrixCanvas.Children.Add(borderLine);
			borderLine = new Line();
			borderLine.X1 = (xIndex + 1) * _cellwidth + (xIndex + 1) * _linewidth + _borderwidth;
			borderLine.Y1 = 0 + _borderwidth;
			borderLine.X2 = borderLine.X1;
			borderLine.Y2 = 0 + _borderwidth + ((yIndex + 1) * _cellwidth) + ((yIndex + 1) * _linewidth) - 1;
			borderLine.Stroke = brush;
			borderLine.StrokeThickness = _cellSeparatorWidth - 1;
			if (!isSelected)
			{
				borderLine.StrokeThickness++;
			}
			MatrixCanvas.Children.Add(borderLine);

			int strokeThickness = 0;
			if (isSelected)
			{
				strokeThickness = (_cellSeparatorWidth - 1);
			}
			else
			{
				strokeThickness = _cellSeparatorWidth;
			}
			borderLine = new Line();
			borderLine.X1 = 0 + _borderwidth;
			borderLine.Y1 = yIndex * _cellwidth + yIndex * _linewidth + _borderwidth;
			borderLine.X2 = 0 + _borderwidth + ((xIndex + 1) * _cellwidth) + ((xIndex + 1) * _linewidth);
			borderLine.Y2 = borderLine.Y1;
			borderLine.Stroke = brush;
			borderLine.StrokeThickness = strokeThickness;
			if (isSelected)
			{
				// A cell above the view scrolls up by 1.5 cells from the current offset rather
				// than to the cell; a cell near the bottom ends up two cells above the lower edge.
				// Both calls pass through the 120 ms throttle, so a quick second change may not
				// scroll.
				if(leftSV.VerticalOffset > borderLine.Y1 - (CurrentCellHeightWidthDouble / 2))
				{
					UpdateVerticalScrollValue(leftSV.VerticalOffset - (CurrentCellHeightWidthDouble * 1.5));
				}
				else if(borderLine.Y1 + (CurrentCellHeightWidthDouble * 1.5) > leftSV.VerticalOffset + leftSV.Height)
				{
					UpdateVerticalScrollValue(borderLine.Y1 - leftSV.Height + (CurrentCellHeightWidthDouble * 2));
				}
			}
			MatrixCanvas.Children.Add(borderLine);
			borderLine = new Line();
			borderLine.X1 = 0 + _borderwidth;
			borderLine.Y1 = (yIndex + 1) * _cellwidth + (yIndex + 1) * _linewidth + _borderwidth;
			borderLine.X2 = 0 + _borderwidth + ((xIndex + 1) * _cellwidth) + ((xIndex + 1) * _linewidth);
			borderLine.Y2 = borderLine.Y1;
			borderLine.Stroke = brush;
			borderLine.StrokeThickness = strokeThickness;
			MatrixCanvas.Children.Add(borderLine);
		}

		private void DrawSelectionRect(int x1, int x2, int y1, int y2, bool isSelected = true)
		{
			if(_savedRect != null)
			{
				MatrixCanvas.Children.Remove(_savedRect);
				_savedRect = null;
			}
			// Corners arrive in drag order; swapping them gives the same rectangle for a drag in
			// any direction.
			if (x1 > x2)
			{
				int temp = x1;
				x1 = x2;
				x2 = temp;
			}
			if (y1 > y2)
			{
				int temp = y1;
				y1 = y2;
				y2 = temp;
			}

			// A far corner at or past the last index is pulled back by one.
			if(x2 >= _outputCount)
			{
				x2 -= 1;
			}
			if(y2 >= _inputCount)
			{
				y2 -= 1;
			}

			var brush = new SolidColorBrush();
			brush.Color = Color.FromArgb(255, 255, 0, 0);
			// Left starts at the line origin of column x1 and right ends 2 px past the line after
			// column x2, so the 2 px stroke covers the lines around the range. At small size,
			// columns 1 to 3 give left 19, right 4*19 + 2 = 78 and width 59.
			double left = x1 * _cellwidth + x1 * _linewidth;
			double top = y1 * _cellwidth + y1 * _linewidth + _borderwidth - 1;
			double right = (x2 + 1) * _cellwidth + (x2 + 1) * _linewidth + _borderwidth + 1;
			double bottom = (y2 + 1) * _cellwidth + (y2 + 1) * _linewidth + _borderwidth + 1;
			var rect = new Rectangle { Stroke = brush, StrokeThickness = _cellSeparatorWidth, Width = right - left, Height = bottom - top };
			Canvas.SetLeft(rect, left);
			Canvas.SetTop(rect, top);

			MatrixCanvas.Children.Add(rect);

			// Kept so the next rectangle, the next press or a multi-select can remove it.
			_savedRect = rect;
		}

		private void HandleKeyUp(object sender, KeyEventArgs e)
		{
			if (KeyUpEvt != null)
			{
				var modType = Common.Utahsystem.EModifierKeyType.None;
				// Only one modifier is reported: Shift takes precedence over Ctrl, and Ctrl over
				// Alt.
				if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
				{
					modType = Common.Utahsystem.EModifierKeyType.Shift;
				}
				else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
				{
					modType = Common.Utahsystem.EModifierKeyType.Control;
				}
				else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
				{
					modType = Common.Utahsystem.EModifierKeyType.Alt;
				}
				KeyUpEvt(e.Key, modType);
				// Marked handled only when someone listens.
				e.Handled = true;
			}
		}

		private void MainSV_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Up || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Down)
			{
				// Auto-repeated arrow presses are forwarded as key-ups with no modifier, so a held
				// arrow reaches the view model once per repeat. Handled stays false so the scroll
				// viewer still sees the key, and a first, non-repeated press does nothing here.
				if (e.IsRepeat)
				{
					KeyUpEvt(e.Key, Common.Utahsystem.EModifierKeyType.None);
					e.Handled = false;
				}
				return;
			}
		}

		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Tab)
			{
				// Tab is marked handled so that later handlers on its route ignore it.
				e.Handled = true;
				return;
			}
			
		}

		public void MatrixVM_RefreshMatrixRequest()
		{
			// The busy cursor comes first, because a full redraw rebuilds every line.
			Common.Helpers.UIServices.SetBusyState();
			DrawMatrixGrid();
		}

		private void ConfigureSizeSettings()
		{
			// Indices 0, 1 and 2 map to the three sizes; any other index, such as -1 with nothing
			// selected, leaves the current values in place.
			switch (ZoomComboBox.SelectedIndex)
			{
				case 0://Small
					_cellwidth = SMALL_CROSSPOINT_SIZE;
					_labelHeight = SMALL_LABEL_HEIGHT;
					_labelRowHeight = SMALL_LABEL_ROW_HEIGHT;
					_attenFontSize = SMALL_FONT_SIZE;
					_cellSizeMode = SizeMode.Small;
					_labelFontSize = LABEL_FONT_SIZE_SMALL;
					break;
				case 1://Medium
					_cellwidth = MEDIUM_CROSSPOINT_SIZE;
					_labelHeight = MEDIUM_LABEL_HEIGHT;
					_labelRowHeight = MEDIUM_LABEL_ROW_HEIGHT;
					_attenFontSize = MEDIUM_FONT_SIZE;
					_cellSizeMode = SizeMode.Medium;
					_labelFontSize = LABEL_FONT_SIZE_MEDIUM;
					break;
				case 2://Large
					_cellwidth = LARGE_CROSSPOINT_SIZE;
					_labelHeight = LARGE_LABEL_HEIGHT;
					_labelRowHeight = LARGE_LABEL_ROW_HEIGHT;
					_attenFontSize = LARGE_FONT_SIZE;
					_cellSizeMode = SizeMode.Large;
					_labelFontSize = LABEL_FONT_SIZE_LARGE;
					break;
			}
		}

		private void ZoomSelectionChangedHandler(object sender, RoutedEventArgs e)
		{
			ConfigureSizeSettings();

			// The label items are regenerated after the sizes change.
			InputLabelsList.Items.Refresh();
			OutputLabelList.Items.Refresh();

			// The view model gets the new cell size before it is asked to refresh; a null
			// DataContext skips both steps.
			if(DataContext != null)
			{
				((PCMatrix.ViewModel.MatrixUCVM)DataContext).CrosspointHeightWidth = _cellwidth;
				((PCMatrix.ViewModel.MatrixUCVM)DataContext).RefreshMatrix(false);
			}
		}

		private void ScrollHome(object sender, RoutedEventArgs e)
		{
			Common.Helpers.UIServices.SetBusyState();
			// Drops any held scroll replay, since the view jumps to the origin.
			_lastScrollChangedEventArgs = null;
			MainSV.ScrollToHorizontalOffset(0);
			MainSV.ScrollToVerticalOffset(0);
			leftSV.ScrollToVerticalOffset(0);
			topSV.ScrollToHorizontalOffset(0);

			int leftX, rightX, topY, bottomY;
			// Visible cells are computed from the origin directly instead of waiting for scroll
			// events.
			CalculateVisibleCells(new Point(0, 0), new Point(MainSV.ViewportWidth + 0, MainSV.ViewportHeight + 0), out leftX, out topY, out rightX, out bottomY);
			ScrollChangedEvt(leftX, topY, rightX, bottomY);
		}

		public void Channel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			//a click handler on input/output labels,this sort of assumes that the propperties tab is expanded and the target is leading to
			//changing the lavel name
			if (e.ClickCount == 2)
			{
				// A double click cancels a pending single-click action, resets the previous
				// label's wait value to 1 and opens the properties panel.
				messageLabelClickTimer?.Stop();
                previousLabel?.SetValue(Common.AttachedProperties.MouseDownWait.TimeProperty, 1);
                PropertiesExpander.IsExpanded = true;
            }
            // Left unhandled so that other handlers on the label still run.
            e.Handled = false;
        }

		private void OutputLabelList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (OutputLabelListEvt != null)
			{
				OutputLabelListEvt();
			}
		}

		private void InputLabelsList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (InputLabelsList.SelectedItem != null)
			{
				// Recorded only when the list has a selection.
				_lastClickedInputItemNumber = InputLabelsList.SelectedIndex;
			}
			if (InputLabelListEvt != null)
			{
				InputLabelListEvt();
			}
		}

		/// <summary>
		/// Handlers are attached on every DataContext change, after the old view model's are
		/// detached. Dispose detaches the current view model's.
		/// </summary>
		private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var oldVM = e.OldValue as PCMatrix.ViewModel.MatrixUCVM;
			if (oldVM != null)
			{
				// Handlers from the old view model are removed first, so a reused view model is
				// not wired twice.
				DetachViewModel(oldVM);
			}
			_matrixUCVM = DataContext as PCMatrix.ViewModel.MatrixUCVM;
			if (_matrixUCVM != null)
			{
				_matrixUCVM.SelectedCrosspointChangedEvt += MatrixVM_SelectedCrosspointChangeEvt;
				_matrixUCVM.RefreshMatrixRequest += MatrixVM_RefreshMatrixRequest;

				MultiSelectEvt += _matrixUCVM.MultiselectHandler;
				MouseUpEvt += _matrixUCVM.MouseUpHandler;
				MouseDownEvt += _matrixUCVM.MouseDownHandler;
				ScrollChangedEvt += _matrixUCVM.ScrollChangedHandler;
				KeyUpEvt += _matrixUCVM.KeyUpEvtHandler;
				KeyDownEvt += _matrixUCVM.KeyDownEvtHandler;
				OutputLabelListEvt += _matrixUCVM.OutputLabelListEvtHandler;
				InputLabelListEvt += _matrixUCVM.InputLabelListEvtHandler;

				_matrixUCVM.PropertyChanged += _matrixUCVM_PropertyChanged;

				// The grid is drawn only once the counts are available from the new view model.
				InitMatrixGrid();

			}
		}

		private void _matrixUCVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// On a filter change, the current visible range is recomputed from MainSV and sent
			// again even though nothing scrolled.
			if(e.PropertyName == "MatrixIsFiltered")
			{
				int leftX, rightX, topY, bottomY;
				CalculateVisibleCells(new Point(MainSV.HorizontalOffset, MainSV.VerticalOffset),
					new Point(MainSV.ViewportWidth + MainSV.HorizontalOffset, MainSV.ViewportHeight + MainSV.VerticalOffset), out leftX, out topY, out rightX, out bottomY);

				if (ScrollChangedEvt != null)
				{
					Common.Helpers.UIServices.SetBusyState();
					ScrollChangedEvt(leftX, topY, rightX, bottomY);
				}
			}
		}

		private void LeftSV_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// A wheel over the row headers scrolls the matrix; a delta of +120 moves it up 120 px.
			// The event is not marked handled.
			MainSV.ScrollToVerticalOffset(MainSV.VerticalOffset - e.Delta);
		}

		private void MatrixCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			// The handler reads scroll offsets from the sender, so the sender has to be a
			// ScrollViewer.
			var newMousePoint = Mouse.GetPosition(sender as ScrollViewer);
			// A move that reports the exact left-press position is ignored.
			if (mouseDownPoint != null && mouseDownPoint.Item1 == true && mouseDownPoint.Item2 == newMousePoint)
			{
				return;
			}

			var moveMouse = Mouse.GetPosition(sender as ScrollViewer);
			moveMouse.X += (sender as ScrollViewer).HorizontalOffset;
			moveMouse.Y += (sender as ScrollViewer).VerticalOffset;

			// No drag work happens over the scroll bars, past the grid, or while a press that
			// missed the cells is still held.
			if (PointInScrollBar(moveMouse) || _isScrollLock)
			{
				return;
			}
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				int x, y;
				if (GetCellHit(moveMouse, out x, out y ))
				{
					// Cell events fire only when the pointer enters a new cell, not on every
					// pixel.
					if (_lastMouseMoveX != x || _lastMouseMoveY != y)
					{
						_lastMouseMoveX = x;
						_lastMouseMoveY = y;

						// Negative indices are clamped to the first row or column.
						if(_lastMouseMoveX < 0)
						{
							_lastMouseMoveX = 0;
						}
						if(_lastMouseMoveY < 0)
						{
							_lastMouseMoveY = 0;
						}
						// In selection-drag mode, once the pointer leaves the press cell the red
						// rectangle follows it, and when a crosspoint is outlined the view model
						// also gets MouseDragEvent at NO_CELL. The two flags are true when Ctrl
						// and Alt are up. Back on the press cell, the toggle and paste branches
						// below are tried instead.
						if ((_lastMouseDownLeftX != _lastMouseMoveX || _lastMouseDownLeftY != _lastMouseMoveY) && SelectionDragCB.IsChecked == true)
						{
							if (_lastMouseDownLeftX == NO_CELL || _lastMouseDownLeftY == NO_CELL)
							{
								return;
							}
							DrawSelectionRect(_lastMouseDownLeftX, _lastMouseMoveX, _lastMouseDownLeftY, _lastMouseMoveY);
							if (_selectedX != NO_CELL || _selectedY != NO_CELL)
							{
								((PCMatrix.ViewModel.MatrixUCVM)DataContext).MouseDragEvent(NO_CELL, NO_CELL, Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl), Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt));
							}
						}
                        else if ((bool)ToggleDragCB.IsChecked)
                        {
                            ((PCMatrix.ViewModel.MatrixUCVM)DataContext).MouseDragEvent(x, y, Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl), Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt));
                        }
                        else if ((bool)PasteDragCB.IsChecked)
                        {
							((PCMatrix.ViewModel.MatrixUCVM)DataContext).MouseRightDragEvent(x, y, Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl), Keyboard.IsKeyUp(Key.LeftAlt) && Keyboard.IsKeyUp(Key.RightAlt));
						}
					}
				}
	
				//From here down is scrolling logic as per the click points

				//Checks if the drag method scrolls via one row or page(toggle/paste methods)
				int scrollUnit = 4;
				// Drag auto-scroll moves four cells per step, or one cell for toggle and paste
				// drags.
				if(ToggleDragCB.IsChecked == true || PasteDragCB.IsChecked == true)
				{
					scrollUnit = 1;
				}

				// A pointer within 2.75 cells of an edge scrolls toward that edge. At small size,
				// with a 400 px header view at offset 0, Y above 400 - 41.25 = 358.75 scrolls down
				// by 60 px; vertical steps are throttled and horizontal ones are not.
				if (moveMouse.Y + CurrentCellHeightWidthDouble * SCROLL_ZONE_SIZE > leftSV.VerticalOffset + leftSV.Height)
				{
					UpdateVerticalScrollValue(leftSV.VerticalOffset + CurrentCellHeightWidthDouble * scrollUnit);
				}
				if (moveMouse.Y + (CurrentCellHeightWidthDouble * -1 * SCROLL_ZONE_SIZE) < leftSV.VerticalOffset)
				{
					UpdateVerticalScrollValue(leftSV.VerticalOffset - CurrentCellHeightWidthDouble * scrollUnit);
				}
				if (moveMouse.X + CurrentCellHeightWidthDouble * SCROLL_ZONE_SIZE > topSV.HorizontalOffset + topSV.Width)
				{
					UpdateHorizontalScrollValue(topSV.HorizontalOffset + CurrentCellHeightWidthDouble * scrollUnit);
				}
				if (moveMouse.X + (CurrentCellHeightWidthDouble * -1 * SCROLL_ZONE_SIZE) < topSV.HorizontalOffset)
				{
					UpdateHorizontalScrollValue(topSV.HorizontalOffset - CurrentCellHeightWidthDouble * scrollUnit);
				}
			}

		}

		private void MatrixCanvas_MouseEnterLeave(object sender, MouseEventArgs e)
		{
			((PCMatrix.ViewModel.MatrixUCVM)DataContext).MouseEnterLeaveMatrix();
		}

		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			// Releases any capture taken by a press.
			Mouse.Capture(null);
			var mousePoint = Mouse.GetPosition(sender as Grid);
			// Releases within the canvas size are left to MainSV_PreviewMouseUp; a release beyond
			// it completes a selection drag that moved off its press cell.
			if(MatrixCanvas.Width >= mousePoint.X && MatrixCanvas.Height >= mousePoint.Y)
			{
				return;
			}
			if(_lastMouseDownLeftX != NO_CELL && _lastMouseDownLeftY != NO_CELL)
			{
				if (SelectionDragCB.IsChecked == true)
				{
					if (_lastMouseDownLeftX != _lastMouseMoveX || _lastMouseDownLeftY != _lastMouseMoveY)
					{
						SendMultiSelectEvent(_lastMouseMoveX, _lastMouseMoveY);
					}
				}
			}
		}

		private void SendMultiSelectEvent(int xItemHit, int yItemHit)
		{
			int x1, x2;
			// Orders the press cell and the hit cell so the lower index comes first: press (5, 2)
			// and hit (3, 4) give x 3 to 5 and y 2 to 4.
			if (_lastMouseDownLeftX > xItemHit)
			{
				x1 = xItemHit;
				x2 = _lastMouseDownLeftX;
			}
			else
			{
				x1 = _lastMouseDownLeftX;
				x2 = xItemHit;
			}
			int y1, y2;
			if (_lastMouseDownLeftY > yItemHit)
			{
				y1 = yItemHit;
				y2 = _lastMouseDownLeftY;
			}
			else
			{
				y1 = _lastMouseDownLeftY;
				y2 = yItemHit;
			}
			MultiSelectEvt(x1, x2, y1, y2, Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift), Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl), Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt));
			// Press and move positions are reset only when a drag rectangle was drawn; otherwise
			// they keep their values.
			if(_savedRect != null)
			{
				MatrixCanvas.Children.Remove(_savedRect);
				_lastMouseDownLeftX = _lastMouseMoveX = _lastMouseDownLeftY = _lastMouseMoveY = NO_CELL;
				_savedRect = null;
			}
		}

		/// <summary>
		/// Returns true if point passed in determines that 'Mouse' is scrolling.
		/// </summary>
		/// <param name="p">Point is to indicate mouse</param>
		private bool PointInScrollBar(Point p)
		{
			// Content coordinates past the viewport's right or bottom edge fall on a scroll bar,
			// and those past count × pitch lie beyond the last cell; with ten outputs at small
			// size, X over 190 returns true.
			if(p.X > MainSV.HorizontalOffset + MainSV.ViewportWidth || p.X > _outputCount * (_cellwidth + _linewidth))
			{
				return true;
			}

			if(p.Y > MainSV.VerticalOffset + MainSV.ViewportHeight || p.Y > _inputCount * (_cellwidth + _linewidth))
			{
				return true;
			}

			return false;
		}

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var label = sender as FrameworkElement;
            // Moving to another label resets the old label's wait value to 1.
            if (previousLabel == null)
            {
                previousLabel = sender as FrameworkElement;
            }
            else
            {
                if (previousLabel != label)
                { 
                    previousLabel.SetValue(Common.AttachedProperties.MouseDownWait.TimeProperty, 1);
                }
            }

            if (e.ChangedButton == MouseButton.Left)
            {
                // The very first left release only creates the timer and starts nothing.
                if (messageLabelClickTimer == null)
                {
                    messageLabelClickTimer = new System.Timers.Timer();
                    messageLabelClickTimer.Interval = 300;
                    messageLabelClickTimer.Elapsed += messageLabelClickTimer_Tick;
                }
                else
                {
                    if (!messageLabelClickTimer.Enabled)
                    {
                        // A single click on a label whose wait value is above 1 starts the 300 ms
                        // timer; anything else stops it and sets the value to 500. For a label at
                        // value 1, one click sets 500, the next single click starts the timer, and
                        // 300 ms later the tick runs the label's method.
                        if ((int)label.GetValue(Common.AttachedProperties.MouseDownWait.TimeProperty) > 1 && e.ClickCount == 1)
                        {
                            messageLabelClickTimer.Start();
                        }
                        else
                        {
							//either Label name was clicked on to edit or double click, either way reset and stop time
							messageLabelClickTimer.Stop();
							label.SetValue(Common.AttachedProperties.MouseDownWait.TimeProperty, 500);
                        }
                    }
					else
					{
						// A second release while the timer runs cancels the pending action.
						messageLabelClickTimer.Stop();
					}
                }
            }

            previousLabel = label;
        }

        private void messageLabelClickTimer_Tick(object sender, EventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the label is read and
            // its method run through the application dispatcher.
            messageLabelClickTimer.Stop();
            Application.Current.Dispatcher.Invoke(() =>
            {
                var methodName = previousLabel?.GetValue(Common.AttachedProperties.MouseDownWait.DetectMethodProperty) as string;
                if (!string.IsNullOrEmpty(methodName))
                {
                    // The method receives one empty-string argument.
                    InvokeMethod(methodName, previousLabel, string.Empty);
                }
            });
        }

        private void InvokeMethod(string methodName, FrameworkElement element, params object[] parameters)
        {
            var target = Common.AttachedProperties.MouseDownWait.GetMethodTarget(element);
            // Looks up a public method with that name on the target's runtime type and invokes it;
            // a name that is not found throws MissingMethodException.
            var method = target.GetType().GetMethod(methodName);
            if (method == null)
            {
                throw new MissingMethodException(methodName);
            }
            method.Invoke(target, parameters);
        }

        private void MatrixUserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse press on the control re-reads DataContext and runs the view model's
            // ExitNameEditCommand.
            _matrixUCVM = DataContext as PCMatrix.ViewModel.MatrixUCVM;
            _matrixUCVM.ExitNameEditCommand.Execute(null);
        }


    }
}
