using System;
using System.Windows.Input;

namespace FlowView.InternalModel
{
    public class FVRoutedEventArgs : System.Windows.RoutedEventArgs
    {
        public FVRoutedEventArgs(EventArgs e)
        {
            OriginalEventArgs = e;
        }
        /// <summary>
        /// Copies the payload of an event being re-raised under another routed event. The root
        /// sender the earlier event names is kept; one that names none takes its original source.
        /// </summary>
        public FVRoutedEventArgs(System.Windows.RoutedEvent routedEvent, FVRoutedEventArgs routeEventArgs) : base(routedEvent)
        {
            FVSender = routeEventArgs.FVSender;
            FVRootSender = routeEventArgs.FVRootSender ?? routeEventArgs.OriginalSource;
            EventType = routeEventArgs.EventType;
            OriginalEventArgs = routeEventArgs.OriginalEventArgs;
            Args = routeEventArgs.Args;
        }
        public Object FVSender { get; set; }
        public Object FVRootSender { get; set; }
        public Object EventType { get; set; }
        public Object[] Args { get; set; }
        public EventArgs OriginalEventArgs { get; set; }
        public void StopEventFlow(bool stop)
        {

            // Only a wrapped routed event can be marked handled; other event args are left alone.
            if (OriginalEventArgs is System.Windows.RoutedEventArgs routedEventArgs)
            {
                routedEventArgs.Handled = stop;
            }
        }
        public int ClickCount()
        {
            if (OriginalEventArgs is MouseButtonEventArgs mouseEventArgs)
            {
                return mouseEventArgs.ClickCount;
            }
            // Events that did not come from a mouse button report 0 clicks.
            return 0;
        }
    }
}
