/*
 * Keeps the list of network interfaces a user can pick as the primary and secondary Dante
 * interface, validates the pair, and applies it through DanteHelper. AddDanteInterface rebuilds
 * the list on the UI thread, keeps the current picks by name, and appends a shared "None" entry.
 * Each selection setter reruns CheckApplyable, which sets Applyable, IsError and ErrorMessage for
 * the view. OnDanteConfiguredInterfaceChanged selects the entries matching the configured
 * interfaces and raises DanteInterfaceLightStateChanged for each side; after its first call it
 * opens this dialog modally when nothing is selected. UpdateDanteInterface refreshes the entries
 * and reports link state the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DanteController.Model;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using DanteController.Common;
using DanteController.Common.Utilities;
using DanteController.Business.Wrapper;
using Common;
using DeviceModel = DanteController.Model.DeviceModel;

namespace DanteControllerMain.ViewModel
{
    public class ConfigDanteInterfaceViewVM : ModelBase
    {
        /// <summary>
        /// Set to false at the end of OnDanteConfiguredInterfaceChanged, so the first call of that
        /// handler never opens the dialog.
        /// </summary>
        bool _isFirstRun = true;

        /// <summary>
        /// isPrimary is true for the primary side; the methods below pass 0, 1 or 2 as state, each
        /// choosing it from the selected interface's LinkSpeed and Name.
        /// </summary>
        public delegate void DanteInterfaceLightStateHandler(bool isPrimary, int state);

        public event DanteInterfaceLightStateHandler DanteInterfaceLightStateChanged;

        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so every instance shares it; it serializes the list rebuilds in
        /// AddDanteInterface.
        /// </summary>
        private static object _locked = new object();
        private ObservableCollection<DeviceModel.DanteInterface> _danteInterfaces = new ObservableCollection<DeviceModel.DanteInterface>();
        
        private DeviceModel.DanteInterface _selectedPrimaryDanteInterface;
        private DeviceModel.DanteInterface _selectedSecondaryDanteInterface;

        /// <summary>
        /// Names remembered across list rebuilds so the same interfaces can be reselected; an empty
        /// string means no name has been remembered yet.
        /// </summary>
        private string strCurrentPrimaryInterfaceName = "";
        private string strCurrentSecondaryInterfaceName = "";

        private static string NONE_STR = "None";
        private static string ZERO_STR = "0";

        /// <summary>
        /// Shared placeholder meaning no interface. Its Name "None" is what the code compares
        /// against, and this same object is appended by AddDanteInterface and selected when the
        /// dialog opens with nothing configured.
        /// </summary>
        private static readonly DeviceModel.DanteInterface _danteInterfaceNone = new DeviceModel.DanteInterface()
        {
            Name = "None",
            DisplayName = Help.GetUIString("NONE"),
            IpAddress = Help.GetUIString("NO_ADDRESS"),
            MacAddress = "00.00.00.00.00.00"
        };


        #region
        public ObservableCollection<DeviceModel.DanteInterface> DanteInterfaces
        {
            get { return _danteInterfaces; }
            set
            {
                _danteInterfaces = value;
                OnPropertyChanged("DanteInterfaces");
            }
        }
        #endregion

        /// <summary>
        /// Starts true and is recomputed by CheckApplyable on every selection change.
        /// </summary>
        private bool _applyable = true;

        /// <summary>
        /// Replaces the list contents with the given interfaces plus the "None" entry, then
        /// restores the previous primary and secondary picks by Name. The caller's list is modified
        /// in place because the placeholder is appended to it.
        /// </summary>
        public void AddDanteInterface(List<DeviceModel.DanteInterface> list)
        {
            // Invoke blocks until the UI thread has run the delegate, since DanteInterfaces and
            // the selections are bound to the view.
            System.Windows.Application.Current.Dispatcher.Invoke(delegate
            {
                lock (_locked)
                {
                    if (SelectedPrimaryDanteInterface != null)
                    {
                        strCurrentPrimaryInterfaceName = SelectedPrimaryDanteInterface.Name;
                    }

                    if (SelectedSecondaryDanteInterface != null)
                    {
                        strCurrentSecondaryInterfaceName = SelectedSecondaryDanteInterface.Name;
                    }

                    DanteInterfaces.Clear();
                    // An empty list leaves the collection empty, with no "None" entry, and the
                    // selections unchanged.
                    if (list.Count > 0)
                    {
                        list.Add(_danteInterfaceNone);
                        // With nothing remembered, the first two entries become the defaults. For
                        // example, [eth0] becomes [eth0, None], so primary is eth0 and secondary
                        // is None. The appended placeholder guarantees that list[1] exists.
                        strCurrentPrimaryInterfaceName = (strCurrentPrimaryInterfaceName == "") ? list[0].Name : strCurrentPrimaryInterfaceName;
                        strCurrentSecondaryInterfaceName = (strCurrentSecondaryInterfaceName == "") ? list[1].Name : strCurrentSecondaryInterfaceName;
                    }

                    foreach (DeviceModel.DanteInterface Danteinter in list)
                    {

                        // get display name
                        if (string.IsNullOrEmpty(Danteinter.DisplayName))
                        {
                            // Entries without a display name show their Name.
                            Danteinter.DisplayName = Danteinter.Name;
                        }

                        DanteInterfaces.Add(Danteinter);

                        // If no entry matches a remembered name, the old selection object stays
                        // selected even though it is no longer in the list.
                        if (strCurrentPrimaryInterfaceName.Equals(Danteinter.Name))
                            SelectedPrimaryDanteInterface = Danteinter;

                        if (strCurrentSecondaryInterfaceName.Equals(Danteinter.Name))
                            SelectedSecondaryDanteInterface = Danteinter;

                    }
                    // The self-assignment reruns the setters, so the property change,
                    // CheckApplyable and ConnectToPrimaryNetworkChange fire even when the loop
                    // matched nothing.
                    SelectedPrimaryDanteInterface = SelectedPrimaryDanteInterface;
                    SelectedSecondaryDanteInterface = SelectedSecondaryDanteInterface;
                }
            });
        }

        /// <summary>
        /// Refreshes every listed interface through the network layer, then reports each selected
        /// side's link: state 0 when LinkSpeed is "0", and 2 for any other value, including null.
        /// An unselected side raises nothing, and exceptions from the handlers are swallowed.
        /// </summary>
        public void UpdateDanteInterface()
        {
            for (int i = 0; i < DanteInterfaces.Count; i++)
            {
                DeviceModel.DanteInterface danteInterface = DanteInterfaces[i];
                // The ref argument is the local variable, so the collection only sees changes made
                // to the object itself.
                DanterController.Network.Network.UpdateDanteInterface(ref danteInterface);
            }

            try
            {
                if (SelectedPrimaryDanteInterface != null)
                {
                    if (ZERO_STR.Equals(SelectedPrimaryDanteInterface.LinkSpeed))
                    {
                        DanteInterfaceLightStateChanged?.Invoke(true, 0);
                    }
                    else
                    {
                        DanteInterfaceLightStateChanged?.Invoke(true, 2);
                    }
                }

                if (SelectedSecondaryDanteInterface != null)
                {
                    if (ZERO_STR.Equals(SelectedSecondaryDanteInterface.LinkSpeed))
                    {
                        DanteInterfaceLightStateChanged?.Invoke(false, 0);
                    }
                    else
                    {
                        DanteInterfaceLightStateChanged?.Invoke(false, 2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public DeviceModel.DanteInterface SelectedPrimaryDanteInterface
        {
            get { return _selectedPrimaryDanteInterface; }
            // Raises ConnectToPrimaryNetworkChange with the new interface, possibly null, as
            // sender before the view is notified, then revalidates the pair.
            set
            {
                _selectedPrimaryDanteInterface = value;                
                ConnectToPrimaryNetworkChange?.Invoke(SelectedPrimaryDanteInterface , null);
                OnPropertyChanged("SelectedPrimaryDanteInterface");
                CheckApplyable();
            }
        }

        public DeviceModel.DanteInterface SelectedSecondaryDanteInterface
        {
            get { return _selectedSecondaryDanteInterface; }
            set
            {
                _selectedSecondaryDanteInterface = value;
                OnPropertyChanged("SelectedSecondaryDanteInterface");
                CheckApplyable();
            }
        }

        public event EventHandler ConnectToPrimaryNetworkChange;

        public event EventHandler ClosingRequest;

      
        public ICommand ClickCancelButton { get; set; }
        public ICommand ClickApplyButton { get; set; }

        public ConfigDanteInterfaceViewVM()
        {
            ClickCancelButton = new RelayCommand(param => this.ClickCancelButtonFunction());
            ClickApplyButton = new RelayCommand(p => this.ClickApplyButtonFunction());

            _danteInterfaces = new ObservableCollection<DeviceModel.DanteInterface>();
        }

        #region Functions

        /// <summary>
        /// Only asks subscribers of ClosingRequest to close the window; nothing is applied.
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            if (ClosingRequest != null)
            {
                ClosingRequest(this, EventArgs.Empty);
            }
        }

        public event EventHandler ApplyDanteInterfaceEvent;

        /// <summary>
        /// Sends the chosen pair to DanteHelper, with a "None" name turned into an empty string.
        /// Then it sets both light states (1 for None, 2 otherwise), asks the view to close, and
        /// finally raises ApplyDanteInterfaceEvent with a null sender and null args. Nothing
        /// happens if neither side is selected.
        /// </summary>
        private void ClickApplyButtonFunction()
        {
            if (SelectedPrimaryDanteInterface == null && SelectedSecondaryDanteInterface == null)
                return;

            if (SelectedSecondaryDanteInterface == null)
            {
                // With no secondary selected, the primary name is passed unchanged and the
                // secondary as an empty string.
                DanteHelper.Instance.ApplyDanteInterface(SelectedPrimaryDanteInterface.Name, "");
            }
            else
            {
                DanteHelper.Instance.ApplyDanteInterface((SelectedPrimaryDanteInterface.Name == "None") ? "" : SelectedPrimaryDanteInterface.Name
                   , (SelectedSecondaryDanteInterface?.Name == "None") ? "" : SelectedSecondaryDanteInterface.Name);
            }

            if (NONE_STR.Equals(SelectedPrimaryDanteInterface.Name))
            {
                DanteInterfaceLightStateChanged.Invoke(true, 1);
            }
            else if (!NONE_STR.Equals(SelectedPrimaryDanteInterface.Name))
            {
                DanteInterfaceLightStateChanged.Invoke(true, 2);
            }


            if (NONE_STR.Equals(SelectedSecondaryDanteInterface.Name))
            {
                DanteInterfaceLightStateChanged.Invoke(false, 1);
            }
            else if (!NONE_STR.Equals(SelectedSecondaryDanteInterface.Name))
            {
                DanteInterfaceLightStateChanged.Invoke(false, 2);
            }

            // Closing is requested before ApplyDanteInterfaceEvent is raised, so listeners to that
            // event run after the window's close handlers.
            if (ClosingRequest != null)
            {
                ClosingRequest(this, EventArgs.Empty);
            }

            ApplyDanteInterfaceEvent?.Invoke(null, null);
        }

        public bool Applyable
        {
            get { return _applyable; }
            set
            {
                _applyable = value;
                OnPropertyChanged("Applyable");
            }
        }
        private bool _isError;

        public bool IsError
        {
            get { return _isError; }
            set { _isError = value; OnPropertyChanged("IsError"); }
        }

        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; OnPropertyChanged("ErrorMessage"); }
        }

        /// <summary>
        /// Decides whether Apply is allowed. It is false without an error when either side is
        /// unselected or both are "None", and true when exactly one side is "None". Otherwise both
        /// addresses and masks are parsed, and a shared subnet disables Apply and shows an error.
        /// ErrorMessage is cleared first in every case.
        /// </summary>
        private void CheckApplyable()
        {
            ErrorMessage = "";
            if (SelectedPrimaryDanteInterface == null || SelectedSecondaryDanteInterface == null)
            {
                Applyable = false;
                IsError = false;
                return;
            }
            if (SelectedPrimaryDanteInterface.Name == "None" && SelectedSecondaryDanteInterface.Name == "None")
            {
                Applyable = false;
                IsError = false;
                return;
            }
            if (SelectedPrimaryDanteInterface.Name == "None" || SelectedSecondaryDanteInterface.Name == "None")
            {
                Applyable = true;
                IsError = false;
                return;
            }
            try
            {
                // IPAddress.Parse throws on null or malformed text; the catch below only logs, so
                // Applyable and IsError keep the values from the previous call.
                System.Net.IPAddress ipFirstNetwork = System.Net.IPAddress.Parse(SelectedPrimaryDanteInterface?.IpAddress);
                System.Net.IPAddress subnetMaskFirstNetwork = System.Net.IPAddress.Parse(SelectedPrimaryDanteInterface?.SubnetMask);
                System.Net.IPAddress ipSecondNetwork = System.Net.IPAddress.Parse(SelectedSecondaryDanteInterface?.IpAddress);
                System.Net.IPAddress subnetMaskSecondNetwork = System.Net.IPAddress.Parse(SelectedSecondaryDanteInterface?.SubnetMask);

                if (DanteController.Common.Utilities.IPAddressExtensions.IsInSameSubnet(ipFirstNetwork, subnetMaskFirstNetwork, ipSecondNetwork, subnetMaskSecondNetwork))
                {
                    Applyable = false;
                    IsError = true;
                    ErrorMessage = Help.GetUIString("DANTE_INTERFACE_HAVE_SAME_IP");
                }
                else
                {
                    Applyable = true;
                    IsError = false;
                }

            }
            catch (Exception ex)
            {                
                _logger.Error(ex);
            }
        }

#endregion

        #region DanteEvent

        /// <summary>
        /// Handles the interfaces reported as configured, passed as the sender list, and runs on
        /// the UI thread without waiting. Two items are matched to entries by MacAddress, the first
        /// as primary and the second as secondary. One item is matched by Name and sets the
        /// primary. Zero items clear both selections, and other counts change no selection.
        /// </summary>
        internal void OnDanteConfiguredInterfaceChanged(Object sender, EventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
                new Action(() =>{
                    var arrayList = sender as List<DeviceModel.DanteInterface>;

                    if (arrayList.Count == 2)
                    {
                        if (DanteInterfaces.Count >= 0)
                        {
                            foreach (DeviceModel.DanteInterface dante in DanteInterfaces)
                            {
                                if (dante.MacAddress.Equals(arrayList[0].MacAddress))
                                    SelectedPrimaryDanteInterface = dante;
                                else if (dante.MacAddress.Equals(arrayList[1].MacAddress))
                                    SelectedSecondaryDanteInterface = dante;
                            }
                            // Light state per side: 1 if the "None" entry is selected, 0 if
                            // LinkSpeed is "0", and 2 otherwise, including when that side is null.
                            if (SelectedPrimaryDanteInterface != null && NONE_STR.Equals(SelectedPrimaryDanteInterface.Name))
                            {
                                DanteInterfaceLightStateChanged.Invoke(true, 1);
                            }
                            else if (SelectedPrimaryDanteInterface != null && ZERO_STR.Equals(SelectedPrimaryDanteInterface.LinkSpeed))
                            {
                                DanteInterfaceLightStateChanged.Invoke(true, 0);
                            }
                            else
                            {
                                DanteInterfaceLightStateChanged.Invoke(true, 2);
                            }

                            if (SelectedSecondaryDanteInterface != null && NONE_STR.Equals(SelectedSecondaryDanteInterface.Name))
                            {
                                DanteInterfaceLightStateChanged.Invoke(false, 1);
                            }
                            else if (SelectedSecondaryDanteInterface != null && ZERO_STR.Equals(SelectedSecondaryDanteInterface.LinkSpeed))
                            {
                                DanteInterfaceLightStateChanged.Invoke(false, 0);
                            }
                            else
                            {
                                DanteInterfaceLightStateChanged.Invoke(false, 2);
                            }
                        }
                    }
                    else if (arrayList.Count == 1)
                    {
                        foreach (DeviceModel.DanteInterface dante in DanteInterfaces)
                        {
                            if (dante.Name.Equals(arrayList[0].Name))
                                SelectedPrimaryDanteInterface = dante;
                            else if (dante.Name.Equals(arrayList[0].Name))
                                SelectedSecondaryDanteInterface = dante;
                        }

                        if (SelectedPrimaryDanteInterface != null && NONE_STR.Equals(SelectedPrimaryDanteInterface.Name))
                        {
                            DanteInterfaceLightStateChanged.Invoke(true, 1);
                        }
                        else if (SelectedPrimaryDanteInterface != null && ZERO_STR.Equals(SelectedPrimaryDanteInterface.LinkSpeed))
                        {
                            DanteInterfaceLightStateChanged.Invoke(true, 0);
                        }
                        else
                        {
                            DanteInterfaceLightStateChanged.Invoke(true, 2);
                        }

                        if (SelectedSecondaryDanteInterface != null && NONE_STR.Equals(SelectedSecondaryDanteInterface.Name))
                        {
                            DanteInterfaceLightStateChanged.Invoke(false, 1);
                        }
                        else if (SelectedSecondaryDanteInterface != null && ZERO_STR.Equals(SelectedSecondaryDanteInterface.LinkSpeed))
                        {
                            DanteInterfaceLightStateChanged.Invoke(false, 0);
                        }
                        else
                        {
                            DanteInterfaceLightStateChanged.Invoke(false, 2);
                        }
                    }
                    else if (arrayList.Count == 0)
                    {
                        // Clearing both makes the check below open the dialog, unless this is the
                        // first call.
                        SelectedPrimaryDanteInterface = null;
                        SelectedSecondaryDanteInterface = null;
                    }

                    // With nothing selected after the first call, the dialog is opened modally
                    // unless it is already open.
                    if (SelectedPrimaryDanteInterface == null && SelectedSecondaryDanteInterface == null && !_isFirstRun)
                    {
                        if(!Help.IsWindowOpen<DanteControllerMain.View.ConfigDanteInterfaceView>("ConfigDanteInterfaceView"))
                        {
                            View.ConfigDanteInterfaceView configDanteInterfaceView = new DanteControllerMain.View.ConfigDanteInterfaceView();
                            // Each dialog opened here adds its own close handler to
                            // ClosingRequest, so Apply or Cancel closes it.
                            this.ClosingRequest += (s, ev) => configDanteInterfaceView.Close();
                            foreach (DeviceModel.DanteInterface dante in DanteInterfaces)
                            {
                                if (dante.MacAddress.Equals(_danteInterfaceNone.MacAddress))
                                {
                                    this.SelectedPrimaryDanteInterface = dante;
                                    this.SelectedSecondaryDanteInterface = dante;
                                }
                            }
                            // Both sides end up on the shared placeholder whatever the loop above
                            // found, so CheckApplyable leaves Apply disabled until the user picks
                            // an interface.
                            this.SelectedPrimaryDanteInterface = _danteInterfaceNone;
                            this.SelectedSecondaryDanteInterface = _danteInterfaceNone;
                            configDanteInterfaceView.DataContext = this;
                            configDanteInterfaceView.Owner = System.Windows.Application.Current.MainWindow;
                            // ShowDialog blocks inside this dispatcher callback until the window
                            // closes, so _isFirstRun is cleared only afterwards.
                            configDanteInterfaceView.ShowDialog();
                        }
                        
                    }

                    _isFirstRun = false;
                }),
                null);
        }

        #endregion

        /// <summary>
        /// Returns false only when both sides are selected and neither reports IsUp; with either
        /// side unselected it returns true.
        /// </summary>
        public bool CheckDanteInterfacesIsUp()
        {
            if (SelectedPrimaryDanteInterface != null && SelectedSecondaryDanteInterface != null)
            {
                if (SelectedPrimaryDanteInterface.IsUp || SelectedSecondaryDanteInterface.IsUp)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
