using System.Windows.Controls;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for StringCmdUC.xaml
	/// </summary>
	public partial class StringCmdUC : UserControl
	{
		/// <summary>
		/// Only loads the XAML, which holds the part_Content host.
		/// </summary>
		public StringCmdUC()
		{
			this.InitializeComponent();
		}
	}
}
