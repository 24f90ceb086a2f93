namespace FlowView.Manager.FVEffect
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Shows and hides the rubber band of an area selection: the border on the selection canvas
    /// spans the two points of the drag, and the canvas shows only while the drag lasts.
    /// </summary>
    internal class SelectionHelper
    {
        /// <summary>
        /// Spans the border between the drag's first point and the current one, in either
        /// direction, and shows the selection canvas.
        /// </summary>
        internal void InitDragRect(Canvas areaSelectionCanvas, Border dragRectBorder, Point originalPoint, Point currentPoint)
        {
            Canvas.SetLeft(dragRectBorder, Math.Min(originalPoint.X, currentPoint.X));
            Canvas.SetTop(dragRectBorder, Math.Min(originalPoint.Y, currentPoint.Y));
            dragRectBorder.Width = Math.Abs(currentPoint.X - originalPoint.X);
            dragRectBorder.Height = Math.Abs(currentPoint.Y - originalPoint.Y);

            areaSelectionCanvas.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the selection canvas and empties the border, so the next drag starts from nothing.
        /// </summary>
        internal void FadeOutDragSelectionArea(Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            areaSelectionCanvas.Visibility = Visibility.Collapsed;
            dragRectBorder.Width = 0;
            dragRectBorder.Height = 0;
        }
    }
}
