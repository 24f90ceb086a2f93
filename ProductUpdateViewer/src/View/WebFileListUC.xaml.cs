/*
 * Code-behind for a file list control: when a file's checkbox is toggled, the same download choice
 * is copied to every other listed file with that file name, and the view model then recomputes
 * whether downloading is enabled.
 */
using ProductUpdate.LocalModel;
using ProductUpdateViewer.ViewModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ProductUpdateViewer.View
{
    /// <summary>
    /// Interaction logic for WebFileListUC.xaml
    /// </summary>
    public partial class WebFileListUC : UserControl
    {
        public WebFileListUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles a download checkbox change. It does nothing unless the control's DataContext is
        /// a WebFileListVM.
        /// </summary>
        private void DownloadFileChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is WebFileListVM vm)
            {
                // Files with an empty or null name are never synced. If the sender is not a
                // checkbox bound to a File, only the recalculation below runs.
                if (sender is CheckBox cb && cb.DataContext is File file)
                {
                    // take care of all files with the SAME filename
                    vm.WebFiles
                        .Where(x => x != file)
                        .Where(x => !string.IsNullOrEmpty(x.FileName))
                        .Where(x=>x.FileName==file.FileName)
                        .AsParallel()
                        .ForAll(f => f.DownloadFile = file.DownloadFile);

                }
                // update download
                vm.CalculateDownloadFileEnabled();
            }
        }
    }
}
