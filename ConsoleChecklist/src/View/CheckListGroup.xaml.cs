namespace ConsoleChecklist.View
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for CheckListGroup.xaml.
	/// </summary>
	public partial class CheckListGroup : UserControl
	{
		/// <summary>
		/// Builds the group control from its XAML; the control holds no state of its own and binds
		/// to a group view model.
		/// </summary>
		public CheckListGroup()
		{
			this.InitializeComponent();	
		}
	}
}
