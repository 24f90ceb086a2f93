/*
 * Code-behind for a colored box with a label the user can drag around the box's edges. Mouse,
 * focus, text and size events from the box, its border and its label become two bubbling routed
 * events: one layout-changed event and one general mouse event tagged with a CanvasChildEventType.
 * Ancestors subscribe to these through NodeSizeChange and ObjectMouseEvent. Most handlers act only
 * when the DataContext is a FlowColoredBoxVM, and many act only when it is selected. A label drag
 * records the grab point on button-down, shifts and edge-snaps the label on move, and clears the
 * grab point on button-up, while CorrectLabelPosition re-clamps the label after resizes.
 */
using FlowView.ChannelViewModel;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using C1_WPFControlsLibrary;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FlowView.ColoredBox.View;

/// <summary>
///     FVColoredbox.xaml에 대한 상호 작용 논리
/// </summary>
public partial class FVColoredBox : UserControl, IMouseEventable, ISizeChangable
{
    /// <summary>
    /// Raised from UserControl_SizeChanged with a List as the event Source, so subscribers read the
    /// size args, two zero Sizes, top and left from Source rather than from typed properties.
    /// </summary>
    private static readonly RoutedEvent ColoredBoxLayoutChangedEvent = EventManager.RegisterRoutedEvent("ColoredBox_LayoutChanged",
RoutingStrategy.Bubble,
typeof(RoutedEventArgs),
typeof(FVColoredBox));

    /// <summary>
    /// One shared event carries every notification this control raises; receivers tell them apart
    /// by EventType on the FVRoutedEventArgs.
    /// </summary>
    private static readonly RoutedEvent MouseEvent = EventManager.RegisterRoutedEvent("ColoredBox_MouseEvent",
        RoutingStrategy.Bubble,
        typeof(FVRoutedEventHandler),
        typeof(FVColoredBox));

    /// <summary>
    /// Gap used when snapping the label to a box edge; below or right the label overlaps the box by
    /// this much, above or left it sits this far clear.
    /// </summary>
    private readonly int BORDER_MARGIN = 3;
    /// <summary>
    /// Grab point inside the label in label coordinates; the default (0,0) is read as "no drag in
    /// progress", which is why button-up resets it.
    /// </summary>
    private Point _baseLabelMousePoint;

    public FVColoredBox()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null whenever the DataContext is not a FlowColoredBoxVM, so most handlers bail out or skip
    /// their event in that case.
    /// </summary>
    public FlowColoredBoxVM ViewModel => DataContext as FlowColoredBoxVM;

    /// <summary>
    /// Going through AddHandler attaches subscribers to the routed event, so the event also reaches
    /// handlers on ancestors as it bubbles.
    /// </summary>
    public event RoutedEventHandler NodeSizeChange
    {
        add => AddHandler(ColoredBoxLayoutChangedEvent, value);
        remove => RemoveHandler(ColoredBoxLayoutChangedEvent, value);
    }

    /// <summary>
    /// Only a selected box reports its resize; Canvas.GetTop and GetLeft give NaN if TotalAreaBox
    /// has no position set. The label is re-clamped in every case.
    /// </summary>
    private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
        {
            var top = Canvas.GetTop(TotalAreaBox);
            var left = Canvas.GetLeft(TotalAreaBox);

            RaiseEvent(new RoutedEventArgs(ColoredBoxLayoutChangedEvent,
                new List<object> { e, new Size(), new Size(), top, left }));
        }

