using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using FlowView.InternalModel;
using FlowView.Tools.LineTool.ViewModel;

namespace FlowView.Tools.LineTool.Container
{
    /// <summary>
    /// The canvas over the flow where one route at a time is reshaped: it shows the line with a
    /// square on each elbow and a dot on each segment's middle. A press on either takes hold of it
    /// (the flow manager drags it as the mouse moves), a release lets it go; the line's presses,
    /// hovers and double clicks are handed to the flow manager through the callbacks.
    /// </summary>
    public class CustomLineCanvas : Canvas
    {
        private const double MARKER_SIZE = 8d;
        private CustomLineVM _customLine;
        private double _styleOpacity = 1d;

        public Action<object, FVRoutedEventArgs> RequestDoubleMouseDownOnCustomLineCallBack;
        public Action<object, FVRoutedEventArgs> RequestMouseUpOnCustomLineCallback;
        public Action<FlowRoute> RequestHighlightCustomLineCallback;
        public Action<bool> RequestStopHighlightCustomLineCallback;
        public Action RequestMouseCursorInElbowHandle;
        public Action RequestMouseCursorOutElbowHandle;
        public Action RequestMouseCursorInLine;
        public Action RequestMouseCursorOutLine;
        public Action<CustomLineVM> RequestSaveCustomLineCallback;
        public Action<object, MouseEventArgs> MouseDownElbowCallback;

        /// <summary>A line is on the canvas.</summary>
        public bool IsActivatingCustomLine => _customLine != null;

        /// <summary>An elbow or a handle of the line is held.</summary>
        public bool IsEditingCustomLine => _customLine != null && (_customLine.SelectedElbow != null || _customLine.SelectedHandle != null);

        public bool IsCustomLineCanvasEmpty()
        {
            return _customLine == null;
        }

        public CustomLineVM GetCurrentCustomLine()
        {
            return _customLine;
        }

        public void AddCustomLine(CustomLineVM customLine)
        {
            _customLine = customLine;
            _customLine.PointsEdited = vm => RequestSaveCustomLineCallback?.Invoke(vm);
            _customLine.PropertyChanged += CustomLine_PropertyChanged;
            UIElement line = _customLine.View;
            line.MouseEnter += Line_MouseEnter;
            line.MouseLeave += Line_MouseLeave;
            line.MouseDown += Line_MouseDown;
            line.MouseUp += Line_MouseUp;
            _styleOpacity = line.Opacity;
            Redraw();
        }

        public void RemoveCustomLine(CustomLineVM customLine)
        {
            if (customLine != _customLine)
            {
                return;
            }
            UIElement line = _customLine.View;
            line.MouseEnter -= Line_MouseEnter;
            line.MouseLeave -= Line_MouseLeave;
            line.MouseDown -= Line_MouseDown;
            line.MouseUp -= Line_MouseUp;
            _customLine.PropertyChanged -= CustomLine_PropertyChanged;
            _customLine.PointsEdited = null;
            _customLine = null;
            Children.Clear();
        }

        public void ResetElbowAndHandleSelected()
        {
            if (_customLine != null)
            {
                _customLine.SelectedElbow = null;
                _customLine.SelectedHandle = null;
            }
        }

        public bool HasSelectedElbow()
        {
            return _customLine?.SelectedElbowHighlight != null;
        }

        public void DeleteSelectedElbowCustomLine()
        {
            _customLine?.DeleteSelectedElbow();
        }

        /// <summary>Dims the line when it reshapes the route being dimmed.</summary>
        public void DoDim(double opacity, FlowRoute route)
        {
            if (_customLine != null && route != null && _customLine.RootRoute?.FlowID == route.FlowID)
            {
                _customLine.View.Opacity = opacity;
            }
        }

        public void DoUnhighlight()
        {
            if (_customLine != null)
            {
                _customLine.View.Opacity = _styleOpacity;
            }
        }

        private void CustomLine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CustomLineVM.Elbows) || e.PropertyName == nameof(CustomLineVM.SelectedElbowHighlight))
            {
                Redraw();
            }
        }

        private void Redraw()
        {
            Children.Clear();
            if (_customLine == null)
            {
                return;
            }
            Children.Add(_customLine.View);
            foreach (CustomLinePoint handle in _customLine.Handles)
            {
                AddMarker(new Ellipse(), handle, true);
            }
            foreach (CustomLinePoint elbow in _customLine.Elbows)
            {
                bool highlighted = _customLine.SelectedElbowHighlight != null && _customLine.SelectedElbowHighlight.Index == elbow.Index;
                AddMarker(new Rectangle { Fill = highlighted ? Brushes.Orange : Brushes.White }, elbow, false);
            }
        }

        private void AddMarker(Shape marker, CustomLinePoint point, bool isHandle)
        {
            Point position = _customLine.PositionOf(point, isHandle);
            marker.Width = MARKER_SIZE;
            marker.Height = MARKER_SIZE;
            marker.Stroke = Brushes.Black;
            if (marker.Fill == null)
            {
                marker.Fill = Brushes.White;
            }
            SetLeft(marker, position.X - MARKER_SIZE / 2);
            SetTop(marker, position.Y - MARKER_SIZE / 2);
            marker.MouseEnter += (s, e) => RequestMouseCursorInElbowHandle?.Invoke();
            marker.MouseLeave += (s, e) => RequestMouseCursorOutElbowHandle?.Invoke();
            marker.MouseDown += (s, e) => Marker_MouseDown(point, isHandle, s, e);
            marker.MouseUp += (s, e) => Marker_MouseUp(point, isHandle, e);
            Children.Add(marker);
        }

        private void Marker_MouseDown(CustomLinePoint point, bool isHandle, object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                MouseDownElbowCallback?.Invoke(sender, e);
                return;
            }
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            if (isHandle)
            {
                _customLine.HoldHandle(point);
            }
            else
            {
                _customLine.HoldElbow(point);
            }
            e.Handled = true;
        }

        private void Marker_MouseUp(CustomLinePoint point, bool isHandle, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left || _customLine == null)
            {
                return;
            }
            if (isHandle && _customLine.SelectedHandle != null)
            {
                _customLine.MouseUpInHandle(_customLine.SelectedHandle);
            }
            else if (_customLine.SelectedElbow != null)
            {
                _customLine.MouseUpInElbow(_customLine.SelectedElbow, e.GetPosition(this));
                _customLine.SelectedElbow = null;
            }
            e.Handled = true;
        }

        private void Line_MouseEnter(object sender, MouseEventArgs e)
        {
            RequestHighlightCustomLineCallback?.Invoke(_customLine?.RootRoute);
            RequestMouseCursorInLine?.Invoke();
        }

        private void Line_MouseLeave(object sender, MouseEventArgs e)
        {
            RequestStopHighlightCustomLineCallback?.Invoke(false);
            RequestMouseCursorOutLine?.Invoke();
        }

        private void Line_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                MouseDownElbowCallback?.Invoke(sender, e);
            }
            else if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                RequestDoubleMouseDownOnCustomLineCallBack?.Invoke(sender, new FVRoutedEventArgs(e) { FVSender = sender, FVRootSender = sender });
            }
        }

        private void Line_MouseUp(object sender, MouseButtonEventArgs e)
        {
            RequestMouseUpOnCustomLineCallback?.Invoke(sender, new FVRoutedEventArgs(e) { FVSender = sender, FVRootSender = sender });
        }
    }
}
