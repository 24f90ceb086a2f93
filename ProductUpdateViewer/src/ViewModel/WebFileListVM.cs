/*
 * Loads a product's downloadable files from the update web site and exposes them to a WPF window
 * as tabs grouped by product family. The constructor starts the load on a thread-pool thread, and
 * NotifyAll raises the change notifications on the UI dispatcher once the list and tabs are built.
 * Commands let the user download the ticked files, load a beta file list that replaces the current
 * one, or open a file's information link. _webFiles is shared by the loader, the visibility
 * properties, the download handler and CalculateDownloadFileEnabled.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Extensions;
using Common.Helpers;
using Common.Properties;
using ProductUpdate;
using ProductUpdate.LocalModel;
using ProductUpdateViewer.LocalModel;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using RelayCommand = Common.RelayCommand;

namespace ProductUpdateViewer.ViewModel
{
    public class WebFileListVM : ViewModelSupport.ViewModelBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Holds a deferred LINQ query over the site's list, so its filters, including the expiry
        /// comparison against the clock, run again each time it is enumerated.
        /// </summary>
        private IEnumerable<File> _webFiles = new List<File>();
        /// <summary>
        /// Rebuilt from scratch by SetupListView each time _webFiles changes, with one tab per
        /// distinct product family.
        /// </summary>
        private List<FileTabs> _fileTabInfo = new List<FileTabs>();
        private bool _downloadEnabled;
        private RelayCommand _downloadFiles;
        private RelayCommand _showBetaFiles;
        private string _StatusLabel = string.Empty;
        private RelayCommand _additionalInformation;
        #endregion

        #region Delegates
        public delegate void FileDownloadDelegate(object payload);
        #endregion

        #region Events
        /// <summary>
        /// Raised with a null payload at the end of every download attempt, including a cancelled
        /// dialog, but not when the user declines to overwrite existing files.
        /// </summary>
        public event FileDownloadDelegate WebFileDownload = null;
        #endregion

        #region Constructors
        /// <summary>
        /// fileDownloadType is a file type to match without regard to case, or blank for every
        /// type; productFamily is a flag set that decides which Converge families stay in the list.
        /// </summary>
        public WebFileListVM(string fileDownloadType, EActiveProduct productFamily)
        {
            FileTypes = fileDownloadType;
            ProductFamily = productFamily;

            // Fetch entire list on a separate thread because it will cause the Update Window to lock
            ThreadPool.QueueUserWorkItem(new WaitCallback(LoadWebFiles), 5);
        }
        #endregion

        #region Properties
        private string FileTypes { get; set; }
        private EActiveProduct ProductFamily { get; set; }
        public IEnumerable<File> WebFiles
        {
            // Reading the list also raises change notifications for both visibility properties, so
            // bindings re-check which screen to show.
            get 
            {
                // If _webFiles is null, then there are no files to show. Show the instruction screen.
                RaisePropertyChanged("ShowInstructions");
                RaisePropertyChanged("ShowWebFiles");
                return _webFiles; 
            }
            set
            {
                _webFiles = value;
                RaisePropertyChanged("DownloadEnabled");
            }
        }

        public List<FileTabs> FileTabInfo
        {
            get { return _fileTabInfo; }
            set 
            { 
                _fileTabInfo = value;
                RaisePropertyChanged("FileTabInfo");
            }
        }

        // The instructions screen will be shown only when no files are found
        public Visibility ShowInstructions
        {
            get
            {
                // A null or empty list makes this Visible and ShowWebFiles Collapsed; the two
                // properties are always opposite.
                bool show = (_webFiles == null) || (_webFiles.Count() == 0);
                if (show == true)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        // The web file screen will be shown only when there are files to show
        public Visibility ShowWebFiles
        {
            get
            {
                bool show = (_webFiles == null) || (_webFiles.Count() == 0);
                if (show == true)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        public bool DownloadEnabled
        {
            get { return _downloadEnabled; }
            set
            {
                _downloadEnabled = value;
                RaisePropertyChanged("DownloadEnabled");
            }
        }

        public int TabSelectIndex { get; set; }

        public string StatusLabel
        {
            get { return _StatusLabel; }
            set
            {
                _StatusLabel = value;
                RaisePropertyChanged("StatusLabel");
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// This is in a separate thread
        /// Retrieves the entire list from the web site, and then does the filtering locally
        /// </summary>
        /// <param name="obj"></param>
        private void LoadWebFiles(Object obj)
        {
            // Runs on a thread-pool thread; any exception from the fetch or the filters leaves
            // empty lists, so the instructions screen is shown instead of an error.
            try
            {
            string url = ExtConstants.WEBSITEURL;
            string login = ExtConstants.WEBSITELOGIN;
            if (String.IsNullOrWhiteSpace(FileTypes) == false)
            {
                // Only files whose expiry is still in the future are kept, e.g. one expiring an
                // hour ago is dropped even though it expires today.
                _webFiles = Access.GetFileList(url, login, 
                    ExtConstants.WEBSITEPASSWORD, 
                    string.Empty, 
                    ExtConstants.WEBSITEPRODUCTFAMILY, 
                    ExtConstants.WEBSITEDOWNLOADFILE).Where(r => r.FileType.Equals(FileTypes, StringComparison.InvariantCultureIgnoreCase) && r.ExpirationDateAsDateTime >= DateTime.Now);
            }
            else
            {
                _webFiles = Access.GetFileList(url, login,
                    ExtConstants.WEBSITEPASSWORD,
                    string.Empty,
                    ExtConstants.WEBSITEPRODUCTFAMILY,
                    ExtConstants.WEBSITEDOWNLOADFILE).Where(r => r.ExpirationDateAsDateTime >= DateTime.Now);
            }

            // A family is removed unless its flag bit is set in ProductFamily: with only
            // ConvergePro2 set, files whose family reads "Converge Huddle" in any case are dropped
            // while "Converge Pro 2" files stay.
            if ((ProductFamily & EActiveProduct.ConvergeHuddle) != EActiveProduct.ConvergeHuddle)
            {
                _webFiles = _webFiles.Where(r => r.ProductFamily.ToLowerInvariant() != "converge huddle");
            }

            if ((ProductFamily & EActiveProduct.ConvergePro2) != EActiveProduct.ConvergePro2)
            {
                _webFiles = _webFiles.Where(r => r.ProductFamily.ToLowerInvariant() != "converge pro 2");
            }
            SetupListView();
            }
            catch (Exception)
            {
                // The list could not be retrieved, so show the instruction screen
                _webFiles = new List<File>();
                // Assigns the field directly because FileTabInfo's setter would raise its
                // notification from this worker thread; NotifyAll raises it on the dispatcher
                // below.
                _fileTabInfo = new List<FileTabs>();
            }
            TabSelectIndex = 0;

            NotifyAll();
        }

        /// <summary>
        /// Update the UI
        /// </summary>
        private void NotifyAll()
        {
            // Invoke marshals the notifications onto the UI thread and blocks until they run;
            // called from the UI thread, as from ShowBetaFilesEvent, it runs them at once.
            Application.Current.Dispatcher.Invoke(() =>
            {
                RaisePropertyChanged("FileTabInfo");
                RaisePropertyChanged("WebFiles");
                RaisePropertyChanged("ShowInstructions");
                RaisePropertyChanged("ShowWebFiles");
            });
        }

        private void SetupListView()
        {
            _fileTabInfo = new List<FileTabs>();
            // Every tab's Details ends with these blank File entries after the family's real
            // files; Union also drops duplicate real entries.
            List<File> otherList = new List<File> { new File(), new File() };
            // Families come out in alphabetical order, and each tab's files are sorted by
            // DisplayOrder and then by newest release date first.
            foreach (string family in _webFiles.OrderBy(r => r.ProductFamily).Select(r => r.ProductFamily).Distinct())
            {
                FileTabs tabEntry = new FileTabs
                {
                    FamilyName = family,
                    Details = _webFiles.Where(r => r.ProductFamily == family).OrderBy(r => r.DisplayOrder).ThenByDescending(r => r.ReleaseDateAsDateTime).Union(otherList)
                };
                _fileTabInfo.Add(tabEntry);
            }
        }
        #endregion

        #region ICommands
        public ICommand DownloadFiles
        {
            get
            {
                if (_downloadFiles == null)
                {
                    _downloadFiles = new RelayCommand(param => DownloadFilesHandler(),
                        //Predicate to determine when the command is able to fire.
                        param => true);
                }
                return _downloadFiles;
            }
        }
        private void DownloadFilesHandler()
        {
            StatusLabel = string.Empty;
            StringBuilder fileExists = new StringBuilder();
            // Files ticked more than once under the same FileName are downloaded once, and the
            // first one kept is the first in list order.
            IEnumerable<File> iFileList = WebFiles.Where(r => r.DownloadFile).DistinctBy(x => x.FileName);
            // A snapshot taken before the dialog runs; the console lookup below searches this copy
            // rather than the query.
            List<File> downloadFileList = iFileList.ToList();
            foreach (File fl in iFileList)
            {
                // The local folder is worked out from the file's type and family, and the
                // existence check below looks for the file name inside it.
                fl.LocalDirectoryName = AdminUtils.GetLocalDirectoryName(fl.FileType, fl.ProductFamily);
                if (System.IO.File.Exists(System.IO.Path.Combine(fl.LocalDirectoryName, fl.FileName)))
                {
                    if (fileExists.Length > 0)
                        fileExists.Append(", ");
                    fileExists.Append(fl.FileName);
                }
            }
            if (fileExists.Length > 0)
            {
                // The names of all existing files are joined with ", " into one prompt; answering
                // No leaves the ticked files as they are and skips the completion steps.
                if (C1MessageBox.Show(UIServices.GetWindow(typeof(View.GetAnyFileDLG)), string.Format(Properties.Resources.FileExistError, fileExists.ToString()), Properties.Resources.ErrorCaption, MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
            }

            if (new View.DownloadFilesDLG(iFileList, string.Empty, true) { Owner = UIServices.GetWindow(typeof(View.GetAnyFileDLG)) }.ShowDialog() == true)
            {
                // The first downloaded file whose name contains "console", in any case, is offered
                // for installation from the default software folder.
                File singleS = downloadFileList.FirstOrDefault(x => x.FileName.ToLower().Contains("console"));
                if (singleS != null && !string.IsNullOrEmpty(singleS.FileName))
                {
                    if (C1MessageBox.Show(UIServices.GetWindow(typeof(View.GetAnyFileDLG)), string.Format(Common.Properties.Resources.WouldYouLikeToInstallNowQuestionMark, singleS.FileName), Common.Properties.Resources.InfoInfo, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        Process.Start(System.IO.Path.Combine(AdminUtils.GetDefaultSoftwarePath(), singleS.FileName));
                }
            }

            // Clearing every tick runs whether or not the download dialog returned true, so the
            // user starts from an empty selection.
            foreach (File fl in _webFiles)
            {
                fl.DownloadFile = false;
            }
            RaisePropertyChanged("WebFiles");
            WebFileDownload?.Invoke(null);
            StatusLabel = Properties.Resources.Complete;
        }

        public ICommand ShowBetaFiles
        {
            get
            {
                if (_showBetaFiles == null)
                {
                    _showBetaFiles = new RelayCommand(param => ShowBetaFilesHandler(),
                        //Predicate to determine when the command is able to fire.
                        param => true);
                }
                return _showBetaFiles;
            }
        }
        private void ShowBetaFilesHandler()
        {
            View.ShowBetaFilesDLG betaFilesDlg = new View.ShowBetaFilesDLG((int)EActiveProduct.All) { Owner = Application.Current.MainWindow, Title = Properties.Resources.CheckForUpdates };
            betaFilesDlg.ShowBetaFilesDlgReq += ShowBetaFilesEvent;
            betaFilesDlg.ShowDialog();
        }

        private void ShowBetaFilesEvent(string betaFileName)
        {
            // Sanity check, the web file must end in .xml
            if (betaFileName.EndsWith(".xml") == false)
            {
                // Turns a bare name such as "beta1" into "beta1.xml"; a name that already ends in
                // lower-case ".xml" is left as it is.
                betaFileName += ".xml";
            }
            // Fetch the file off the web site
            string url = ExtConstants.WEBSITEURL;
            if (String.IsNullOrWhiteSpace(FileTypes) == false)
            {
                // Replaces the current list with the beta file's entries, kept while their expiry
                // is today or later, since DateTime.Today is midnight, and sorted by DisplayOrder
                // and then newest release.
                _webFiles = Access.GetFileList(url, ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD, string.Empty, ExtConstants.WEBSITEPRODUCTFAMILY,
                    betaFileName).Where(r => r.FileType.Equals(FileTypes, StringComparison.InvariantCultureIgnoreCase) &&
                    r.ExpirationDateAsDateTime >= DateTime.Today).OrderBy(r => r.DisplayOrder).ThenByDescending(r => r.ReleaseDateAsDateTime);
            }
            else
            {
                _webFiles = Access.GetFileList(url, ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD, string.Empty, ExtConstants.WEBSITEPRODUCTFAMILY,
                    betaFileName).Where(r => r.ExpirationDateAsDateTime >= DateTime.Today).OrderBy(r => r.DisplayOrder).ThenByDescending(r => r.ReleaseDateAsDateTime);
            }
            // Runs on the caller's thread and rebuilds the tabs from the beta list before
            // notifying the bindings.
            SetupListView();
            NotifyAll();
        }

        public ICommand AdditionalInformation
        {
            get
            {
                if (_additionalInformation == null)
                {
                    _additionalInformation = new RelayCommand(param => AdditionalInformationHandler(param),
                        //Predicate to determine when the command is able to fire.
                        param => true);
                }
                return _additionalInformation;
            }
        }
        private void AdditionalInformationHandler(object param)
        {
            File file = param as File;
            // Does nothing unless the parameter is a File with a non-blank link; surrounding
            // spaces are trimmed before the link is opened with the shell.
            if (file != null && !String.IsNullOrWhiteSpace(file.AdditionalInfoUrl))
            {
                Process.Start(file.AdditionalInfoUrl.Trim());
            }
        }
        #endregion

        #region Other Functions
        public void CalculateDownloadFileEnabled()
        {
            // True when at least one file in the current list is ticked for download; setting the
            // property raises its own change notification.
            DownloadEnabled = _webFiles.Where(r => r.DownloadFile).Count() > 0;
        }

        #endregion
    }
}
