using Rebex.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;

namespace ProductUpdate.LocalModel
{
    /// <summary>
    /// One entry of the update site's file list: what the file is (type, product family, version,
    /// dates, the products it is used with) and, once chosen, where it goes and how its download
    /// stands. Dates are written yyyy-MM-dd; a missing expiration date never expires.
    /// </summary>
    [DataContract]
    public class File : INotifyPropertyChanged
    {
        public delegate void DownloadCompleteDelegate(File f);

        /// <summary>
        /// Raised when a download ends, whether it succeeded, failed or was aborted.
        /// </summary>
        public event DownloadCompleteDelegate DownloadComplete;

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _downloadFile;
        private long _totalDownloaded;
        private string _dowloadErrorString;
        private string _productFamily;
        private List<string> _usedWith;
        private List<CompatibleProduct> _compatibleWith;

        #region List entry
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// firmware, software, updates, equipment, technical reference, help file, touchpanel or
        /// transmitter.
        /// </summary>
        [DataMember]
        public string FileType { get; set; }

        /// <summary>
        /// Empty when the list gives none.
        /// </summary>
        [DataMember]
        public string ProductFamily
        {
            get { return _productFamily ?? string.Empty; }
            set { _productFamily = value; }
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string ReleaseDate { get; set; }

        [DataMember]
        public string ExpirationDate { get; set; }

        [DataMember]
        public int DisplayOrder { get; set; }

        [DataMember]
        public long FileSize { get; set; }

        [DataMember]
        public bool RequiredUpdateCheck { get; set; }

        [DataMember]
        public string AdditionalInfoUrl { get; set; }

        /// <summary>
        /// The device names the file is for; names are matched as written.
        /// </summary>
        [DataMember]
        public List<string> UsedWith
        {
            get { return _usedWith ?? (_usedWith = new List<string>()); }
            set { _usedWith = value; }
        }

        /// <summary>
        /// The other products, with their least versions, that this file needs.
        /// </summary>
        [DataMember]
        public List<CompatibleProduct> CompatibleWith
        {
            get { return _compatibleWith ?? (_compatibleWith = new List<CompatibleProduct>()); }
            set { _compatibleWith = value; }
        }

        public IEnumerable<string> UsedWithLowerCase
        {
            get { return UsedWith.Select(r => r.ToLowerInvariant()).ToList(); }
        }

        public DateTime ReleaseDateAsDateTime
        {
            get { return ToDateTime(ReleaseDate, DateTime.MinValue); }
        }

        public DateTime ExpirationDateAsDateTime
        {
            get { return ToDateTime(ExpirationDate, DateTime.MaxValue); }
        }

        public int VersionMajor
        {
            get { return VersionPart(Version, 0); }
        }

        public int VersionMinor
        {
            get { return VersionPart(Version, 1); }
        }

        public int VersionBuild
        {
            get { return VersionPart(Version, 2); }
        }

        public int VersionRevision
        {
            get { return VersionPart(Version, 3); }
        }
        #endregion

        #region Download
        /// <summary>
        /// Set while the file is chosen for download or downloading; cleared when its download ends.
        /// </summary>
        public bool DownloadFile
        {
            get { return _downloadFile; }
            set
            {
                _downloadFile = value;
                OnPropertyChanged("DownloadFile");
            }
        }

        public long TotalDownloaded
        {
            get { return _totalDownloaded; }
            set
            {
                _totalDownloaded = value;
                OnPropertyChanged("TotalDownloaded");
            }
        }

        /// <summary>
        /// Why the last download failed; empty when it did not.
        /// </summary>
        public string DowloadErrorString
        {
            get { return _dowloadErrorString; }
            set
            {
                _dowloadErrorString = value;
                OnPropertyChanged("DowloadErrorString");
            }
        }

        public string LocalDirectoryName { get; set; }

        public string LocalFileName
        {
            get { return Path.Combine(LocalDirectoryName ?? string.Empty, FileName ?? string.Empty); }
        }

        public WebClient DownloadWebClient { get; set; }

        /// <summary>
        /// The FTP client of the running download, so that it can be aborted.
        /// </summary>
        public Ftp DownloadFtpClient { get; set; }

        public void Ftp_TransferProgressChanged(object sender, FtpTransferProgressChangedEventArgs e)
        {
            TotalDownloaded = e.BytesTransferred;
        }

        /// <summary>
        /// Fetches the file from the site's root into LocalFileName, then raises DownloadComplete.
        /// </summary>
        internal void Download(string url, string login, string password)
        {
            DownloadFile = true;
            DowloadErrorString = string.Empty;
            try
            {
                var site = new Uri(url);
                Access.ValidateOutputFile(LocalDirectoryName);
                using (var ftp = new Ftp())
                {
                    DownloadFtpClient = ftp;
                    ftp.TransferProgressChanged += Ftp_TransferProgressChanged;
                    ftp.Connect(site.Host, site.Port);
                    ftp.Login(login, password);
                    TotalDownloaded = ftp.GetFile(FileName, LocalFileName);
                }
            }
            catch (Exception e) when (e is FtpException || e is IOException || e is SocketException || e is UnauthorizedAccessException || e is UriFormatException)
            {
                Slf.LoggerService.GetLogger().Error("[File][Download] {0}: {1}", FileName, e.Message);
                DowloadErrorString = e.Message;
                // A transfer that failed leaves no file behind.
                if (System.IO.File.Exists(LocalFileName))
                {
                    System.IO.File.Delete(LocalFileName);
                }
            }
            finally
            {
                DownloadFile = false;
                DownloadComplete?.Invoke(this);
            }
        }
        #endregion

        /// <summary>
        /// Compares this file's version with another, part by part (major, minor, build,
        /// revision; a missing part is 0): positive when this file is newer, 0 when equal.
        /// </summary>
        public int CompareVersion(string version)
        {
            for (int part = 0; part < 4; part++)
            {
                int result = VersionPart(Version, part).CompareTo(VersionPart(version, part));
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        private static int VersionPart(string version, int part)
        {
            string[] parts = (version ?? string.Empty).Split('.');
            int value;
            return (part < parts.Length && int.TryParse(parts[part].Trim(), out value)) ? value : 0;
        }

        private static DateTime ToDateTime(string date, DateTime missing)
        {
            DateTime value;
            return DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : missing;
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// A product a file needs beside it, with the least version it needs.
    /// </summary>
    [DataContract]
    public class CompatibleProduct
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
