// Stand-in for the Avalon controls library's folder picker (Avalon.Windows.Dialogs), which no
// package registry serves. It holds only the members this suite calls and hands the picking on to
// the framework's WinForms FolderBrowserDialog.
namespace Avalon.Windows.Dialogs
{
    /// <summary>
    /// Where the dialog's tree starts: a folder path (RootPath).
    /// </summary>
    public enum RootType
    {
        Path,
    }

    /// <summary>
    /// A dialog that lets the user pick a folder.
    /// </summary>
    public class FolderBrowserDialog
    {
        public RootType RootType { get; set; }

        /// <summary>
        /// The folder the dialog starts in.
        /// </summary>
        public string RootPath { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The folder the user picked.
        /// </summary>
        public string SelectedPath { get; set; }

        /// <summary>
        /// Shows the dialog; true when the user picked a folder, false when cancelled.
        /// </summary>
        public bool? ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = SelectedPath ?? RootPath;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                SelectedPath = dialog.SelectedPath;
                return true;
            }
        }
    }
}
