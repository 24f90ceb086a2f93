/*
 * Lets a content control be dragged with the left mouse button inside its parent and rotated
 * through the Angle property. A press records where the pointer sits relative to the control and
 * the bound BeamPrintVM, then captures the mouse. Each later move turns parent-relative pointer
 * pixels into view model coordinates, one unit per ten pixels, and writes X and Y. Release ends
 * the drag: an unmoved pointer counts as a click and is only logged, while a real drag asks the
 * view model to redraw. ParentInputElement, set in OnApplyTemplate, is the frame used by every
 * GetPosition call.
 */
using PropertyChannels.ViewModel;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.View
{
    public class DraggableContentControl : System.Windows.Controls.ContentControl
    {
        private VisualBrush? _outerVisualBrush;
        public static readonly DependencyProperty AngleProperty =
            DependencyProperty.Register("Angle", typeof(double), typeof(DraggableContentControl), new PropertyMetadata(0.0, OnAngleChanged));

        /// <summary>
        /// Offset added to the pointer so the view model position keeps the grab point: with vm.X 5
        /// (50 px) and DragOffset.X 12, Delta.X is 38, and a pointer at parent X 70 gives (70 + 38)
        /// / 10 = 10.8.
        /// </summary>
        private Point Delta;
        public double Angle
        {
            get { return (double)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }

        private RotateTransform RotateTransform { get; set; }
        private IInputElement? ParentInputElement { get; set; }
        private bool IsDragActive { get; set; }
        private Point DragOffset { get; set; }
        private Point MouseDownPosition { get; set; }

        public DraggableContentControl()
        {
            this.PreviewMouseLeftButtonDown += InitializeDrag_OnLeftMouseButtonDown;
            this.PreviewMouseLeftButtonUp += CompleteDrag_OnLeftMouseButtonUp;
            this.PreviewMouseMove += Drag_OnMouseMove;

            // Rotation is applied about the control's centre.
            this.RenderTransformOrigin = new Point(0.5, 0.5);
            this.Cursor = Cursors.Hand;

            Delta = new Point();

            // OnAngleChanged updates this RotateTransform, so it must exist before Angle changes.
            TransformGroup transformGroup = new TransformGroup();
            RotateTransform = new RotateTransform();
            transformGroup.Children.Add(RotateTransform);

            this.RenderTransform = transformGroup;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            System.Windows.DependencyObject? obj = this.Parent;
            // With no logical parent, the nearest visual parent found by TryFindParentElement is
            // used instead.
            if ((obj == null) && !TryFindParentElement(this, out obj) && !(obj is System.Windows.IInputElement))
            {
                return;
            }
            ParentInputElement = obj as System.Windows.IInputElement;
        }

        private void InitializeDrag_OnLeftMouseButtonDown(object sender, MouseButtonEventArgs e)
        {

            // A disabled control starts no drag, and its move events are ignored because
            // IsDragActive stays false.
            this.IsDragActive = this.IsEnabled;
            if (!this.IsDragActive)
            {
                return;
            }

            Point parentRelativeCoords = e.GetPosition(ParentInputElement);
            this.MouseDownPosition = e.GetPosition(this);

            // Top-left corner of this control in parent coordinates.
            Point control = this.TransformToVisual(ParentInputElement as Visual)
            .Transform(new Point(0, 0));

            this.DragOffset = new Point(parentRelativeCoords.X - control.X,
                                   parentRelativeCoords.Y - control.Y);

            DraggableContentControl? item = sender as DraggableContentControl;
            if (item != null)
            {
                BeamPrintVM? vm = item.DataContext as BeamPrintVM;
                if (vm != null)
                {
                    Delta.X = vm.X * 10 - DragOffset.X;
                    Delta.Y = vm.Y * 10 - DragOffset.Y;
                }
            }

            // Capture keeps move and release events coming when the pointer leaves the control.
            this.CaptureMouse();
        }

        private void Drag_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!this.IsDragActive)
            {
                return;
            }

            Point parentRelativeCoords = e.GetPosition(ParentInputElement);
            double distance = GetDistance(parentRelativeCoords, this.MouseDownPosition);
            // Moves under one pixel from MouseDownPosition do not change the view model.
            if (distance < 1)
            {
                return;
            }

            Point p = new Point((parentRelativeCoords.X + Delta.X) / 10.0, (parentRelativeCoords.Y + Delta.Y) / 10.0);

            DraggableContentControl? item = sender as DraggableContentControl;
            if (item != null)
            {
                BeamPrintVM? vm = item.DataContext as BeamPrintVM;
                if (vm != null)
                {
                    // These flags stay set for the whole drag and are cleared on release.
                    vm.IsDragging = true;
                    vm.ShowPopupXY = true;
                    if (p.X != double.NaN)
                    {
                        vm.X = p.X;
                    }
                    if (p.Y != double.NaN)
                    {
                        vm.Y = p.Y;
                    }
                }
            }
        }

        private void CompleteDrag_OnLeftMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.IsDragActive = false;
            this.ReleaseMouseCapture();

            DraggableContentControl? item = sender as DraggableContentControl;
            if (item != null)
            {
                BeamPrintVM? vm = item.DataContext as BeamPrintVM;
                if (vm != null)
                {
                    vm.IsDragging = false;
                    vm.ShowPopupXY = false;

                    // handle MouseClick
                    Point p = e.GetPosition(ParentInputElement);
                    // Both points are rounded to two decimals; an equal pair counts as a click and
                    // skips the redraw.
                    if (AreEqualPoints(p, this.MouseDownPosition))
                    {
                        Console.WriteLine(String.Format("Single Clicked on BeamPrint {0}", vm.BeamNumber));
                        return;
                    }

                    // Redraw is requested only after an actual drag.
                    vm.RequestDrawBeamPrint(false);
                }
            }
        }

        private static void OnAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DraggableContentControl? control = d as DraggableContentControl;
            control.RotateTransform.Angle = (double)e.NewValue;
        }

        /// <summary>
        /// Climbs the visual tree until a parent of type TParent is found; running out of parents
        /// returns false with a null result.
        /// </summary>
        private bool TryFindParentElement<TParent>(DependencyObject child, out TParent resultElement)
          where TParent : DependencyObject
        {
            resultElement = null;

            if (child == null)
            {
                return false;
            }

            DependencyObject? parentElement = VisualTreeHelper.GetParent(child);

            if (parentElement is TParent)
            {
                resultElement = parentElement as TParent;
                return true;
            }
            else
            {
                return TryFindParentElement(parentElement, out resultElement);
            }
        }

        private double GetDistance(Point p1, Point p2)
        {
            return (p2 - p1).Length;
        }

        private bool AreEqualPoints(Point p1, Point p2)
        {
            Point norm1 = NormalizePoint(p1);
            Point norm2 = NormalizePoint(p2);
            return norm1.Equals(norm2);
        }

        public static Point NormalizePoint(Point p)
        {
            // Two-decimal rounding lets tiny sub-pixel differences still count as the same point.
            return new Point(Math.Round(p.X, 2), Math.Round(p.Y, 2));
        }
    }
}
