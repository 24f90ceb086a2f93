using System.Windows;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for AddEditPropertyActionDlg.xaml
	/// </summary>
	public partial class AddEditPropertyActionDlg : Window
	{
		/// <summary>
		/// This window only loads its XAML, which holds an empty grid.
		/// </summary>
		public AddEditPropertyActionDlg()
		{
			this.InitializeComponent();
		}
	}
}
