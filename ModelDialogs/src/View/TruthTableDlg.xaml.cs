using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ModelDialogs.Interfaces;
using ModelDialogs.ViewModel;

namespace ModelDialogs.View
{
    /// <summary>
    /// The camera truth matrix over TruthMatrixVM: one line for each controller label and cell;
    /// the cells chosen go to the view port's selection, which steps or pastes them by its mode.
    /// </summary>
    public partial class TruthTableDlg : Window
    {
        public TruthTableDlg()
        {
            InitializeComponent();
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (DataContext as TruthMatrixVM)?.Init();
        }

        private void CellList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is TruthMatrixVM matrixVM)
            {
                matrixVM.ViewPortVM.SelectedCells = CellList.SelectedItems.OfType<TruthConfigVM>().Cast<IContent>().ToList();
            }
        }
    }
}
