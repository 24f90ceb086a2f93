/*
 * Window that shows a caller-supplied error text under a caller-supplied title, and closes itself
 * from a click handler.
 */
using FlowView.Resources;
using System.Windows;

namespace FlowView.AllocationMeters.View
{
	/// <summary>
	/// Interaction logic for AllocationMeterErrorDLG.xaml
	/// </summary>
	public partial class AllocationMeterErrorDLG : Window
	{
		public AllocationMeterErrorDLG(string error, string title)
		{
			InitializeComponent();
			Error.Text = error;
			this.Title = title;
		}

		private void Close(object sender, RoutedEventArgs e)
		{
			// This resolves to the parameterless Window.Close, not back to this handler.
			this.Close();
		}
	}
}
