/*
 * Code-behind for an advanced settings user control; its constructor only loads the visual tree
 * declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using ViewModelSupport;
using Model;
namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for CT2BeamFormerAdvSettingdUC.xaml
	/// </summary>
	public partial class CT2BeamFormerAdvSettingdUC : UserControl
	{
		public CT2BeamFormerAdvSettingdUC()
		{
			this.InitializeComponent();
		}

	}
}
