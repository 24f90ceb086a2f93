using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HDLMatrix.ViewModel;
using static Common.Utahsystem;

namespace HDLMatrix.View
{
    /// <summary>
    /// The HDL routing matrix: output labels across the top, input labels down the side and the
    /// cells of MatrixUCVM.Cells placed by their grid position. Clicks, drags, keys and scrolling
    /// are turned into cell coordinates (x the output column, y the input row) and handed to the
    /// view model through the events it subscribes to.
    /// </summary>
    public partial class MatrixUC2 : UserControl, IDisposable
    {
        private const int NO_CELL = -1;

        private MatrixUCVM _matrixUCVM;
        private int _lastMouseDownX = NO_CELL;
        private int _lastMouseDownY = NO_CELL;

        public delegate void MouseUpDelegate(bool IsLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false);
        public delegate void MouseDownDelegate(bool IsLeftButton, int x, int y);
        public delegate void MultiselectDelegate(int x1, int x2, int y1, int y2, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false);
        public delegate void KeyUpDelegate(Key keyPressed, EModifierKeyType modKeyType);
        public delegate void KeyDownDelegate(Key keyPressed, EModifierKeyType modKeyType);
        public delegate void ScrollChangedDelegate(int leftX, int topY, int rightX, int bottomY);
        public delegate void OutputLabelListClickDelegate();
        public delegate void InputLabelListClickDelegate();

        public event MouseUpDelegate MouseUpEvt;
        public event MultiselectDelegate MultiSelectEvt;
        public event MouseDownDelegate MouseDownEvt;
        public event KeyUpDelegate KeyUpEvt;
        public event KeyDownDelegate KeyDownEvt;
        public event ScrollChangedDelegate ScrollChangedEvt;
        public event OutputLabelListClickDelegate OutputLabelListEvt;
        public event InputLabelListClickDelegate InputLabelListEvt;

        public MatrixUC2()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            if (_matrixUCVM != null)
                UnhookViewModel();
        }

        /// <summary>
        /// A cell and its grid line, the step at which Common's GridToCanvasConverter places the cells.
        /// </summary>
        private double CellSize
        {
            get { return _matrixUCVM == null ? 1.0 : _matrixUCVM.CrosspointHeightWidth + 4; }
        }

