/*
 * Lets a user pick up to seven certificate files (one public, one private and five CA) and sends
 * the chosen ones together in one CTransferVoipCerts command through the communication manager.
 * FindCertCommand opens a file dialog, and its string parameter decides which path property
 * receives the chosen file name. Each path setter raises a change for its own property and for
 * CanExecutePushFilesCommand, so the view re-reads the enable state after every change. Validate
 * is shared by the IDataErrorInfo indexer, CanExecutePushFilesCommand and ExecutePushFilesCommand:
 * an empty path counts as no error, and a non-empty path is valid only if the file exists on disk.
 * ExecutePushFilesCommand skips invalid paths and repeated paths, then packs the CA certificates
 * into consecutive slots before sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using ObbeTo.Properties;

using Common;
using ViewModelSupport;

using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

using RmrProtocol_V10;

using TNCommMgr;

namespace ObbeTo.ViewModel
{
    //-------------------------------------------------------------
    internal class PushVoIPCertificatesDlgVM : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Null or empty means the slot was not chosen; every check below tests emptiness before it
        /// calls Validate, because Validate treats empty as valid.
        /// </summary>
        private string _publicCertPath;
        private string _privateCertPath;
        private string _cACert1Path;
        private string _cACert2Path;
        private string _cACert3Path;
        private string _cACert4Path;
        private string _cACert5Path;

        /// <summary>
        /// May be null; the push then builds the command but sends nothing.
        /// </summary>
        private TNCommunicationManager _commMgr;

        /// <summary>
        /// Created on first read of FindCertCommand and reused after that.
        /// </summary>
        private ICommand _findCertCommand;

        //-------------------------------------------------------------
        public PushVoIPCertificatesDlgVM(TNCommunicationManager commMgr)
        {
            _commMgr = commMgr;
        }

        //-------------------------------------------------------------
        public ICommand FindCertCommand
        {
            get
            {
                if(null == _findCertCommand)
                {
                    // The command parameter is the key naming the slot to fill, such as "public"
                    // or "c3".
                    _findCertCommand = new RelayCommand(param => this.ExecuteFindCertCommand(param));
                }

                return _findCertCommand;
            }
        }

        //-------------------------------------------------------------
        private void ExecuteFindCertCommand(object e)
        {
            // A parameter that is not a string becomes null, matches no case below, and the chosen
            // file is dropped.
            string strWhichCertificateString = e as string;
            OpenFileDialog browseForFolder = new OpenFileDialog();

            // ShowDialog returns a nullable bool, so this returns only on an explicit false; a
            // cancelled dialog leaves every path unchanged.
            if (false == browseForFolder.ShowDialog())
            {
                return;
            }

            // Assigning through the properties rather than the fields is what raises the change
            // notifications; an unknown key ignores the selection without error.
            switch (strWhichCertificateString)
            {
                case "public":
                    PublicCertPath = browseForFolder.FileName;
                    break;
                case "private":
                    PrivateCertPath = browseForFolder.FileName;
                    break;

                case "c1":
                    CACert1Path = browseForFolder.FileName;
                    break;

                case "c2":
                    CACert2Path = browseForFolder.FileName;
                    break;

                case "c3":
                    CACert3Path = browseForFolder.FileName;
                    break;

                case "c4":
                    CACert4Path = browseForFolder.FileName;
                    break;

                case "c5":
                    CACert5Path = browseForFolder.FileName;
                    break;
            }
        }

        //-------------------------------------------------------------
        //At least one file needs to check out and not have errors
        //-------------------------------------------------------------
        public bool CanExecutePushFilesCommand
        {
            // Returns true at the first slot that is non-empty and points to an existing file, so
            // invalid slots do not block a push when another is valid. Example: public path to a
            // missing file and c2 to an existing file gives true; all slots empty gives false.
            get
            {
                if(false == string.IsNullOrEmpty(_publicCertPath))
                {
                    if(string.Empty == Validate("PublicCertPath"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_privateCertPath))
                {
                    if (string.Empty == Validate("PrivateCertPath"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_cACert1Path))
                {
                    if (string.Empty == Validate("CACert1Path"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_cACert2Path))
                {
                    if (string.Empty == Validate("CACert2Path"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_cACert3Path))
                {
                    if (string.Empty == Validate("CACert3Path"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_cACert4Path))
                {
                    if (string.Empty == Validate("CACert4Path"))
                    {
                        return true;
                    }
                }

                if (false == string.IsNullOrEmpty(_cACert5Path))
                {
                    if (string.Empty == Validate("CACert5Path"))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        //-------------------------------------------------------------
        internal void ExecutePushFilesCommand()
        {
            //Strategy for preventing pushing the same file multiple times
            List<string> aListOfThingsToSend = new List<string>();

            // Filled only with paths that pass the checks below; unused slots are left as the
            // command object's defaults.
            CTransferVoipCerts aTransferCommand = new CTransferVoipCerts();

            // The public certificate is checked first, so it is never compared against other
            // entries and always takes priority.
            if(false == string.IsNullOrEmpty(_publicCertPath))
            {
                if (string.Empty == Validate("PublicCertPath"))
                {
                    aTransferCommand.SipPublicCert = _publicCertPath;
                    aListOfThingsToSend.Add(_publicCertPath);
                }
            }

            if (false == string.IsNullOrEmpty(_privateCertPath))
            {
                if (string.Empty == Validate("PrivateCertPath"))
                {
                    // A private path equal to the public path is skipped. The comparison is an
                    // exact, case-sensitive string match, so the same file spelled differently is
                    // still sent twice.
                    if(false == aListOfThingsToSend.Contains(_privateCertPath))
                    {
                        aTransferCommand.SipPrivateCert = _privateCertPath;
                        aListOfThingsToSend.Add(_privateCertPath);
                    }
                    
                }
            }

            // CA certificates go into their own list so that their slot indices stay dense,
            // whatever gaps exist among CA1 to CA5.
            List<string> caCerts = new List<string>();
            if (false == string.IsNullOrEmpty(CACert1Path))
            {
                if (string.Empty == Validate("CACert1Path"))
                {
                    caCerts.Add(_cACert1Path);
                    // aListOfThingsToSend collects every path queued so far, public and private
                    // included, for the duplicate checks of the later CA slots.
                    aListOfThingsToSend.Add(_cACert1Path);
                }
            }

            if (false == string.IsNullOrEmpty(CACert2Path))
            {
                if (string.Empty == Validate("CACert2Path"))
                {
                    // Compared with every path queued so far, so a CA path equal to the public,
                    // private or an earlier CA path is left out.
                    if (false == aListOfThingsToSend.Contains(_cACert2Path))
                    {
                        caCerts.Add(_cACert2Path);
                        aListOfThingsToSend.Add(_cACert2Path);
                    }
                }
            }

            if (false == string.IsNullOrEmpty(CACert3Path))
            {
                if (string.Empty == Validate("CACert3Path"))
                {
                    if (false == aListOfThingsToSend.Contains(_cACert3Path))
                    {
                        caCerts.Add(_cACert3Path);
                        aListOfThingsToSend.Add(_cACert3Path);
                    }
                }
            }

            if (false == string.IsNullOrEmpty(CACert4Path))
            {
                if (string.Empty == Validate("CACert4Path"))
                {
                    if (false == aListOfThingsToSend.Contains(_cACert4Path))
                    {
                        caCerts.Add(_cACert4Path);
                        aListOfThingsToSend.Add(_cACert4Path);
                    }
                }
            }

            if (false == string.IsNullOrEmpty(CACert5Path))
            {
                if (string.Empty == Validate("CACert5Path"))
                {
                    if (false == aListOfThingsToSend.Contains(_cACert5Path))
                    {
                        caCerts.Add(_cACert5Path);
                        aListOfThingsToSend.Add(_cACert5Path);
                    }
                }
            }

            // Slot numbers come from list order, not from the field number. Example: CA1 and CA3
            // valid and CA2 empty gives caCerts of two entries, sent as slot 0 and slot 1.
            for (int i = 0; i < caCerts.Count; i++)
            {
                aTransferCommand.SetSipCACerts(i, caCerts[i]);
            }

            // Without a manager the push ends silently; no error is reported to the user.
            if(null != _commMgr)
            {
                _commMgr.SendCommand(aTransferCommand);
            }
        }

        //-------------------------------------------------------------
        public string PublicCertPath
        {
            get
            {
                return _publicCertPath;
            }
            set
            {
                // No equality check is made, so assigning the same value still raises both
                // notifications.
                _publicCertPath = value;
                base.RaisePropertyChanged("PublicCertPath");
                // CanExecutePushFilesCommand is computed from all seven paths, so every path
                // setter must announce it for the enable state to stay current.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }

        //-------------------------------------------------------------
        public string PrivateCertPath
        {
            get
            {
                return _privateCertPath;
            }
            set
            {
                _privateCertPath = value;
                base.RaisePropertyChanged("PrivateCertPath");
                // Same notification pair as the public path; a new path property needs both raises
                // too.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }


        //-------------------------------------------------------------
        public string CACert1Path
        {
            get
            {
                return _cACert1Path;
            }
            set
            {
                _cACert1Path = value;
                base.RaisePropertyChanged("CACert1Path");
                // Same notification pair; the CA setters differ only in field and name.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }

        //-------------------------------------------------------------
        public string CACert2Path
        {
            get
            {
                return _cACert2Path;
            }
            set
            {
                _cACert2Path = value;
                base.RaisePropertyChanged("CACert2Path");
                // Same notification pair for the second CA slot.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }

        //-------------------------------------------------------------
        public string CACert3Path
        {
            get
            {
                return _cACert3Path;
            }
            set
            {
                _cACert3Path = value;
                base.RaisePropertyChanged("CACert3Path");
                // Same notification pair for the third CA slot.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }

        //-------------------------------------------------------------
        public string CACert4Path
        {
            get
            {
                return _cACert4Path;
            }
            set
            {
                _cACert4Path = value;
                base.RaisePropertyChanged("CACert4Path");
                // Same notification pair for the fourth CA slot.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }

        //-------------------------------------------------------------
        public string CACert5Path
        {
            get
            {
                return _cACert5Path;
            }
            set
            {
                _cACert5Path = value;
                base.RaisePropertyChanged("CACert5Path");
                // Same notification pair for the fifth CA slot.
                base.RaisePropertyChanged("CanExecutePushFilesCommand");
            }
        }


        #region Validation Rules

        //-------------------------------------------------------------
        public string this[string columnName]
        {
            // IDataErrorInfo per-property check: WPF bindings with error validation pass the bound
            // property name here and show any non-empty result as that field's error.
            get
            {
                return Validate(columnName);
            }
        }

        //-------------------------------------------------------------
        public string Error
        {
            get { return "...."; }
        }

        //-------------------------------------------------------------
        private string Validate(string propertyName)
        {
            // Names outside the switch return an empty string at once, so unrelated properties
            // never report an error.
            string strValue = "";

            switch (propertyName)
            {
                case "PublicCertPath":
                    strValue = PublicCertPath;
                    break;
                case "PrivateCertPath":
                    strValue = PrivateCertPath;
                    break;
                case "CACert1Path":
                    strValue = CACert1Path;
                    break;
                case "CACert2Path":
                    strValue = CACert2Path;
                    break;
                case "CACert3Path":
                    strValue = CACert3Path;
                    break;
                case "CACert4Path":
                    strValue = CACert4Path;
                    break;
                case "CACert5Path":
                    strValue = CACert5Path;
                    break;
                default:
                    return "";
            }

            // An unchosen slot is not an error, so empty fields show no message and callers test
            // emptiness themselves.
            if (string.IsNullOrEmpty(strValue))
            {
                return string.Empty;
            }

            // File.Exists also returns false for directories, malformed paths and paths the
            // process cannot access. The check runs at call time, so a file removed after
            // selection fails on the next evaluation.
            if(false == System.IO.File.Exists(strValue))
            {
                // The message text comes from the project resources rather than being built here.
                return Resources.FileDoesNotExistError;
            }

            return string.Empty;
        }


        #endregion //Validation Rules
    }
}
