#region

using System.Windows.Controls;

#endregion

namespace ConsolePreferences.View;

/// <summary>
///     Interaction logic for PreferencesUC.xaml
/// </summary>
public partial class PreferencesUC : UserControl
{
	/// <summary>
	/// InitializeComponent loads the XAML, creating tabControl; call it before using tabControl.
	/// </summary>
	public PreferencesUC() => this.InitializeComponent();
}
