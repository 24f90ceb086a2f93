/*
 * Defines two attached boolean properties, IsBeingDragged and IsUnderDragCursor, which the drag
 * manager sets on item controls so that styles and triggers can react to drag state; typed get and
 * set helpers accept only UserControl.
 */
using System.Windows;
using System.Windows.Controls;
namespace BelveZa.Container
{
    public static class ControlItemDragState
    {
        #region IsBeingDragged

        /// <summary>
        /// The default of false means a control never touched by a drag reads false.
        /// </summary>
        public static readonly DependencyProperty IsBeingDraggedProperty =
            DependencyProperty.RegisterAttached(
            "IsBeingDragged",
            typeof(bool),
            typeof(ControlItemDragState),
            new UIPropertyMetadata(false));

        public static bool GetIsBeingDragged(UserControl item)
        {
            return (bool)item.GetValue(ControlItemDragState.IsBeingDraggedProperty);
        }

        public static void SetIsBeingDragged(UserControl item, bool value)
        {
            item.SetValue(ControlItemDragState.IsBeingDraggedProperty, value);
        }

        #endregion

        #region IsUnderDragCursor

        /// <summary>
        /// Set on the pressed control when a drag item comes under the cursor, and cleared when
        /// none is.
        /// </summary>
        public static readonly DependencyProperty IsUnderDragCursorProperty =
            DependencyProperty.RegisterAttached(
            "IsUnderDragCursor",
            typeof(bool),
            typeof(ControlItemDragState),
            new UIPropertyMetadata(false));

        public static bool GetIsUnderDragCursor(UserControl item)
        {
            return (bool)item.GetValue(ControlItemDragState.IsUnderDragCursorProperty);
        }

        public static void SetIsUnderDragCursor(UserControl item, bool value)
        {
            item.SetValue(ControlItemDragState.IsUnderDragCursorProperty, value);
        }

        #endregion
    }
}
