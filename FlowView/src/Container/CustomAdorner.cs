using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using FlowView.Manager.FVObjectSize;

namespace FlowView.Container
{
    /// <summary>
    /// A drop shadow on the canvas' adorner layer: a ghost of the nodes being allocated, dragged
    /// or reordered, at the bound it would take. Move places the ghost's body at a canvas point
    /// and Scale follows the canvas' zoom ratio.
    /// </summary>
    public class CustomAdorner : Adorner, IDisposable
    {
        private readonly UIElement _shadow;
        private readonly TranslateTransform _translate = new TranslateTransform();
        private readonly ScaleTransform _scale = new ScaleTransform(1, 1);
        private double _ratio = 1;

        public CustomAdorner(UIElement shadow, UIElement adornedElement, ObjectBound objBound)
            : base(adornedElement)
        {
            _shadow = shadow;
            ObjBound = objBound;
            IsHitTestVisible = false;
            AddVisualChild(_shadow);

            TransformGroup transform = new TransformGroup();
            transform.Children.Add(_scale);
            transform.Children.Add(_translate);
            RenderTransform = transform;
            UpdateTransform();
        }

        /// <summary>
        /// The bound the ghost stands for, in canvas units; Move shifts all its parts.
        /// </summary>
        public ObjectBound ObjBound { get; private set; }

        /// <summary>
        /// Moves the ghost so that its body's top left stands at the canvas point.
        /// </summary>
        public void Move(Point position, double ratio)
        {
            ObjBound.MoveBodyBound(position);
            _ratio = ratio;
            UpdateTransform();
        }

        public void Scale(double ratio)
        {
            _ratio = ratio;
            UpdateTransform();
        }

        /// <summary>
        /// Takes the shadow off the adorner layer it stands on.
        /// </summary>
        public void Dispose()
        {
            AdornerLayer.GetAdornerLayer(AdornedElement)?.Remove(this);
            RemoveVisualChild(_shadow);
        }

        private void UpdateTransform()
        {
            _scale.ScaleX = _ratio;
            _scale.ScaleY = _ratio;
            _translate.X = ObjBound.MarginBound.X * _ratio;
            _translate.Y = ObjBound.MarginBound.Y * _ratio;
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            return _shadow;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _shadow.Measure(constraint);
            return _shadow.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            _shadow.Arrange(new Rect(_shadow.DesiredSize));
            return finalSize;
        }
    }
}
