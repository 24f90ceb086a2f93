/*
 * Backs a modal dialog for typing an IPv4 address to connect to, prefilled with the address passed
 * to the constructor. ShowDialog opens the view, with the main window as its owner, blocks until
 * it closes and returns whether Connect was chosen. Connect is enabled only while the address
 * passes the IPv4-not-blank rule, which also drives IsCancelDefault through a change notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Common;
using Selection.View;

namespace Selection.ViewModel
{
    public class ManualConnectDlgVM : ViewModelSupport.ViewModelBase
    {
        #region Constructors

        public ManualConnectDlgVM(string lastIpAddress)
        {
            IPAddress = lastIpAddress;
            ConnectClicked = false;
        }

        #endregion

        #region Public Members

        public string IPAddress { get; set; }
        public bool ConnectClicked { get; private set; }

        /// <summary>
        /// Null until ShowDialog runs, and ExecuteConnectCommand closes it, so Connect works only
        /// while that dialog is open.
        /// </summary>
        public ManualConnectDlg View { get; private set; }

        public bool IsCancelDefault
        {
            get
            {
                return !IsIPAddressValid();
            }
        }

        public bool ShowDialog()
        {
            View = new ManualConnectDlg();
            View.DataContext = this;
            View.Owner = System.Windows.Application.Current.MainWindow;
            View.ShowDialog();

            return ConnectClicked;
        }

        #endregion

        #region Connect Command

        private ICommand _onnectCommand;

        public ICommand ConnectCommand
        {
            get
            {
                if (_onnectCommand == null)
                {
                    _onnectCommand = new RelayCommand(
                        param => this.ExecuteConnectCommand(param),
                        param => this.CanExecuteConnectCommand(param)
                        );
                }
                return _onnectCommand;
            }
        }

        private void ExecuteConnectCommand(object e)
        {
            // The flag is set before Close because ShowDialog returns it as soon as the window
            // closes.
            ConnectClicked = true;
            View.Close();
        }

        private bool CanExecuteConnectCommand(object e)
        {
            return IsIPAddressValid();
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Starts false, so a valid prefilled address raises an IsCancelDefault notification on the
        /// first check, while an invalid one does not.
        /// </summary>
        private bool _isIPAddressValid = false;

        private bool IsIPAddressValid()
        {
            ValidationResult valid = new Common.ValidationRules.IPv4NotBlankValidationRule().Validate(IPAddress, System.Globalization.CultureInfo.CurrentCulture);
            if (valid.IsValid != _isIPAddressValid)
            {
                _isIPAddressValid = valid.IsValid;
                this.RaisePropertyChanged("IsCancelDefault");
            }

            return valid.IsValid;
        }

        #endregion
    }
}