        CorrectLabelPosition();
    }

    /// <summary>
    /// Pulls the label back when it has drifted past the box. Example with a 200x100 box and a
    /// 40x20 label: top 150 becomes 97, top -30 becomes -23, left 210 becomes 197 and left -50
    /// becomes -43. Tops from -20 up to 99.99 stay as they are. A NaN position fails every
    /// comparison and is left unchanged.
    /// </summary>
    public void CorrectLabelPosition()
    {
        var mousePositionTop = Canvas.GetTop(MoveableLabelObject);
        var mousePositionLeft = Canvas.GetLeft(MoveableLabelObject);
        if (mousePositionTop >= TotalAreaBox.ActualHeight)
        {
            Canvas.SetTop(MoveableLabelObject, TotalAreaBox.ActualHeight - BORDER_MARGIN);
        }

        if (mousePositionTop < -MoveableLabelObject.ActualHeight)
        {
            Canvas.SetTop(MoveableLabelObject, -(MoveableLabelObject.ActualHeight + BORDER_MARGIN));
        }

        if (mousePositionLeft >= TotalAreaBox.ActualWidth)
        {
            Canvas.SetLeft(MoveableLabelObject, TotalAreaBox.ActualWidth - BORDER_MARGIN);
        }

        if (mousePositionLeft < -MoveableLabelObject.ActualWidth)
        {
            Canvas.SetLeft(MoveableLabelObject, -(MoveableLabelObject.ActualWidth + BORDER_MARGIN));
        }
    }

    public event FVRoutedEventHandler ObjectMouseEvent
    {
        add => AddHandler(MouseEvent, value);
        remove => RemoveHandler(MouseEvent, value);
    }

    /// <summary>
    /// Mirrors keyboard focus into the view model; losing focus also drops any mouse capture,
    /// including the one a label drag takes.
    /// </summary>
    private void UserControl_GotFocus(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        ViewModel.HasFocus = true;
    }

    private void UserControl_LostFocus(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        ViewModel.HasFocus = false;
        Mouse.Capture(null);
    }

    /// <summary>
    /// A double click raises the double-click event, and every press with a view model then moves
    /// focus to TotalAreaBox, selected or not.
    /// </summary>
    private void ColoredBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (ViewModel != null)
        {
            if (e.ClickCount == 2)
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                    new FVRoutedEventArgs(e)
                    {
                        EventType = CanvasChildEventType.ColoredBox_MouseLeftDoubleClick,
                        FVSender = sender,
                        FVRootSender = sender
                    }));
            }

            TotalAreaBox.Focus();
        }
    }

    /// <summary>
    /// FVRootSender is the control itself here, whereas the press and move handlers pass the
    /// element that raised the event.
    /// </summary>
    private void ColoredBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.ColoredBox_MouseLeftButtonUp,
                    FVSender = sender,
                    FVRootSender = this
                }));
    }

    /// <summary>
    /// When the box is selected, a label press is reported as a name press. When it is not
    /// selected, the same press is reported as a press on the box.
    /// </summary>
    private void ChannelLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown,
                    FVSender = this,
                    FVRootSender = this
                }));
        else if (ViewModel != null && !ViewModel.IsSelected)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.ColoredBox_MouseLeftButtonDown,
                    FVSender = sender,
                    FVRootSender = sender
                }));
    }

    /// <summary>
    /// There is no view model check, so this event fires on every release over the label.
    /// </summary>
    private void ChannelLabel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        RaiseEvent(new FVRoutedEventArgs(MouseEvent,
            new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp,
                FVSender = this,
                FVRootSender = this
            }));
    }

    /// <summary>
    /// Also unchecked; FVSender carries the label's current text rather than an element.
    /// </summary>
    private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
    {
        RaiseEvent(new FVRoutedEventArgs(MouseEvent,
            new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_EditText_Changed,
                FVSender = ColoredBoxLabel.InternalText,
                FVRootSender = this
            }));
    }

    /// <summary>
    /// A rename is raised only when the binding has no validation error, Escape is not held down,
    /// the text is non-empty and it differs from OriginalName. For example, with OriginalName
    /// "Box1", typing "Box2" and clicking away raises Channel_Rename with "Box2". Pressing Escape,
    /// or leaving "Box1" unchanged, raises Channel_Name_LostFocus instead.
    /// </summary>
    private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var escKeyState = Keyboard.GetKeyStates(Key.Escape);
        if (!ColoredBoxLabel.GetBindingExpression(EditableTextBlockUC.InternalTextProperty).HasError &&
             (escKeyState & KeyStates.Down) == 0 &&
             !ViewModel.OriginalName.Equals(ColoredBoxLabel.InternalText) &&
             !string.IsNullOrEmpty(ColoredBoxLabel.InternalText))
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_Rename,
                    FVSender = ColoredBoxLabel.InternalText,
                    FVRootSender = this
                }));
        else
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_Name_LostFocus,
                    FVSender = this,
                    FVRootSender = this
                }));
    }


    /// <summary>
    /// A label that grows, for instance from longer text, can end up past the clamp limits, so its
    /// position is checked again.
    /// </summary>
    private void MoveableLabelObject_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        CorrectLabelPosition();
    }

    /// <summary>
    /// A drag needs the left button down, the label and name out of edit mode, a selected box and a
    /// recorded grab point. Capturing the mouse keeps move events coming after the pointer leaves
    /// the label. The label moves only once the pointer is more than the system drag distance from
    /// the grab point. Since each move shifts the label by that offset, the label follows the
    /// pointer in steps rather than smoothly.
    /// </summary>
    private void MoveableLabelObject_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed && !ColoredBoxLabel.IsInEditMode &&
            ViewModel != null && ViewModel.IsSelected)
        {
            if (_baseLabelMousePoint != default(Point) && !ViewModel.IsNameInEditMode)
            {
                if (Cursor != Cursors.Hand)
                {
                    Cursor = Cursors.Hand;
                }

                Mouse.Capture(MoveableLabelObject);

                var mousePosition = Mouse.GetPosition(MoveableLabelObject);
                if (Math.Abs(mousePosition.X - _baseLabelMousePoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(mousePosition.Y - _baseLabelMousePoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    AutoPlacementLabel();
                }
            }
        }
    }    

    /// <summary>
    /// First shifts the label by the pointer's offset from the grab point, then snaps it to an edge
    /// if the pointer is outside the box. The right side is checked before the left, and both
    /// before the top and bottom, so corners go to the side branches. Example with a 200x100 box
    /// and a 40x20 label: pointer (250,50) gives left 197 with the shifted top; (250,-10) gives top
    /// -23, left 197; (-5,120) gives top 97, left -43.
    /// </summary>
    private void AutoPlacementLabel()
    {
        // Both positions are read before the label moves, so the offset and the snap test use the
        // same pointer sample.
        var totalAreaMousePosition = Mouse.GetPosition(TotalAreaBox);
        var newMousePositionTop = Canvas.GetTop(MoveableLabelObject) +
            Mouse.GetPosition(MoveableLabelObject).Y - _baseLabelMousePoint.Y;
        var newMousePositionLeft = Canvas.GetLeft(MoveableLabelObject) +
            Mouse.GetPosition(MoveableLabelObject).X - _baseLabelMousePoint.X;
        Canvas.SetTop(MoveableLabelObject, newMousePositionTop);
        Canvas.SetLeft(MoveableLabelObject, newMousePositionLeft);
        if (IsMouseOutsideBox(totalAreaMousePosition))
        {
            // Past the right edge, the vertical corners snap above or below the box; otherwise the
            // shifted top is kept.
            if (totalAreaMousePosition.X > TotalAreaBox.ActualWidth)
            {
                if (totalAreaMousePosition.Y <= 0)
                {
                    Canvas.SetTop(MoveableLabelObject, -(MoveableLabelObject.ActualHeight + BORDER_MARGIN));
                }
                else if (totalAreaMousePosition.Y >= TotalAreaBox.ActualHeight)
                {
                    Canvas.SetTop(MoveableLabelObject, TotalAreaBox.ActualHeight - BORDER_MARGIN);
                }
                else
                {
                    Canvas.SetTop(MoveableLabelObject, newMousePositionTop);
                }

                Canvas.SetLeft(MoveableLabelObject, TotalAreaBox.ActualWidth - BORDER_MARGIN);
            }
            else if (totalAreaMousePosition.X < 0)
            {
                if (totalAreaMousePosition.Y <= 0)
                {
                    Canvas.SetTop(MoveableLabelObject, -(MoveableLabelObject.ActualHeight + BORDER_MARGIN));
                }
                else if (totalAreaMousePosition.Y >= TotalAreaBox.ActualHeight)
                {
                    Canvas.SetTop(MoveableLabelObject, TotalAreaBox.ActualHeight - BORDER_MARGIN);
                }
                else
                {
                    Canvas.SetTop(MoveableLabelObject, newMousePositionTop);
                }

                Canvas.SetLeft(MoveableLabelObject, -(MoveableLabelObject.ActualWidth + BORDER_MARGIN));
            }
            else if (totalAreaMousePosition.Y < 0)
            {
                Canvas.SetTop(MoveableLabelObject, -(MoveableLabelObject.ActualHeight + BORDER_MARGIN));
                Canvas.SetLeft(MoveableLabelObject, newMousePositionLeft);
            }
            else if (totalAreaMousePosition.Y > TotalAreaBox.ActualHeight)
            {
                Canvas.SetTop(MoveableLabelObject, TotalAreaBox.ActualHeight - BORDER_MARGIN);
                Canvas.SetLeft(MoveableLabelObject, newMousePositionLeft);
            }
        }
    }

    /// <summary>
    /// The bounds are inclusive, so a point exactly on an edge counts as outside; the test uses
    /// ColoredBoxCanvas's size rather than TotalAreaBox's.
    /// </summary>
    public bool IsMouseOutsideBox(Point mousePosition) =>
        (mousePosition.X >= ColoredBoxCanvas.ActualWidth ||
        mousePosition.X <= 0 ||
        mousePosition.Y <= 0 ||
        mousePosition.Y >= ColoredBoxCanvas.ActualHeight);

    /// <summary>
    /// The hand cursor shows the label can be dragged; MouseMove sets it again during a drag.
    /// </summary>
    private void MoveableLabelObject_MouseEnter(object sender, MouseEventArgs e)
    {
        if (Cursor != Cursors.Hand)
        {
            Cursor = Cursors.Hand;
        }
    }

    private void MoveableLabelObject_MouseLeave(object sender, MouseEventArgs e)
    {
        if (Cursor != Cursors.Arrow)
        {
            Cursor = Cursors.Arrow;
        }
    }

    /// <summary>
    /// Marking a double click handled stops it from reaching handlers further up the route that
    /// skip handled events.
    /// </summary>
    private void MoveableLabelObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        _baseLabelMousePoint = Mouse.GetPosition(MoveableLabelObject);
        if (e.ClickCount == 2)
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Resetting to the default point ends the drag, so later moves do nothing until the next
    /// press.
    /// </summary>
    private void MoveableLabelObject_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        _baseLabelMousePoint = new Point();
        Mouse.Capture(null);
    }

    /// <summary>
    /// Only a selected box reports border presses, as either a double click or a single press.
    /// </summary>
    private void BorderBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
        {
            if (e.ClickCount == 2)
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                    new FVRoutedEventArgs(e)
                    {
                        EventType = CanvasChildEventType.ColoredBox_MouseLeftDoubleClick,
                        FVSender = sender,
                        FVRootSender = sender
                    }));
            }
            else
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                    new FVRoutedEventArgs(e)
                    {
                        EventType = CanvasChildEventType.ColoredBox_MouseLeftButtonDown,
                        FVSender = sender,
                        FVRootSender = sender
                    }));
            }
        }
    }

    /// <summary>
    /// Moves are reported only while the box is selected and the left button is held, so plain
    /// hovering raises nothing.
    /// </summary>
    private void ColoredBox_MouseMove(object sender, MouseEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected && Mouse.LeftButton == MouseButtonState.Pressed)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.ColoredBox_MouseMouse,
                    FVSender = sender,
                    FVRootSender = sender
                }));
    }

    /// <summary>
    /// Enter and leave are reported only for a selected box.
    /// </summary>
    private void ColoredBox_MouseEnter(object sender, MouseEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.ColoredBox_MouseEnter,
                    FVSender = sender,
                    FVRootSender = sender
                }));
    }

    private void ColoredBox_MouseLeave(object sender, MouseEventArgs e)
    {
        if (ViewModel != null && ViewModel.IsSelected)
            RaiseEvent(new FVRoutedEventArgs(MouseEvent,
                new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ColoredBox_MouseLeave, FVSender = sender, FVRootSender = sender }));
    }

    /// <summary>
    /// Right-button presses on the box raise no routed event.
    /// </summary>
    private void ColoredBox_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
    }

    private void ColoredBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void UserControl_LayoutUpdated(object sender, EventArgs e)
    {
    }
}
