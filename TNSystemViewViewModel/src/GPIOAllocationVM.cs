using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Common;
using ViewModelSupport;
using TNSystemView.View;
using Model;


namespace TNSystemView.ViewModel
{
    public class GPIOAllocationVM : ViewModelBase
    {
        #region Data

        private readonly Kernel _kernel;
        private PhysicalRoom _physRoom;
        
        private readonly string _micsTabName = string.Empty;


        private GPIOPinSelectorUC _gpioPinSelectorUC;
        private GPIOPinSelectorVM _gpioPinSelectorVM;
              
        private RelayCommand _onOKCommand;
        
        private int _selectedTabIndex;
        
        #endregion // Data

        #region Constructor

        // the constructor linking the databank to the view model.
        public GPIOAllocationVM(Kernel kernel, PhysicalRoom physRoom)
        {
            // Set the argument data in the class
            _kernel = kernel;
            _physRoom = physRoom;
            
            // Taken once at construction; the list does not follow later changes to the room's
            // subrooms.
            AtomicSubroomNames = _physRoom.GetAtomicSubroomNameList();

            // Initialize various information related to the subrooms based on the above.
            SelectedSubroomIndex = 0;
   

        }
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Gets the command for OK.
        /// </summary>
        public ICommand OnOKCommand
        {
            get
            {
                if (_onOKCommand == null)
                {
                    // Always executable; the checks happen inside OnOK.
                    _onOKCommand = new RelayCommand(param => OnOK(), param => true);
                }
                return _onOKCommand;
            }
        }
        /// <summary>
        /// Gets the dialog title
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return Properties.Resources.GPIOAllocationDlgTitle;
            }
        }
        /// <summary>
        /// get the GPIO pin selector UC
        /// </summary>
        public GPIOPinSelectorUC GPIOPinSelectorUC
        {
            get
            {           
                if (_gpioPinSelectorUC == null)
                {
                    _gpioPinSelectorUC = new GPIOPinSelectorUC();

                    _gpioPinSelectorVM = new GPIOPinSelectorVM(_kernel, _physRoom);

                    _gpioPinSelectorUC.DataContext = _gpioPinSelectorVM;

                }              
                return _gpioPinSelectorUC;
            }
            
        }
        
        /// <summary>
        /// Gets the subroom name list
        /// </summary>
        public List<string> AtomicSubroomNames
        {
            get;
            private set;
        }

        /// <summary>
        /// get/set the index of the selected subroom
        /// </summary>
        public int SelectedSubroomIndex
        {
            get;
            set;
        }

        /// <summary>
        /// gets/sets the index of the selected tab
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }

            private set
            {
                // Raises a change notice only when the value actually differs.
                if (value != _selectedTabIndex)
                {
                    _selectedTabIndex = value;
                    RaisePropertyChanged("SelectedTabIndex");
                }
            }
        }

        /// <summary>
        /// Handles OK press
        /// </summary>
        private void OnOK()
        {
            // Pin names are only checked when something is selected; with none selected the commit
            // and close go ahead without validation.
            if (_gpioPinSelectorVM.NumItemsSelected > 0)
            {
                if (_gpioPinSelectorVM.ValidatePinNames() == false)
                {
                    // A failed name check keeps the dialog open so the user can correct the names;
                    // nothing is committed.
                    return;
                }
            }

            Subroom originSubroom;
            // The selected index is used against AtomicSubroomNames without a range check; an
            // empty subroom list makes index 0 throw here.
            originSubroom = _physRoom.GetSubroom(AtomicSubroomNames[SelectedSubroomIndex]);

            // When no subroom matches the name, nothing is committed, but the dialog still closes.
            if (originSubroom != null)
            {
                _gpioPinSelectorVM.CommitSelections(originSubroom);
            }

            OnRequestClose();
        }

        #endregion // Properties

        #region Events

        /// <summary>
        /// RequestClose event is raised if user clicks OK or cancel.
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// Raises the request close event.
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
                RequestClose(this, EventArgs.Empty);
        }


        /// <summary>
        /// Sets up the close event for the dialog.
        /// Call in the dialogs code behind constructor.
        /// </summary>
        /// <param name="dialog">the dialog interface</param>
        public void SetClosingEventHandler(Window dialog)
        {
            if (dialog == null)
            {
                return;
            }

            // Assigned null first so the anonymous method can refer to its own delegate when it
            // unsubscribes.
            EventHandler eh = null;
            // The handler removes itself before closing, so one RequestClose closes the window
            // once and the view model keeps no reference to the closed dialog.
            eh = delegate
            {
                this.RequestClose -= eh;
                dialog.Close();
            };
            this.RequestClose += eh;
        }

        #endregion // Events



    }
}
