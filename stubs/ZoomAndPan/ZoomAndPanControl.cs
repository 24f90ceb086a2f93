// Stand-in for the ZoomAndPan library's ZoomAndPanControl, which no package registry serves.
// It holds only the members this suite's views call: it shows its content scaled by
// ContentScale and shifted so that (ContentOffsetX, ContentOffsetY) of the content sits at the
// top left of the viewport.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZoomAndPan
{
    /// <summary>
    /// A content control that zooms and pans its content.
    /// </summary>
    public class ZoomAndPanControl : ContentControl
    {
        public static readonly DependencyProperty ContentScaleProperty = DependencyProperty.Register(
            "ContentScale", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(1.0, OnContentScaleChanged, CoerceContentScale));

        public static readonly DependencyProperty ContentOffsetXProperty = DependencyProperty.Register(
            "ContentOffsetX", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(0.0, OnContentOffsetXChanged));

        public static readonly DependencyProperty ContentOffsetYProperty = DependencyProperty.Register(
            "ContentOffsetY", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(0.0, OnContentOffsetYChanged));

        /// <summary>
        /// The smallest scale the content is shown at.
        /// </summary>
        private const double MinimumScale = 0.1;

        private readonly ScaleTransform _scale = new ScaleTransform(1.0, 1.0);
        private readonly TranslateTransform _translate = new TranslateTransform();

        public event EventHandler ContentScaleChanged;
        public event EventHandler ContentOffsetXChanged;
        public event EventHandler ContentOffsetYChanged;

        public ZoomAndPanControl()
        {
            ClipToBounds = true;
        }

        /// <summary>
        /// The content's scale (1 is its natural size).
        /// </summary>
        public double ContentScale
        {
            get { return (double)GetValue(ContentScaleProperty); }
            set { SetValue(ContentScaleProperty, value); }
        }

        /// <summary>
        /// The content's X coordinate shown at the viewport's left edge.
        /// </summary>
        public double ContentOffsetX
        {
            get { return (double)GetValue(ContentOffsetXProperty); }
            set { SetValue(ContentOffsetXProperty, value); }
        }

        /// <summary>
        /// The content's Y coordinate shown at the viewport's top edge.
        /// </summary>
        public double ContentOffsetY
        {
            get { return (double)GetValue(ContentOffsetYProperty); }
            set { SetValue(ContentOffsetYProperty, value); }
        }

        /// <summary>
        /// The viewport's width in content coordinates.
        /// </summary>
        public double ContentViewportWidth
        {
            get { return ActualWidth / ContentScale; }
        }

        /// <summary>
        /// The viewport's height in content coordinates.
        /// </summary>
        public double ContentViewportHeight
        {
            get { return ActualHeight / ContentScale; }
        }

        /// <summary>
        /// The width of the scaled content.
        /// </summary>
        public double ExtentWidth
        {
            get { return ContentSize.Width * ContentScale; }
        }

        /// <summary>
        /// The height of the scaled content.
        /// </summary>
        public double ExtentHeight
        {
            get { return ContentSize.Height * ContentScale; }
        }

        private Size ContentSize
        {
            get
            {
                UIElement child = VisualChildrenCount > 0 ? GetVisualChild(0) as UIElement : null;
                return child != null ? child.DesiredSize : new Size(0, 0);
            }
        }

        /// <summary>
        /// Sets the scale and keeps the content point contentZoomFocus where it is in the viewport.
        /// </summary>
        public void ZoomAboutPoint(double newContentScale, Point contentZoomFocus)
        {
            double viewportX = (contentZoomFocus.X - ContentOffsetX) * ContentScale;
            double viewportY = (contentZoomFocus.Y - ContentOffsetY) * ContentScale;
            ContentScale = newContentScale;
            ContentOffsetX = contentZoomFocus.X - viewportX / ContentScale;
            ContentOffsetY = contentZoomFocus.Y - viewportY / ContentScale;
        }

        /// <summary>
        /// Sets the scale about the viewport's centre.
        /// </summary>
        public void ZoomTo(double newContentScale)
        {
            ZoomAboutPoint(newContentScale, new Point(ContentOffsetX + ContentViewportWidth / 2,
                                                      ContentOffsetY + ContentViewportHeight / 2));
        }

        /// <summary>
        /// Scales and pans so that the content rectangle fills the viewport, centred.
        /// </summary>
        public void ZoomTo(Rect contentRect)
        {
            if (contentRect.Width <= 0 || contentRect.Height <= 0)
            {
                return;
            }
            ContentScale = Math.Min(ActualWidth / contentRect.Width, ActualHeight / contentRect.Height);
            ContentOffsetX = contentRect.X + (contentRect.Width - ContentViewportWidth) / 2;
            ContentOffsetY = contentRect.Y + (contentRect.Height - ContentViewportHeight) / 2;
        }

        /// <summary>
        /// Scales and pans so that the whole content fills the viewport.
        /// </summary>
        public void ScaleToFit()
        {
            ZoomTo(new Rect(ContentSize));
        }

        protected override Size MeasureOverride(Size constraint)
        {
            UIElement child = VisualChildrenCount > 0 ? GetVisualChild(0) as UIElement : null;
            if (child == null)
            {
                return new Size(0, 0);
            }
            child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size(Math.Min(constraint.Width, child.DesiredSize.Width * ContentScale),
                            Math.Min(constraint.Height, child.DesiredSize.Height * ContentScale));
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            UIElement child = VisualChildrenCount > 0 ? GetVisualChild(0) as UIElement : null;
            if (child != null)
            {
                child.Arrange(new Rect(child.DesiredSize));
                TransformGroup transform = child.RenderTransform as TransformGroup;
                if (transform == null || !transform.Children.Contains(_scale))
                {
                    transform = new TransformGroup();
                    transform.Children.Add(_translate);
                    transform.Children.Add(_scale);
                    child.RenderTransform = transform;
                }
            }
            return arrangeBounds;
        }

        private static object CoerceContentScale(DependencyObject d, object value)
        {
            return Math.Max((double)value, MinimumScale);
        }

        private static void OnContentScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomAndPanControl control = (ZoomAndPanControl)d;
            control._scale.ScaleX = (double)e.NewValue;
            control._scale.ScaleY = (double)e.NewValue;
            control.ContentScaleChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void OnContentOffsetXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomAndPanControl control = (ZoomAndPanControl)d;
            control._translate.X = -(double)e.NewValue;
            control.ContentOffsetXChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void OnContentOffsetYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomAndPanControl control = (ZoomAndPanControl)d;
            control._translate.Y = -(double)e.NewValue;
            control.ContentOffsetYChanged?.Invoke(control, EventArgs.Empty);
        }
    }
}
