using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FlowView.InternalModel;
using FlowView.Route.FlowLine.View;
using FlowView.Tools.LineTool.View;
using FlowView.ViewModel;

namespace FlowView.Tools.LineTool.ViewModel
{
    /// <summary>
    /// A point of a reshaped line that can be dragged: an elbow is one of the line's inner corners
    /// (Index in <see cref="CustomLineVM.Points"/>); a handle sits halfway along a segment (from
    /// Index to Index + 1) and, when dragged, puts a new elbow there.
    /// </summary>
    public class CustomLinePoint
    {
        public CustomLinePoint(int index)
        {
            Index = index;
        }

        public int Index { get; internal set; }

        /// <summary>Where the point was when it was taken hold of, for Escape.</summary>
        internal Point Origin { get; set; }

        /// <summary>A handle's dragging has put in a new elbow.</summary>
        internal bool HasInsertedElbow { get; set; }
    }

    /// <summary>
    /// A route taken onto the line tool's canvas to be reshaped: its points, the elbows and
    /// handles it offers, the one being dragged, and its view.
    /// </summary>
    public class CustomLineVM : SimpleViewModelBase
    {
        private PointCollection _points = new PointCollection();
        private CustomLineView _view;
        private CustomLinePoint _selectedElbowHighlight;

        public CustomLineVM(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
        }

        /// <summary>The route this line reshapes; it is hidden while the line is shown.</summary>
        public FlowRoute RootRoute { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>The line's points, from the output node's connector to the input node's.</summary>
        public PointCollection Points
        {
            get { return _points; }
            set
            {
                _points = value ?? new PointCollection();
                UpdateView();
                RaisePropertyChanged(nameof(Points));
            }
        }

        /// <summary>The line's inner corners.</summary>
        public IEnumerable<CustomLinePoint> Elbows => Enumerable.Range(1, Math.Max(0, _points.Count - 2)).Select(i => new CustomLinePoint(i));

        /// <summary>The halfway points of the line's segments.</summary>
        public IEnumerable<CustomLinePoint> Handles => Enumerable.Range(0, Math.Max(0, _points.Count - 1)).Select(i => new CustomLinePoint(i));

        /// <summary>The elbow being dragged, if any.</summary>
        public CustomLinePoint SelectedElbow { get; set; }

        /// <summary>The handle being dragged, if any.</summary>
        public CustomLinePoint SelectedHandle { get; set; }

        /// <summary>The elbow shown highlighted.</summary>
        public CustomLinePoint SelectedElbowHighlight
        {
            get { return _selectedElbowHighlight; }
            set
            {
                _selectedElbowHighlight = value;
                RaisePropertyChanged(nameof(SelectedElbowHighlight));
            }
        }

        /// <summary>The selected elbow has been let go, so Escape no longer takes it back.</summary>
        public bool FlagElbow { get; set; }

        /// <summary>The line's shape changed and is to be saved to its route.</summary>
        public Action<CustomLineVM> PointsEdited;

        public UIElement View
        {
            get
            {
                if (_view == null)
                {
                    _view = new CustomLineView { DataContext = this, Points = _points.Clone() };
                }
                return _view;
            }
        }

        public Point PositionOf(CustomLinePoint point, bool isHandle)
        {
            if (isHandle)
            {
                Point from = _points[point.Index];
                Point to = _points[point.Index + 1];
                return new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2);
            }
            return _points[point.Index];
        }

        /// <summary>Takes hold of an elbow: it is dragged until it is let go.</summary>
        public void HoldElbow(CustomLinePoint elbow)
        {
            elbow.Origin = _points[elbow.Index];
            SelectedElbow = elbow;
            SelectedElbowHighlight = elbow;
            FlagElbow = false;
        }

        /// <summary>Takes hold of a handle: dragging it puts a new elbow at the pointer.</summary>
        public void HoldHandle(CustomLinePoint handle)
        {
            handle.Origin = PositionOf(handle, true);
            handle.HasInsertedElbow = false;
            SelectedHandle = handle;
            // the elbow it puts in shifts those after it, so no elbow stays selected by index
            SelectedElbowHighlight = null;
        }

        public void MouseMoveInElbow(CustomLinePoint elbow, Point position)
        {
            MovePoint(elbow.Index, position);
        }

        public void UpdateVisualElbow(CustomLinePoint elbow, Point position)
        {
            MovePoint(elbow.Index, position);
        }

        public void MouseMoveInHandle(CustomLinePoint handle, Point position)
        {
            if (!handle.HasInsertedElbow)
            {
                _points.Insert(handle.Index + 1, position);
                handle.HasInsertedElbow = true;
                UpdateView();
            }
            else
            {
                MovePoint(handle.Index + 1, position);
            }
        }

        /// <summary>Lets an elbow go where it is; the line is saved.</summary>
        public void MouseUpInElbow(CustomLinePoint elbow, Point position)
        {
            MovePoint(elbow.Index, position);
            FlagElbow = true;
            PointsEdited?.Invoke(this);
        }

        /// <summary>Lets a handle go: the elbow it put in stays and the line is saved.</summary>
        public void MouseUpInHandle(CustomLinePoint handle)
        {
            SelectedHandle = null;
            if (handle.HasInsertedElbow)
            {
                PointsEdited?.Invoke(this);
            }
        }

        /// <summary>Escape while dragging an elbow: it goes back where it was.</summary>
        public void EscapeInElbow(CustomLinePoint elbow, Point position)
        {
            MovePoint(elbow.Index, elbow.Origin);
        }

        /// <summary>Escape while dragging a handle: the elbow it put in goes.</summary>
        public void EscapeInHandle(CustomLinePoint handle, Point position)
        {
            if (handle.HasInsertedElbow)
            {
                _points.RemoveAt(handle.Index + 1);
                handle.HasInsertedElbow = false;
                UpdateView();
            }
        }

        /// <summary>
        /// Takes the selected elbow (the highlighted one: a release lets go of the held elbow but
        /// leaves it selected) out of the line; the line is saved.
        /// </summary>
        public void DeleteSelectedElbow()
        {
            CustomLinePoint elbow = SelectedElbowHighlight;
            if (elbow != null && elbow.Index > 0 && elbow.Index < _points.Count - 1)
            {
                _points.RemoveAt(elbow.Index);
                SelectedElbow = null;
                SelectedElbowHighlight = null;
                UpdateView();
                PointsEdited?.Invoke(this);
            }
        }

        /// <summary>Draws the line in its route's style again.</summary>
        public void UpdateCustomLineStyle(FlowRoute route)
        {
            if (route.Visual is FlowLineView from && View is CustomLineView to)
            {
                to.Stroke = from.Stroke;
                to.Opacity = from.Opacity;
                to.StrokeThickness = from.StrokeThickness;
                to.StrokeDashArray = from.StrokeDashArray;
            }
        }

        private void MovePoint(int index, Point position)
        {
            if (index >= 0 && index < _points.Count)
            {
                _points[index] = position;
                UpdateView();
            }
        }

        private void UpdateView()
        {
            if (_view != null)
            {
                _view.Points = _points.Clone();
            }
            RaisePropertyChanged(nameof(Elbows));
        }
    }
}
