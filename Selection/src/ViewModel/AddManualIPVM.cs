/*
 * Backs a modal dialog where the user enters an IPv4 address, with OK and Cancel commands that
 * both close the window. ShowDialog builds the view, binds it to this object, sets the
 * application's main window as its owner and blocks until it closes, then reports whether OK was
 * chosen. OK is enabled only while the address passes the IPv4-not-blank rule. The same check
 * drives IsCancelDefault, and a change in validity raises a change notification for it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Common;

namespace Selection.ViewModel
{
    public class AddManualIPVM : ViewModelSupport.ViewModelBase
    {
        #region Constructors

        public AddManualIPVM(string ipAddress)
        {
            IPAddress = ipAddress;
            OkClicked = false;
        }

        #endregion

        #region Public Members

        public string IPAddress { get; set; }
        public bool OkClicked { get; private set; }

        public View.AddManualIPDlg View { get; private set; }

        public bool IsCancelDefault
        {
            get
            {
                return !IsIPAddressValid();
            }
        }
        /// <summary>
        /// Both commands close View, which is null until this method sets it, so they only work
        /// while a dialog opened here is showing. OkClicked is not reset, so a second call after an
        /// OK also returns true.
        /// </summary>
        public bool ShowDialog()
        {
            View = new View.AddManualIPDlg();
            View.DataContext = this;
            View.Owner = System.Windows.Application.Current.MainWindow;
            View.ShowDialog();
            
            return OkClicked;
        }

        #endregion

        #region OK Command

        private ICommand _oKCommand;

        public ICommand OkCommand
        {
            get
            {
                if (_oKCommand == null)
                {
                    // Built once on first read, so the binding and later reads share one command,
                    // and CanExecute re-runs validation each time it is queried.
                    _oKCommand = new RelayCommand(
                        param => this.ExecuteOkCommand(param),
                        param => this.CanExecuteOkCommand(param)
                        );
                }
                return _oKCommand;
            }
        }

        private void ExecuteOkCommand(object e)
        {
            // The flag is set before Close because ShowDialog returns it as soon as the window
            // closes.
            OkClicked = true;
            View.Close();
        }

        private bool CanExecuteOkCommand(object e)
        {
            return IsIPAddressValid();
        }

        #endregion

        #region Cancel Command

        private ICommand _cancelCommand;

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    _cancelCommand = new RelayCommand(
                        param => this.ExecuteCancelCommand(param),
                        param => this.CanExecuteCancelCommand(param)
                        );
                }
                return _cancelCommand;
            }
        }

        private void ExecuteCancelCommand(object e)
        {
            View.Close();
        }

        private bool CanExecuteCancelCommand(object e)
        {
            return true;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Holds the validity from the last check. It starts false, so a first check on a valid
        /// address raises a notification and a first check on a blank one does not.
        /// </summary>
        private bool _isIPAddressValid = false;

        private bool IsIPAddressValid()
        {
            ValidationResult valid = new Common.ValidationRules.IPv4NotBlankValidationRule().Validate(IPAddress, System.Globalization.CultureInfo.CurrentCulture);
            // Notifies only when validity flips, for example from blank to a valid address, so
            // bindings re-read IsCancelDefault only then.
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
