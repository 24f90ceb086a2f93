using ProductUpdate.LocalModel;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using File = ProductUpdate.LocalModel.File;

namespace ProductUpdate
{
    /// <summary>
    /// Reaches the update site, an FTP server given as a URL (ftp://host or ftp://host:port), and
    /// reads its file list. The list is a JSON file: the product family it is written for and its
    /// files, e.g. {"ProductFamily":"ConsoleAI","Files":[{"FileName":"DTX_v1.2.3.zip",
    /// "FileType":"transmitter","ProductFamily":"Transmitter","Version":"1.2.3",...}]}. The list
    /// and the files lie at the site's root, or in the folder a call names.
    /// </summary>
    public static class Access
    {
        [DataContract]
        private class FileList
        {
            [DataMember]
            public string ProductFamily { get; set; }

            [DataMember]
            public List<File> Files { get; set; }
        }

        /// <summary>
        /// Reads a list file saved on this machine; a missing or unreadable file gives no entries.
        /// </summary>
        public static IEnumerable<File> GetFileList(string path)
        {
            try
            {
                if (System.IO.File.Exists(path))
                {
                    return ParseFileList(System.IO.File.ReadAllText(path), null);
                }
            }
            catch (IOException e)
            {
                Slf.LoggerService.GetLogger().Error("[Access][GetFileList] {0}", e.Message);
            }
            return new List<File>();
        }

        /// <summary>
        /// Fetches the list from the site and gives its entries, or none when the site can't be
        /// reached or the list is written for another product family.
        /// </summary>
        public static IEnumerable<File> GetFileList(string url, string login, string password, string ftpFolder, string productFamily, string fileName)
        {
            return ParseFileList(TransferTextFile(url, login, password, ftpFolder, fileName), productFamily);
        }

        /// <summary>
        /// The text of a file on the site; empty when it can't be fetched.
        /// </summary>
        public static string TransferTextFile(string url, string login, string password, string ftpFolder, string fileName)
        {
            string local = Path.GetTempFileName();
            try
            {
                var site = new Uri(url);
                using (var ftp = new Ftp())
                {
                    ftp.Connect(site.Host, site.Port);
                    ftp.Login(login, password);
                    ftp.GetFile(string.IsNullOrEmpty(ftpFolder) ? fileName : ftpFolder.TrimEnd('/') + "/" + fileName, local);
                }
                return System.IO.File.ReadAllText(local);
            }
            catch (Exception e) when (e is FtpException || e is IOException || e is SocketException || e is UriFormatException)
            {
                Slf.LoggerService.GetLogger().Error("[Access][TransferTextFile] {0}: {1}", fileName, e.Message);
                return string.Empty;
            }
            finally
            {
                System.IO.File.Delete(local);
            }
        }

        /// <summary>
        /// Downloads every file given, each over its own connection and all at once, into the
        /// folder given or, when that is empty, the file's own LocalDirectoryName; returns when all
        /// have ended. Each file raises its DownloadComplete.
        /// </summary>
        public static void CopyFiles(string url, string login, string password, IEnumerable<File> files, string path)
        {
            Task.WaitAll(files.Select(f =>
            {
                if (!string.IsNullOrEmpty(path))
                {
                    f.LocalDirectoryName = path;
                }
                return Task.Run(() => f.Download(url, login, password));
            }).ToArray());
        }

        /// <summary>
        /// Makes sure the folder exists.
        /// </summary>
        public static void ValidateOutputFile(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        private static IEnumerable<File> ParseFileList(string json, string productFamily)
        {
            if (!string.IsNullOrWhiteSpace(json))
            {
                try
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        var list = (FileList)new DataContractJsonSerializer(typeof(FileList)).ReadObject(stream);
                        if (list.Files != null && (string.IsNullOrEmpty(productFamily) || string.Equals(list.ProductFamily, productFamily, StringComparison.OrdinalIgnoreCase)))
                        {
                            return list.Files;
                        }
                    }
                }
                catch (SerializationException e)
                {
                    Slf.LoggerService.GetLogger().Error("[Access][GetFileList] {0}", e.Message);
                }
            }
            return new List<File>();
        }
    }
}
