using System.Windows;
using System.Windows.Controls;
using GRConfigurationView.ViewModel;
using Common;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for CmdEditor.xaml
	/// </summary>
	public partial class CmdEditor : UserControl
	{
		/// <summary>
		/// Only loads the XAML, which holds the partTokenList ItemsControl.
		/// </summary>
		public CmdEditor()
		{
			this.InitializeComponent();
		}
	}

	/// <summary>
	/// Interaction logic for CmdEditorDlg.xaml
	/// </summary>
	public partial class CmdEditorDlg : Window
	{
		/// <summary>
		/// Dialog that hosts a CmdEditor with OK and Cancel buttons.
		/// </summary>
		public CmdEditorDlg()
		{
			this.InitializeComponent();
		}
	}
}
