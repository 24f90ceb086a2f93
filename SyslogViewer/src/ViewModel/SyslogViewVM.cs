using Common;
using Syslog;
using Syslog.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace SyslogViewer.ViewModel
{
    /// <summary>
    /// The syslog viewer's data: the messages of the device log files, parsed by Syslog's
    /// SyslogParser, one row per message.
    /// </summary>
    public class SyslogViewVM : INotifyPropertyChanged
    {
        private readonly string _logFolder;
        private List<string> _logFiles;
        private DataTable _messages;
        private ICommand _refreshCommand;

        /// <summary>
        /// Raised when the user asks for the device's log files again; the new files come back
        /// through LogFileChangedEventDelegate.
        /// </summary>
        public event Action RequestRefreshLogFile;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shows the device log files (*.dlog) of the folder; a null folder shows nothing until
        /// files are handed in.
        /// </summary>
        public SyslogViewVM(string logFolder)
        {
            _logFolder = logFolder;
            ReloadScreen();
        }

        public DataTable Messages
        {
            get { return _messages; }
            private set
            {
                _messages = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Messages)));
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand ??= new RelayCommand(param => RequestRefreshLogFile?.Invoke());

                return _refreshCommand;
            }
        }

        /// <summary>
        /// Shows the files the device has just sent in place of the folder's.
        /// </summary>
        public void LogFileChangedEventDelegate(List<string> logFileList)
        {
            _logFiles = new List<string>(logFileList);
            ReloadScreen();
        }

        /// <summary>
        /// Reads the files again: those last handed in, else the folder's.
        /// </summary>
        public void ReloadScreen()
        {
            IEnumerable<string> files = _logFiles;
            if (files == null)
            {
                files = _logFolder != null && Directory.Exists(_logFolder)
                    ? Directory.GetFiles(_logFolder, "*.dlog").OrderBy(f => f)
                    : Enumerable.Empty<string>();
            }
            Messages = SyslogMessagesToDataTable.MessagesToDataTable(files.Where(File.Exists).SelectMany(ReadLogFile));
        }

        /// <summary>
        /// The messages of a log file, one a line; lines that no syslog format matches are left out.
        /// </summary>
        public static List<SyslogMessage> ReadLogFile(string path)
        {
            var parser = new SyslogParser();
            return File.ReadLines(path).Select(parser.Parse).Where(m => m != null).ToList();
        }
    }
}
