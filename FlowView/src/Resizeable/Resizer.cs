/*
 * Resizes the control held in a thumb's DataContext as the user drags it, and sets the hover
 * cursor by drag direction. The constructor wires DragDelta to Resizer_DragDelta, which dispatches
 * on ThumbDirection to one or two Resize helpers; corners combine a vertical and a horizontal
 * helper. Each helper acts only on a ResizablePanel whose DataContext is FlowColoredBoxVM
 * (ResizeTop also accepts FlowViewCanvasVM). It clamps the change so width or height never drops
 * below its minimum, and it limits growth near the content edges. IsLocking blocks dragging and
 * shows a no-entry cursor.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FlowView.Resizeable
{
    public class Resizer : Thumb
    {
        /// <summary>
        /// Registered without metadata, so it defaults to the enum's zero value.
        /// </summary>
        public static DependencyProperty ThumbDirectionProperty
            = DependencyProperty.Register("ThumbDirection", typeof(ResizeDirections), typeof(Resizer)); 

        /// <summary>
        /// Registered without metadata, so it defaults to false and a new Resizer starts unlocked.
        /// </summary>
        public static DependencyProperty IsLockingProperties =
            DependencyProperty.Register("IsLocking", typeof(bool), typeof(Resizer));
        public ResizeDirections ThumbDirection
        {
            get { return (ResizeDirections)GetValue(ThumbDirectionProperty); }
            set { SetValue(ThumbDirectionProperty, value); }
        }
         public bool IsLocking
        {
            get { return (bool)GetValue(IsLockingProperties); }
            set { SetValue(IsLockingProperties, value); }
        }
        /// <summary>
        /// Points the default style key at Resizer so WPF looks up a theme style for this type
        /// instead of the plain Thumb style.
        /// </summary>
        static Resizer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Resizer), new FrameworkPropertyMetadata(typeof(Resizer)));
        }
        public Resizer()
        {
            DragDelta += new DragDeltaEventHandler(this.Resizer_DragDelta);
            this.MouseEnter += MouseCursorChangedByLocking ;
        }

        /// <summary>
        /// Runs only on MouseEnter, so toggling IsLocking while the pointer is already over the
        /// thumb changes the cursor only on the next entry. Directions not listed leave the cursor
        /// as it was.
        /// </summary>
        private void MouseCursorChangedByLocking(object sender, MouseEventArgs e)
        {
            if(IsLocking)
            {
                this.Cursor = Cursors.No;
            }
            else
            {
                switch (ThumbDirection)
                {
                    case ResizeDirections.Bottom:
                    case ResizeDirections.Top:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case ResizeDirections.Left:
                    case ResizeDirections.Right:
                        this.Cursor = Cursors.SizeWE;
                        break;
                    case ResizeDirections.TopLeft:
                    case ResizeDirections.BottomRight:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                    case ResizeDirections.BottomLeft:
                    case ResizeDirections.TopRight:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// While locked, the event is left unhandled and nothing resizes. When unlocked, it is
        /// marked handled even if DataContext is not a Control.
        /// </summary>
        private void Resizer_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (!IsLocking)
            {
                // The thumb's DataContext is the element it resizes, not a view model.
                Control designerItem = this.DataContext as Control;

                if (designerItem != null)
                {
                    switch (this.ThumbDirection)
                    {
                        case ResizeDirections.TopLeft:
                            ResizeTop(e, designerItem);
                            ResizeLeft(e, designerItem);
                            break;
                        case ResizeDirections.Left:
                            ResizeLeft(e, designerItem);
                            break;
                        case ResizeDirections.BottomLeft:
                            ResizeBottom(e, designerItem);
                            ResizeLeft(e, designerItem);
                            break;
                        case ResizeDirections.Bottom:
                            ResizeBottom(e, designerItem);
                            break;
                        case ResizeDirections.BottomRight:
                            ResizeBottom(e, designerItem);
                            ResizeRight(e, designerItem);
                            break;
                        case ResizeDirections.Right:
                            ResizeRight(e, designerItem);
                            break;
                        case ResizeDirections.TopRight:
                            ResizeTop(e, designerItem);
                            ResizeRight(e, designerItem);
                            break;
                        case ResizeDirections.Top:
                            ResizeTop(e, designerItem);
                            break;
                        default:
                            break;
                    }
                }

                e.Handled = true;
            }
        }


        /// <summary>
        /// A positive delta means shrinking (dragging left) and a negative one means growing.
        /// Example: width 100, MinWidth 80 and a drag left of 30 give Math.Min(30, 20) = 20 and a
        /// width of 80; a drag right of 15 gives -15 and a width of 115 if the edge limits allow.
        /// </summary>
        private static double ResizeRight(DragDeltaEventArgs e, Control designerItem)
        {
            double deltaHorizontalAfterMinValidate = 0;

            if (designerItem is ResizablePanel)
            {
                var resizable = designerItem as ResizablePanel;
                FlowView.ChannelViewModel.FlowColoredBoxVM vm = resizable.DataContext as FlowView.ChannelViewModel.FlowColoredBoxVM;
                if (vm != null)
                {
                    // Negated because a drag to the right (positive HorizontalChange) must grow
                    // the width, while the code below subtracts the delta from Width.
                    deltaHorizontalAfterMinValidate = Math.Min(-e.HorizontalChange, designerItem.ActualWidth - designerItem.MinWidth);
                    if (deltaHorizontalAfterMinValidate < 0)
                    {
                        // Growth is ignored once the right edge sits within 40 of
                        // MAIN_CONTENT_SIZE, and a step that would carry it past MAIN_CONTENT_SIZE
                        // - 20 is dropped to zero.
                        if (vm.BodyBound.Right < FlowView.Resources.FlowStyle.MAIN_CONTENT_SIZE - 40)
                        {
                            if (vm.BodyBound.Right - deltaHorizontalAfterMinValidate > FlowView.Resources.FlowStyle.MAIN_CONTENT_SIZE - 20)
                            {
                                deltaHorizontalAfterMinValidate = 0;
                            }
                            designerItem.Width -= deltaHorizontalAfterMinValidate;
                        }
                    }
                    else
                    {
                        designerItem.Width -= deltaHorizontalAfterMinValidate;
                    }
                }
            }

            return deltaHorizontalAfterMinValidate;
        }

        /// <summary>
        /// The top edge moves by the same delta the height loses, keeping the bottom edge in place.
        /// A positive VerticalChange shrinks the element, capped by ActualHeight - MinHeight.
        /// </summary>
        private static double ResizeTop(DragDeltaEventArgs e, FrameworkElement designerItem)
        {
            double deltaVerticalAfterMinValidate = 0;

            if (designerItem is ResizablePanel)
            {
                var resizable = designerItem as ResizablePanel;
                FlowView.ChannelViewModel.FlowColoredBoxVM vm = resizable.DataContext as FlowView.ChannelViewModel.FlowColoredBoxVM;
                if (vm != null)
                {
                    deltaVerticalAfterMinValidate = Math.Min(e.VerticalChange, designerItem.ActualHeight - designerItem.MinHeight);
                    if (deltaVerticalAfterMinValidate < 0)
                    {
                        // Upward growth is allowed only while BodyBound.Top exceeds 40. Example:
                        // with Top 45, a step of -30 would reach 15, below 20, so it is cancelled
                        // to zero.
                        if (vm.BodyBound.Top > 40)
                        {
                            if (vm.BodyBound.Top + deltaVerticalAfterMinValidate < 20)
                            {
                                deltaVerticalAfterMinValidate = 0;
                            }
                            Canvas.SetTop(designerItem, Canvas.GetTop(designerItem) + deltaVerticalAfterMinValidate);
                            designerItem.Height -= deltaVerticalAfterMinValidate;
                        }
                    }
                    else
                    {
                        Canvas.SetTop(designerItem, Canvas.GetTop(designerItem) + deltaVerticalAfterMinValidate);
                        designerItem.Height -= deltaVerticalAfterMinValidate;
                    }
                    
                }
                else if (resizable.DataContext is ViewModel.FlowViewCanvasVM)
                {
                    // A panel bound to the canvas view model gets only the minimum-height clamp,
                    // with no edge limits.
                    deltaVerticalAfterMinValidate = Math.Min(e.VerticalChange, designerItem.ActualHeight - designerItem.MinHeight);
                    Canvas.SetTop(designerItem, Canvas.GetTop(designerItem) + deltaVerticalAfterMinValidate);
                    designerItem.Height -= deltaVerticalAfterMinValidate;
                }
            }

            return deltaVerticalAfterMinValidate;
        }

        /// <summary>
        /// Mirrors ResizeTop on the horizontal axis: a positive HorizontalChange shrinks from the
        /// left, and Canvas left shifts by the delta while width drops by it, so the right edge
        /// stays put.
        /// </summary>
        private static double ResizeLeft(DragDeltaEventArgs e, FrameworkElement designerItem)
        {
            double deltaHorizontalAfterMinValidate = 0;

            if (designerItem is ResizablePanel)
            {
                var resizable = designerItem as ResizablePanel;
                FlowView.ChannelViewModel.FlowColoredBoxVM vm = resizable.DataContext as FlowView.ChannelViewModel.FlowColoredBoxVM;
                if (vm != null)
                {
                    deltaHorizontalAfterMinValidate = Math.Min(e.HorizontalChange, designerItem.ActualWidth - designerItem.MinWidth);

                    if (deltaHorizontalAfterMinValidate < 0)
                    {
                        // Example: with BodyBound.Left at 50, a step of -25 reaches 25 and
                        // applies; a step of -35 would reach 15, below 20, and becomes zero.
                        if (vm.BodyBound.Left > 40)
                        {
                            if (vm.BodyBound.Left + deltaHorizontalAfterMinValidate < 20)
                            {
                                deltaHorizontalAfterMinValidate = 0;
                            }
                            Canvas.SetLeft(designerItem, Canvas.GetLeft(designerItem) + deltaHorizontalAfterMinValidate);
                            designerItem.Width -= deltaHorizontalAfterMinValidate;
                        }
                    }
                    else
                    {
                        Canvas.SetLeft(designerItem, Canvas.GetLeft(designerItem) + deltaHorizontalAfterMinValidate);
                        designerItem.Width -= deltaHorizontalAfterMinValidate;
                    }
                }
            }
            return deltaHorizontalAfterMinValidate;
        }

        /// <summary>
        /// Mirrors ResizeRight on the vertical axis: dragging down gives a negative delta that
        /// grows the height, and dragging up shrinks it down to MinHeight. Only Height changes
        /// because the top stays fixed.
        /// </summary>
        private static double ResizeBottom(DragDeltaEventArgs e, Control designerItem)
        {
            double deltaVerticalAfterMinValidate = 0;

            if (designerItem is ResizablePanel)
            {
                var resizable = designerItem as ResizablePanel;
                FlowView.ChannelViewModel.FlowColoredBoxVM vm = resizable.DataContext as FlowView.ChannelViewModel.FlowColoredBoxVM;
                if (vm != null)
                {
                    deltaVerticalAfterMinValidate = Math.Min(-e.VerticalChange, designerItem.ActualHeight - designerItem.MinHeight);
                    if (deltaVerticalAfterMinValidate < 0)
                    {
                        // Same edge rule as ResizeRight, applied to BodyBound.Bottom against
                        // MAIN_CONTENT_SIZE.
                        if (vm.BodyBound.Bottom < FlowView.Resources.FlowStyle.MAIN_CONTENT_SIZE - 40)
                        {
                            if (vm.BodyBound.Bottom - deltaVerticalAfterMinValidate > FlowView.Resources.FlowStyle.MAIN_CONTENT_SIZE - 20)
                            {
                                deltaVerticalAfterMinValidate = 0;
                            }
                            designerItem.Height -= deltaVerticalAfterMinValidate;
                        }
                    }
                    else
                    {
                        designerItem.Height -= deltaVerticalAfterMinValidate;
                    }
                }
            }

            return deltaVerticalAfterMinValidate;
        }
    }
}
