using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for the mic channel
	/// </summary>
	public partial class CT2BeamFormingMicrophone : UserControl
	{
		/// <summary>
		/// Builds the input strip of meters, gain and status buttons from markup.
		/// </summary>
		public CT2BeamFormingMicrophone()
		{
			this.InitializeComponent();
		}
	}
}
