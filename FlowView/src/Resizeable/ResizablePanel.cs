using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace FlowView.Resizeable
{
    /// <summary>
    /// A panel that the user resizes by its edges and corners: its content with a
    /// <see cref="Resizer"/> on each side and corner, each of which resizes this panel.
    /// </summary>
    public class ResizablePanel : ContentControl
    {
        private const double GRIP_SIZE = 6d;

        public ResizablePanel()
        {
            var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            var grid = new FrameworkElementFactory(typeof(Grid));
            grid.AppendChild(presenter);
            AddResizer(grid, ResizeDirections.Top, HorizontalAlignment.Stretch, VerticalAlignment.Top);
            AddResizer(grid, ResizeDirections.Bottom, HorizontalAlignment.Stretch, VerticalAlignment.Bottom);
            AddResizer(grid, ResizeDirections.Left, HorizontalAlignment.Left, VerticalAlignment.Stretch);
            AddResizer(grid, ResizeDirections.Right, HorizontalAlignment.Right, VerticalAlignment.Stretch);
            AddResizer(grid, ResizeDirections.TopLeft, HorizontalAlignment.Left, VerticalAlignment.Top);
            AddResizer(grid, ResizeDirections.TopRight, HorizontalAlignment.Right, VerticalAlignment.Top);
            AddResizer(grid, ResizeDirections.BottomLeft, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            AddResizer(grid, ResizeDirections.BottomRight, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            Template = new ControlTemplate(typeof(ResizablePanel)) { VisualTree = grid };
        }

        private static void AddResizer(FrameworkElementFactory grid, ResizeDirections direction, HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            var grip = new FrameworkElementFactory(typeof(Rectangle));
            grip.SetValue(Shape.FillProperty, Brushes.Transparent);
            var resizer = new FrameworkElementFactory(typeof(Resizer));
            resizer.SetValue(Resizer.ThumbDirectionProperty, direction);
            resizer.SetValue(HorizontalAlignmentProperty, horizontal);
            resizer.SetValue(VerticalAlignmentProperty, vertical);
            if (horizontal != HorizontalAlignment.Stretch)
            {
                resizer.SetValue(WidthProperty, GRIP_SIZE);
            }
            if (vertical != VerticalAlignment.Stretch)
            {
                resizer.SetValue(HeightProperty, GRIP_SIZE);
            }
            // A resizer resizes the control it is given as its data context: this panel.
            resizer.SetValue(DataContextProperty, new System.Windows.Data.Binding { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            resizer.SetValue(TemplateProperty, new ControlTemplate(typeof(Resizer)) { VisualTree = grip });
            grid.AppendChild(resizer);
        }
    }
}
