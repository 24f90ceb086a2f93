/*
 * Code-behind for a settings user control that loads its XAML-declared tree and gives keyboard
 * focus to a text box as soon as it loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using ViewModelSupport;
using Model;
using System.Windows.Interop;
namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for CT2BeamFormerSRZoneSettingsUC.xaml
	/// </summary>
	public partial class CT2BeamFormerSRZoneSettingsUC : UserControl
	{
		public CT2BeamFormerSRZoneSettingsUC()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The sender gets focus once it is loaded into the tree; senders that are not a TextBox
		/// are ignored.
		/// </summary>
		private void TextBox_Loaded(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null)
			{
				tb.Focus();
			}
		}

	}
}
