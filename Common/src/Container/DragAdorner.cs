using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace BelveZa.Container
{
    /// <summary>
    /// The preview of a dragged channel: a rectangle of the channel's size and brush drawn over
    /// the canvas, moved by SetPlace.
    /// </summary>
    public class DragAdorner : Adorner
    {
        private readonly Size _size;
        private readonly Brush _brush;
        private double _left;
        private double _top;

        public DragAdorner(UIElement adornedElement, Size size, Brush brush)
            : base(adornedElement)
        {
            _size = size;
            _brush = brush;
            IsHitTestVisible = false;
        }

        public void SetPlace(double left, double top)
        {
            _left = left;
            _top = top;
            AdornerLayer layer = Parent as AdornerLayer;
            if (layer != null)
            {
                layer.Update(AdornedElement);
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(_brush, null, new Rect(new Point(_left, _top), _size));
        }
    }
}
