/*
 * Backs the communication test dialog. It copies the stored test settings from the device's
 * properties into a CommunicationTestModel and exposes them as bindable values, along with range
 * limits and option lists that depend on the product. When the user runs the test, it sends a
 * CCommunicationTestCmd through the command consumer and disables the run button and input fields.
 * When the communication manager raises its test event, the result appears in a message box on the
 * UI thread and the controls are re-enabled. The event is acted on only while a
 * CancellationTokenSource created by RenewToken is live, and closing the dialog cancels it.
 * IDataErrorInfo validation also turns the run button on or off, based on which fields the chosen
 * test type needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Model;
using Common.Attributes;
using Common;
using Common.Converters;
using Common.Enumerations;
using System.ComponentModel;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using System.Threading;
using DeviceProps.LocalModel;
using ViewModelSupport;
using RmrProtocol_V10;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// ViewModel for the communication test dialog
    /// </summary>
    public class CommunicationTestVM : ViewModelBase, IDataErrorInfo
    {
        #region Member Variables

        // General
        private CommunicationTestModel param;
        /// <summary>
        /// Must also implement IHaveCommunicationTestProps, because CommTestProps casts it to read
        /// the stored settings.
        /// </summary>
        private readonly IDeviceProps deviceProps;
        /// <summary>
        /// Cast to ICommunicationManager in the constructor and in Dispose to add and remove the
        /// test event handler, so the consumer passed in must implement that interface too.
        /// </summary>
        private readonly ICommandConsumer _commManager;
        private readonly EActiveProduct _activeProduct;
        private EEditMode _editMode;
        /// <summary>
        /// Used when the stored address is empty, and again whenever the test type changes while
        /// the address is empty.
        /// </summary>
        private const string URL_NETWORKADDRESS_DEFAULT = "www.lornedex.com";
        /// <summary>
        /// Returned by SecondsMax in place of a limit from CCommunicationTestProps.
        /// </summary>
        private const int MAXIMUM_SECONDS = 60;
        /// <summary>
        /// Cleared when a test is sent and set again when its result arrives; Validate also
        /// overwrites it on every validation pass.
        /// </summary>
        private bool _enableRunTestButton = true;
        private bool _isEnableField = true;
        /// <summary>
        /// Returned by the indexer for a field that the current test type requires but that is
        /// empty.
        /// </summary>
        private string _error_Message = "The field can not be empty.";
        private RelayCommand _RunTestCommand;
        /// <summary>
        /// Null until RenewToken runs. Results are shown only while this is set and not cancelled.
        /// </summary>
        private CancellationTokenSource _cancelled;

        #endregion //Member Variables

        #region Constructor(s)

        /// <summary>
        /// Reads the stored settings into the model through the property setters, so each one
        /// raises PropertyChanged. It then subscribes to the manager's test event, which Dispose
        /// removes.
        /// </summary>
        public CommunicationTestVM(Kernel kernel, IDeviceProps deviceProps, ICommandConsumer commManager, EEditMode editMode, EActiveProduct activeProduct)
        {
            Kernel = kernel;
            this.deviceProps = deviceProps;
            _commManager = commManager;
            _activeProduct = activeProduct;
            // The edit mode comes from the stored test properties, and RunTestCommand checks it.
            _editMode = CommTestProps.EditMode;

            param = new CommunicationTestModel();
            Seconds = CommTestProps.MaxSeconds;
            Port = CommTestProps.Port;
            Hops = CommTestProps.Hops;

            string networkAddress = CommTestProps.NetworkAddress;
            // An empty stored address is replaced with the default, so a Ping test starts with a
            // non-empty address and passes validation.
            if (networkAddress.Equals(string.Empty))
            {
                Address = URL_NETWORKADDRESS_DEFAULT;
            }
            else
            {
                Address = networkAddress;
            }
            ((ICommunicationManager)_commManager).CommunicationTestEvent += ShowingConfirmDialogEvent;
        }

        #endregion //Constructor(s)

        #region Event Handler
        /// <summary>
        /// The manager may raise this off the UI thread. Dispatcher.Invoke runs the body
        /// synchronously on the dispatcher. Nothing happens when no token exists or the dialog has
        /// cancelled it; otherwise the result message is shown and the controls are re-enabled.
        /// </summary>
        private void ShowingConfirmDialogEvent(CCommunicationTestCmd communicationTestCmd)
        {
            //UI Thread
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                if (_cancelled != null && !_cancelled.IsCancellationRequested)
                {
                    C1MessageBox.Show(string.Format(CommonResources.Properties.Resources.Communication_Test_Confirm_Message, communicationTestCmd.Message), Common.Properties.Resources.CommTest);

                    IsEnableRunTestButton = true;
                    IsEnableField = true;
                }
            }), DispatcherPriority.Normal);
        }
        #endregion //Event Handler

        #region Properties

        public Kernel Kernel { get; }

        public IDeviceProps DeviceProps
        {
            get { return deviceProps; }
        }

        public ICommandConsumer CommManager
        {
            get { return _commManager; }
        }

        public EActiveProduct ActiveProduct
        {
            get { return _activeProduct; }
        }

        public EEditMode EditMode
        {
            get { return _editMode; }
        }

        /// <summary>
        /// Cast on each read, so the stored settings always come from the current device properties
        /// object.
        /// </summary>
        private CCommunicationTestProps CommTestProps
        {
            get { return ((IHaveCommunicationTestProps)deviceProps).CommunicationTestProps; }
        }

        /// <summary>
        /// True for nine product IDs. It decides whether Traceroute is offered and whether SIP or
        /// EKI becomes the default network port.
        /// </summary>
        public bool HasVoip
        {
            get
            {
                return DeviceProps.ProductID == DeviceInfo.ProductID.FS_3_25IP ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_4_25IP ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_8_In ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_8_Out ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_9 ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_9_HydraBT ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_10_In ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_10_Out ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_7_22EL;
            }
        }

        /// <summary>
        /// True only for two of the VoIP products.
        /// </summary>
        public bool HasVoipPort
        {
            get
            {
                return DeviceProps.ProductID == DeviceInfo.ProductID.FS_8_Out ||
                       DeviceProps.ProductID == DeviceInfo.ProductID.FS_9_HydraBT;
            }
        }

        /// <summary>
        /// False only for one product ID.
        /// </summary>
        public bool HasSerialPort
        {
            get
            {
                return DeviceProps.ProductID != DeviceInfo.ProductID.FS_3_9M4S;
            }
        }

        /// <summary>
        /// The dependent properties are computed from param.Type, so the setter raises change
        /// notifications for all of them after storing the new type.
        /// </summary>
        public ECommTestType CommTestType
        {
            get
            {
                return param.Type;
            }
            set
            {
                param.Type = value;
                //Update defaults
                if (Address == string.Empty)
                {
                    Address = URL_NETWORKADDRESS_DEFAULT;
                }
                RaisePropertyChanged("Address");
                RaisePropertyChanged("Hops");
                RaisePropertyChanged("Port");
                RaisePropertyChanged("Seconds");
                RaisePropertyChanged("CommTestType");
                RaisePropertyChanged("IsTracerouteTest");
                RaisePropertyChanged("IsPingsTest");
                RaisePropertyChanged("IsPingOrTracerouteTest");
                // The selected port is reset on every type change: SIP on VoIP products, EKI
                // otherwise. NetworkPortList is then refreshed because Traceroute removes EKI from
                // it.
                if (HasVoip)
                {
                    SelectedNetworkPort = ECommTestNetworkPort.SIP.GetDescription();
                }
                else
                {
                    SelectedNetworkPort = ECommTestNetworkPort.EKI.GetDescription();
                }
                RaisePropertyChanged("NetworkPortList");
            }
        }

        /// <summary>
        /// Max is always excluded. Traceroute is excluded unless HasVoip is true, so a non-VoIP
        /// product offers every remaining type except Traceroute.
        /// </summary>
        public List<string> CommTestTypeList
        {
            get
            {
                List<Enum> excludeList = new List<Enum>();

                if (!HasVoip)
                {
                    excludeList.Add(ECommTestType.Traceroute);
                }
                excludeList.Add(ECommTestType.Max);

                return CommonMethods.GetEnumFilteredDescriptions(typeof(ECommTestType), excludeList.ToArray()).ToList();
            }
        }

        /// <summary>
        /// Converts between the description shown in the UI and the enum value, routing changes
        /// through CommTestType so its side effects still run.
        /// </summary>
        public string SelectedCommTestType
        {
            get
            {
                return CommTestType.GetDescription();
            }
            set
            {
                CommTestType = EnumDescription.GetValueFromDescription<ECommTestType>(value);
            }
        }

        public bool IsTracerouteTest
        {
            get
            {
                return CommTestType == ECommTestType.Traceroute;
            }
        }

        public bool IsPingsTest
        {
            get
            {
                return CommTestType == ECommTestType.Ping;
            }
        }

        public bool IsPingOrTracerouteTest
        {
            get
            {
                return CommTestType == ECommTestType.Ping || CommTestType == ECommTestType.Traceroute;
            }
        }

        public string Address
        {
            get
            {
                return param.NetworkAddress;
            }
            set
            {
                param.NetworkAddress = value;
                RaisePropertyChanged("Address");
            }
        }

        /// <summary>
        /// EKI is dropped for Traceroute, and SIP is dropped for NonModular products. For example,
        /// Traceroute on a NonModular product excludes both entries.
        /// </summary>
        public List<string> NetworkPortList
        {
            get
            {
                List<Enum> excludeList = new List<Enum>();

                if (IsTracerouteTest)
                {
                    excludeList.Add(ECommTestNetworkPort.EKI);
                }

                if (_activeProduct == EActiveProduct.NonModular)
                {
                    excludeList.Add(ECommTestNetworkPort.SIP);
                }

                return CommonMethods.GetEnumFilteredDescriptions(typeof(ECommTestNetworkPort), excludeList.ToArray()).ToList();
            }
        }

        public string SelectedNetworkPort
        {
            get
            {
                return param.NetworkPort.GetDescription();
            }
            set
            {
                // A null selection, such as when the bound list is replaced, falls back to the
                // first entry of the current list.
                if (value == null)
                {
                    value = NetworkPortList.FirstOrDefault();
                }
                param.NetworkPort = EnumDescription.GetValueFromDescription<ECommTestNetworkPort>(value);
                RaisePropertyChanged("SelectedNetworkPort");
            }
        }

        /// <summary>
        /// Nullable so an empty input maps to null. Null's ToString() gives an empty string, which
        /// Validate treats as missing.
        /// </summary>
        public int? Port
        {
            get
            {
                return param.Port;
            }
            set
            {
                param.Port = value;
                RaisePropertyChanged("Port");
            }
        }

        /// <summary>
        /// The port limits are static values on CCommunicationTestProps, not per-device settings.
        /// </summary>
        public int PortMin
        {
            get
            {
                return CCommunicationTestProps.Port_Min;
            }
        }

        public int PortMax
        {
            get
            {
                return CCommunicationTestProps.Port_Max;
            }
        }

        public int PortIncrement
        {
            get
            {
                return CCommunicationTestProps.Port_Increment;
            }
        }

        public int? Hops
        {
            get
            {
                return param.Hops;
            }
            set
            {
                param.Hops = value;
                RaisePropertyChanged("Hops");
            }
        }

        public int HopsMin
        {
            get
            {
                return CCommunicationTestProps.Hops_Min;
            }
        }

        public int HopsMax
        {
            get
            {
                return CCommunicationTestProps.Hops_Max;
            }
        }

        public int HopsIncrement
        {
            get
            {
                return CCommunicationTestProps.Hops_Increment;
            }
        }

        public int PingsMin
        {
            get
            {
                return CCommunicationTestProps.Pings_Min;
            }
        }

        public int PingsMax
        {
            get
            {
                return CCommunicationTestProps.Pings_Max;
            }
        }

        public int PingsIncrement
        {
            get
            {
                return CCommunicationTestProps.Pings_Increment;
            }
        }

        public int? Seconds
        {
            get
            {
                return param.MaxSeconds;
            }
            set
            {
                param.MaxSeconds = value;
                RaisePropertyChanged("Seconds");
            }
        }

        public int SecondsMin
        {
            get
            {
                return CCommunicationTestProps.MaxSeconds_Min;
            }
        }

        /// <summary>
        /// Comes from the local constant, unlike the other Seconds limits.
        /// </summary>
        public int SecondsMax
        {
            get
            {
                return MAXIMUM_SECONDS;
            }
        }

        public int SecondsIncrement
        {
            get
            {
                return CCommunicationTestProps.MaxSeconds_Increment;
            }
        }

        /// <summary>
        /// Bound to the run button and checked by RunTestCommand's CanExecute.
        /// </summary>
        public bool IsEnableRunTestButton
        {
            get => _enableRunTestButton;
            set
            {
                _enableRunTestButton = value;
                RaisePropertyChanged("IsEnableRunTestButton");
            }
        }

        /// <summary>
        /// Bound to the input fields, which stay locked while a test is running.
        /// </summary>
        public bool IsEnableField
        {
            get => _isEnableField;
            set
            {
                _isEnableField = value;
                RaisePropertyChanged("IsEnableField");
            }
        }
        #endregion //Properties

        #region Publics

        /// <summary>
        /// Creates a fresh token so test results are shown again, and unlocks the fields. It must
        /// run before each session, because CloseDlgCommand cancels the previous token.
        /// </summary>
        public void RenewToken()
        {
            IsEnableField = true;
            _cancelled = new CancellationTokenSource();
        }
        #endregion

        #region Commands

        /// <summary>
        /// Created once and cached. It can execute only in Runtime edit mode, with a test type
        /// other than None, and while the run button is enabled.
        /// </summary>
        public ICommand RunTestCommand
        {
            get
            {
                if (this._RunTestCommand == null)
                    this._RunTestCommand = new RelayCommand(param => this.RunTest(param),
                                                            param => this.EditMode == EEditMode.Runtime && this.CommTestType != ECommTestType.None && IsEnableRunTestButton );
                return this._RunTestCommand;
            }
        }

        /// <summary>
        /// Executed from ICommand
        /// </summary>
        /// <param name="e"></param>
        private void RunTest(object e)
        {
            // Convert.ToInt32 turns a null value into 0. The casts narrow Hops and MaxSeconds to
            // byte and Port to ushort, so the values are expected to fit those ranges.
            CCommunicationTestCmd cmd = new CCommunicationTestCmd()
            {
                Name = this.DeviceProps.Name,
                Hops = (byte)Convert.ToInt32(param.Hops),
                MaxSeconds = (byte)Convert.ToInt32(param.MaxSeconds),
                Type = (uint)param.Type,
                Port = (ushort)(Convert.ToInt32(param.Port)),
                FQDN = param.NetworkAddress,
                NetworkPort = (byte)param.NetworkPort
            };
            // Controls are disabled before sending. Only ShowingConfirmDialogEvent re-enables
            // them, unless Validate turns the button back on.
            IsEnableRunTestButton = false;
            IsEnableField = false;
            // When SendCommand returns false, a message box is shown over the main window, and the
            // controls stay as set above.
            if (!_commManager.SendCommand(cmd))
            {
                C1MessageBox.Show(Application.Current.MainWindow, Common.Properties.Resources.Message_SecureErase_Failure);
            }
        }

        /// <summary>
        /// A new command is built on each read. Cancelling the token first means a result arriving
        /// after the close is ignored. The window to close arrives as the command parameter and is
        /// closed only if it is a Window.
        /// </summary>
        public ICommand CloseDlgCommand
        {
            get
            {
                return new RelayCommand(window =>
                {
                    _cancelled.Cancel();
                    (window as Window)?.Close();
                }, _ => true);
            }
        }
        #endregion //Commands

        #region IDataErrorInfo

        /// <summary>
        /// There is no object-level error; per-field errors come from the indexer.
        /// </summary>
        public string Error => string.Empty;

        public string this[string columnName] => Validate(columnName);

        /// <summary>
        /// WPF calls this for each bound field. Besides returning the field's message, it sets
        /// IsEnableRunTestButton. Ping needs only Address, while Traceroute needs Address, Port,
        /// Hops and Seconds. For example, clearing Hops under Traceroute makes Hops null, so
        /// Hops.ToString() is empty: the button is disabled and only the Hops field gets the
        /// message. Every other type, None included, enables the button, though CanExecute still
        /// blocks None.
        /// </summary>
        private string Validate(string columnName)
        {
            switch (CommTestType)
            {
                case ECommTestType.Ping:
                    if (!string.IsNullOrEmpty(Address))
                    {
                        IsEnableRunTestButton = true;
                        return string.Empty;
                    }
                    else
                    {
                        IsEnableRunTestButton = false;
                        if (columnName == nameof(Address) && string.IsNullOrEmpty(Address))
                        {
                            return _error_Message;
                        }
                        return string.Empty;
                    }

                case ECommTestType.Traceroute:
                    if (!string.IsNullOrEmpty(Address) && !string.IsNullOrEmpty(Port.ToString())
                        && !string.IsNullOrEmpty(Hops.ToString()) && !string.IsNullOrEmpty(Seconds.ToString()))
                    {
                        IsEnableRunTestButton = true;
                        return string.Empty;
                    }
                    else
                    {
                        IsEnableRunTestButton = false;
                        if (columnName == nameof(Address) && string.IsNullOrEmpty(Address) ||
                            columnName == nameof(Port) && string.IsNullOrEmpty(Port.ToString()) ||
                            columnName == nameof(Hops) && string.IsNullOrEmpty(Hops.ToString()) ||
                            columnName == nameof(Seconds) && string.IsNullOrEmpty(Seconds.ToString()))
                        {
                            return _error_Message;
                        }
                        return string.Empty;
                    }

                default:
                    IsEnableRunTestButton = true;
                    return string.Empty;
            }
        }

        /// <summary>
        /// Removes the event handler so the communication manager stops calling into this view
        /// model after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ((ICommunicationManager)_commManager).CommunicationTestEvent -= ShowingConfirmDialogEvent;
        }
        #endregion //IDataErrorInfo
    }
}
