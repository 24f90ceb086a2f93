/*
 * Backs a dialog that either builds a new project around a fresh kernel or, given the switcher's
 * kernel, manages the devices of the project already open. The constructor picks the kernel and
 * fills the device-kind and PLink lists. It also hooks each device kind's add-count change to
 * CalculateCounts, which recounts devices and microphones, pending ones included.
 * AddDevicesCommand moves those pending counts into the kernel and refreshes the lazily built
 * DevAllocVM, which also receives the allocated devices and partitions dropped onto the type
 * lists. Finish needs a non-blank name and at least one device already in the kernel; Cancel
 * clears the kernel before both raise RequestClose.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using System.Windows;
using System.Windows.Input;
using DeviceProps.Interfaces;
using DeviceProps.ViewModel;
using DeviceProps.ViewModel.Utils;
using ModelDialogs.LocalModel;
using ModelDialogs.ViewModel;
using TNStkSettings.ViewModel;
using Common;
using ViewModelSupport;
using RmrProtocol_V10;
using GongSolutions.Wpf.DragDrop;
using Model;
using Model.Data;

namespace EvleRia.ViewModel
{
    /// <summary>
    /// document creator dlg that uses: NewDocumentDlg.xaml
    /// This VM is also used for allocation of resources handling... 
    /// </summary>
    public class NewDocumentVM : ViewModelBase, IDropTarget
    {
        /// <summary>
        /// Maps display names to Timp product IDs; its keys, in the dictionary's own order, become
        /// DeviceTypeList.
        /// </summary>
        private readonly Dictionary<string, RmrProtocol_V10.DeviceInfo.ProductID> _deviceTypesDictionary;
        /// <summary>
        /// Read only by DevAllocVM, to choose a kernel and to get the communication manager.
        /// </summary>
        private readonly RoomContextSwitcherVM _ContextSwitcherVM;
        /// <summary>
        /// Created on the first read of DevAllocVM and reused from then on.
        /// </summary>
        private DeviceAllocationVM _devAllocVM;
        private int _selectedDeviceTypeIndex;

        /// <summary>
        /// With useContextKernel true the dialog edits the switcher's live kernel; with false it
        /// owns a new kernel holding default name, timeout and operation mode.
        /// </summary>
        public NewDocumentVM(RoomContextSwitcherVM roomContextSwitcherVM, bool useContextKernel = false)
        {
            // The mode also picks WindowTitle and ActionButtonText, and it is passed on to
            // DeviceAllocationVM.
            IsNewDocumentMode = !useContextKernel;
            if (useContextKernel)
            {
                Kernel = roomContextSwitcherVM.Kernel;
            }
            else
            {
                Kernel = new Kernel(false)
                {
                    ProjectName = Properties.Resources.Default_ProjectName,
                    LocateTimeout = 30,
                    OperationMode = (ulong)ConsolePreferences.Properties.Settings.Default.OperationModeDefault
                };
            }
            // Author writes straight into Kernel.Author, so this must come after the kernel is
            // chosen; in context mode it overwrites the open project's author with the current
            // Windows user name.
            Author = Environment.UserName;

            _deviceTypesDictionary = DeviceFactory.GetDeviceTypesDictionary(DeviceFactory.DeviceFamilyType.Timp);
            DeviceTypeList = _deviceTypesDictionary.Keys.ToList();
            SelectedDeviceTypeIndex = 0;
            MaxDeviceNameLength = 40;
            DeviceName = Properties.Resources.Default_DeviceName;

            // Counted at construction; CalculateCounts counts them again, with the devices asked
            // for, whenever an add count changes.
            List<uint> devList = Kernel.GetDeviceIDs();
            // CurrentMicsCount starts at zero, so the loop below sums per device, e.g. two devices
            // with 4 microphones each give 8.
            CurrentDeviceCount = devList.Count();
            DeviceInfo di = new DeviceInfo();
            foreach (uint devID in devList)
            {
                CurrentMicsCount += di.GetMicrophoneCount(Kernel.GetDevice(devID).ProductID);
            }

            // No limit applies until a recount, so both flags start cleared.
            MicCountTooHigh = false;
            DeviceCountTooHigh = false;

            // Allocation 
            List<DeviceInfo.ProductID> timpList = DeviceInfo.TimpNRDeviceTypes.ToList();
            List<DeviceTypeObj> prodTypeObjs = new List<DeviceTypeObj>();
            foreach (DeviceInfo.ProductID ps in timpList)
            {
                // Each kind carries its display name, product ID, microphones per device and how
                // many of that kind the kernel already holds.
                DeviceTypeObj dTypeObj = new DeviceTypeObj(DeviceInfo.GetDeviceTypeName(ps), ps, di.GetMicrophoneCount(ps), Kernel.GetDeviceCountByTypeID(ps));
                // This subscription is the only path by which CalculateCounts runs; it reads
                // DeviceTypeObjectList, which is assigned just below.
                dTypeObj.AddCountChangedEvt += CalculateCounts;
                prodTypeObjs.Add(dTypeObj);
            }
            DeviceTypeObjectList = new ObservableCollection<IDeviceType>();
            //** Sort items before filling the collection with the values
            var pList = from g in prodTypeObjs orderby g.DeviceTypeName select g;
            foreach (DeviceTypeObj eachPT in pList)
            {
                DeviceTypeObjectList.Add(eachPT);
            }

            // Plink allocation
            PLinkTypeObjectList = new ObservableCollection<IPlinkDropType>();
            var pLinkDevicesDictOrdered = PLinkDeviceFactory.GetPLinkDeviceTypesDictionary().Where(x => x.Key != Common.Devices.PlinkDeviceInfo.PlinkProductID.TIC); // No TIC for partitions/presets
            foreach (var eachPlinkItem in pLinkDevicesDictOrdered)
            {
                // Each PLink type gets this dialog's kernel, not the running kernel DevAllocVM may
                // use.
                PLinkTypeObjectList.Add(new PlinkDevice(eachPlinkItem.Value, eachPlinkItem.Key, Kernel));
            }

            // Assigned last; DevAllocVM dereferences it, so it must not be read before the
            // constructor ends.
            _ContextSwitcherVM = roomContextSwitcherVM;
        }

        #region Properties
        public Kernel Kernel { get; private set; }
        /// <summary>
        /// The getter tolerates the null kernel left by Cancel; the setter signals only
        /// IsDocumentNameBlank, not DocumentName itself.
        /// </summary>
        public string DocumentName
        {
            get { return Kernel != null ? Kernel.ProjectName : null; }
            set
            {
                Kernel.ProjectName = value;
                RaisePropertyChanged("IsDocumentNameBlank");
            }
        }
        /// <summary>
        /// These fixed lengths are exposed for the view; the setters in this class don't check
        /// them.
        /// </summary>
        public int DocumentNameLength
        {
            get { return 32; }
        }
        public bool IsDocumentNameBlank
        {
            // Blank means exactly the empty string: a null name after Cancel, or one made only of
            // spaces, is not blank and passes AreAllFieldsValid.
            get { return (DocumentName == ""); }
        }
        public bool IsEquipmentViewExpanded { get; set; }
        public bool IsPlinkViewExpanded { get; set; }
        // Added to support Manual Allocation screen in Create New document
        public bool IsNewDocumentMode { get; }
        /// <summary>
        /// Like the version and description properties, this passes through to the kernel and
        /// raises no change notification.
        /// </summary>
        public string Author
        {
            get { return Kernel.Author; }
            set { Kernel.Author = value; }
        }
        public int AuthorLength
        {
            get { return 32; }
        }
        public string MajorVersion
        {
            get { return Kernel.MajorVersion; }
            set { Kernel.MajorVersion = value; }
        }
        public int MajorVersionLength
        {
            get { return 10; }
        }
        public string MinorVersion
        {
            get { return Kernel.MinorVersion; }
            set { Kernel.MinorVersion = value; }
        }
        public int MinorVersionLength
        {
            get { return 10; }
        }
        public string Description
        {
            get { return Kernel.Description; }
            set { Kernel.Description = value; }
        }
        public int DescriptionLength
        {
            get { return 180; }
        }
        public List<string> DeviceTypeList { get; private set; }
        public bool AllocateAllResources { get; set; }
        /// <summary>
        /// Stores only a changed value and raises no change notification.
        /// </summary>
        public int SelectedDeviceTypeIndex
        {
            get
            {
                return _selectedDeviceTypeIndex;
            }
            set
            {
                if (value != _selectedDeviceTypeIndex)
                {
                    _selectedDeviceTypeIndex = value;
                }
            }
        }
        public int MaxDeviceNameLength { get; private set; }
        public string DeviceName { get; set; }
        public string WindowTitle
        {
            get
            {
                return IsNewDocumentMode ? Properties.Resources.NewDocumentTitle : Common.Properties.Resources.DeviceManagementDlgTitle;
            }
        }
        public string ActionButtonText
        {
            get { return IsNewDocumentMode ? Properties.Resources.Button_Ok : Properties.Resources.Close; }
        }
        public ObservableCollection<IDeviceType> DeviceTypeObjectList { get; private set; }
        /// <summary>
        /// Read live from the kernel on each call, unlike CurrentDeviceCount, which counts the
        /// devices asked for too.
        /// </summary>
        public int AddedDeviceCount { get { return Kernel.GetDeviceCount(); } }
        public int CurrentMicsCount { get; private set; }
        public bool MicCountTooHigh { get; private set; }
        public int CurrentDeviceCount { get; private set; }
        public bool DeviceCountTooHigh { get; private set; }
        /// <summary>
        /// The kernel choice is made once, on first read; the cached instance keeps that kernel
        /// even if live control visibility changes later.
        /// </summary>
        public DeviceAllocationVM DevAllocVM
        {
            get
            {
                if (_devAllocVM == null)
                {
                    // Use the running kernel while live control is visible, otherwise this dialog's kernel
                    var whichKernel = _ContextSwitcherVM.IsLiveControlVisible ? _ContextSwitcherVM.KernelMgr.RunningValuesWrapper.TheKernel : Kernel;
                    _devAllocVM = new DeviceAllocationVM(whichKernel, _ContextSwitcherVM.CommunicationManager, IsNewDocumentMode);
                }
                return _devAllocVM;
            }
        }
        public ObservableCollection<IPlinkDropType> PLinkTypeObjectList { get; private set; }
        #endregion

        #region Interface 
        
        public event EventHandler RequestClose;
        /// <summary>
        /// The view is expected to close when this fires; with no subscriber nothing happens.
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
            {
                RequestClose(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The document name is the only field checked.
        /// </summary>
        private bool AreAllFieldsValid()
        {
            return !IsDocumentNameBlank;
        }
        #endregion

        #region Command buttons

        private RelayCommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    _cancelCommand = new RelayCommand(
                        (param) => this.CancelDocumentCreation(),
                        (param) => true
                    );
                }

                return _cancelCommand;
            }
        }
        /// <summary>
        /// Kernel is cleared before closing, so a RequestClose handler sees null after Cancel but
        /// the filled kernel after Finish.
        /// </summary>
        private void CancelDocumentCreation()
        {
            // this will release Kernel instance
            Kernel = null;
            OnRequestClose();
        }

        private RelayCommand _documentNameError;
        public ICommand DocumentNameError
        {
            get
            {
                if (_documentNameError == null) {
                    _documentNameError = new RelayCommand(
                        (param) => this.DocumentNameErrorHandler(param)
                    );
                }
                return _documentNameError;
            }
        }
        private void DocumentNameErrorHandler(object param) {
        }

        private RelayCommand _finishCommand;
        public ICommand FinishCommand
        {
            get
            {
                if (_finishCommand == null)
                {
                    _finishCommand = new RelayCommand(
                        (param) => this.FinishDocumentCreation(),
                        (param) => CanFinish
                    );
                }
                return _finishCommand;
            }
        }
        /// <summary>
        /// AddedDeviceCount reads the kernel, so pending add counts don't help: name "Room A" with
        /// 0 devices in the kernel gives false, and after AddDevices puts 2 in it gives true.
        /// </summary>
        private bool CanFinish 
        {
            get { return AreAllFieldsValid() && AddedDeviceCount > 0; } 
        }
        private void FinishDocumentCreation()
        {
            // StackName takes the project name as it stands at finish time.
            this.Kernel.StackName = Kernel.ProjectName; 
            // request close view
            this.OnRequestClose();
        }

        private RelayCommand _addDevicesCommand;
        /// <summary>
        /// Adds the number asked for of each device kind to the kernel, through DeviceProps' add-devices
        /// dialog, and shows them in the device list; refused while nothing is asked for or the
        /// project would take too many.
        /// </summary>
        public ICommand AddDevicesCommand
        {
            get
            {
                if (_addDevicesCommand == null)
                {
                    _addDevicesCommand = new RelayCommand(
                        (param) => this.AddDevices(),
                        (param) => DeviceTypeObjectList.Cast<DeviceTypeObj>().Any(t => t.AddCount > 0) && !DeviceCountTooHigh && !MicCountTooHigh
                    );
                }
                return _addDevicesCommand;
            }
        }
        private void AddDevices()
        {
            // One helper serves the whole batch, adding into this dialog's kernel.
            AddDevicesDlgVM addDevicesDlgVM = new AddDevicesDlgVM(Kernel);
            foreach (DeviceTypeObj deviceType in DeviceTypeObjectList)
            {
                // Each kind is added AddCount times and then reset, e.g. 2 of one kind and 1 of
                // another make three AddDeviceToKernel calls.
                for (int i = 0; i < deviceType.AddCount; i++)
                {
                    addDevicesDlgVM.AddDeviceToKernel(deviceType);
                }
                deviceType.AddCount = 0;
            }
            // The allocation view is refreshed before AddedDeviceCount is announced, so both show
            // the new devices.
            DevAllocVM.RefreshDevices();
            RaisePropertyChanged(nameof(AddedDeviceCount));
        }

        /// <summary>
        /// The project's devices and microphones with the ones asked for added, and whether the
        /// devices pass the most a project takes (the tree gives no most for microphones, so
        /// MicCountTooHigh stays as the constructor set it).
        /// </summary>
        private void CalculateCounts()
        {
            DeviceInfo di = new DeviceInfo();
            // Kernel devices plus pending ones, e.g. 3 in the kernel and 2 pending gives 5.
            CurrentDeviceCount = Kernel.GetDeviceCount() + DeviceTypeObjectList.Cast<DeviceTypeObj>().Sum(t => t.AddCount);
            // Microphones of every kernel device plus AddCount times microphones per device, e.g.
            // 2 pending of a 4-microphone kind add 8.
            CurrentMicsCount = Kernel.GetDeviceAll().Sum(d => di.GetMicrophoneCount(d.ProductID)) + DeviceTypeObjectList.Cast<DeviceTypeObj>().Sum(t => t.AddCount * t.NumberMicsInDevice);
            // Strictly greater: a total equal to MaxDeviceCount is still allowed.
            DeviceCountTooHigh = CurrentDeviceCount > AddDevicesDlgVM.MaxDeviceCount;
            RaisePropertyChanged(nameof(CurrentDeviceCount));
            RaisePropertyChanged(nameof(CurrentMicsCount));
            RaisePropertyChanged(nameof(DeviceCountTooHigh));
        }

        #endregion

        #region Drag & Drop Support
        /// <summary>
        /// PLink items are accepted anywhere as a copy and return early; the other two kinds of
        /// data are accepted as a move only onto their matching item or collection, and anything
        /// else gets no effect set here.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            if (dropInfo.Data is PlinkDevice) // From Added Plinks to Plinks
            {
                dropInfo.DropTargetAdorner = DropTargetAdorners.Insert;
                dropInfo.Effects = DragDropEffects.Copy;
                return;
            }

            if (dropInfo.Data is DeviceAllocationModel) // From Added Devices to Dev Types
            {
                if (dropInfo.TargetItem is DeviceTypeObj || dropInfo.TargetCollection is ObservableCollection<IDeviceType>) // From Added Devices to Dev Types
                {
                    dropInfo.Effects = DragDropEffects.Move;
                }
            }
            else if (dropInfo.Data is IRRoomRObj) // From Added Partitions to Plinks
            {
                if (dropInfo.TargetItem is IPlinkDropType || dropInfo.TargetCollection is ObservableCollection<IPlinkDropType>) // From Added Devices to Plinks
                {
                    dropInfo.Effects = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Both accepted cases pass the whole drop to DevAllocVM, which may be created on this
        /// first read.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.Data is DeviceAllocationModel) // From Added Devices to Dev Types
            {
                if (dropInfo.TargetItem is DeviceTypeObj || dropInfo.TargetCollection is ObservableCollection<IDeviceType>) // From Added Devices to Dev Types
                {
                    DevAllocVM.Drop(dropInfo);
                }
            }
            else if (dropInfo.Data is IRRoomRObj) // From Added Partitions to Plinks
            {
                if (dropInfo.TargetItem is IPlinkDropType || dropInfo.TargetCollection is ObservableCollection<IPlinkDropType>) // From Added Devices to Plinks
                {
                    DevAllocVM.Drop(dropInfo);
                }
            }

        }
        #endregion
    }
}
