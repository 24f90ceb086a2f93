using System.Windows;

namespace Common.AttachedProperties
{
    /// <summary>
    /// Attached to a matrix label to tell a click that starts a name edit from a double click:
    /// Time over 1 lets the label's next single click start the wait, and once the wait runs out
    /// the method named by DetectMethod is called on the label's MethodTarget.
    /// </summary>
    public static class MouseDownWait
    {
        public static readonly DependencyProperty TimeProperty =
            DependencyProperty.RegisterAttached("Time", typeof(int), typeof(MouseDownWait), new PropertyMetadata(1));

        public static readonly DependencyProperty DetectMethodProperty =
            DependencyProperty.RegisterAttached("DetectMethod", typeof(string), typeof(MouseDownWait), new PropertyMetadata(null));

        public static readonly DependencyProperty MethodTargetProperty =
            DependencyProperty.RegisterAttached("MethodTarget", typeof(object), typeof(MouseDownWait), new PropertyMetadata(null));

        public static object GetMethodTarget(DependencyObject element)
        {
            return element.GetValue(MethodTargetProperty);
        }
    }
}
