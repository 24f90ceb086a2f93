/*
 * Builds the dialog's visual tree from its XAML and nothing more.
 */
namespace GRScheduledEvents.View
{
    public partial class AddEditScheduledEventDlg
    {
        public AddEditScheduledEventDlg()
        {
            this.InitializeComponent();
        }
    }
}
