/*
 * Lets the user drag allocatable resources out of a resource list view or a group list box as a
 * drag-and-drop data object. Mouse-down handlers record a start point. The move handlers collect
 * the selected resources, sort them by device connector index and pass them to StartDrag, where
 * _IsDragging blocks re-entry while DoDragDrop runs. Group items become new AllocatableResourceVM
 * objects built from the Kernel of _VM, which is set when DataContext changes to a ResourceBarVM.
 * Win32 interop builds a click-through, top-most window that can show an image of a dragged
 * element at the cursor, and GiveFeedback picks the cursor from the drop effect.
 */
using ZoomAndPan;
using FlowView.ViewModel;
using Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using C1_WPFControlsLibrary;
using Common.Dialogs;
using RmrProtocol_V10;
using Common.Enumerations;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace FlowView.View
{
    public partial class ResourceBarUC : UserControl
    {
        /// <summary>
        /// Mouse position at button-down, relative to the root element because GetPosition gets
        /// null.
        /// </summary>
        private Point _StartPoint;
        /// <summary>
        /// True while DoDragDrop runs, so move events during a drag start no second one.
        /// </summary>
        private bool _IsDragging = false;
        private Cursor _ResourceListDragCursor;
        private ResourceBarVM _VM;
        /// <summary>
        /// Floating window built by CreateDragDropWindow to show a copy of the dragged element.
        /// </summary>
        private Window _dragdropWindow;


        #region Win32
      
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(
            IntPtr hwnd,
            int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(
            IntPtr hwnd,
            int index,
            int newStyle);

        /// <summary>
        /// Index that selects the extended window style for GetWindowLong/SetWindowLong.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_DLGMODALFRAME = 0x0001,
                          SWP_NOSIZE = 0x0001,
                          SWP_NOMOVE = 0x0002,
                          SWP_NOZORDER = 0x0004,
                          SWP_FRAMECHANGED = 0x0020,
                          WM_SETICON = 0x0080;

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT pt);

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// Together, WS_EX_LAYERED and WS_EX_TRANSPARENT let mouse input pass through the window to
        /// what lies beneath it.
        /// </summary>
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x20;

        #endregion

        public ResourceBarUC()
        {
            InitializeComponent();
        }

        #region Drag

        /// <summary>
        /// DoDragDrop does not return until the drop completes or is cancelled, and finally resets
        /// the flag whether it returned or threw. The "IAllocatableResourceList" format name is the
        /// key a drop target must use to read the list.
        /// </summary>
        private void StartDrag(IList<IAllocatableResource> list, MouseEventArgs e)
        {
            try
            {
                _IsDragging = true;
                DataObject data = new DataObject("IAllocatableResourceList", list);
                DragDrop.DoDragDrop(ListViewResouces, data, DragDropEffects.Copy | DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                // Only an exception whose message starts with this text shows a message box; all
                // others are swallowed.
                if (ex.Message.StartsWith("A drag operation is already in progress"))
                {
                    C1MessageBox.Show("A drag operation is already in progress. Please complete this drag operation before continue.");
                }
                // Ignore the exception thrown when drag is complete.
            }
            finally
            {
                _IsDragging = false;
            }
        }

        private void CreateDragDropWindow(System.Windows.Media.Visual dragElement)
        {
            // The window is borderless, transparent, not hit-testable, sized to its content,
            // top-most and kept off the taskbar, so it acts as a floating drag image.
            _dragdropWindow = new Window();
            _dragdropWindow.WindowStyle = WindowStyle.None;
            _dragdropWindow.AllowsTransparency = true;
            _dragdropWindow.AllowDrop = false;
            _dragdropWindow.Background = null;
            _dragdropWindow.IsHitTestVisible = false;
            _dragdropWindow.SizeToContent = SizeToContent.WidthAndHeight;
            _dragdropWindow.Topmost = true;
            _dragdropWindow.ShowInTaskbar = false;

            // Make the window not accept inputs and pass through
            // to the window below.
            _dragdropWindow.SourceInitialized += (sender, args) =>
            {
                    // This runs in SourceInitialized because the window has no HWND before then.
                    IntPtr hwnd = ((HwndSource)HwndSource.FromVisual(_dragdropWindow)).Handle;
                    int extendedStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
                    SetWindowLong(hwnd, GWL_EXSTYLE,
                      extendedStyle | WS_EX_LAYERED | WS_EX_TRANSPARENT);
            };

            // A rectangle painted with a VisualBrush at the element's current actual size mirrors
            // how the element looks; dragElement must be a FrameworkElement or the cast throws.
            System.Windows.Shapes.Rectangle r = new System.Windows.Shapes.Rectangle()
            {
                Width = ((FrameworkElement)(object)dragElement).ActualWidth,
                Height = ((FrameworkElement)(object)dragElement).ActualHeight,
                Fill = new VisualBrush(dragElement)
            };
            _dragdropWindow.Content = r;

            // Position the window
            UpdateWindowLocation();
        }

        private void UpdateWindowLocation()
        {
            if (_dragdropWindow != null)
            {
                POINT p;
                // If GetCursorPos fails, the window keeps its last position.
                if (!ResourceBarUC.GetCursorPos(out p))
                {
                    return;
                }
                _dragdropWindow.Left = p.X;
                _dragdropWindow.Top = p.Y;
            }
        }

        #endregion

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _VM = this.DataContext as ResourceBarVM;
        }

        /// <summary>
        /// Maps a group drag type to an allocation type; any value not listed falls back to
        /// MixerBlock.
        /// </summary>
        private EAllocationType EGroupDragTypeToAllocationType(ResourceBarVM.EGroupDragType dragType)
        {
            switch (dragType)
            {
                case ResourceBarVM.EGroupDragType.MixerBlock:
                    return EAllocationType.MixerBlock;
                case ResourceBarVM.EGroupDragType.RoutingGroup:
                    return EAllocationType.RoutingGroup;
                case ResourceBarVM.EGroupDragType.ColoredBox:
                    return EAllocationType.ColoredBox;
            }
            return EAllocationType.MixerBlock;
        }

        /// <summary>
        /// Every selected item is cast to ListDataItem, and only enabled ones are added; a null
        /// list view gives an empty list.
        /// </summary>
        public static List<IAllocatableResource> GetListViewSelectedResources(ListView listView)
        {
            List<IAllocatableResource> list = new List<IAllocatableResource>();
            if (listView == null)
                return list;

            foreach (ListDataItem item in listView.SelectedItems)
            {
                if (item.IsEnabled) // Prevent disabled item to be dragged.
                    list.Add(item.AllocatableResourceVM as IAllocatableResource);
            }
            return list;
        }

        /// <summary>
        /// Each selected group becomes a new AllocatableResourceVM that carries only its allocation
        /// type, with zero numbers and an empty name. This needs _VM to have been set by a
        /// DataContext change.
        /// </summary>
        public List<IAllocatableResource> GetGroupBoxSelectedResources(ListBox itemsControl)
        {
            List<IAllocatableResource> list = new List<IAllocatableResource>();
            if (itemsControl == null)
                return list;

            foreach (ViewModel.GroupItem item in itemsControl.SelectedItems)
            {
                list.Add(new AllocatableResourceVM(_VM.Kernel, EGroupDragTypeToAllocationType(item.GroupDragType), 0, 0, 0, 0, ""));
            }
            return list;
        }

        private void ListViewResouces_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _StartPoint = e.GetPosition(null);
         }

        private void ListViewResouces_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && !_IsDragging)
            {
                IInputElement element = sender as IInputElement;
                //The mouse should remain pressed and captured until the drop is complete.
                if (element != null && Mouse.Capture(element) && e.LeftButton == MouseButtonState.Pressed)
                {
                    Point mousePos = e.GetPosition(null);
                    // Example: with both thresholds at 4, a start of (100,50) and a position of
                    // (103,56) differ by 3 in X and 6 in Y, so the Y test starts the drag.
                    if ((Math.Abs(mousePos.X - _StartPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                         Math.Abs(mousePos.Y - _StartPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
                    {
                       
                        // Get allocable selected. Reconstruct the list to avoid reference ( ListDataItem ) because the source listview will be cleared immediately after drop.
                        List<IAllocatableResource> list = GetListViewSelectedResources(ListViewResouces);
                        if (list.Count > 0)
                        {
                            // Sorting gives the drop target the resources in device and connector
                            // order.
                            list.Sort(new ViewModel.AllocatableResourceSortComparer(EChannelSortBy.Device_ConnectorIndex));    // Could be done so that only relevant items sorted here(Unit locked out), for now doing all works.
                            StartDrag(list, e);
                        }
                    }
                }
            }
        }

        private void GroupResource_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Unlike the list view handler, this checks no distance or capture, so any move with
            // the button down and a selection starts a drag.
            if (e.LeftButton == MouseButtonState.Pressed && !_IsDragging)
            {
                List<IAllocatableResource> list = GetGroupBoxSelectedResources(GroupResource);
                if (list.Count > 0)
                {
                    list.Sort(new ViewModel.AllocatableResourceSortComparer(EChannelSortBy.Device_ConnectorIndex));
                    StartDrag(list, e);
                }
            }
        }

        private void GroupResource_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _StartPoint = e.GetPosition(null);
        }

        private void ListViewResouces_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // A Move effect shows a hand; Copy, None and any other effect show an arrow.
            if (e.Effects == DragDropEffects.Move)
            {
                _ResourceListDragCursor = System.Windows.Input.Cursors.Hand;
            }
            else
            {
                _ResourceListDragCursor = System.Windows.Input.Cursors.Arrow;

            }
            // Turning off default cursors keeps the cursor set here from being replaced during the
            // drag.
            e.UseDefaultCursors = false;
            Mouse.SetCursor(_ResourceListDragCursor);

            e.Handled = true;
        }
    }
}
