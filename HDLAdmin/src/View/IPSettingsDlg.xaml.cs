using System.Windows;
using Common.ValidationRules;


namespace HDLAdmin.View
{
	public partial class IPSettingsDlg
	{
    // ReSharper disable once InconsistentNaming
		public IPSettingsDlg()
		{
			InitializeComponent();
		}

		// These are the event handlers for buttons.
		// Because the dialog is modal, we can set DialogResult, which
		// will cause the dialog to be closed and ShowDialog() to return 
		// a value based on the value to which DialogResult was set.
		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			// With DHCP chosen, the static address fields are not validated, so OK closes even if
			// they hold invalid text.
			if (UseDHCPRB.IsChecked.Value || DialogValidator.IsValid(this))
			{
				// Close the dialog with a Result of true
				DialogResult = true;
				Close(); 
			}
		}
	}
}
