/*
 * Keeps the resource bar's list of allocatable resources in step with the kernel model for one
 * physical room and subroom. Each kernel add, delete or rename event, and each change of the
 * allocated-resource filter, calls UpdateListViewResources. That method fetches and sorts the
 * current resources, drops stale ones from the master list and from ListResources, inserts new
 * ones in sorted position, then pushes fresh state into every surviving view model. The filter and
 * the expanded flag persist through the kernel wrapper's view state manager. GroupItem supplies
 * the draggable grouping icons, and AllocatableResourceSortComparer orders resources by type, then
 * by address or by device.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common;
using Common.Helpers;
using Common.Converters;

#endregion // Using Directives

namespace FlowView.ViewModel
{
  /// <summary>
  /// class ResourceBarVM
  /// </summary>
  public class ResourceBarVM : ViewModelSupport.ViewModelBase
  {
    #region Fields

    /// <summary>
    /// Keys under which the filter mode and the expanded state are stored as integers in the view
    /// state manager.
    /// </summary>
    private const string VSID_SHOWALLOCATED = "ResourceBarVM_ShowAllocated";
    private const string VSID_ISEXPANDED = "ResourceBarVM_IsExpanded";

    /// <summary>
    /// Each value becomes one GroupItem, and its Description attribute text is the label shown for
    /// it.
    /// </summary>
    public enum EGroupDragType
    {
      [System.ComponentModel.Description("Mixer Block")]
      MixerBlock,
      [System.ComponentModel.Description("Group")]
      RoutingGroup,
      [System.ComponentModel.Description("Boundary Box")]
      ColoredBox,
    };

    /// <summary>
    /// These values are persisted as integers: None 0, Hide 1, Partition 2, All 3. The
    /// ShowAllocated setter rejects None, so a loaded 0 is the only way to reach it. Hide, like
    /// None, falls to the last branch in UpdateListViewResources.
    /// </summary>
    public enum EShowAllocated : int
    {
      None = 0,
      Hide,
      Partition,
      All,
    };

    private readonly ObservableCollection<AllocatableResourceVM> _AllocatableResourceVMs = new ObservableCollection<AllocatableResourceVM>();

    private ObservableCollection<ListDataItem> _ListResources = new ObservableCollection<ListDataItem>();

    private ObservableCollection<GroupItem> _GroupItems;

    private EShowAllocated _showAllocated;

    private bool _IsExpanded = true;

    /// <summary>
    /// Holds one view model for each resource currently listed. UpdateListViewResources diffs this
    /// list against the kernel's list on every refresh.
    /// </summary>
    readonly private List<AllocatableResourceVM> _MasterListViewList = new List<AllocatableResourceVM>();
    readonly private List<AllocatableResourceVM> _MasterResourceList = new List<AllocatableResourceVM>();

    #endregion // Fields

    #region Constructor

    /// <summary>
    /// Construction
    /// </summary>
    public ResourceBarVM(Model.Interfaces.IKernelWrapper kernelWrapper, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.AudioConfiguration audioConfig, RoomRWrappers.Interfaces.EEditMode editMode, Common.Enumerations.EActiveProduct activeProduct)
    {
      KernelWrapper = kernelWrapper;
      Kernel = kernel;
      Room = physRoom;
      Subroom = subroom;
      Config = audioConfig;
      EditMode = editMode;
      ActiveProduct = activeProduct;

      // This runs last because the initial refresh reads Kernel, Room, Subroom and KernelWrapper,
      // which the lines above must set first.
      ConstructorInitialization();
    }

    private void ConstructorInitialization()
    {
      // The handlers are subscribed before the first refresh. Every one of them rebuilds the list
      // through UpdateListViewResources.
      Kernel.PhysRoomAddDeleteEvt += new Model.Kernel.PhysicalRoomAddDeleteDelegate(Kernel_PhysRoomAddDeleteEvt);
      Kernel.DeviceAddDeleteEvt += new Model.Kernel.DeviceAddDeleteDelegate(Kernel_DeviceAddDeleteEvt);
      Kernel.PlinkDeviceAddDeleteEvt += new Model.Kernel.PlinkDeviceAddDeleteDelegate(Kernel_PlinkDeviceAddDeleteEvt);
      Kernel.ChannelAddDeleteEvt += new Model.Kernel.ChannelAddDeleteDelegate(Kernel_ChannelAddDeleteEvt);
      Kernel.DevPoolResourceAddDeleteEvt += new Model.Kernel.DevPoolResourceAddDeleteDelegate(Kernel_DevPoolResourceAddDeleteEvt);
      Kernel.SystemPoolResourceAddDeleteEvt += new Model.Kernel.SystemPoolResourceAddDeleteDelegate(Kernel_SystemPoolResourceAddDeleteEvt);
      Kernel.DeviceSkypeVoipStatusEvent += new Model.Kernel.DeviceSkypeVoipStatusDelegate(Kernel_DeviceSkypeVoipStatusEvent);
      Kernel.DeviceNameChangedEvent += new Model.Kernel.DeviceNameChangedDelegate(Kernel_DeviceNameChangedEvent);
      Kernel.PLinkDeviceNameChangedEvent += new Model.Kernel.DeviceNameChangedDelegate(Kernel_PLinkDeviceNameChangedEvent);

      //Load Settings
      _showAllocated = (EShowAllocated)KernelWrapper.ViewStateMgr.GetStateIntDef(VSID_SHOWALLOCATED, (int)(EShowAllocated.Partition));
      // Stored as 1 or 0. With no saved value, the default comes from the field initializer and is
      // true.
      _IsExpanded = Convert.ToBoolean(KernelWrapper.ViewStateMgr.GetStateIntDef(VSID_ISEXPANDED, Convert.ToInt32(_IsExpanded)));

      // Fills ListResources for the first time. Both the master list and ListResources start
      // empty, so every resource goes through the add path.
      UpdateListViewResources();
    }

    protected override void Dispose(bool disposing)
    {
      // A fresh delegate can unsubscribe the handler because delegate equality compares the target
      // and the method, not the instance.
      Kernel.PhysRoomAddDeleteEvt -= new Model.Kernel.PhysicalRoomAddDeleteDelegate(Kernel_PhysRoomAddDeleteEvt);
      Kernel.DeviceAddDeleteEvt -= new Model.Kernel.DeviceAddDeleteDelegate(Kernel_DeviceAddDeleteEvt);
      Kernel.PlinkDeviceAddDeleteEvt -= new Model.Kernel.PlinkDeviceAddDeleteDelegate(Kernel_PlinkDeviceAddDeleteEvt);
      Kernel.ChannelAddDeleteEvt -= new Model.Kernel.ChannelAddDeleteDelegate(Kernel_ChannelAddDeleteEvt);
      Kernel.DevPoolResourceAddDeleteEvt -= new Model.Kernel.DevPoolResourceAddDeleteDelegate(Kernel_DevPoolResourceAddDeleteEvt);
      Kernel.SystemPoolResourceAddDeleteEvt -= new Model.Kernel.SystemPoolResourceAddDeleteDelegate(Kernel_SystemPoolResourceAddDeleteEvt);

      Kernel.DeviceSkypeVoipStatusEvent -= new Model.Kernel.DeviceSkypeVoipStatusDelegate(Kernel_DeviceSkypeVoipStatusEvent);
      Kernel.DeviceNameChangedEvent -= new Model.Kernel.DeviceNameChangedDelegate(Kernel_DeviceNameChangedEvent);
      Kernel.PLinkDeviceNameChangedEvent -= new Model.Kernel.DeviceNameChangedDelegate(Kernel_PLinkDeviceNameChangedEvent);

      base.Dispose(disposing);
    }
    #endregion //Constructor

    #region Events
    /// <summary>
    /// Each handler here ignores its arguments and rebuilds the whole list, so every kind of change
    /// takes the same diff path.
    /// </summary>
    void Kernel_DeviceAddDeleteEvt(bool isAdd, uint ID)
    {
      UpdateListViewResources();
    }

    void Kernel_PhysRoomAddDeleteEvt(bool isAdd, uint PhysRoomID)
    {
      UpdateListViewResources();
    }

    void Kernel_SystemPoolResourceAddDeleteEvt(bool isAdd, uint systemPoolResourceID)
    {
      UpdateListViewResources();
    }

    void Kernel_DevPoolResourceAddDeleteEvt(bool isAdd, uint devPoolResourceID)
    {
      UpdateListViewResources();
    }

    void Kernel_ChannelAddDeleteEvt(bool isAdd, uint physRoomID, uint physCompID)
    {
      UpdateListViewResources();
    }

    void Kernel_PlinkDeviceAddDeleteEvt(bool isAdd, uint ID)
    {
      UpdateListViewResources();
    }

    void Kernel_PLinkDeviceNameChangedEvent(uint IDofPLinkDevice, string name)
    {
      UpdateListViewResources();
    }

    void Kernel_DeviceSkypeVoipStatusEvent(uint IDofDevice, RmrProtocol_V10.EVoipSetupType deviceVoipSetupType)
    {
      UpdateListViewResources();
    }

    void Kernel_DeviceNameChangedEvent(uint IDofDevice, string name)
    {
      UpdateListViewResources();
    }
    #endregion

    #region Properties

    public Model.Interfaces.IKernelWrapper KernelWrapper { get; private set; }

    public Model.Kernel Kernel { get; private set; }

    public Model.PhysicalRoom Room { get; private set; }

    public Model.Subroom Subroom { get; private set; }

    public Model.AudioConfiguration Config { get; private set; }

    public RoomRWrappers.Interfaces.EEditMode EditMode { get; private set; }

    public ObservableCollection<AllocatableResourceVM> AllocatableResourceVMs
    {
      get
      {
        return _AllocatableResourceVMs;
      }
    }

    public ObservableCollection<ListDataItem> ListResources
    {
      get
      {
        return _ListResources;
      }
      set
      {
        _ListResources = value;
      }
    }

    /// <summary>
    /// Built on first read, with one GroupItem for each EGroupDragType value in declaration order.
    /// </summary>
    public ObservableCollection<GroupItem> GroupItems
    {
      get
      {
        if (_GroupItems == null)
        {
          _GroupItems = new ObservableCollection<GroupItem>();
          foreach (EGroupDragType type in Enum.GetValues(typeof(EGroupDragType)))
          {
            _GroupItems.Add(new GroupItem(type));
          }
        }
        return _GroupItems;
      }
    }

    public EShowAllocated ShowAllocated
    {
      get { return _showAllocated; }
      // Ignores None. Any other value is persisted, announced and applied at once by rebuilding
      // the list.
      set
      {
        if (value == EShowAllocated.None)
          return;
        _showAllocated = value;
        KernelWrapper.ViewStateMgr.SetStateInt(VSID_SHOWALLOCATED, (int)_showAllocated);
        RaisePropertyChanged("ShowAllocated");
        UpdateListViewResources();
      }
    }

    /// <summary>
    /// A boolean view onto ShowAllocated. Setting it true selects Hide and setting it false selects
    /// All, so Partition can't be chosen through it. It raises a change only for HideAllocated.
    /// </summary>
    public bool HideAllocated
    {
      get { return _showAllocated == EShowAllocated.Hide; }
      set
      {
        if (value)
          _showAllocated = EShowAllocated.Hide;
        else
          _showAllocated = EShowAllocated.All;
        KernelWrapper.ViewStateMgr.SetStateInt(VSID_SHOWALLOCATED, (int)_showAllocated);
        RaisePropertyChanged("HideAllocated");
        UpdateListViewResources();
      }
    }

    public Common.Enumerations.EActiveProduct ActiveProduct { get; }

    public bool IsExpanded
    {
      get { return _IsExpanded; }
      set
      {
        // Only persists and notifies. The resource list is not rebuilt.
        _IsExpanded = value;
        KernelWrapper.ViewStateMgr.SetStateInt(VSID_ISEXPANDED, Convert.ToInt32(_IsExpanded));
        RaisePropertyChanged("IsExpanded");
      }
    }

    /// <summary>
    /// OperationMode is a ulong, so the enum value is cast for the comparison.
    /// </summary>
    public bool IsAdvancedOperationMode { get { return Kernel.OperationMode == (ulong)Common.Enumerations.EOperationMode.AdvancedRoom; } }

    #endregion // Properties

    #region Public/Private Methods
    /// <summary>
    /// Performs a diff rather than a rebuild, so existing ListDataItem objects, and their selection
    /// state, survive a refresh.
    /// </summary>
    private void UpdateListViewResources()
    {
      List<Model.AllocatableResource> AllocatableResources;

      // All passes true to the kernel query and Partition passes false, both for this room and
      // subroom. Any other mode queries with room and subroom IDs of 0.
      if (ShowAllocated == EShowAllocated.All)
        AllocatableResources = Kernel.GetAllAllocatableResources(Room.ID, Subroom.ID, true);
      else if (ShowAllocated == EShowAllocated.Partition)
        AllocatableResources = Kernel.GetAllAllocatableResources(Room.ID, Subroom.ID, false);
      else
        AllocatableResources = Kernel.GetAllAllocatableResources(0, 0, false);

      // Orders by allocation type sort index first, then by the natural comparer on the hardware
      // address.
      AllocatableResources.Sort(new AllocatableResourceSortComparer(Common.Enumerations.EChannelSortBy.Alphanumeric));

      List<Model.AllocatableResource> RemoveList = new List<Model.AllocatableResource>();

      // Walks backwards so that RemoveAt doesn't shift entries the loop has yet to visit.
      for (int i = _MasterListViewList.Count - 1; i >= 0; i--)
      {
        if (!AllocatableResources.Contains(_MasterListViewList[i]))
        {
          RemoveList.Add(_MasterListViewList[i]);
          _MasterListViewList.RemoveAt(i);
        }
      }

      if (RemoveList.Count > 0)
        RemoveItemsFromChannelTypeListViewResources(RemoveList);

      List<Model.AllocatableResource> AddList = new List<Model.AllocatableResource>();

      foreach (Model.AllocatableResource item in AllocatableResources)
      {
        // A new view model is built only to test membership. List.Contains uses Equals, so a match
        // with an existing entry depends on AllocatableResourceVM's own equality.
        AllocatableResourceVM vm = new AllocatableResourceVM(Kernel, item.AllocationType, item.PhysRoomID, item.RoomResourceID, item.IndexInDevice, item.IDofDevice, item.HardwareAddressString);
        if (!_MasterListViewList.Contains(vm))
        {
          _MasterListViewList.Add(vm);
          AddList.Add(item);
        }
      }
      if (AddList.Count > 0)
        AddItemsToChannelTypeListViewResoureces(AddList);

      // Runs after the add and remove steps, so that both old and new entries receive the kernel's
      // current state.
      RefreshMasterListViewList(AllocatableResources);
      RefreshChannelTypeListViewResources();
      return;
    }

    /// <summary>
    /// Matches each master view model to the fetched resource that shares its device ID, allocation
    /// type, index in device and hardware address, then updates it in place. Entries with no match
    /// are left as they are.
    /// </summary>
    private void RefreshMasterListViewList(List<Model.AllocatableResource> allocatableResources)
    {
      foreach (AllocatableResourceVM vm in _MasterListViewList)
      {
        Model.AllocatableResource ar = allocatableResources.Where(x => x.IDofDevice == vm.IDofDevice && x.AllocationType == vm.AllocationType && x.IndexInDevice == vm.IndexInDevice && x.HardwareAddressString == vm.HardwareAddressString).FirstOrDefault();
        if (ar != null)
          vm.Update(ar);      
      }
    }

    /// <summary>
    /// Matches list items to master view models on the same four keys and copies the master state
    /// into each item's own view model, which also refreshes its enabled and selection state.
    /// </summary>
    private void RefreshChannelTypeListViewResources()
    {
      foreach (var item in ListResources)
      {
        AllocatableResourceVM aVM = _MasterListViewList.Where(x => x.IDofDevice == item.AllocatableResourceVM.IDofDevice && x.AllocationType == item.AllocatableResourceVM.AllocationType && x.IndexInDevice == item.AllocatableResourceVM.IndexInDevice && x.HardwareAddressString == item.AllocatableResourceVM.HardwareAddressString).FirstOrDefault();
        if (aVM != null)
          item.UpdateAllocatableResourceVM(aVM);
      }
    }

    private void RemoveItemsFromChannelTypeListViewResources(List<Model.AllocatableResource> removeList)
    {
      foreach (Model.AllocatableResource res in removeList)
      {
        // Matching on DisplayName works because a ListDataItem with a view model reports the
        // hardware address as its DisplayName. Only the first item with that address is removed.
        var d = ListResources.Where(x => x.DisplayName == res.HardwareAddressString).FirstOrDefault();
        if (d != null)
        {
          ListResources.Remove(d);
        }
      }
    }
        
    private void AddItemsToChannelTypeListViewResoureces(List<Model.AllocatableResource> addList)
    {
      NaturalComparer naturalComparer = new NaturalComparer();
      foreach (Model.AllocatableResource res in addList)
      {
        // Skips any resource whose hardware address is already shown, so duplicate addresses
        // appear once.
        if (ListResources.Where(x => x.DisplayName == res.HardwareAddressString).FirstOrDefault() == null)
        {
          // The group type name passed as the display name is hidden by the DisplayName getter
          // while a view model is present. The item's ID is the allocation type cast to uint.
          ListDataItem newRes = new ListDataItem((uint)res.AllocationType, Utahsystem.AllocationTypeToGroupTypeName(res.AllocationType), new AllocatableResourceVM(Kernel,res.AllocationType, res.PhysRoomID, res.RoomResourceID, res.IndexInDevice,res.IDofDevice , res.HardwareAddressString));

          // Looks for the first item that sorts after the new one. If there is none, the new item
          // is appended. For example, with items A, C, D of one type and a new B, C at index 1 is
          // the first larger item, so B is inserted at 1. This keeps the list ordered as long as
          // it was ordered already.
          if ((ListResources.Select((value, index) => new { value, index }).Where(x => ResourceCompare(x.value, newRes) > 0).FirstOrDefault()) == null)
          {
            ListResources.Add(newRes);
          }
          else
          {
            int Index = (ListResources.Select((value, index) => new { value, index }).Where(x => ResourceCompare(x.value, newRes) > 0).FirstOrDefault()).index;
            ListResources.Insert(Index,newRes);
          }
        }
      }
    }

    /// <summary>
    /// Same type: natural order of hardware addresses. Different types: order by the types' sort
    /// indexes, matching the first key of AllocatableResourceSortComparer.
    /// </summary>
    private int ResourceCompare(ListDataItem x, ListDataItem y)
    {
      NaturalComparer naturalComparer = new NaturalComparer();
      if (x.AllocatableResourceVM.AllocationType == y.AllocatableResourceVM.AllocationType)
      {
        return naturalComparer.Compare(x.AllocatableResourceVM.HardwareAddressString, y.AllocatableResourceVM.HardwareAddressString);
      }
      else
      {
        return AllocationTypeCompare(x.AllocatableResourceVM.AllocationType, y.AllocatableResourceVM.AllocationType);
      }
    }

    private int AllocationTypeCompare(RmrProtocol_V10.EAllocationType x, RmrProtocol_V10.EAllocationType y)
    {
      // Only the sign matters. For example, sort indexes 2 and 5 give -3, so the first type comes
      // first.
      return Utahsystem.AllocationTypeSortIndex(x) - Utahsystem.AllocationTypeSortIndex(y);
    }
    #endregion
  }

  /// <summary>
  /// ListDataItem class for listview display in Resource Bar
  /// </summary>
  public class ListDataItem : ViewModelSupport.ViewModelBase
  {
    #region Fields
    private string _DisplayName;
    private AllocatableResourceVM _AllocatableResourceVM;
    private bool _IsSelected;
    #endregion

    #region Constructor
    public ListDataItem(uint id, string displayName, AllocatableResourceVM allocatableResourceVM)
    {
      ID = id;
      DisplayName = displayName;
      AllocatableResourceVM = allocatableResourceVM;      
    }

    #endregion

    #region Properties
    public uint ID
    {
      get;
    }
    /// <summary>
    /// The stored name is used only when no view model is attached. Otherwise the hardware address
    /// is returned.
    /// </summary>
    public string DisplayName
    {
      get
      {
        if (AllocatableResourceVM == null)
          return _DisplayName;
        else
          return AllocatableResourceVM.HardwareAddressString;
      }
      set
      {
        _DisplayName = value;
        RaisePropertyChanged("DisplayName");
      }
    }


    public AllocatableResourceVM AllocatableResourceVM
    {
      get
      {
        return _AllocatableResourceVM;
      }

      // Assigning the view model immediately raises the notifications through Refresh, so bindings
      // pick up the new address and enabled state.
      private set
      {
        _AllocatableResourceVM = value;
        Refresh();
      }
    }

    /// <summary>
    /// An item with no view model is always enabled. Otherwise it is enabled only while its
    /// resource is not allocated.
    /// </summary>
    public bool IsEnabled
    {
      get
      {
        if (AllocatableResourceVM == null)
          return true;
        else
          return !AllocatableResourceVM.IsAllocated;
      }
    }

    public bool IsSelected
    {
      get
      {
        return(_IsSelected);
      }
      set
      {
        _IsSelected = value;
        RaisePropertyChanged("IsSelected");
      }
    }
    #endregion
    #region Methods 

    /// <summary>
    /// Clears the selection of a disabled item before notifying, so an allocated resource can't
    /// stay selected.
    /// </summary>
    public void Refresh()
    {
      if(IsEnabled == false)
      {
        IsSelected = false;
      }

      RaisePropertyChanged("IsEnabled");
      RaisePropertyChanged("DisplayName");
      RaisePropertyChanged("IsSelected");
    }

    /// <summary>
    /// Updates the held view model in place rather than replacing the reference. An item without a
    /// view model is only refreshed.
    /// </summary>
    public void UpdateAllocatableResourceVM( AllocatableResourceVM allocatableResourceVM )
    {
      if (AllocatableResourceVM != null)
      {
        AllocatableResourceVM.Update(allocatableResourceVM);
      }

      Refresh();      
    }
    #endregion
  }

  /// <summary>
  /// Resource Group Drag Icon
  /// </summary>
  public class GroupItem : ViewModelSupport.ViewModelBase
  {
    #region Constructor
    public GroupItem(ResourceBarVM.EGroupDragType groupDragType)
    {
      GroupDragType = groupDragType;
    }
    #endregion //Constructor

    #region Properties
    public ResourceBarVM.EGroupDragType GroupDragType
    {
      get;
    }

    public string DisplayName
    {
      get
      {
        // The label is the Description attribute text on the enum value, for example "Boundary
        // Box" for ColoredBox.
        return EnumDescription.GetDescription(GroupDragType);
      }
    }
    #endregion
  }

  public class AllocatableResourceSortComparer : IComparer<Model.Interfaces.IAllocatableResource> 
  {
    private NaturalComparer naturalComparer;
    private readonly Common.Enumerations.EChannelSortBy _SortType;

    public AllocatableResourceSortComparer(Common.Enumerations.EChannelSortBy sortType)
    {
      _SortType = sortType;
      naturalComparer = new NaturalComparer();
    }

    #region IComparer<IAllocatableResource> Members

    /// <summary>
    /// Allocation type sort index is the primary key for every sort type. Ties are broken by the
    /// configured sort type.
    /// </summary>
    public int Compare(Model.Interfaces.IAllocatableResource x, Model.Interfaces.IAllocatableResource y)
    {
      int comp;
      comp = CompareResourceType(x.AllocationType, y.AllocationType);

      if (comp != 0)
      {
        return comp;
      }

      switch (_SortType)
      {
        // Any unlisted sort type falls through to the alphanumeric comparison of hardware
        // addresses.
        default:
        case Common.Enumerations.EChannelSortBy.Alphanumeric:
          return naturalComparer.Compare(x.HardwareAddressString, y.HardwareAddressString);

        case Common.Enumerations.EChannelSortBy.Device_ConnectorIndex:
          return DeviceCompare(x, y);
      }
    }

    private int CompareGroup(bool a, bool b)
    {
      if (a == b)
        return 0;
      if (a == true)
        return -1;
      else
        return 1;
    }

    private int CompareResourceType(RmrProtocol_V10.EAllocationType a, RmrProtocol_V10.EAllocationType b)
    {
      return Utahsystem.AllocationTypeSortIndex(a) - Utahsystem.AllocationTypeSortIndex(b);
    }

    /// <summary>
    /// Resources on the same device are ordered by hardware address. Otherwise the device IDs
    /// decide the order.
    /// </summary>
    private int DeviceCompare(Model.Interfaces.IAllocatableResource a, Model.Interfaces.IAllocatableResource b)
    {
      if (a.IDofDevice == b.IDofDevice)
      {
        return naturalComparer.Compare(a.HardwareAddressString, b.HardwareAddressString);
      }

      return a.IDofDevice.CompareTo(b.IDofDevice);
    }
    #endregion
  }
}
