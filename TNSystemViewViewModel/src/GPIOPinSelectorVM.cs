using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ViewModelSupport;
using Model;
using Common;

namespace TNSystemView.ViewModel
{
    /// <summary>
    /// Lists the GPIO pins the kernel reports as available, lets the user select and auto-name
    /// them, and allocates the selected ones to a subroom.
    /// </summary>
    public class GPIOPinSelectorVM : ViewModelBase
    {
        /// <summary>
        /// Delegate to let the parent know the number of selected items has changed.
        /// </summary>
        public delegate void SelectedCountChanged();

        /// <summary>
        /// Triggered when the selected item count changes
        /// </summary>
        public event SelectedCountChanged SelectedChannelCountChanged;


        public enum SelectorDialogType
        {
            channels,
            deviceResources,
        }


        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private string _baseChannelName;
        private int _numItemsSelected;
        private ObservableCollection<GPIOPinObj> _availablePins;

        private RelayCommand _selectAllBtnClickCommand;
        private RelayCommand _unselectAllBtnClickCommand;
        private RelayCommand _applyToAllUnnamedCommand;

        /// <summary>
        /// constructor
        /// </summary>        
        public GPIOPinSelectorVM(Kernel kernel, PhysicalRoom physRoom)
        {
            this._kernel = kernel;
            this._physRoom = physRoom;
            _availablePins = new ObservableCollection<GPIOPinObj>();
            LoadDataGrid();
        }

        /// <summary>
        /// Gets the number of selected items.
        /// </summary>
        public int NumItemsSelected
        {
            // Counting here also raises SelectedChannelCountChanged whenever the count differs
            // from the last value read, so the parent is notified only when a binding or caller
            // reads this property.
            get
            {
                int count = (from pinObj in _availablePins
                             where pinObj.IsSelected == true
                             select pinObj).Count();

                if (_numItemsSelected != count)
                {
                    _numItemsSelected = count;
                    if (SelectedChannelCountChanged != null)
                    {
                        SelectedChannelCountChanged();
                    }
                }

                return count;
            }
        }
  
        /// <summary>
        /// Gets the number of available pins.
        /// </summary>
        public int TotalItems
        {
            get { return _availablePins.Count(); }      
        }


        /// <summary>
        /// Gets or sets the base name.
        /// </summary>
        public string BasePinName
        {
            get { return _baseChannelName; }
            set { _baseChannelName = value; }
        }

        /// <summary>
        /// AvailablePins getter
        /// </summary>
        public ObservableCollection<GPIOPinObj> AvailablePins
        {
            get { return _availablePins; }
        }

        /// <summary>
        /// AutoNamingStackPanelVisible getter
        /// </summary>
        public Visibility AutoNamingStackPanelVisible
        {
            get { return Visibility.Visible; }
        }

        #region Command bindings

        /// <summary>
        /// Returns command that, when invoked, attempts to select all pins.
        /// </summary>
        public ICommand SelectAllBtnClickCommand
        {
            get
            {
                if (_selectAllBtnClickCommand == null)
                {
                    _selectAllBtnClickCommand = new RelayCommand(param =>
                        this.SelectAllPins(),
                        param => true);
                }
                return _selectAllBtnClickCommand;
            }
        }

        /// <summary>
        /// Returns command that, when invoked, clears pin selections.
        /// </summary>
        public ICommand UnselectAllBtnClickCommand
        {
            get
            {
                if (_unselectAllBtnClickCommand == null)
                {
                    _unselectAllBtnClickCommand = new RelayCommand(param =>
                        this.UnselectAllPins(),
                        param => true);
                }
                return _unselectAllBtnClickCommand;
            }
        }

        /// <summary>
        /// Returns command that, when invoked, attempts to name all selected
        /// unnamed pins (without gathering new input).
        /// </summary>
        public ICommand ApplyToAllUnnamedCommand
        {
            get
            {
                if (_applyToAllUnnamedCommand == null)
                {
                    _applyToAllUnnamedCommand = new RelayCommand(param =>
                        this.NameAllUnnamed(false),
                        param => true);
                }
                return _applyToAllUnnamedCommand;
            }
        }

        #endregion


        /// <summary>
        /// Validate the pin names
        /// </summary>
        /// <returns></returns>
        public bool ValidatePinNames()
        {            
            return true;
        }

