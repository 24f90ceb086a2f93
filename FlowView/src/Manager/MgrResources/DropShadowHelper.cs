/*
 * Builds shadow elements, either a caller-supplied element or a dashed ghost rectangle, and
 * attaches them to a target element's adorner layer as a CustomAdorner that can later be moved or
 * scaled. Every CreateDropShadow overload ends in the one taking an ObjectBound, which sizes the
 * shadow from that bound's MarginBound before adding it. Channel shadows are centred, offset and
 * snapped to the grid before the shared Move is called.
 */
using FlowView.Container;
using FlowView.Manager.FVObjectSize;
using FlowView.Helpers;
using FlowView.Resources;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace FlowView.Manager.MgrResources
{
    class DropShadowHelper
    {
        /// <summary>
        /// Wraps position and size into a new ObjectBound whose MarginBound is the only bound set;
        /// its other bounds stay at their defaults.
        /// </summary>
        public CustomAdorner CreateDropShadow(UIElement toElement, FrameworkElement shadow, Size size, Point position)
        {
            ObjectBound shadowBound = new ObjectBound();
            shadowBound.MarginBound = new Rect(position, size);
            return CreateDropShadow(toElement, shadow, shadowBound);
        }

        public CustomAdorner CreateDropShadow(UIElement toElement, ObjectBound shadowBound)
        {
            // The default shadow is an outline-only rectangle, dashed with dashes and gaps 3
            // stroke widths long, in the ghosted style colour.
            FrameworkElement shadow = new Rectangle
            {
                StrokeDashArray = new DoubleCollection { 3},
                Stroke = FlowStyle.GHOSTED_COLOR,
                StrokeThickness = 1
            };
            return CreateDropShadow(toElement, shadow, shadowBound);
        }

        public CustomAdorner CreateDropShadow(UIElement toElement, FrameworkElement shadow, ObjectBound shadowBound)
        {
            // Width and height come from MarginBound and replace any size already set on the
            // supplied element.
            shadow.Width = shadowBound.MarginBound.Width;
            shadow.Height = shadowBound.MarginBound.Height;

            // GetAdornerLayer returns null when no ancestor provides an adorner layer, so
            // toElement must already sit under one before this is called.
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(toElement);
            CustomAdorner adorner = new CustomAdorner(shadow, toElement, shadowBound);
            adornerLayer.Add(adorner);
            return adorner;
        }

        internal void MoveChannelDropShadow(CustomAdorner adorner, Point position, double ratio)
        {
            // Centres the shadow horizontally on the point using the body width and lifts it 5
            // units, e.g. point (100,50) with body width 40 gives (80,45) before snapping.
            Point offsetPosition = new Point(position.X - adorner.ObjBound.BodyBound.Width / 2, position.Y - 5);
            Move(adorner, DraggingHelper.SnapToGrid(offsetPosition), ratio);
        }

        internal void Move(CustomAdorner adorner, Point position, double ratio)
        {
            adorner.Move(position, ratio);
        }

        internal void Scale(CustomAdorner adorner, double ratio)
        {
            // Unlike Move, this accepts a null adorner and does nothing.
            adorner?.Scale(ratio);
        }
    }
}
