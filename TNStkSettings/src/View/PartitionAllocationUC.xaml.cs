/*
 * Code-behind for a WPF control that shows partitions as tabs and assigns devices, stack counts,
 * GPIO dividers and output references to them. Each handler reads the bound row from the sender's
 * DataContext and, where needed, the selected PartitionModel tab, then passes both to
 * PartitionAllocationVM, which makes every state change. When the view model returns a non-blank
 * string, it is shown in an error dialog. Most handlers first save the vertical offset of the
 * selected tab's scroll viewer, so PartitionScroll_Loaded can restore it when the rebuilt tab
 * content loads. Dispose releases the view model on the UI thread and detaches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common.Enumerations;
using Model;
using ModelDialogs.LocalModel;
using static Model.Kernel;
using Slf;
using TNStkSettings.LocalModel;
using TNStkSettings.ViewModel;


namespace TNStkSettings.View
{
    public partial class PartitionAllocationUC: IDisposable
    {
        /// <summary>
        /// Vertical offset of the selected partition tab's scroll viewer, saved before changes that
        /// rebuild tab content. -1 means nothing valid was recorded, and only values above zero are
        /// restored.
        /// </summary>
        private double _lastPartScrollPosition = -1;
        /// <summary>
        /// Stack tab index captured when a single device is added to a partition; it stays -1 until
        /// then.
        /// </summary>
        private int _lastSelectedStackTab = -1;
        public PartitionAllocationUC()
        {
            InitializeComponent();
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the view model if it implements IDisposable and clears DataContext. It does
        /// nothing when no Application exists, because there is then no dispatcher to run on.
        /// </summary>
        public void Dispose()
        {
            if (Application.Current != null)
            {
                // Invoke runs synchronously on the UI thread, because DataContext is a dependency
                // property that can only be read or set on the thread that owns the control.
                // Dispose therefore returns only after the view model is released.
                Application.Current.Dispatcher.Invoke(
                    () =>
                        {
                            var disposable = DataContext as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                                // DataContext is cleared only when a disposable view model was
                                // found, so a non-disposable context stays bound.
                                DataContext = null;
                            }
                        },
                    System.Windows.Threading.DispatcherPriority.Normal);

            }
        }

        #endregion
        #region Partition Switch
        /// <summary>
        /// Adds a new partition when the user selects the trailing placeholder tab whose model has
        /// IsAddNewSubroom set.
        /// </summary>
        private void PartitionTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Marks the bubbling SelectionChanged event as handled, so ancestor controls listening
            // for SelectionChanged do not also react to a partition tab change.
            e.Handled = true;
            // Only the last tab can be the add placeholder; for example, with three tabs only
            // SelectedIndex 2 passes this check.
            if (PartitionTabs.SelectedIndex == PartitionTabs.Items.Count - 1 && DataContext is PartitionAllocationVM)
            {
                // Because more than one tab is required, a lone tab is never taken as the
                // placeholder, even if it is flagged IsAddNewSubroom.
                if (PartitionTabs.Items.Count > 1 && PartitionTabs.SelectedValue is PartitionModel && ((PartitionModel)PartitionTabs.SelectedValue).IsAddNewSubroom)
                {
                    // The add is queued with BeginInvoke so it runs after the current selection
                    // change finishes, and the tab collection is then changed outside this event.
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                            {
                                AddPartitionHandler();
                            }), null);
                }
            }
        }

        /// <summary>
        /// Public entry point that saves the scroll offset and then asks the view model to create a
        /// partition; it does nothing without a PartitionAllocationVM.
        /// </summary>
        public void AddPartitionHandler()
        {
            RecordPartitionTabScrollPosition();
            var vm = DataContext as PartitionAllocationVM;
            if (vm != null)
                vm.AddNewPartition();
        }


        /// <summary>
        /// Adds the single DeviceAssets row behind the clicked button to the selected partition.
        /// The row is wrapped in a one-item list because the view model's handler takes a list.
        /// </summary>
        private void AddOneToPartition_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var add = (Button)sender;
                if (add.DataContext is DeviceAssets)
                {
                    RecordPartitionTabScrollPosition();
                    _lastSelectedStackTab = StackTabs.SelectedIndex;
                    var vm = (PartitionAllocationVM)DataContext;
                    var model = (PartitionModel)PartitionTabs.SelectedItem;
                    var da = (DeviceAssets)add.DataContext;
                    var list = new List<DeviceAssets> { da };
                    // The view model returns an error text; null, empty or whitespace means
                    // success, and nothing is shown.
                    string error = vm.AddToPartitionCommandHandler(model, list);
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        ShowPartitonAllocationError(error);
                    }
                }
            }
        }

        /// <summary>
        /// Adds up to AdditionalAmount devices of one StackCountsModel to the selected partition in
        /// a single view model call.
        /// </summary>
        private void AddManyToPartition_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var add = sender as Button;
                if (add != null)
                {
                    var countName = add.DataContext as StackCountsModel;
                    if (countName != null)
                    {
                        var vm = (PartitionAllocationVM)DataContext;
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        var dalist = new List<DeviceAssets>();
                        // Takes the first AdditionalAmount entries of DeviceNames. With amount 2
                        // and names a, b, c, the loop adds a (amount becomes 1), adds b (amount
                        // becomes 0) and breaks, giving [a, b]. With an amount of 0 or less, the
                        // first pass adds nothing and breaks, so the list stays empty.
                        int amount = countName.AdditionalAmount;
                        foreach (var d in countName.DeviceNames)
                        {
                            if (amount > 0)
                                dalist.Add(d);
                            amount--;
                            if (amount <= 0)
                                break;
                        }
                        // An empty list is never sent, so a zero amount makes the click do
                        // nothing.
                        if (dalist.Count > 0)
                        {
                            string error = vm.AddToPartitionCommandHandler(model, dalist);
                            if (!string.IsNullOrWhiteSpace(error))
                            {
                                ShowPartitonAllocationError(error);
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Removes one PartitionDeviceDetail from its partition. No result is read back from the
        /// view model here, so no dialog can appear.
        /// </summary>
        private void PartitionReleaseOne_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var delete = sender as Button;
                if (delete != null)
                {
                    var pdd = delete.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        var vm = DataContext as PartitionAllocationVM;
                        var list = new List<PartitionDeviceDetail> {pdd};
                        vm.RemoveFromPartition(list);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the whole current partition after a Yes/No confirmation, using the divider
        /// information of the clicked PartitionDeviceType row.
        /// </summary>
        private void PartitionReleaseAll_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            // SelectedIndex > 0 keeps the first partition tab from ever being deleted through this
            // button.
            if (sender is Button && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel && PartitionTabs.SelectedIndex > 0)
            {
                var delete = sender as Button;
                var pdt = delete.DataContext as PartitionDeviceType;
                // Rows that only show a divider, or that have no DividerInformation, cannot start
                // a deletion.
                if (pdt != null && !pdt.IsDividerOnlyShown && pdt.DividerInformation != null)
                {
                    if (Common.Dialogs.C1MessageBox.Show("Please confirm the removal of the current partition", "Notice", MessageBoxButton.YesNo, MessageBoxImage.Question) 
                        == MessageBoxResult.Yes)
                    {
                        // The offset is recorded again after the modal prompt, so it matches the
                        // view at the moment of deletion.
                        RecordPartitionTabScrollPosition();
                        var vm = (PartitionAllocationVM)DataContext;
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        vm.DeletePartitionCommandHandler(model, pdt.DividerInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the per-part display of a PartitionDeviceType by its Type, then scrolls the
        /// expander into view so the change stays visible.
        /// </summary>
        private void PartDetailsExpander_ExpandCollapse(object sender, RoutedEventArgs e)
        {
            if (sender is Expander && DataContext is PartitionAllocationVM)
            {
                var exp = (Expander)sender;
                var pdt = exp.DataContext as PartitionDeviceType;
                if (pdt != null)
                {
                    var vm = (PartitionAllocationVM)DataContext;
                    vm.ByPartSwitchDisplayCommandHandler(pdt.Type);
                    exp.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Toggles the by-type display keyed by the row's CountName, then brings the expander into
        /// view.
        /// </summary>
        private void ByTypeExpander_ExpandCollapse(object sender, RoutedEventArgs e)
        {
            if (sender is Expander && DataContext is PartitionAllocationVM)
            {
                var exp = (Expander)sender;
                var sc = exp.DataContext as StackCountsModel;
                if (sc != null)
                {
                    var vm = (PartitionAllocationVM)DataContext;
                    vm.ByTypeSwitchDisplayCommandHandler(sc.CountName);
                    exp.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Keys the device display by DeviceName and passes an empty count name, unlike
        /// ByDeviceAssetExpander_ExpandCollapse, which sends the row's CountName.
        /// </summary>
        private void ByDeviceExpander_ExpandCollapse(object sender, RoutedEventArgs e)
        {
            if (sender is Expander && DataContext is PartitionAllocationVM)
            {
                var exp = (Expander)sender;
                var sm = exp.DataContext as StackHardware;
                if (sm != null)
                {
                    var vm = (PartitionAllocationVM)DataContext;
                    vm.ByDeviceSwitchDisplayCommandHandler(sm.DeviceName,string.Empty);
                    exp.BringIntoView();
                }
            }
        }

        /// <summary>
        /// The stack name comes from the first entry of DeviceNames. When that list is null or
        /// empty, the view model is not called, but the expander is still brought into view.
        /// </summary>
        private void ByDeviceAssetExpander_ExpandCollapse(object sender, RoutedEventArgs e)
        {
            if (sender is Expander && DataContext is PartitionAllocationVM)
            {
                var exp = (Expander)sender;
                var sm = exp.DataContext as StackCountsModel;
                if (sm != null)
                {
                    var vm = (PartitionAllocationVM)DataContext;
                    if (sm.DeviceNames != null && sm.DeviceNames.Count > 0)
                    {
                        string stackName = sm.DeviceNames.First().DeviceName;
                        vm.ByDeviceSwitchDisplayCommandHandler(stackName,sm.CountName);
                    }
                    exp.BringIntoView();
                }
            }
        }

        #endregion

        #region Auto Assign
        /// <summary>
        /// Checking the box allocates the row's GPIO to the selected partition's divider; the
        /// unchecked handler below reverses it with the same arguments.
        /// </summary>
        private void UseOnPartition_Checked(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is CheckBox && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var checkBox = sender as CheckBox;
                if (checkBox != null)
                {
                    var pdd = checkBox.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        ((PartitionAllocationVM)DataContext).AllocateGPIOToDivider(model, pdd);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors UseOnPartition_Checked with the same guards and arguments, but calls the
        /// un-allocate method instead.
        /// </summary>
        private void UseOnPartition_UnChecked(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is CheckBox && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var checkBox = sender as CheckBox;
                if (checkBox != null)
                {
                    var pdd = checkBox.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        ((PartitionAllocationVM)DataContext).UnAllocateGPIOToDivider(model, pdd);
                    }
                }
            }
        }
        #endregion
        #region Output Reference

        /// <summary>
        /// Restores the saved offset when the tab's ScrollViewer loads, for example after the view
        /// model rebuilds the content. A saved value of zero or the -1 sentinel leaves the viewer
        /// at its default position.
        /// </summary>
        private void PartitionScroll_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender is ScrollViewer && _lastPartScrollPosition > 0)
                ((ScrollViewer)sender).ScrollToVerticalOffset(_lastPartScrollPosition);
        }

        /// <summary>
        /// Finds the ScrollViewer named PartitionScroll inside the selected tab in two steps: first
        /// the ContentPresenter PART_SelectedContentHost from the TabControl template, then the
        /// named element in the content template applied to that presenter.
        /// </summary>
        private void RecordPartitionTabScrollPosition()
        {
            try
            {
                var content = PartitionTabs.Template.FindName("PART_SelectedContentHost", PartitionTabs) as ContentPresenter;
                var scroll = PartitionTabs.ContentTemplate.FindName("PartitionScroll", content) as ScrollViewer;
                _lastPartScrollPosition = scroll.ContentVerticalOffset;
            }
            catch (Exception ex)
            {
                // Any failure, such as a template part not existing yet so a lookup yields null,
                // is logged and resets the offset to -1, so no stale position is restored.
                LoggerService.GetLogger().Error("[partitionAllocationUC][RecordPartitionTabScrollPosition] Error {0} ", ex.ToString());
                _lastPartScrollPosition = -1;
            }
        }

        /// <summary>
        /// Adds the StackHardware behind the button as a device partition; any returned error text
        /// goes to the error dialog.
        /// </summary>
        private void AddDevicePartition_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM)
            {
                var button = sender as Button;
                if (button != null)
                {
                    var sm = button.DataContext as StackHardware;
                    if (sm != null)
                    {
                        var vm = DataContext as PartitionAllocationVM;
                        string error = vm.AddDeviceToPartition(sm);
                        if (!string.IsNullOrWhiteSpace(error))
                        {
                            ShowPartitonAllocationError(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the error asynchronously through the UI dispatcher in a modal dialog owned by the
        /// main window, so the calling handler finishes before the dialog blocks.
        /// </summary>
        private static void ShowPartitonAllocationError(string error)
        {
            Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                             {
                                 // Dialog height follows message length: a message longer than 700
                                 // characters gets 700, and anything else gets 250. For example, a
                                 // 120-character message gives 250.
                                 var dlg = new PartitionAllocationErrorDLG(error, Properties.Resources.NameErrDlgTitle)
                                               {
                                                   Height = error.Length > 700 ? 700 : 250,
                                                   Owner = Application.Current.MainWindow
                                               };
                                 dlg.ShowDialog();
                             }), System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Removes the device partition of the StackHardware row behind the button; no result is
        /// read back.
        /// </summary>
        private void RemoveDevicePartition_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM)
            {
                var button = sender as Button;
                if (button != null)
                {
                    var sm = button.DataContext as StackHardware;
                    if (sm != null)
                    {
                        var vm = DataContext as PartitionAllocationVM;
                        vm.RemoveDeviceFromPartition(sm);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the StackCountsModel's AdditionalAmount equal to the number of selected items in
        /// its ListView. For example, selecting three rows while the amount is 1 calls
        /// ChangeAdditionalAmount with 3.
        /// </summary>
        private void DragItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView && DataContext is PartitionAllocationVM)
            {
                var vm = (PartitionAllocationVM)DataContext;
                var lv = sender as ListView;
                var model = lv.DataContext as StackCountsModel;
                // Skipped while the view model reports ChangingAdditional, so selection changes
                // made during its own update are not fed back into it.
                if (model != null && vm.ChangingAdditional == false)
                {
                    // Equal counts mean no call, so the view model is not asked to set the value
                    // it already holds.
                    if (model.AdditionalAmount != lv.SelectedItems.Count)
                    {
                        vm.ChangeAdditionalAmount(model, lv.SelectedItems.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the view model to expand the Partition section. The five handlers below do the same
        /// for collapse and for the Type and Device sections, and each saves the scroll offset
        /// first.
        /// </summary>
        private void PartExpandMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Expand(PartitionAllocationVM.EnumExpandCollapseSection.Partition);
        }

        private void PartCollapseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Collapse(PartitionAllocationVM.EnumExpandCollapseSection.Partition);
        }

        private void TypeExpandMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Expand(PartitionAllocationVM.EnumExpandCollapseSection.Type);
        }

        private void TypeCollapseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Collapse(PartitionAllocationVM.EnumExpandCollapseSection.Type);
        }

        private void DeviceExpandMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Expand(PartitionAllocationVM.EnumExpandCollapseSection.Device);
        }

        private void DeviceCollapseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.Collapse(PartitionAllocationVM.EnumExpandCollapseSection.Device);
        }

        /// <summary>
        /// Marks the row's divider to open on high for the selected partition; the unchecked
        /// handler calls UnOpenOnHighToDivider with the same arguments.
        /// </summary>
        private void DividerOpenOnHigh_Checked(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is CheckBox && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var checkBox = sender as CheckBox;
                if (checkBox != null)
                {
                    var pdd = checkBox.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        ((PartitionAllocationVM)DataContext).OpenOnHighToDivider(model, pdd);
                    }
                }
            }
        }

        private void DividerOpenOnHigh_Unchecked(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is CheckBox && DataContext is PartitionAllocationVM && PartitionTabs.SelectedItem is PartitionModel)
            {
                var checkBox = sender as CheckBox;
                if (checkBox != null)
                {
                    var pdd = checkBox.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        var model = (PartitionModel)PartitionTabs.SelectedItem;
                        ((PartitionAllocationVM)DataContext).UnOpenOnHighToDivider(model, pdd);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a Default output reference for the row. CustomReference_Click differs only in
        /// passing Custom, and neither handler needs a selected partition tab.
        /// </summary>
        private void DefaultReference_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM)
            {
                var button = sender as Button;
                if (button != null)
                {
                    var pdd = button.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        ((PartitionAllocationVM)DataContext).AddOutputReference(pdd, PartitionAllocationVM.EnumOutputReference.Default);
                    }
                }
            }
        }

        private void CustomReference_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM)
            {
                var button = sender as Button;
                if (button != null)
                {
                    var pdd = button.DataContext as PartitionDeviceDetail;
                    if (pdd != null)
                    {
                        ((PartitionAllocationVM)DataContext).AddOutputReference(pdd, PartitionAllocationVM.EnumOutputReference.Custom);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the OutputRef bound to the clicked button from the view model.
        /// </summary>
        private void RemoveOutputRef_Click(object sender, RoutedEventArgs e)
        {
            RecordPartitionTabScrollPosition();
            if (sender is Button && DataContext is PartitionAllocationVM)
            {
                var button = sender as Button;
                if (button != null)
                {
                    var sm = button.DataContext as OutputRef;
                    if (sm != null)
                    {
                        ((PartitionAllocationVM)DataContext).RemoveOutputReference(sm);
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// Toggles the detail display for one PartitionDeviceDetail and brings its expander into
        /// view.
        /// </summary>
        private void ByTypeDetails_ExpandCollapse(object sender, RoutedEventArgs e)
        {
            if (sender is Expander && DataContext is PartitionAllocationVM)
            {
                var exp = (Expander)sender;
                var pdt = exp.DataContext as PartitionDeviceDetail;
                if (pdt != null)
                {
                    var vm = (PartitionAllocationVM)DataContext;
                    vm.ByTypeDetailSwitchDisplayCommandHandler(pdt);
                    exp.BringIntoView();
                }
            }
            // Handled is set even when the guards fail, which stops the bubbling Expanded or
            // Collapsed event from reaching handlers of enclosing expanders.
            e.Handled = true;
        }

        /// <summary>
        /// Pressing Return in the numeric field clicks the first Button that is a direct visual
        /// child of the nearest Grid ancestor, so Enter acts like that button.
        /// </summary>
        private void DoubleUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                FrameworkElement element = (Control)sender;

                // Walks logical parents until a Grid is found or the tree ends; if no Grid is
                // found, nothing happens.
                while (!(element is Grid) && element.Parent != null)
                {
                    element = (FrameworkElement)element.Parent;
                }
                if (element is Grid)
                {
                    // Only immediate visual children are searched. The first Button in child order
                    // receives a synthetic Click event, which runs its Click handlers.
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
                    {
                        var child = VisualTreeHelper.GetChild(element, i) as Button;
                        if (child != null)
                        {
                            child.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, child));
                            break;
                        }
                    }
                }
            }
        }

        #region Sort

        /// <summary>
        /// Public hook that forwards a new sort order to the view model's PartitionSortOrder; it is
        /// ignored without a PartitionAllocationVM.
        /// </summary>
        public void SortOrder_SortOrderChanged(EChannelSortBy sortOrder)
        {
            var vma = DataContext as PartitionAllocationVM;
            if (vma != null)
                vma.PartitionSortOrder = sortOrder;
        }

        #endregion

        /// <summary>
        /// Collapsing the gauges panel narrows it to a 30-unit strip, and the Expanded handler
        /// below restores it to 275 units.
        /// </summary>
        private void AllocationGauges_Collapsed(object sender, RoutedEventArgs e)
        {
            AllocationGauges.Width = 30;
        }

        private void AllocationGauges_Expanded(object sender, RoutedEventArgs e)
        {
            AllocationGauges.Width = 275;
        }

        /// <summary>
        /// Clicking the Clink element asks the view model to contribute to it; no row data is
        /// needed.
        /// </summary>
        private void Clink_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var vm = DataContext as PartitionAllocationVM;
            if (vm != null)
                vm.ContributeToClink();
        }

        /// <summary>
        /// The clicked element's DataContext supplies the DeviceOutputReferences row. The Upstream
        /// and Downstream handlers below follow the same pattern with their own view model methods.
        /// </summary>
        private void Custom_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var custom = (FrameworkElement)sender;
            var cust = custom.DataContext as DeviceOutputReferences;
            if (DataContext is PartitionAllocationVM && cust != null)
            {
                ((PartitionAllocationVM)DataContext).ContributeToCustom(cust);
            }
        }

        private void Upstream_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var upstream = (FrameworkElement)sender;
            var us = upstream.DataContext as DeviceOutputReferences;
            if (DataContext is PartitionAllocationVM && us != null)
            {
                ((PartitionAllocationVM)DataContext).ContributeToUpstream(us);
            }
        }

        private void Downstream_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var downstream = (FrameworkElement)sender;
            var ds = downstream.DataContext as DeviceOutputReferences;
            if (DataContext is PartitionAllocationVM && ds != null)
            {
                ((PartitionAllocationVM)DataContext).ContributeToDownstream(ds);
            }
        }
    }
}
