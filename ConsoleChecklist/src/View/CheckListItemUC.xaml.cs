namespace ConsoleChecklist.View
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for CheckListItemUC.xaml.
	/// </summary>
	public partial class CheckListItemUC : UserControl
	{
		/// <summary>
		/// Builds the item control from its XAML; all behaviour comes from the bound flyweight.
		/// </summary>
		public CheckListItemUC()
		{
			InitializeComponent();
		}
	}
}
