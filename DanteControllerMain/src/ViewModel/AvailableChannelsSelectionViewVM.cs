using DanteController.Business.Wrapper;
using DanteController.Common.Controls.DanteTree;
using DanteController.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DanteControllerMain.ViewModel
{
    /// <summary>
    /// Dialog for subscribing transmit channels from other devices to the current device's
    /// receivers. Two trees hold the channels: AvailableChannelsTree and SelectedChannelsTree. Each
    /// root's children are device nodes, and each device node's children are channel nodes. Device
    /// nodes are matched across trees by DeviceName, and channels by DisplayName or ChannelId.
    /// </summary>
    public class AvailableChannelsSelectionViewVM : ModelBase
    {
        /// <summary>
        /// Danh sách các thiết bị có sẵn
        /// </summary>
        ObservableCollection<Device> _devices;
        /// <summary>
        /// Cây các kênh đang có sẵn
        /// </summary>
        DanteTreeItemViewModel _availableChannelsTree = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
        /// <summary>
        /// Cây các kênh đã được chọn
        /// </summary>
        DanteTreeItemViewModel _selectedChannelsTree = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
        /// <summary>
        /// tx filter
        /// </summary>
        string _transmitterFilter = "";
        DanteTreeItemViewModel _hiddenItems = new DanteTreeItemViewModel(null,false) { DisplayName=DanteTreeItemViewModel.GetRootLabel()};
        private bool _isSearching;



        /// <summary>
        /// The view subscribes to this event to close its window. Without a handler, closing
        /// requests do nothing.
        /// </summary>
        public event EventHandler ClosingRequest;
        /// <summary>
        /// The current device cmd
        /// </summary>
        Device _currentDevice;

        /// <summary>
        /// Chose subcribe to current rx channel
        /// </summary>
        int _currentSelectedRxChannelId=-1;

        #region Construct Function
        public AvailableChannelsSelectionViewVM()
        {
            // Subscribe, Add all, Remove all and Remove are enabled from a count or selection that
            // the view passes as the command parameter.
            ClickSubcribeButton = new RelayCommand((param) => ClickSubcribeButtonFucntion(), (param) => CanExecuteSubcribeButton(param));
            ClickCancelButton = new RelayCommand((param) => ClickCancelButtonFunction());
            ClickAddButton = new RelayCommand((param) => AddChannelsFromAvailableTreeToSelectedTree(param), (param) => CanExecuteAddButton(param));
            ClickAddAllButton = new RelayCommand((param) => ClickAddAllButtonFunction(), (param) => CanExecuteAddAllButton(param));
            ClickRemoveAllButton = new RelayCommand((param) => ClickRemoveAllButtonFunction(), (param) => CanExecuteRemoveAllButton(param));
            ClickRemoveButton = new RelayCommand((param) => AddChannelsFromSelectedTreeToAvailableTree(param), (param) => CanExecuteRemoveButton(param));
        }

        /// <summary>
        /// Chains to the parameterless constructor so the commands exist before the tree is built.
        /// </summary>
        public AvailableChannelsSelectionViewVM(Device currentDevice, ObservableCollection<Device> deviceList, int currentSelectedRxChannelId)
            : this()
        {
            Devices = deviceList;
            _currentDevice = currentDevice;
            _currentSelectedRxChannelId = currentSelectedRxChannelId;
            GetAvailableTxChannelsTree(currentDevice);
        }

        #endregion Construct Function
        #region UI Function
        /// <summary>
        /// Xử lý khi Remove all channel từ selected tree về available tree
        /// </summary>
        public void ClickRemoveAllButtonFunction()
        {
            DanteTreeItemViewModel hiddenItems = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
            DanteTreeItemViewModel removeRes = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
            // With a filter active, selected channels that match go back into the visible tree.
            // The others go to _hiddenItems, so they reappear only when the filter is cleared.
            if (!TransmitterFilter.Equals(""))
            {
                SearchChannelByName(TransmitterFilter, SelectedChannelsTree, ref removeRes,ref hiddenItems);
                MergeTrees(removeRes, AvailableChannelsTree, true, true);
                MergeTrees(hiddenItems, _hiddenItems, true, true);
            }
            else
            {
                MergeTrees(SelectedChannelsTree, AvailableChannelsTree, true, true);
            }
            // Must run after the merges, because the merges read these children.
            SelectedChannelsTree.Children.Clear();
        }
        /// <summary>
        /// Xử lý khi add all channel từ available tree sang selected tree
        /// </summary>
        public void ClickAddAllButtonFunction()
        {
            // Only the channels currently visible move. Channels hidden by the filter stay in
            // _hiddenItems.
            MergeTrees(AvailableChannelsTree, SelectedChannelsTree, true, true);
            AvailableChannelsTree.Children.Clear();
        }
        /// <summary>
        /// Xử lý khi Add channels từ available tree sang selected tree
        /// </summary>
        /// <param name="obj"></param>
        private void AddChannelsFromAvailableTreeToSelectedTree(object obj)
        {
            if (obj != null)
            {
                // The merge copies nodes into SelectedChannelsTree before they are removed from
                // the available tree. The removal matches by name, so it does not depend on node
                // identity.
                DanteTreeItemViewModel selectedChannelTree = ConvertSelectItemsToTree(obj);
                //Lấy ra cây các kênh đã được chọn
                MergeTrees(selectedChannelTree, SelectedChannelsTree, true, true);
                //Xóa các node mà đã được user chọn ở cây các kênh đã chọn
                RemoveSourceTreeFromDestTree(selectedChannelTree, AvailableChannelsTree);
            }
        }
        /// <summary>
        /// Xử lý khi Add channels từ selected tree về available tree
        /// </summary>
        /// <param name="obj"></param>
        private void AddChannelsFromSelectedTreeToAvailableTree(object obj)
        {
            if (obj != null)
            {
                DanteTreeItemViewModel selectedChannelTree = ConvertSelectItemsToTree(obj);
                DanteTreeItemViewModel removeRes = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
                DanteTreeItemViewModel hiddenItems = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
                // Same filter split as remove-all: channels that do not match the current filter
                // go to the hidden list instead of the visible tree.
                if (!TransmitterFilter.Equals(""))
                {
                    SearchChannelByName(TransmitterFilter, selectedChannelTree, ref removeRes, ref hiddenItems);
                    MergeTrees(removeRes, AvailableChannelsTree, true, true);
                    MergeTrees(hiddenItems, _hiddenItems, true, true);
                }
                else
                {
                    MergeTrees(selectedChannelTree, AvailableChannelsTree, true, true);
                }
                //Xóa các node mà đã được user chọn ở cây các kênh đã chọn
                RemoveSourceTreeFromDestTree(selectedChannelTree, SelectedChannelsTree);
            }
        }

        #endregion UI Function
        #region UI Condition
        /// <summary>
        ///Được phép AddRoute khi trên cây có channel được chọn
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool CanExecuteAddButton(object obj)
        {
            // The parameter is the selected-items collection. Null or empty disables the button.
            if (obj != null && ((ObservableCollection<object>)obj).Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Được phép AddAllRoute
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool CanExecuteAddAllButton(object obj)
        {
            return ConvertIntObjToBool(obj);
        }
        ///<summary>
        ///Được phép Remove selected route khi có channel được chọn
        /// </summary>
        private bool CanExecuteRemoveButton(object obj)
        {
            if (obj != null && ((ObservableCollection<object>)obj).Count() > 0)
            {
                return true;
            }
            return false;
        }
        private bool CanExecuteRemoveAllButton(object obj)
        {

            return ConvertIntObjToBool(obj);

        }
        private bool ConvertIntObjToBool(object obj)
        {
            // The parameter must be a boxed int count. Null gives false, and any other boxed type
            // throws InvalidCastException.
            return obj != null && (int)obj > 0;
        }
 
        #endregion

        #region Helper function
        /// <summary>
        /// Chuyển các selected item thành một cây để có thể mergetree và so sánh
        /// </summary>
        private DanteTreeItemViewModel ConvertSelectItemsToTree(object obj)
        {
            DanteTreeItemViewModel selectedChannelTree = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
            if (obj != null)
            {
                // The parameter must be the view's selected-items collection of
                // DanteTreeItemViewModel. Any other type throws InvalidCastException.
                ObservableCollection<object> items = (ObservableCollection<object>)obj;
                Dictionary<string, int> tmpDevice = new Dictionary<string, int>();
                for (int index = 0; index < items.Count; index++)
                {
                    DanteTreeItemViewModel selectedItem = (DanteTreeItemViewModel)items[index];
                    // ChannelId -1 marks a device node (see GetAvailableTxChannelsTree). A
                    // selected device is held back so that, if any of its channels is also
                    // selected, only those channels move.
                    if (selectedItem.ChannelId == -1)
                    {
                        tmpDevice.Add(selectedItem.DeviceName, index);

                    }
                    else
                    {
                        AddChannelToTree(selectedItem, selectedChannelTree);
                        if (tmpDevice.ContainsKey(selectedItem.DeviceName))
                        {
                            tmpDevice.Remove(selectedItem.DeviceName);
                        }
                    }
                }
                //add device còn thiếu
                foreach (int value in tmpDevice.Values)
                {
                    DanteTreeItemViewModel selectedItem = (DanteTreeItemViewModel)items[value];
                    AddDeviceToTree(selectedItem, selectedChannelTree, true);
                }
            }
            return selectedChannelTree;
        }
        /// <summary>
        /// Xóa  các node có trong sourceTree trong destTree
        /// </summary>
        private void RemoveSourceTreeFromDestTree(DanteTreeItemViewModel sourceTree, DanteTreeItemViewModel destTree)
        {
            if (sourceTree != null && destTree != null)
            {
                foreach (DanteTreeItemViewModel node in sourceTree.Children)
                {
                    RemoveDeviceFromTree(node, destTree);
                }
            }
        }
        /// <summary>
        /// Thêm channel vào cây các device
        /// </summary>
        private void AddChannelToDevice(DanteTreeItemViewModel channel, DanteTreeItemViewModel devices)
        {
            if (channel != null && devices != null)
            {
                // Keeps channels sorted by ChannelId ascending by inserting before the first
                // larger id. A tie goes after the existing one. Example: children 1,3,5 plus
                // channel 4 gives 1,3,4,5.
                for (int index = 0; index < devices.Children.Count; index++)
                {
                    if (channel.ChannelId < devices.Children[index].ChannelId)
                    {
                        devices.Children.Insert(index, channel);
                        return;
                    }
                }
                devices.Children.Add(channel);
            }
        }
        /// <summary>
        /// Thêm device(chứa các channel) vào cây, nếu tồn tại cập nhật lại cây
        /// </summary>
        private void AddDeviceToTree(DanteTreeItemViewModel device, DanteTreeItemViewModel tree, bool skipIfExisting = false)
        {
            if (device == null || tree == null)
            {
                return;
            }
            bool isExisting = false;
            //Thêm channel vào device cần thêm, cập nhật lại device đó
            foreach (DanteTreeItemViewModel node in tree.Children)
            {
                if (node.DeviceName.Equals(device.DeviceName))
                {
                    isExisting = true;
                    // With skipIfExisting, an existing device node is left untouched, so none of
                    // the incoming channels are added to it.
                    if (skipIfExisting)
                    {
                        return;
                    }
                    foreach (DanteTreeItemViewModel deviceChannel in device.Children)
                    {
                        AddChannelToDevice(deviceChannel, node);
                    }
                    return;
                }
            }
            //Nếu device chưa tồn tại thì thêm mới
            if (!isExisting)
            {
                // The node itself is added, not a copy, so it is shared with whatever tree still
                // holds it.
                tree.Children.Add(device);
            }
        }
        /// <summary>
        /// Thêm channel vào cây, kiểm tra nếu channel cha(device name) chưa tồn tại thì tạo mới
        /// </summary>
        private void AddChannelToTree(DanteTreeItemViewModel nodeChannel, DanteTreeItemViewModel tree)
        {
            if (nodeChannel == null || tree == null)
            {
                return;
            }
            //Nếu cây rỗng, thêm device cha mới vào cây, thêm luôn channel vào cây
            if (tree.Children.Count == 0)
            {
                DanteTreeItemViewModel device = new DanteTreeItemViewModel(tree, false) { DisplayName = nodeChannel.DeviceName, DeviceName = nodeChannel.DeviceName, ChannelId = -1 };
                device.Children.Add(nodeChannel);
                tree.Children.Add(device);
            }
            else
            {
                //Kiểm tra device chứa channel đã có trong cây chưa, nếu có add channelnode đó vào tree
                bool isExisting = false;
                foreach (DanteTreeItemViewModel node in tree.Children)
                {
                    if (node.DeviceName.Equals(nodeChannel.DeviceName))
                    {
                        isExisting = true;
                        AddChannelToDevice(nodeChannel, node);
                        return;
                    }
                }
                //Nếu device chứa channel chưa tồn tại thì tạo mới vào add channel vào device
                if (!isExisting)
                {
                    DanteTreeItemViewModel device = new DanteTreeItemViewModel(tree, false) { DisplayName = nodeChannel.DeviceName, DeviceName = nodeChannel.DeviceName, ChannelId = -1 };
                    device.Children.Add(nodeChannel);
                    tree.Children.Add(device);
                }
            }
        }
        /// <summary>
        /// Xóa các node chứa trong cây, loại bỏ luôn cả những device rỗng
        /// </summary>
        private void RemoveDeviceFromTree(DanteTreeItemViewModel device, DanteTreeItemViewModel tree, bool skipIfExisting = false)
        {
            if (device == null || tree == null)
            {
                return;
            }

            for (int index = 0; index < tree.Children.Count; index++)
            {
                //Tìm đến tên device cần xóa trong tree
                if (tree.Children[index].DeviceName.Equals(device.DeviceName))
                {
                    //Nếu device chứa số lượng channel bằng nhau thì xóa hết luôn
                    if (device.Children.Count == tree.Children[index].Children.Count)
                    {
                        foreach (DanteTreeItemViewModel removeChannel in tree.Children[index].Children)
                        {
                            // Clears selection on the removed channels so they do not show as
                            // selected when they appear in the other tree.
                            removeChannel.IsSelected = false;
                        }
                        tree.Children.RemoveAt(index);
                        return;
                    }
                    //Nếu device chứa số lượng channel khác nhau thì xóa các channel bên trong device đó
                    else
                    {
                        foreach (DanteTreeItemViewModel channel in device.Children)
                        {
                            RemoveChannelFromDevice(channel, tree.Children[index]);
                        }
                        //Nếu device sau khi remvove ko còn channel nào thì remove luôn device
                        if (tree.Children[index].Children.Count() == 0)
                        {
                            tree.Children.RemoveAt(index);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Xóa channel trong device
        /// </summary>
        private void RemoveChannelFromDevice(DanteTreeItemViewModel channel, DanteTreeItemViewModel device)
        {
            if (channel == null || device == null)
            {
                return;
            }
            if (device.Children.Count == 0)
            {
                return;
            }
            //Nếu device name không giống nhau ko cần xóa channel
            if (!device.DeviceName.Equals(channel.DeviceName))
            {
                return;
            }
            for (int index = 0; index < device.Children.Count; index++)
            {
                // Channels are matched by DisplayName, and only the first match is removed.
                if (device.Children[index].DisplayName.Equals(channel.DisplayName))
                {
                    //xóa channel từ device
                    device.Children.RemoveAt(index);
                    return;
                }
            }
        }
        /// <summary>
        /// Xóa channel từ tree
        /// </summary>
        private void RemoveChannelFromTree(DanteTreeItemViewModel channel, DanteTreeItemViewModel tree)
        {
            if (channel == null || tree == null)
            {
                return;
            }
            if (tree.Children.Count == 0)
            {
                return;
            }
            foreach (var device in tree.Children)
            {
                if (device.DeviceName.Equals(channel.DeviceName))
                {
                    foreach (var removeChannel in device.Children)
                    {
                        if (removeChannel.DisplayName.Equals(channel.DisplayName))
                        {
                            device.Children.Remove(channel);
                            return;
                        }
                    }
                    //nếu device sau khi remove channel mà rỗng thì xóa device
                    if (device.Children.Count == 0)
                    {
                        tree.Children.Remove(device);
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Khởi tạo cây các kênh hiện có, ban đầu là chưa kênh nào đã được chọn
        /// </summary>
        private void GetAvailableTxChannelsTree(Device currentDevice)
        {
            foreach (Device device in Devices)
            {
                // The current device is excluded by name, and only devices at the same sample rate
                // are offered.
                if (!device.DeviceInfo.Name.Equals(currentDevice.DeviceInfo.Name))
                {
                    if (device.DeviceInfo.SampleRate.Equals(currentDevice.DeviceInfo.SampleRate))
                    {
                        //Set cho item node cha device
                        DanteTreeItemViewModel avaiDevice = new DanteTreeItemViewModel(AvailableChannelsTree, false) { DisplayName = device.DeviceInfo.Name, DeviceName = device.DeviceInfo.Name, ChannelId = -1 };
                        foreach (ChannelModel txChannel in device.Transmitters)
                        {
                            //set cho item node mặc định là con devive
                            DanteTreeItemViewModel avaiCrossPointTXChannel = new DanteTreeItemViewModel(null, false) { DisplayName = txChannel.NameShowOnTree, DeviceName = txChannel.DeviceName, ChannelId = txChannel.ChannelNumber };
                            // Channels are added in Transmitters order, not sorted by ChannelId.
                            avaiDevice.Children.Add(avaiCrossPointTXChannel);
                        }
                        AvailableChannelsTree.Children.Add(avaiDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Danh sách thiết bị khả dụng
        /// </summary>
        public ObservableCollection<Device> Devices
        {
            get
            {
                return _devices;
            }
            set
            {
                _devices = value;
                OnPropertyChanged("Devices");
            }
        }
        /// <summary>
        /// Cây các kênh khả dụng
        /// </summary>
        public DanteTreeItemViewModel AvailableChannelsTree
        {
            get
            {
                return _availableChannelsTree;
            }
            set
            {
                _availableChannelsTree = value;
                OnPropertyChanged("AvailableChannelsTree");
            }
        }
        public DanteTreeItemViewModel SelectedChannelsTree
        {
            get
            {
                return _selectedChannelsTree;
            }
            set
            {
                _selectedChannelsTree = value;
                OnPropertyChanged("SelectedChannelsTree");
            }
        }

        #region Command
        /// <summary>
        /// Subcribe the selected channels 
        /// </summary>
        public ICommand ClickSubcribeButton { get; set; }
        /// <summary>
        /// Cancel button clicked
        /// </summary>
        public ICommand ClickCancelButton { get; set; }
        /// <summary>
        /// Add Button clicked
        /// </summary>
        public ICommand ClickAddButton { get; set; }
        /// <summary>
        /// Add All Button clicked
        /// </summary>
        public ICommand ClickAddAllButton { get; set; }
        /// <summary>
        /// Remove  button clicked
        /// </summary>
        public ICommand ClickRemoveButton { get; set; }
        /// <summary>
        /// Remove all button clicked
        /// </summary>
        public ICommand ClickRemoveAllButton { get; set; }
        #endregion
        /// <summary>
        /// Kiểm tra xem có đang tìm kiếm hay không
        /// </summary>
        public bool IsSearching { get => _isSearching; set => _isSearching = value; }

        /// <summary>
        /// Fitler channel by name
        /// </summary>
        public string TransmitterFilter
        {
            get
            {
                return _transmitterFilter;
            }
            set
            {
                _transmitterFilter = value;
                // The event is static, so handlers on every instance of this view model receive
                // the new filter.
                if (OnTransmitterFilterChange!=null)
                {
                    OnTransmitterFilterChange(_transmitterFilter);
                }
                UpdateAvailableChannelsTree();
            }
        }
        public static event FilterChangeDelegate OnTransmitterFilterChange;

        private void OnTxFilterChange(string transmitterFilter)
        {
            _transmitterFilter = transmitterFilter;
        }
        /// <summary>
        /// Update Tree when filter change
        /// </summary>
        public void UpdateAvailableChannelsTree()
        {
            // Guards against re-entry while a search is running, for example if a filter change
            // fires again during it.
            if (!IsSearching)
            {
                IsSearching = true;
                if (!TransmitterFilter.Equals(""))
                {
                    DanteTreeItemViewModel searchedResult = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
                    //Trả lại tất cả các item trong hiddenItems trước khi search
                    if(_hiddenItems.Children.Count > 0)
                    {
                        MergeTrees(_hiddenItems, AvailableChannelsTree, false, false, true);
                        _hiddenItems.Children.Clear();
                    }
                    SearchChannelByName(TransmitterFilter, AvailableChannelsTree, ref searchedResult, ref _hiddenItems);
                    // The new tree is assigned asynchronously. Until the dispatcher runs it,
                    // AvailableChannelsTree still holds the unfiltered tree, even though
                    // IsSearching is already false.
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        AvailableChannelsTree = searchedResult;

                    }));
                }
                else
                {
                    // Invoke is synchronous, so the restored tree is complete before IsSearching
                    // is cleared.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MergeTrees(_hiddenItems, AvailableChannelsTree, false, false, true);
                        _hiddenItems.Children.Clear();
                    }));
                }
                IsSearching = false;
            }
        }

        /// <summary>
        /// Tìm và rút gọn tree: Một thao tác tìm kiếm phụ thuộc vào 2 yêu cầu sau :
        /// ===================================
        /// 1.   DeviceA      =>1                        DeviceA  =>1
        ///        ChannelA => 1                             ChannelA   =>1
        ///        ChannelB =>2                             ChannelB    =>2
        ///        Channel1             =>        3                   Channel1       =>      3
        ///     DeviceB              =>     2                   DeviceB  =>      2
        ///        ChannelA =>3                         ChannelA      =>      3
        ///        Channel2   =>        4                   Channel2       =>      4
        /// 2.   DeviceB              =>     2                   DeviceB  =>      2
        ///        Channel2   =>         4                   Channel2     =>      4
        ///        Channel1   =>         3                   Channel1      =>     3
        ///        ChannelB =>2                             ChannelB  =>      2
        ///        ChannelA =>3                             ChannelC  =>       1
        ///     DeviceA              =>     2                   ChannelA   =>       3
        ///        ChannelB =>2 
        ///        ChannelA =>1                             DeviceA     =>     1
        ///        Channel1  =>       3                       ChannelA =>1
        /// ===================================
        /// Đối với Load tree(1), đối với Filter Tree(2)
        /// Mục tiêu: 
        ///  +Lọc những kênh cùng tên + Nếu có device giống tên sắp xếp device lên ưu tiên. 
        ///  +Trả lại các kênh thừa còn lại 
        ///  +Separate search result, hidden item
        /// </summary>
        /// <param name="condition"> string search theo</param>
        /// <param name="searchTree"> cây được tìm kiếm</param>
        /// <param name="searchResultTree"> cây kết quả đã được rút gọn</param>
        public void SearchChannelByName(string condition, DanteTreeItemViewModel searchTree, ref DanteTreeItemViewModel searchResultTree ,ref DanteTreeItemViewModel hiddenTree)
        {
            DanteTreeItemViewModel hiddenChannelTree = new DanteTreeItemViewModel(null, false) { DisplayName = DanteTreeItemViewModel.GetRootLabel() };
            for (int index = 0; index < searchTree.Children.Count; index++)
            {
                // Duyệt và sắp xếp cụm device.
                if (searchTree.Children[index].DisplayName.IndexOf(condition, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    searchResultTree.Children.Add(searchTree.Children[index]);
                }
                else
                {
                    // tmpDevice holds the same channel objects that matched, while tmpHiddenItem
                    // holds deselected copies of the rest. Example: filter "ch" on DevA with
                    // channels Ch1 and Out2 puts DevA[Ch1] in the result and DevA[Out2] in
                    // hiddenTree.
                    DanteTreeItemViewModel tmpDevice = new DanteTreeItemViewModel(null, false) { DisplayName = searchTree.Children[index].DisplayName ,DeviceName=searchTree.Children[index].DeviceName, ChannelId = -1};
                    DanteTreeItemViewModel  tmpHiddenItem = new DanteTreeItemViewModel(null, false) { DisplayName = searchTree.Children[index].DisplayName, DeviceName = searchTree.Children[index].DeviceName,IsExpanded=false,IsSelected=false, ChannelId = -1 };
                    // Duyệt và sắp xếp cụm TX channel.
                    foreach (DanteTreeItemViewModel channel in searchTree.Children[index].Children)
                    {
                        if (channel.DisplayName.IndexOf(condition, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            AddChannelToDevice(channel, tmpDevice);
                        }
                        else
                        {
                            DanteTreeItemViewModel hiddenchannel = new DanteTreeItemViewModel(tmpHiddenItem, false) { DisplayName = channel.DisplayName, DeviceName = channel.DeviceName, ChannelId = channel.ChannelId,IsSelected=false };
                            AddChannelToDevice(hiddenchannel, tmpHiddenItem);
                        }
                    }
                    // Devices with no matching channel are left out of the result, and devices
                    // with nothing hidden are left out of hiddenTree.
                    if (tmpDevice.Children.Count > 0)
                    {
                        tmpDevice.IsExpanded = searchTree.Children[index].IsExpanded;
                        tmpDevice.IsSelected = searchTree.Children[index].IsSelected;
                        searchResultTree.Children.Add(tmpDevice);
                    }
                    if(tmpHiddenItem.Children.Count > 0)
                    {
                        hiddenTree.Children.Add(tmpHiddenItem);
                    }
                }
            }
        }
        /// <summary>
        /// Merge 2 cây lại với nhau
        /// </summary>
        /// <param name="sourceTree">Cây nguồn, cây cần lấy dữ liệu</param>
        /// <param name="destTree">Cây đích chứa thông tin</param>
        private void MergeTrees(DanteTreeItemViewModel sourceTree, DanteTreeItemViewModel destTree, bool isClearSelectedNodeStatus = false, bool isOverrideExpandingStatus = false,bool isSearching = false)
        {
            if (sourceTree == null || destTree == null)
            {
                return;
            }
            // Devices are matched by DeviceName. An unmatched device is moved as the same object,
            // so the caller must then clear or remove it from the source, or it would appear in
            // both trees.
            foreach (var device in sourceTree.Children)
            {
                bool isExistingDevice = false;
                foreach (var existNode in destTree.Children)
                {
                    if (device.DeviceName.Equals(existNode.DeviceName))
                    {
                        isExistingDevice = true;
                        //data đã tồn tại trong tree, thay đổi dữ liệu các node con bên trong
                        foreach (var channel in device.Children)
                        {
                            channel.IsSelected = isClearSelectedNodeStatus ? false : channel.IsSelected;
                            AddChannelToDevice(channel, existNode);
                        }
                        existNode.IsSelected = isClearSelectedNodeStatus ? false : existNode.IsSelected;//Clear status of IsSelected when clear checbox
                        // During a search merge, an existing device keeps its expanded state.
                        // Otherwise its expansion is forced to isOverrideExpandingStatus.
                        if (isSearching)//If merging in search func => Do not change parent expanding status
                        {
                            existNode.IsExpanded = existNode.IsExpanded;
                            break;
                        }
                        existNode.IsExpanded = isOverrideExpandingStatus;//change parent expanding status
                        break;
                    }
                }
                //Nếu là node mới thì add luôn vào tree
                if (!isExistingDevice)
                {
                    device.IsExpanded = isOverrideExpandingStatus;
                    device.IsSelected = isClearSelectedNodeStatus ? false : device.IsSelected;
                    foreach (var channel in device.Children)
                    {
                        channel.IsSelected = isClearSelectedNodeStatus ? false : device.IsSelected;
                    }
                    destTree.Children.Add(device);
                }

            }
        }
        /// <summary>
        /// Thực hiện việc close window
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            CloseWindows();
        }
        /// <summary>
        /// Thực hiện việc subcribe các kênh lại với channel currend đang chọn
        /// </summary>
        private void ClickSubcribeButtonFucntion()
        {
            // -1 means no receive channel was chosen. Subscribing then does nothing, and the
            // window stays open.
            if(_currentSelectedRxChannelId==-1)
            {
                return;
            }
            // Index into _currentDevice.Receivers. It is shared across all selected transmit
            // channels, so each receiver is used at most once.
            int removeIndex = 0;

            foreach (DanteTreeItemViewModel txDevice in SelectedChannelsTree.Children)
            {
                foreach (DanteTreeItemViewModel tx in txDevice.Children)
                {
                    // Receivers are exhausted, so the remaining selected channels are dropped
                    // rather than routed.
                    if (removeIndex >= _currentDevice.Receivers.Count)
                    {
                        CloseWindows();
                        return;
                    }
                    // Finds the next receiver whose ChannelNumber is at least the chosen one,
                    // routes this tx channel to it, then steps past it. Example: chosen rx 3,
                    // receivers numbered 1..4, three tx channels selected. The first goes to rx 3,
                    // the second to rx 4, and the third finds no receiver left, so the window
                    // closes and the rest are not routed.
                    for (; removeIndex < _currentDevice.Receivers.Count; removeIndex++)
                    {
                        if (_currentDevice.Receivers[removeIndex].ChannelNumber >= _currentSelectedRxChannelId)
                        {
                            //Add route
                            DanteHelper.Instance.AddRout(_currentDevice.Receivers[removeIndex].DeviceName, _currentDevice.Receivers[removeIndex].ChannelNumber, tx.DeviceName, tx.DisplayName);
                            removeIndex++;
                            break;
                        }
                    }

                }
            }
            CloseWindows();
        }
        /// <summary>
        /// Được phép Subcribe khi có kênh đã được chọn
        /// </summary>
        private bool CanExecuteSubcribeButton(object obj)
        {
            return ConvertIntObjToBool(obj);
        }
        /// <summary>
        /// Đóng window
        /// </summary>
        private void CloseWindows()
        {
            EventHandler handler = this.ClosingRequest;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        public delegate void FilterChangeDelegate(string transmitterFilter);
    }
}
