/*
 * Keeps the checklist window's screen position across runs: the constructor places the window from
 * saved settings, and the closing handler stores its position back.
 */
namespace ConsoleChecklist.View
{
	using System.ComponentModel;
	using System.Windows;

	/// <summary>
	/// Interaction logic for CheckListWindow.xaml.
	/// </summary>
	public partial class CheckListWindow : Window
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CheckListWindow"/> class.
		/// </summary>
		public CheckListWindow()
		{
			this.InitializeComponent();
            // Top and left both zero count as no saved position, so a window closed exactly at the
            // top-left corner also reopens centered on its owner.
            if (Properties.Settings.Default.CheckListWindowTop == 0 && Properties.Settings.Default.CheckListWindowLeft == 0)
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                this.Top = Properties.Settings.Default.CheckListWindowTop;
                this.Left = Properties.Settings.Default.CheckListWindowLeft;
            }
		}

	    private void CheckWindow_Closing(object sender, CancelEventArgs e)
	    {
	        Properties.Settings.Default.CheckListWindowLeft = this.Left;
	        Properties.Settings.Default.CheckListWindowTop = this.Top;
	        // Save persists the values so the next constructor can read them.
	        Properties.Settings.Default.Save();
	    }
	}
}
