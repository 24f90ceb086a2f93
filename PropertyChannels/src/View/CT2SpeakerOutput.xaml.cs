/*
 * Code-behind for a speaker output user control; its constructor only loads the visual tree
 * declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using ViewModelSupport;
using Model;
using System.Net.Http.Headers;
namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for the Speaker
	/// </summary>
	public partial class CT2SpeakerOutput : UserControl
	{
		public CT2SpeakerOutput()
		{
			this.InitializeComponent();
		}
		
	}
}