        private void MatrixUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_matrixUCVM != null)
                UnhookViewModel();

            _matrixUCVM = DataContext as MatrixUCVM;
            if (_matrixUCVM == null)
                return;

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
            MatrixVM_RefreshMatrixRequest();
        }

        private void UnhookViewModel()
        {
            _matrixUCVM.SelectedCrosspointChangedEvt -= MatrixVM_SelectedCrosspointChangeEvt;
            _matrixUCVM.RefreshMatrixRequest -= MatrixVM_RefreshMatrixRequest;
            MultiSelectEvt -= _matrixUCVM.MultiselectHandler;
            MouseUpEvt -= _matrixUCVM.MouseUpHandler;
            MouseDownEvt -= _matrixUCVM.MouseDownHandler;
            ScrollChangedEvt -= _matrixUCVM.ScrollChangedHandler;
            KeyUpEvt -= _matrixUCVM.KeyUpEvtHandler;
            KeyDownEvt -= _matrixUCVM.KeyDownEvtHandler;
            OutputLabelListEvt -= _matrixUCVM.OutputLabelListEvtHandler;
            InputLabelListEvt -= _matrixUCVM.InputLabelListEvtHandler;
        }

        /// <summary>
        /// Sizes the canvas to the grid and asks for the cells now in view.
        /// </summary>
        public void MatrixVM_RefreshMatrixRequest()
        {
            if (_matrixUCVM == null)
                return;
            MatrixCanvas.Width = _matrixUCVM.OutputCount * CellSize;
            MatrixCanvas.Height = _matrixUCVM.InputCount * CellSize;
            SendVisibleCells();
        }

        public void MatrixVM_SelectedCrosspointChangeEvt(int yIndex, int xIndex)
        {
            MainSV.Focus();
        }

        private void SendVisibleCells()
        {
            int leftX = (int)(MainSV.HorizontalOffset / CellSize);
            int topY = (int)(MainSV.VerticalOffset / CellSize);
            int rightX = (int)((MainSV.HorizontalOffset + MainSV.ViewportWidth) / CellSize);
            int bottomY = (int)((MainSV.VerticalOffset + MainSV.ViewportHeight) / CellSize);
            ScrollChangedEvt?.Invoke(leftX, topY, rightX, bottomY);
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            SendVisibleCells();
        }

        /// <summary>
        /// The cell under a point of the canvas, or false outside the grid.
        /// </summary>
        private bool GetCellHit(Point p, out int x, out int y)
        {
            x = (int)(p.X / CellSize);
            y = (int)(p.Y / CellSize);
            if (_matrixUCVM == null || p.X < 0 || p.Y < 0 || x >= _matrixUCVM.OutputCount || y >= _matrixUCVM.InputCount)
            {
                x = NO_CELL;
                y = NO_CELL;
                return false;
            }
            return true;
        }

        private void MainSV_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            int x, y;
            if (!GetCellHit(e.GetPosition(MatrixCanvas), out x, out y))
                return;
            _lastMouseDownX = x;
            _lastMouseDownY = y;
            MouseDownEvt?.Invoke(e.ChangedButton == MouseButton.Left, x, y);
        }

        /// <summary>
        /// A release on the cell pressed is a click; a release on another cell ends a selection
        /// drag over the rectangle between the two.
        /// </summary>
        private void MainSV_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            int x, y;
            if (!GetCellHit(e.GetPosition(MatrixCanvas), out x, out y))
                return;

            bool shift = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift);
            bool ctrl = Keyboard.Modifiers.HasFlag(ModifierKeys.Control);
            bool alt = Keyboard.Modifiers.HasFlag(ModifierKeys.Alt);
            if (_matrixUCVM.SelectionPaintMode && _lastMouseDownX != NO_CELL && (x != _lastMouseDownX || y != _lastMouseDownY))
                MultiSelectEvt?.Invoke(Math.Min(x, _lastMouseDownX), Math.Max(x, _lastMouseDownX), Math.Min(y, _lastMouseDownY), Math.Max(y, _lastMouseDownY), shift, ctrl, alt);
            else
                MouseUpEvt?.Invoke(e.ChangedButton == MouseButton.Left, x, y, shift, ctrl, alt);
            _lastMouseDownX = NO_CELL;
            _lastMouseDownY = NO_CELL;
            MainSV.Focus();
        }

        /// <summary>
        /// Dragging with a button held paints in the toggle and copy modes: left paints (Ctrl
        /// deletes, Alt pastes), right paints what the first cell holds.
        /// </summary>
        private void MatrixCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (_matrixUCVM == null || _matrixUCVM.SelectionPaintMode)
                return;
            int x, y;
            GetCellHit(e.GetPosition(MatrixCanvas), out x, out y);
            if (e.LeftButton == MouseButtonState.Pressed)
                _matrixUCVM.MouseDragEvent(x, y, !Keyboard.Modifiers.HasFlag(ModifierKeys.Control), !Keyboard.Modifiers.HasFlag(ModifierKeys.Alt));
            else if (e.RightButton == MouseButtonState.Pressed && x != NO_CELL)
                _matrixUCVM.MouseRightDragEvent(x, y);
        }

        private void MatrixCanvas_MouseEnterLeave(object sender, MouseEventArgs e)
        {
            _matrixUCVM?.MouseEnterLeaveMatrix();
        }

        private static EModifierKeyType ModifierKeyType()
        {
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
                return EModifierKeyType.Control;
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
                return EModifierKeyType.Shift;
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Alt))
                return EModifierKeyType.Alt;
            return EModifierKeyType.None;
        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            KeyUpEvt?.Invoke(e.Key, ModifierKeyType());
            e.Handled = true;
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEvt?.Invoke(e.Key, ModifierKeyType());
            // Keeps the arrow keys and Tab for the cell selection instead of the scroll viewer.
            e.Handled = true;
        }

        private void ZoomSelectionChangedHandler(object sender, SelectionChangedEventArgs e)
        {
            if (_matrixUCVM == null)
                return;
            _matrixUCVM.CrosspointHeightWidth = _matrixUCVM.SelectedZoomIndex == 2 ? 27.0 : _matrixUCVM.SelectedZoomIndex == 1 ? 21.0 : 15.0;
            _matrixUCVM.RefreshMatrix(false);
        }

        private void OutputLabelList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OutputLabelListEvt?.Invoke();
        }

        private void InputLabelsList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            InputLabelListEvt?.Invoke();
        }
    }
}
