using System;
using System.Windows;
using PCOutputRefMatrix.ViewModel;

namespace PCOutputRefMatrix.View
{
	/// <summary>
	/// The output-reference grid as a window over OutputRefMatrixDlgVM, which FlowView's flow view opens.
	/// </summary>
	public partial class OutputRefMatrixDlg : Window
	{
		public OutputRefMatrixDlg()
		{
			InitializeComponent();
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			MatrixUC.Dispose();
			(DataContext as OutputRefMatrixDlgVM)?.OutRefMatrixVM.Dispose();
		}
	}
}
