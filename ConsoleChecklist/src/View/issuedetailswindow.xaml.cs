namespace ConsoleChecklist.View
{
	using System.Windows;

	/// <summary>
	/// Interaction logic for IssueDetailsWindow.xaml.
	/// </summary>
	public partial class IssueDetailsWindow : Window
	{
		/// <summary>
		/// Builds the issue window from its XAML; its list is filled by whoever opens it.
		/// </summary>
		public IssueDetailsWindow()
		{
			this.InitializeComponent();
		}
	}
}
