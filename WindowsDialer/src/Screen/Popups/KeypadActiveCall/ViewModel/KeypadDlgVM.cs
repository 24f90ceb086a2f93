/*
 * A view model backs the in-call keypad. The digit, backspace and hold commands edit InputNumber,
 * the flash command sends a hook-flash message through the box manager, and ButtonAction relays
 * the view's press and release notifications to ButtonStateChangedEvt subscribers. Each command is
 * created on first read and can always execute. Every property setter raises PropertyChanged with
 * its own name so bindings refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Common;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Popups.KeypadActiveCall.ViewModel
{
    public class KeypadDlgVM : SimpleViewModelBase
    {
        /// <summary>
        /// Used only by the flash command to send its socket message.
        /// </summary>
        private TelvevanBoxManager _boxManager;
        private bool _isBackspaceEnable = false;
        /// <summary>
        /// Set from the phone type in the constructor and not read elsewhere in this class.
        /// </summary>
        private bool _isVOIPPhone = false;
        private ICommand _flashLightingCommand;
        private ICommand _holdButtonCommand;
        private ICommand _numberCommand;
        private ICommand _backspaceCommand;

        /// <summary>
        /// Receives the element name of the pressed button and whether it was pressed or released.
        /// </summary>
        public delegate void ButtonStateChangedHandler(string btnName, ButtonState state);
        public event ButtonStateChangedHandler ButtonStateChangedEvt;

        public bool IsVOIPPhone
        {
            get { return _isVOIPPhone; }
            set
            {
                _isVOIPPhone = value;
                RaisePropertyChanged("IsVOIPPhone");
            }
        }
        /// <summary>
        /// Starts empty so appending and backspace work on the first key without a null check.
        /// </summary>
        private string _inputNumber = "";

        public string InputNumber
        {
            get { return _inputNumber; }
            set
            {
                _inputNumber = value;
                RaisePropertyChanged("InputNumber");
            }
        }

        public bool IsBackspaceEnable
        {
            get { return _isBackspaceEnable; }
            set
            {
                _isBackspaceEnable = value;
                RaisePropertyChanged("IsBackspaceEnable");
            }
        }


        public ICommand FlashLightingCommand
        {
            get
            {
                // Built once and cached, so bindings always get the same command instance.
                if (_flashLightingCommand == null)
                    _flashLightingCommand = new RelayCommand(
                        param => this.ExecuteFlashLightingCommandCommand(),
                        param => true);
                return _flashLightingCommand;
            }
        }

        public ICommand HoldButtonCommand
        {
            get
            {
                if (_holdButtonCommand == null)
                    _holdButtonCommand = new RelayCommand(
                        param => this.ExecuteHoldButtonCommand(param),
                        param => true);
                return _holdButtonCommand;
            }
        }

        public ICommand NumberCommand
        {
            get
            {
                if (_numberCommand == null)
                    _numberCommand = new RelayCommand(
                        param => this.ExecuteNumberCommand(param),
                        param => true);
                return _numberCommand;
            }
        }

        public ICommand BackspaceCommand
        {
            get
            {
                if (_backspaceCommand == null)
                    _backspaceCommand = new RelayCommand(
                        param => this.ExecuteBackspaceCommand(),
                        param => true);
                return _backspaceCommand;
            }
        }


        public KeypadDlgVM(TelvevanBoxManager boxManager, DialerPhoneType phoneType)
        {
            _boxManager = boxManager;
            // True only for enVoIP; every other phone type gives false.
            this.IsVOIPPhone = phoneType == DialerPhoneType.enVoIP ? true : false;
            // Backspace is enabled from the start, whatever the phone type.
            this.IsBackspaceEnable = true;
        }


        private void ExecuteHoldButtonCommand(object param)
        {
            // Only the "Backspace" name acts on a hold, clearing the whole number; any other name
            // is ignored.
            string btnName = (string)param;

            if (btnName == "Backspace")
                this.InputNumber = "";
        }


        private void ExecuteNumberCommand(object param)
        {
            string btnName = (string)param;
            // The builder starts from the current number, and only the twelve keypad symbols are
            // appended. For example, "12" with "#" becomes "12#". An unknown name leaves the text
            // unchanged but still raises PropertyChanged.
            StringBuilder sb = new StringBuilder(this.InputNumber);

            switch (btnName)
            {
                case "1":
                    sb.Append("1");
                    break;
                case "2":
                    sb.Append("2");
                    break;
                case "3":
                    sb.Append("3");
                    break;
                case "4":
                    sb.Append("4");
                    break;
                case "5":
                    sb.Append("5");
                    break;
                case "6":
                    sb.Append("6");
                    break;
                case "7":
                    sb.Append("7");
                    break;
                case "8":
                    sb.Append("8");
                    break;
                case "9":
                    sb.Append("9");
                    break;
                case "0":
                    sb.Append("0");
                    break;
                case "*":
                    sb.Append("*");
                    break;
                case "#":
                    sb.Append("#");
                    break;
            }

            this.InputNumber = sb.ToString();
        }


        private void ExecuteBackspaceCommand()
        {
            // Empty input is left alone. Otherwise the last character is dropped, so "123" becomes
            // "12".
            if (this.InputNumber.Length > 0)
                this.InputNumber = this.InputNumber.Remove(this.InputNumber.Length - 1);
        }

        private void ExecuteFlashLightingCommandCommand()
        {
            try
            {
                // The message is built for enTelco whatever IsVOIPPhone holds.
                _boxManager._Socket_SendMessage(CmdProvider.getDialerHookFlashCmd(1, DialerPhoneType.enTelco), true);
            }
            catch (Exception ex)
            {
                // The error is only written to the console, and no keypad state changes.
                Console.WriteLine("ActiveCall_Keypad_FlashLightingRequestEvt. " + ex.Message);
            }
        }

        public void ButtonAction(string btnName, ButtonState state)
        {
            // With no subscribers the notification is dropped.
            if (ButtonStateChangedEvt != null)
                ButtonStateChangedEvt(btnName, state);
        }
    }
}
