/*
 * Gathers version and location text for a help view and exposes commands that open bundled PDF
 * files or a support web page. The constructor creates the three commands and then runs the Get
 * methods, each of which writes one backing field. Every field starts as "Unknown" and keeps that
 * text when a lookup finds nothing. The two service versions come from the service's ImagePath
 * registry value: the path is unquoted and its environment variables are expanded, then the
 * product version of that executable is read. ConvertVersion joins integer parts with dots to
 * build every version string.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using DanteController.Model;
using System.Diagnostics;
using System.Reflection;
using DanteController.Business.Event;
using Microsoft.Win32;
using DanteController.Common.Utilities;
using System.Text.RegularExpressions;
using System.IO;

namespace DanteControllerMain.ViewModel
{
    class HelpViewVM : ModelBase
    {
        /// <summary>
        /// Windows defines this variable only for a 32-bit process running under WOW64 on a 64-bit
        /// system.
        /// </summary>
        const string _processX64 = "PROCESSOR_ARCHITEW6432";
        /// <summary>
        /// Shown for any value whose lookup does not replace it.
        /// </summary>
        const string _unknown = "Unknown";
        private string _appVersion = _unknown;
        private string _dotNetVersion = _unknown;
        private string _commonVersion = _unknown;
        private string _danteDiscoveryVersion = _unknown;
        private string _osVersion = _unknown;
        private string _eventLog = _unknown;

        #region ICommands
        public ICommand LicenseClick { get; set; }
        public ICommand OfflineHelpClick { get; set; }
        public ICommand OnlineHelpClick { get; set; }
        #endregion

        #region Property

        /// <summary>
        /// Setters only store the value. The fields are filled in the constructor before a view can
        /// read them.
        /// </summary>
        public string DotNetVersion
        {
            get { return _dotNetVersion; }
            set { _dotNetVersion = value; }
        }

        public string CommonVersion
        {
            get { return _commonVersion; }
            set { _commonVersion = value; }
        }

        public string DanteDiscoveryVersion
        {
            get { return _danteDiscoveryVersion; }
            set { _danteDiscoveryVersion = value; }
        }

        public string OsVersion
        {
            get { return _osVersion; }
            set { _osVersion = value; }
        }

        public string EventLog
        {
            get { return _eventLog; }
            set { _eventLog = value; }
        }

        public string AppVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// All three commands ignore their parameter. The Get calls are independent, so their order
        /// does not change any result.
        /// </summary>
        public HelpViewVM()
        {
            //create commands
            LicenseClick = new RelayCommand(param => LicenseClickFunction());
            OfflineHelpClick = new RelayCommand(param => OfflineHelpClickFunction());
            OnlineHelpClick = new RelayCommand(param => OnlineHelpClickFunction());

            //get versions
            GetAppVersion();
            GetNETVersion();
            GetCommonVersion();
            GetDanteDiscoveryVersion();
            GetOsVersion();
            GetEventLogPath();
        }
        #endregion

        #region Methods
        private void GetDanteDiscoveryVersion()
        {
            // A null result means the service has no registry key, so the version stays "Unknown".
            string pathToService = GetExecutablePathForService(ServiceNameConstant.DanteDiscoveryServiceName);
            if (pathToService != null)
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(pathToService);
                if (version != null)
                {
                    _danteDiscoveryVersion = ConvertVersion(version.ProductMajorPart, version.ProductMinorPart, version.ProductBuildPart);
                }
            }
        }

        private void GetCommonVersion()
        {
            // Same lookup as the discovery version, using the service name
            // ServiceNameConstant.DanteConmonManagerServiceName.
            string pathToService = GetExecutablePathForService(ServiceNameConstant.DanteConmonManagerServiceName);
            if (pathToService != null)
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(pathToService);
                if (version != null)
                {
                    _commonVersion = ConvertVersion(version.ProductMajorPart, version.ProductMinorPart, version.ProductBuildPart);
                }
            }
        }

        private void GetEventLogPath()
        {
            //set the event log link.
            _eventLog = EventLogManager.Location;
        }

        private void GetAppVersion()
        {
            //get the app version
            Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;

            //set AppVersion
            _appVersion = ConvertVersion(appVersion.Major, appVersion.Minor);
        }

        private void GetNETVersion()
        {
            //set DotNetVersion
            _dotNetVersion = ConvertVersion(Environment.Version.Major, Environment.Version.Minor);
        }

        private void GetOsVersion()
        {
            //set OsVersion
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable(_processX64)))
            {
                _osVersion = "x64 " + ConvertVersion(Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
            }
            else
            {
                _osVersion = "x86 " + ConvertVersion(Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
            }
        }

        private void LicenseClickFunction()
        {
            //get the path of the assembly
            showFileFromResources("DanteControllerLicenseAgreement.pdf");
        }

        /// <summary>
        /// Process.Start hands the address to the shell, which opens it in the default browser.
        /// </summary>
        public static void OnlineHelpClickFunction()
        {
            //hard-code the link because it is unlikely to change, there is no need to go through the server to get the link.
            Process.Start("http://lornedex.example/app/webroot/support/");
        }

        public static void OfflineHelpClickFunction()
        {
            showFileFromResources("LorneDexDanteController.pdf");
        }

        /// <summary>
        /// Resolves the file in a Resources folder beside the executing assembly and lets the shell
        /// open it with its default handler.
        /// </summary>
        private static void showFileFromResources(string fileName)
        {
            Process.Start(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Resources\\" + fileName);
        }

        /// <summary>
        /// Get the path of the Service exe.
        /// </summary>
        private string GetExecutablePathForService(string serviceName)
        {
            // Windows keeps each service's configuration, including ImagePath, under this key.
            string registryPath = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(registryPath);
            if (rk == null)
            {
                return null;
            }
            string imagePath = rk.GetValue("ImagePath").ToString();
            rk.Close();
            // A quoted value such as "C:\Program Files\X\svc.exe" -run is reduced to the text
            // between the first pair of quotes, which drops the arguments. Unquoted values are
            // kept whole.
            if (imagePath.StartsWith("\""))
            {
                imagePath = Regex.Match(imagePath, "\"([^\"]+)\"").Groups[1].Value;
            }
            // Expands references such as %SystemRoot% so FileVersionInfo gets a real file path.
            return Environment.ExpandEnvironmentVariables(imagePath);
        }

        /// <summary>
        /// Appends each part followed by a dot, then trims the last dot. For (4, 2, 1) this gives
        /// "4.2.1.", which becomes "4.2.1". No arguments give "".
        /// </summary>
        private string ConvertVersion(params int[] versions)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (int version in versions)
            {
                stringBuilder.Append(version).Append(".");
            }
            if (stringBuilder.Length > 0)
            {
                stringBuilder.Length--;
            }
            return stringBuilder.ToString();
        }

        #endregion
    }
}