        /// <summary>
        /// Allocates the selected pins to the given subroom.
        /// Does nothing if no pin is selected.
        /// </summary>
        public void CommitSelections(Subroom subroom)
        {
            // Reading NumItemsSelected here can itself raise SelectedChannelCountChanged before
            // any pin is allocated.
            if (NumItemsSelected == 0)
            {
                return;
            }

            foreach (GPIOPinObj pinObj in _availablePins)
            {
                if (pinObj.IsSelected)
                {              
                    // Pins are allocated one at a time in list order; a failure partway leaves
                    // earlier pins allocated.
                    _kernel.AllocateGPIOPin(pinObj.ID, _physRoom.ID, subroom.ID);
                }
            }
        }


        /// <summary>
        /// Loads pins into the datagrid.
        /// </summary>
        private void LoadDataGrid()
        {
            // Free any existing pins
            if (_availablePins.Count() > 0)
            {
                foreach (GPIOPinObj pinObj in _availablePins)
                {
                    // Handlers are detached before clearing so the old pin objects no longer call
                    // back into this view model.
                    pinObj.PropertyChanged -= myObj_PropertyChanged;
                }
                _availablePins.Clear();
            }

            List<Kernel.AvailableGPIOPin> availablePins = _kernel.GetAvailableGPIOPins();

            // Fill a collection with GPIOPinObj objects.
            if (availablePins != null)
            {
                foreach (Kernel.AvailableGPIOPin pin in availablePins)
                {
                    GPIOPinObj pinObj = new GPIOPinObj(pin);
                    pinObj.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(myObj_PropertyChanged);     
                    this._availablePins.Add(pinObj);                    
                }
            }

            // The collection is repopulated in place rather than replaced, so only the counts need
            // refreshing; the third name matches no property of this class.
            RaisePropertyChanged("NumItemsSelected");
            RaisePropertyChanged("TotalItems");
            RaisePropertyChanged("AvailableChannels");
        }      

        /// <summary>
        /// Selects all pins.
        /// </summary>
        private void SelectAllPins()
        {
            foreach (GPIOPinObj pin in _availablePins)
            {
                pin.IsSelected = true;
            }
            RaisePropertyChanged("NumItemsSelected");
            RaisePropertyChanged("AvailablePins");
        }

        /// <summary>
        /// Deselects all pins.
        /// </summary>
        private void UnselectAllPins()
        {
            foreach (GPIOPinObj pin in _availablePins)
            {
                pin.IsSelected = false;
            }
            RaisePropertyChanged("NumItemsSelected");
        }

        /// <summary>
        /// Names all selected unnamed pins without asking user.
        /// </summary>
        private void NameAllUnnamed(bool useDefaultComponentName)
        {           

            // Numbering restarts at 1 on every call and skips any name already taken, so repeated
            // calls fill gaps rather than continue the series.
            int channelNum = 1; 

            List<string> takenResourceNames = _physRoom.GetAllComponentNames();
            List<string> takenInitialChangesNames = new List<string>();

            // Used to check for dupes in our pin list.
            foreach (GPIOPinObj pinObj in _availablePins)
            {
                // Names of every listed pin count as taken, selected or not, so a new name never
                // duplicates one already in the grid.
                if (pinObj.Name != "")
                {
                    takenInitialChangesNames.Add(pinObj.Name);
                }
            }
            
            foreach (GPIOPinObj pinObj in _availablePins)
            {
                // Ignore all non-selected or named pins.
                if (pinObj.Name.Length == 0 && pinObj.IsSelected)
                {
                    string candidateName;
                    do
                    {
                        // Numbers are zero-padded to three digits: base "GP" gives "GP_001",
                        // "GP_042", "GP_100"; from 1000 on the number is written unpadded, e.g.
                        // "GP_1000".
                        candidateName = _baseChannelName + "_";
                        if (channelNum < 10) { candidateName += "00"; }
                        else if (channelNum < 100) { candidateName += "0"; }
                        // The counter advances on every attempt, so a taken candidate is skipped
                        // for good and the next pin starts from the following number.
                        candidateName += channelNum++;
                    }
                    // If name is taken or in our list, change name and try again.
                    while (takenResourceNames.Contains(candidateName) || takenInitialChangesNames.Contains(candidateName));

                    // Names assigned in this loop are not added to the taken lists; uniqueness
                    // among them relies on the counter only ever increasing.
                    pinObj.Name = candidateName;
                }
            }
        }


        // ====================================================================
        // RequestClose [triggered by user or system]

        /// <summary>
        /// Dialog box needs to close.
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// Fire this to close dlg.
        /// </summary>
        private void OnRequestClose()
        {
            EventHandler handler = RequestClose;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// When the object Is Selected property changes, ensure the number of selecteds is up to date.
        /// </summary>
        private void myObj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only selection changes matter here; renaming a pin does not affect the count.
            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged("NumItemsSelected");
            }

        }
    }
}
