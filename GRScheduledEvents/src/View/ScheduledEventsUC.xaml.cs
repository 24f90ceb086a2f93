namespace GRScheduledEvents.View
{
    /// <summary>
    /// Interaction logic for ScheduledEventsUC.xaml
    /// </summary>
    public partial class ScheduledEventsUC
    {
        /// <summary>
        /// Code-behind only loads the XAML; the grid's columns bind to the EventName,
        /// EventDescription, EventType, StartTime and EndTime of each row item.
        /// </summary>
        public ScheduledEventsUC()
        {
            this.InitializeComponent();
        }
    }
}
