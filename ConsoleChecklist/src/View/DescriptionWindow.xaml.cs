namespace ConsoleChecklist.View
{
	using System.Windows;

	/// <summary>
	/// Interaction logic for DescriptionWindow.xaml: a checklist item's description, its
	/// DescriptionVM the DataContext.
	/// </summary>
	public partial class DescriptionWindow : Window
	{
		public DescriptionWindow()
		{
			this.InitializeComponent();
		}
	}
}
