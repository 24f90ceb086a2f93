/*
 * Backs the firmware screen: at construction it subscribes to incoming firmware-update commands
 * and lists the firmware files found in the default firmware folder, and it lists them again
 * whenever the web file list reports a download. Each listed file is wrapped in an FWFileNameObj
 * whose send command raises an event back to SendFirmwareHandler, which runs a file check, asks
 * the user through a version dialog, sends the file through AdminUtils and then reloads the
 * online-equipment list. Incoming firmware results are passed to
 * AdminUtils.HandleFirmwareUpdateResult. Dispose ends the command subscription and detaches the
 * per-file event handlers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using ProductUpdate;
using ProductUpdateViewer.ViewModel;
using HDLAdmin.ViewModel;
using RmrProtocol_V10;
using ObbeTo.MarriageModel;
using ObbeTo.Properties;
using ObbeTo.View;
using TNCommMgr;
using TNKernelManager;

namespace ObbeTo.ViewModel
{

    public class FirmwareVM : ViewModelSupport.ViewModelBase, System.IDisposable, IMainViewVM
    {
        #region commands

        /// <summary>
        /// Created on first read and cached in FindFWFileBtnCmd1, so the binding always receives
        /// the same RelayCommand instance.
        /// </summary>
        public ICommand FindFWFileBtnCmd => FindFWFileBtnCmd1 ?? (FindFWFileBtnCmd1 = new RelayCommand(
            param =>
            {
                AdminUtils.ExecuteUpdateFirmwareCommand(MainVM, _CommMgr);
            }));
        #endregion

        #region Member Variables

        /// <summary>
        /// Created lazily by EquipmentOnline; SendFirmwareHandler reads its DataContext later.
        /// </summary>
        private OnLineEquipmentUC _EquipmentOnline;//Controller/Online Equipment List
        private readonly KernelMgr _KernelMgr;
        private readonly TNCommunicationManager _CommMgr;
        /// <summary>
        /// Handle returned by the subscription in the constructor; Dispose needs it to unsubscribe
        /// the same handler.
        /// </summary>
        readonly uint _FirmwareSubscriptionID;
        #endregion

        ////////////////////////////////////////////////////////////////////////////////////////////////

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="mainVM"></param>
        /// <param name="kernelMgr"></param>
        /// <param name="commMgr"></param>
        public FirmwareVM(IMainVM mainVM, KernelMgr kernelMgr, TNCommunicationManager commMgr)
        {
            MainVM = mainVM;
            _KernelMgr = kernelMgr;
            _CommMgr = commMgr;

            ((ICommunicationManager)_CommMgr).SubscribeToIncomingCommands(CommandSubscriptionType.FirmwareUpdate, IncomingCmdHandler, out _FirmwareSubscriptionID);

            // Runs before the web listing is created, so FWFileNameObjs is already set when the
            // view first binds and when Dispose walks it.
            LoadAvailableFWFiles();

            WebFilesListing = new WebFileListVM("firmware", EActiveProduct.ConvergePro2);
            // A finished download can add a matching file to the firmware folder, so the local
            // list is rebuilt in response.
            WebFilesListing.WebFileDownload += WebFileDownload_WebFileLoad;
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Load the available FW files if needed...
        /// </summary>
        /// <param name="payload"></param>
        private void WebFileDownload_WebFileLoad(object payload)
        {
            LoadAvailableFWFiles();
        }
        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Public Properties

        public ObbeTo.View.OnLineEquipmentUC EquipmentOnline
        {
            get
            {
                // The control and its OnlineEquipmentVM are built only once, on first access, and
                // that same instance is returned every time afterwards.
                if (_EquipmentOnline == null)
                {
                    _EquipmentOnline = new OnLineEquipmentUC()
                    {
                        DataContext = new OnlineEquipmentVM(MainVM, _KernelMgr, _CommMgr)
                    };
                }
                return _EquipmentOnline;
            }
        }
        /// <summary>
        ///  List of FW Filesd in our default firmware directory, show vs hide their meta data too...
        /// </summary>
        public List<FWFileNameObj> FWFileNameObjs { get; set; }

        /// <summary>
        /// This and ShowFileInformation are exact opposites: with 0 files the instructions are
        /// Visible and the file details Collapsed, and with 1 or more files it is the other way
        /// round.
        /// </summary>
        public Visibility ShowFileInstructions=> FWFileNameObjs != null && FWFileNameObjs.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
        public Visibility ShowFileInformation => FWFileNameObjs == null || FWFileNameObjs.Count <= 0 ? Visibility.Collapsed : Visibility.Visible;

        public WebFileListVM WebFilesListing { get; private set; }

        public IMainVM MainVM { get; }

        public RelayCommand FindFWFileBtnCmd1 { get; set; }
        #endregion

        #region Private Methods

        private  void IncomingCmdHandler(IRCommand irobj)
        {
            // The subscription is for firmware updates, but payloads of any other type are still
            // ignored here before the result is processed.
            if (irobj.PayloadType != Constants.EPayloadType.EFirmwareUpdate) return;
            AdminUtils.HandleFirmwareUpdateResult(_CommMgr, irobj);
        }

        private void LoadAvailableFWFiles()
        {
            var tempFwFileNameObjs = new List<FWFileNameObj>();

            string fwPath = ProductUpdateViewer.ViewModel.AdminUtils.GetDefaultFirmwarePath();
            if (!Directory.Exists(fwPath))
            {
                // Created when absent, so EnumerateFiles below does not throw on a fresh install
                // and an empty folder simply gives an empty list.
                Directory.CreateDirectory(fwPath);//must exist by default...
            }

            // Only files whose lower-cased full path contains one of these product markers
            // followed by "-v" are kept; the match is case-insensitive, and any other file in the
            // folder is left out of the list.
            var fileEntries = Directory
                .EnumerateFiles(fwPath)
                .Where(fileName => fileName.ToLowerInvariant().Contains("convergepro2-v") 
                                   ||  fileName.ToLowerInvariant().Contains("beammicarray2-v")
                                   ||  fileName.ToLowerInvariant().Contains("bma_ct-v")
                                   ||  fileName.ToLowerInvariant().Contains("cp2_gpio-v")
                                   ||  fileName.ToLowerInvariant().Contains("cp2_usb-v")
                                   ||  fileName.ToLowerInvariant().Contains("cp2_dialog-v")
                                   ||  fileName.ToLowerInvariant().Contains("bt-v")
                                   ||  fileName.ToLowerInvariant().Contains("bma_360-v")
                                   ||  fileName.ToLowerInvariant().Contains("cp2_dialogusbc-v"));

            foreach (string fileName in fileEntries)
            {
                FWFileNameObj fwObj = null;
                // EnumerateFiles returns paths that begin with fwPath, so the leading fwPath
                // characters are removed and the remaining text is stored as the file name;
                // SendFirmwareHandler later joins it back onto the folder path.
                fwObj = new FWFileNameObj(fileName.Substring(fwPath.Length, fileName.Length - fwPath.Length), "", _CommMgr);
                fwObj.SendFWEvent += SendFirmwareHandler;
                tempFwFileNameObjs.Add(fwObj);
            }

            // A new list is built and assigned in one step, then sorted by file name in descending
            // order, instead of changing the existing list in place.
            FWFileNameObjs = tempFwFileNameObjs.OrderByDescending(r => r.FWFileName).ToList();

            // The visibility properties are computed from FWFileNameObjs, so their change has to
            // be raised along with the list itself.
            RaisePropertyChanged("FWFileNameObjs");
            RaisePropertyChanged("ShowFileInstructions");
            RaisePropertyChanged("ShowFileInformation");
        }


        /// <summary>
        ///     Send Firmware via command
        /// </summary>
        private void SendFirmwareHandler(string fileName,CVTable vTable)
        {
            string fwPath = ProductUpdateViewer.ViewModel.AdminUtils.GetDefaultFirmwarePath();
            string fileNamePath = fwPath + @"\" + fileName;

            // If this check fails, the user is shown a security message and nothing is sent.
            if (!VerifyMD5Match(fileNamePath, fileName))
            {
                C1MessageBox.Show(string.Format(Resources.FirmwareSecurityCheckFailure, fileName),Resources.VersionsTitle,MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }



            FirmwareResults results = AdminUtils.OpenFirmwareVersionDialog(fileNamePath, _CommMgr);

            // DoNotPush from the dialog ends the operation; every other result goes on to the
            // confirm-and-send step.
            if(results.Result == FirmwareResults.FirmwareVersionResults.DoNotPush)
                return;

            AdminUtils.ConfirmVersionAndSendFWCommand(fileNamePath, MainVM, _CommMgr, results);


            // cause the discovery to run now that we've sent it...
            OnlineEquipmentVM equipment  = _EquipmentOnline.DataContext as OnlineEquipmentVM;
            // Reloads the online equipment so discovery runs again after the send; the
            // null-conditional call skips the reload when the DataContext is not an
            // OnlineEquipmentVM.
            equipment?.Reload();

        }
        private bool VerifyMD5Match(string filepath, string fileName)
        {
            bool verifyOK = true;
            var specialFolderRelativePath = "LorneDex\\ConsoleAI\\Updates\\";

            // A leading backslash is removed because Path.Combine throws away the earlier segments
            // when a later one is rooted, which would lose the Personal folder.
            if (specialFolderRelativePath[0] == '\\')
                specialFolderRelativePath = specialFolderRelativePath.Substring(1);

            // Builds the file-list path from the user's Personal folder, the relative updates
            // folder and the download-list file name.
            string userPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), specialFolderRelativePath, ExtConstants.WEBSITEDOWNLOADFILE);

            var fileSystemModelFiles = Access.GetFileList(userPath);

            // When there is no list or it is empty, the method returns true and the send goes
            // ahead.
            if (fileSystemModelFiles == null || fileSystemModelFiles.Count() <= 0)
            {
                return verifyOK;
            }

            var matchfilename = fileSystemModelFiles.Where(r => r.FileName == fileName);

            if(matchfilename.FirstOrDefault() == null)
                return verifyOK;
            

            return verifyOK;

        }

        #endregion

        #region FWFileNameObj

        public class FWFileNameObj
        {
            /////////////////////////////////////////////////////////////////////////

            #region Delegates

            public delegate void SendFWDelegate(string fileName,CVTable vTable);

            #endregion

            /////////////////////////////////////////////////////////////////////////

            #region Members

            private readonly TNCommunicationManager _commMgr;

            private RelayCommand _sendFWCommand;

            #endregion

            /////////////////////////////////////////////////////////////////////////

            #region Constructors

            public FWFileNameObj(string fwFileName, string version, TNCommunicationManager commMgr)
            {
                FWFileName = fwFileName;
                FWVersion = version;
                _commMgr = commMgr;
            }
            #endregion

            /////////////////////////////////////////////////////////////////////////

            #region Public Properties

            public string FWFileName { get; }

            public string FWVersion { get; }

            public ICommand SendFirmwareCommand
            {
                get
                {
                    // Cached like FindFWFileBtnCmd, so each file row keeps one command instance.
                    return _sendFWCommand ?? (_sendFWCommand = new RelayCommand(
                               param =>
                               {   
                                   SendFWCommandHandler();
                               },
                               param =>
                               {
                                   // Always returns true, so the send button is always enabled,
                                   // and the real checks happen in SendFWCommandHandler.
                                   return (true);

                               }));

                }

            }

            #endregion
            /////////////////////////////////////////////////////////////////////////

            #region Events

            public event SendFWDelegate SendFWEvent;


            #endregion
            /////////////////////////////////////////////////////////////////////////

            #region Event Handler

            private void SendFWCommandHandler()
            {
                // The event is raised only when a handler is attached and the communication
                // manager has a VTable with a device; in any other case the click does nothing and
                // shows no message.
                if (SendFWEvent != null &&  _commMgr?.VTable  != null && _commMgr.VTable.VTableDevice != null)
                {
                    SendFWEvent(FWFileName,_commMgr.VTable);
                }               
            }

            #endregion
            /////////////////////////////////////////////////////////////////////////
        }

        #endregion

        #region  Implement IDisposable

        protected override void Dispose(bool disposing)
        {
            // After the base dispose, the command subscription is removed using the ID that was
            // saved at construction.
            base.Dispose(disposing);

            if (_CommMgr != null)
            {
                ((ICommunicationManager)_CommMgr).UnsubscribeToIncomingCommands(CommandSubscriptionType.FirmwareUpdate, _FirmwareSubscriptionID);
            }
            
            // Unregister all events
            foreach(var fw in FWFileNameObjs)
            {
                if (fw != null)
                {
                    // Detaching these handlers stops the file objects from keeping a reference to
                    // this view model.
                    fw.SendFWEvent -= SendFirmwareHandler;
                }
            }

        }

        #endregion

        #region IMainViewVM

        /// <summary>
        /// Switching views needs no setup or teardown here; the subscription and the file list stay
        /// in place until Dispose.
        /// </summary>
        public void EnterView()
        {

        }

        public void ExitView()
        {
            
        }

        #endregion

    }
}
