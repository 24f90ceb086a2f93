using System.Windows;
using System.Windows.Controls;

using TNMatrix.ViewModel;

namespace TNMatrix.View
{
	/// <summary>
	/// Interaction logic for LegendSmallUC.xaml
	/// </summary>
	public partial class LegendSmallUC : UserControl
	{
		/// <summary>
		/// Content comes from LegendSmallUC.xaml; the grid starts empty and holds no columns.
		/// </summary>
		public LegendSmallUC()
		{
			// Must run first, so the RegularCrosspointsLegend field is non-null afterwards.
			this.InitializeComponent();
		}
		
	}
}
