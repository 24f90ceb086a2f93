/*
 * Shows a window that downloads a set of files into a folder on a background task and lets the
 * user cancel and remove partial downloads. Once the grid loads, DoDownload resets each file's
 * progress, subscribes FileDownloadComplete and hands the files to Access.CopyFiles. Each
 * completion handler unsubscribes itself, switches the button caption to OK once no file still has
 * DownloadFile set, and closes the window when _CloseOnComplete is set and every file's downloaded
 * count equals its size. Cancelling through the button or by closing asks for confirmation, then
 * runs FileCleanup on a worker task while pumping the dispatcher so the window keeps repainting.
 */
using Common.Extensions;
using Common.Helpers;
using ProductUpdate;
using ProductUpdate.LocalModel;
using ProductUpdateViewer.Properties;
using RmrProtocol_V10;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace ProductUpdateViewer.View
{
    /// <summary>
    /// Interaction logic for DownloadFilesDLG.xaml
    /// </summary>
    public partial class DownloadFilesDLG : Window
    {
        /// <summary>
        /// Holds each file name once: the constructor sorts by name and keeps the first entry of
        /// any duplicates, so two entries named a.zip become one.
        /// </summary>
        public ConcurrentBag<File> DownLoadFiles { get; set; }
        /// <summary>
        /// While true, DownloadFilesDLG_Closing cancels every close request; FileDownloadComplete
        /// clears it just before closing the window itself.
        /// </summary>
        public bool _CloseOnComplete = false;
        public string DefaultPath { get; set; }

        public DownloadFilesDLG(IEnumerable<File> files, string path, bool closeOnComplete)
        {
            InitializeComponent();
            this.DataContext = this;
            DownLoadFiles = new ConcurrentBag<File>(files.OrderBy(r => r.FileName).DistinctBy(x => x.FileName));
            DefaultPath = path;

            if (closeOnComplete)
                OkButton.Visibility = Visibility.Collapsed;

            this.Closing += new CancelEventHandler(DownloadFilesDLG_Closing);
        }

        /// <summary>
        /// Runs the download off the UI thread; DoDownload sends label changes back through the
        /// dispatcher.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            Task.Run(() =>
            {
                DoDownload();
            });
        }

        private void DoDownload()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                cancelLable.Visibility = Visibility.Visible;
                cancelLable.Text = Common.Properties.Resources.GettingFileInfoEllipsis;
            });

            // Handlers are attached before CopyFiles starts so no completion is missed; each is
            // removed again in FileDownloadComplete or FileCleanup.
            foreach (File f in DownLoadFiles)
            {
                f.TotalDownloaded = 0;
                f.DowloadErrorString = string.Empty;
                f.DownloadComplete += new File.DownloadCompleteDelegate(FileDownloadComplete);
            }

            try
            {
                // Blocks this worker thread until CopyFiles returns; the finally hides the status
                // label even if it throws.
                Access.CopyFiles(ExtConstants.WEBSITEURL, ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD, DownLoadFiles, DefaultPath);
            }
            finally
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    cancelLable.Visibility = Visibility.Collapsed;
                    cancelLable.Text = string.Empty;
                });
            }
        }

        /// <summary>
        /// Called for each file that finishes; when f is null, the unsubscribe is skipped but the
        /// status checks still run.
        /// </summary>
        private void FileDownloadComplete(File f)
        {
            if (f != null)
                f.DownloadComplete -= new File.DownloadCompleteDelegate(FileDownloadComplete);

            // Change OK button to OK from Cancel
            if (DownLoadFiles.Where(r => r.DownloadFile).Count() == 0)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.OkButton.Content = ProductUpdateViewer.Properties.Resources.OK;
                    if (UIServices.GetWindow(typeof(Common.Dialogs.C1MessageBox)) is Common.Dialogs.C1MessageBox mb && mb.Owner == this)
                    {
                        mb.DialogResult = false;
                        mb.Close();
                    }
                }));
            }

            // Compares downloaded bytes with file size, not the DownloadFile flag. Clearing
            // _CloseOnComplete first lets the Closing handler allow this close and keeps a later
            // completion from closing again.
            if (_CloseOnComplete && DownLoadFiles.Where(r => r.TotalDownloaded != r.FileSize).Count() == 0)
            {
                this._CloseOnComplete = false;
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// With nothing pending the window just closes. Otherwise the user confirms, FileCleanup
        /// runs on a worker task, and this handler sleeps 100 ms at a time while pumping background
        /// dispatcher work until cleanup finishes.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (DownLoadFiles.Where(r => r.DownloadFile).Any() == false)
            {
                this.Close();
            }
            else
            {
                if (Common.Dialogs.C1MessageBox.Show(this, ProductUpdateViewer.Properties.Resources.CancelDownloadMessage, ProductUpdateViewer.Properties.Resources.CaptionInformation, MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return;

                Task cleanup = Task.Run(() => FileCleanup());
                while (!cleanup.IsCompleted)
                {
                    Thread.Sleep(100);
                    Common.Helpers.UIServices.DoEvents(System.Windows.Threading.DispatcherPriority.Background);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Web downloads are cancelled and their local file deleted. FTP transfers lose their
        /// progress handler, are aborted and are then awaited until their DownloadFile flag clears;
        /// their local file is not deleted here.
        /// </summary>
        private void FileCleanup()
        {
            int nr;
            List<Task> tasks = new List<Task>();
            foreach (File f in DownLoadFiles.Where(r => r.DownloadFile))
            {
                // If the file is in the process of downloading, it needs to be stopped and deleted.
                // If the file download is complete it just needs to be deleted
                bool isDeleteFile = false;
                if (f.DownloadWebClient != null)
                {
                    f.DownloadWebClient.CancelAsync();
                    isDeleteFile = true;
                }

                if (f.DownloadFtpClient != null)
                {
                    f.DownloadFtpClient.TransferProgressChanged -= new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(f.Ftp_TransferProgressChanged);
                    f.DownloadFtpClient.Abort();

                    var ctSource = new CancellationTokenSource();
                    Task dwnld = Task.Run(async () => await WaitForDownloadCompletion(f), ctSource.Token);
                    tasks.Add(dwnld);
                }

                f.DownloadComplete -= FileDownloadComplete;

                nr = 0;
                // Retries the delete up to 10 times, 100 ms apart, while the file can't yet be
                // removed; setting nr to 10 ends the loop after success.
                while ((nr < 10) && isDeleteFile == true)
                {
                    try
                    {
                        if (System.IO.File.Exists(f.LocalFileName) == true)
                            System.IO.File.Delete(f.LocalFileName);
                        nr = 10;
                    }
                    catch
                    {
                        nr++;
                        Thread.Sleep(100);
                    }
                }
            }

            // Blocks the cleanup thread until every FTP wait ends; with no FTP files the list is
            // empty and this returns at once.
            Task.WhenAll(tasks).Wait();
        }

        /// <summary>
        /// Polls every 10 ms until the file's DownloadFile flag clears, pumping background
        /// dispatcher work between checks.
        /// </summary>
        private async Task WaitForDownloadCompletion(File f)
        {
            while (f.DownloadFile)
            {
                await Task.Delay(10);
                UIServices.DoEvents(System.Windows.Threading.DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Runs when OnClosing calls base.OnClosing, which raises the Closing event; it vetoes the
        /// close while _CloseOnComplete is true.
        /// </summary>
        private void DownloadFilesDLG_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = _CloseOnComplete;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (DownLoadFiles.Where(r => r.DownloadFile).Any()) //If there are files that the user has selected to download, but not yet finished, ask if they are sure they want to cancel out of the download process
            {
                if (Common.Dialogs.C1MessageBox.Show(this, ProductUpdateViewer.Properties.Resources.CancelDownloadMessage, ProductUpdateViewer.Properties.Resources.CaptionInformation, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Set directly because OnClosing runs on the UI thread.
                    cancelLable.Visibility = Visibility.Visible;
                    cancelLable.Text = Common.Properties.Resources.CancellingPleaseWaitEllipsis;

                    try
                    {
                        Task cleanupTask = Task.Run(() => FileCleanup());
                        while (cleanupTask.Status != TaskStatus.RanToCompletion)
                        {
                            Thread.Sleep(100);
                            Common.Helpers.UIServices.DoEvents(System.Windows.Threading.DispatcherPriority.Background);
                        }
                    }
                    finally
                    {
                        cancelLable.Visibility = Visibility.Collapsed;
                        // Passes the close on to the Closing event, where _CloseOnComplete can
                        // still cancel it.
                        base.OnClosing(e);
                    }
                }
                else
                    e.Cancel = true;
            }
            else // Otherwise, they have finished downloading what they want.
            {
                base.OnClosing(e);
                // Sets the dialog's result to true only on this path, where no file is still
                // pending.
                DialogResult = true;
            }
        }
    }
}
