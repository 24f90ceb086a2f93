using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace FlowView.Resizeable
{
    /// <summary>
    /// A box that the user resizes by its sides and corners: its content with a Resizer thumb on
    /// each side and corner, whose DataContext is the panel (the thumbs resize their DataContext).
    /// The plainest working template, built in code as the folder has no theme.
    /// </summary>
    public class ResizablePanel : ContentControl
    {
        private const double THUMB_SIZE = 6;

        static ResizablePanel()
        {
            ControlTemplate template = new ControlTemplate(typeof(ResizablePanel));
            FrameworkElementFactory grid = new FrameworkElementFactory(typeof(Grid));
            grid.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            AddThumb(grid, ResizeDirections.Top, HorizontalAlignment.Stretch, VerticalAlignment.Top);
            AddThumb(grid, ResizeDirections.Bottom, HorizontalAlignment.Stretch, VerticalAlignment.Bottom);
            AddThumb(grid, ResizeDirections.Left, HorizontalAlignment.Left, VerticalAlignment.Stretch);
            AddThumb(grid, ResizeDirections.Right, HorizontalAlignment.Right, VerticalAlignment.Stretch);
            AddThumb(grid, ResizeDirections.TopLeft, HorizontalAlignment.Left, VerticalAlignment.Top);
            AddThumb(grid, ResizeDirections.TopRight, HorizontalAlignment.Right, VerticalAlignment.Top);
            AddThumb(grid, ResizeDirections.BottomLeft, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            AddThumb(grid, ResizeDirections.BottomRight, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            template.VisualTree = grid;
            TemplateProperty.OverrideMetadata(typeof(ResizablePanel), new FrameworkPropertyMetadata(template));
        }

        private static void AddThumb(FrameworkElementFactory grid, ResizeDirections direction,
                                     HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            FrameworkElementFactory thumbLook = new FrameworkElementFactory(typeof(Rectangle));
            thumbLook.SetValue(Shape.FillProperty, Brushes.Transparent);
            ControlTemplate thumbTemplate = new ControlTemplate(typeof(Resizer)) { VisualTree = thumbLook };

            FrameworkElementFactory thumb = new FrameworkElementFactory(typeof(Resizer));
            thumb.SetValue(Resizer.ThumbDirectionProperty, direction);
            thumb.SetValue(Control.TemplateProperty, thumbTemplate);
            thumb.SetValue(FrameworkElement.HorizontalAlignmentProperty, horizontal);
            thumb.SetValue(FrameworkElement.VerticalAlignmentProperty, vertical);
            if (horizontal != HorizontalAlignment.Stretch) thumb.SetValue(FrameworkElement.WidthProperty, THUMB_SIZE);
            if (vertical != VerticalAlignment.Stretch) thumb.SetValue(FrameworkElement.HeightProperty, THUMB_SIZE);
            thumb.SetBinding(FrameworkElement.DataContextProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
            grid.AppendChild(thumb);
        }
    }
}
