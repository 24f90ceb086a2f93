/*
 * Attached boolean property that makes an element auto-scroll its ScrollViewer while the left
 * button is held and a mouse handling mode is active. Setting it true hooks PreviewMouseMove and
 * setting it false unhooks it. Each move event near an edge of the element scrolls the viewer one
 * fixed step toward that edge.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.Helpers;
using System;
using BelveZa.Manager;

namespace BelveZa.Container
{
public static class ScrollOnMovingObjectBehavior
{
    public static readonly DependencyProperty IsScrollOnMovingObjectProperty = DependencyProperty.RegisterAttached("IsScrollOnMovingObject", typeof(bool), typeof(ScrollOnMovingObjectBehavior), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnIsScrollOnMovingObjectdPropertyChanged)));
    public static bool GetIsScrollOnMovingObject(DependencyObject element)
    {
        return (bool)element.GetValue(IsScrollOnMovingObjectProperty);
    }

    public static void SetIsScrollOnMovingObject(DependencyObject element, bool value)
    {
        element.SetValue(IsScrollOnMovingObjectProperty, value);
    }

    private static void OnIsScrollOnMovingObjectdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var oFrame = d as FrameworkElement;
        if (oFrame == null)
        {
            return;
        }

        // Unhooking for the old value before hooking for the new one avoids stacking handlers when
        // the value is toggled.
        if ((bool)e.OldValue)
        {
            oFrame.PreviewMouseMove -= OnPreviewMouseMove;
        }

        if ((bool)e.NewValue)
        {
            oFrame.PreviewMouseMove += OnPreviewMouseMove;
        }
    }

    static DateTime _lastPreviewDragOverEvent = DateTime.MinValue;
    private static void OnPreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Released)
        {
            return;
        }

        var ele = sender as FrameworkElement;

        if (ele == null)
        {
            return;
        }

        ScrollViewer scrollViewer = null;
        if (ele is ScrollViewer)
        {
            scrollViewer = ele as ScrollViewer;
        }
        else
        {
            // The element itself may be the viewer; otherwise the nearest ScrollViewer ancestor is
            // used, and with neither nothing scrolls.
            scrollViewer = VisualTreeHelpers.FindAncestor<ScrollViewer>(ele);
        }

        // Also skipped when the mouse handling mode is None, so moves outside a drag operation
        // never scroll the viewer.
        if (scrollViewer == null || MouseHandling.Instance.CurrentMouseHandlingMode == Enumerations.MouseHandlingMode.None)
        {
            return;
        }

        // Edge zones are 60 px at top and bottom and 200 px at left and right, and each event
        // inside a zone scrolls 20 px. For an element 800 px wide, x = 650 is past 800 - 200 =
        // 600, so the view scrolls 20 px right.
        double margin = 200;
        double topMargin = 60;

        double y = MouseUtilities.GetMousePosition(ele).Y;
        double x = MouseUtilities.GetMousePosition(ele).X;
        double scrollSize = 20;
        // 上下移動
        if (y < topMargin)
        {
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - scrollSize);
        }
        else if (y > ele.ActualHeight - topMargin)
        {
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollSize);
        }
        //左右移動
        if (x < margin)
        {
            scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset - scrollSize);
        }
        else if (x > ele.ActualWidth - margin)
        {
            scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset + scrollSize);
        }
    }

}
}
