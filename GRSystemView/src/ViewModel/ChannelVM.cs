/*
 * This view model backs the channel tab. It lists the microphone and line-output channels of the
 * first device in stack order, plus the Dante input and output channels. Each mic or output row
 * pairs a connector with the room's physical component of the same ID. The constructor indexes
 * those components by ID, builds the rows, and subscribes to the room's rename event to keep a
 * list of taken names current; PrepareToDispose removes that subscription. The rename-multiple
 * dialog's callback checks the generated names for clashes, renames one whole list, rebuilds every
 * row list and notifies the view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using Model;
using Common.Interfaces;
using Common;
using Common.Devices;
using RmrProtocol_V10;
using Common.Dialogs;
using System.Windows;
using System.Windows.Input;
using GRSystemView.Properties;
using GRSystemView.View;
using Model.Utilities;
using System.Windows.Controls;

namespace GRSystemView.ViewModel
{/// <summary>
    /// ViewModel for Channel tab in resources tab view.
    /// </summary>
    public class ChannelVM : ViewModelSupport.ViewModelBase
    {
        private Kernel _kernel;
        private PhysicalRoom _sysRoom;
        private List<PhysicalComponent> _allPhysComps;

        private List<Kernel.ConnectorInfoObj> _micConnectorInfoObjs;
        private List<Kernel.ConnectorInfoObj> _outputConnectorInfoObjs;
        private List<ChannelInfoObj> _micList;
        private List<ChannelInfoObj> _outputList;

        private List<ChannelInfoObj> _danteInputs;
        private List<ChannelInfoObj> _danteOutputs;

        private Dictionary<uint, PhysicalComponent> _micsDictionary;
        private Dictionary<uint, PhysicalComponent> _outputsDictionary;

        private RelayCommand _renameMultipleCmd;

        private List<string> _compareNameList;

        public ChannelVM(Kernel kernel)
        {
            _kernel = kernel;
            _sysRoom = _kernel.GetSystemRoom();
            List<Device> allDevices = _kernel.GetAllDevicesByStackOrder();
            // Only the first device in stack order supplies mic and line-out connectors, so the
            // kernel must hold at least one device or indexing throws.
            _micConnectorInfoObjs = _kernel.GetConnectorInfoObjects(allDevices[0].ID, DeviceInfo.ConnectorType.MICROPHONE_PRIMARY);
            _outputConnectorInfoObjs = _kernel.GetConnectorInfoObjects(allDevices[0].ID, DeviceInfo.ConnectorType.LINE_OUT);

            // The view gets this same list object through CompareNameList, and the rename handler
            // below edits it in place.
            _compareNameList = ModelUtils.GetEPAFileNameConflictList(_kernel);
            // The room keeps a reference to this handler until PrepareToDispose removes it.
            _sysRoom.PhysicalComponentRenamed += sysRoom_PhysicalComponentRenamedHandler;

            _allPhysComps = _sysRoom.GetAllPhysicalComponents();
            List<PhysicalComponent> microphones = _allPhysComps.Where(physComp => physComp.PhysicalComponentType == EPhysicalComponentType.BasicMicrophone).ToList();
            List<PhysicalComponent> outputs = _allPhysComps.Where(physComp => physComp.PhysicalComponentType == EPhysicalComponentType.OutputGR).ToList();

            _micsDictionary = new Dictionary<uint, PhysicalComponent>();
            _outputsDictionary = new Dictionary<uint, PhysicalComponent>();

            // Create dictionarys for easy access to PhysicalComponents based on their RoomLSIDs (eg. _micsDictionary[_micConnectorInfo[x].ID])
            foreach (PhysicalComponent physComp in microphones)
            {
                // Dictionary.Add throws if two components of the same type share an ID, so IDs
                // must be unique within each type.
                _micsDictionary.Add(physComp.ID, physComp);
            }
            foreach (PhysicalComponent physComp in outputs)
            {
                _outputsDictionary.Add(physComp.ID, physComp);
            }

            LoadChannelObjectLists();
        }
        /// <summary>
        /// Call this before the view model is dropped. Otherwise the room's event keeps the view
        /// model alive, and the handler goes on editing the name list.
        /// </summary>
        public void PrepareToDispose()
        {
            _sysRoom.PhysicalComponentRenamed -= sysRoom_PhysicalComponentRenamedHandler;
        }

        // Commands
        public ICommand RenameMultipleCommand
        {
            get
            {
                if (_renameMultipleCmd == null)
                {
                    // The command is created once, on first read, and can always run.
                    _renameMultipleCmd = new RelayCommand(param => this.RenameMultipleCmdHandler(), param => true);
                }
                return _renameMultipleCmd;
            }
        }

        // Properties
        public List<ChannelInfoObj> MicList
        {
            get { return _micList; }
        }
        public List<ChannelInfoObj> OutputList
        {
            get { return _outputList; }
        }
        public List<ChannelInfoObj> DanteInputChannels
        {
            get { return _danteInputs; }
        }
        public List<ChannelInfoObj> DanteOutputChannels
        {
            get { return _danteOutputs; }
        }
        public List<string> CompareNameList
        {
            get { return _compareNameList; }
        }

        /// <summary>
        /// RenameMultiple command handler.
        /// </summary>
        private void RenameMultipleCmdHandler()
        {
            // The third and fourth labels are empty; the callback maps those item types to the
            // Dante input and output lists.
            RenameMultipleDlg renameDlg = new RenameMultipleDlg(Resources.Microphone, Resources.LineOutput, "", "");
            renameDlg.RenameMultipleReq += RenameMultipleResultsHandler;
            renameDlg.Owner = Application.Current.MainWindow;
            renameDlg.ShowDialog();
        }

        /// <summary>
        /// Callback function from RenameMultiple dialog
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="name"></param>
        /// <param name="nameIndex"></param>
        /// <param name="useUnderscoreInName"></param>
        /// <param name="renameDlg"></param>
        private void RenameMultipleResultsHandler(RenameMultipleDlg.RenameItemType itemType, string name, int nameIndex,
            bool useUnderscoreInName, Window renameDlg)
        {
            // The list starts as the Dante inputs, so an item type outside the four cases below
            // still renames that list.
            List<ChannelInfoObj> list = _danteInputs;
            switch (itemType)
            {
                case RenameMultipleDlg.RenameItemType.First:
                    list = _micList;
                    break;
                case RenameMultipleDlg.RenameItemType.Second:
                    list = _outputList;
                    break;
                case RenameMultipleDlg.RenameItemType.Third:
                    list = _danteInputs;
                    break;
                case RenameMultipleDlg.RenameItemType.Fourth:
                    list = _danteOutputs;
                    break;
            }

            // Iterate through list twice to see if any name conflicts exist.  If there is a name conflict, don't rename.
            int tempIndex = nameIndex;
            // Each name is built from the name, an optional underscore, then a running index that
            // starts at nameIndex. With name Mic, underscore on and nameIndex 1, a three-row list
            // yields Mic_1, Mic_2 and Mic_3.
            List<string> currentNames = ModelUtils.GetEPAFileNameConflictList(_kernel);
            string underscore = useUnderscoreInName ? "_" : "";
            // This pass uses the list only for its length. One clash stops the whole operation, so
            // no channel is renamed.
            foreach (ChannelInfoObj item in list)
            {
                if (currentNames.Contains(name + underscore + tempIndex++))
                {
                    // The index was already post-incremented, so subtracting one rebuilds the
                    // clashing name for the message.
                    C1MessageBox.Show(string.Concat(Resources.ExistingNameErrMsg, (name + underscore + (tempIndex - 1)), 
                        "\n", Resources.NameErrorPleaseChooseDifferent),
                        Resources.NamingError, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                    // There is a naming conflict
                    return;
                }
            }

            // The index is reset so the second pass assigns exactly the names the first pass
            // checked.
            tempIndex = nameIndex;
            foreach (ChannelInfoObj item in list)
            {
                // Each assignment goes through ChannelInfoObj.Name, which asks the room to rename
                // the underlying physical component.
                item.Name = name + underscore + tempIndex++;
            }

            // Rebuilding creates fresh row objects, and the list properties now return these new
            // lists.
            LoadChannelObjectLists();
            renameDlg.Close();
            // An empty property name is the WPF convention for "all properties changed", so every
            // list binding is read again.
            base.RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// This method is used to populate the List Items controls.
        /// It uses the ViewModel's ChannelInfo class objects to store the Connector names, Schematic names, and Physical Component names
        /// </summary>
        private void LoadChannelObjectLists()
        {
            // Each connector ID must be present in the matching dictionary, otherwise the indexer
            // throws KeyNotFoundException.
            _micList = new List<ChannelInfoObj>();
            foreach (Kernel.ConnectorInfoObj item in _micConnectorInfoObjs)
            {
                _micList.Add(new ChannelInfoObj(_kernel, _sysRoom, item, _micsDictionary[item.ID]));
            }

            _outputList = new List<ChannelInfoObj>();
            foreach (Kernel.ConnectorInfoObj item in _outputConnectorInfoObjs)
            {
                _outputList.Add(new ChannelInfoObj(_kernel, _sysRoom, item, _outputsDictionary[item.ID]));
            }

            _danteInputs = new List<ChannelInfoObj>();
            _danteOutputs = new List<ChannelInfoObj>();
            // Dante rows are sorted by connector number, then by index within a connector, so
            // connector 1 index 2 comes before connector 2 index 1.
            List<PhysicalComponent> danteInputPhysComps = _allPhysComps.Where(physComp => physComp.PhysicalComponentType == EPhysicalComponentType.DanteLineInput)
                .OrderBy(physComp => physComp.DanteConnectorNum).ThenBy(physComp => physComp.DanteIndex).ToList();
            List<PhysicalComponent> danteOutputPhysComps = _allPhysComps.Where(physComp => physComp.PhysicalComponentType == EPhysicalComponentType.DanteOutput)
                .OrderBy(physComp => physComp.DanteConnectorNum).ThenBy(physComp => physComp.DanteIndex).ToList();
            foreach (PhysicalComponent physComp in danteInputPhysComps)
            {
                // Dante rows have no connector object, so their ConnectorName must not be read.
                _danteInputs.Add(new ChannelInfoObj(_kernel, _sysRoom, null, physComp));
            }
            foreach (PhysicalComponent physComp in danteOutputPhysComps)
            {
                _danteOutputs.Add(new ChannelInfoObj(_kernel, _sysRoom, null, physComp));
            }
        }

        /// <summary>
        /// This event handler is called when the sys room is told to rename one of its physical components.
        /// </summary>
        /// <param name="oldPhysicalComponentName"></param>
        /// <param name="newPhysicalComponentName"></param>
        private void sysRoom_PhysicalComponentRenamedHandler(string oldPhysicalComponentName, string newPhysicalComponentName)
        {
            // Remove drops only the first match, so if the old name appears twice, one copy stays
            // in the list.
            _compareNameList.Remove(oldPhysicalComponentName);
            _compareNameList.Add(newPhysicalComponentName);
        }

        /// <summary>
        /// Holds data to assist View in displaying the channels with their various names.
        /// </summary>
        public class ChannelInfoObj
        {
            /// <summary>
            /// This is null for Dante rows and set for microphone and line-output rows.
            /// </summary>
            private Kernel.ConnectorInfoObj _conInfoObj;
            private PhysicalComponent _physComp;
            private PhysicalRoom _sysRoom;
            private Kernel _kernel;

            public ChannelInfoObj(Kernel kernel, PhysicalRoom sysRoom, Kernel.ConnectorInfoObj conInfoObj, PhysicalComponent physComp)
            {
                _kernel = kernel;
                _sysRoom = sysRoom;
                _conInfoObj = conInfoObj;
                _physComp = physComp;
            }

            public string ConnectorName
            {
                get { return _conInfoObj.ConnectorName; }
            }
            public string DanteConnector
            {
                get { return _physComp.DanteConnectorNum.ToString(); }
            }
            public string DanteIndex
            {
                get { return _physComp.DanteIndex.ToString(); }
            }
            public string PhysCompName
            {
                get { return _physComp.Name; }
            }

            /// <summary>
            /// Name and PhysCompName read the same value, but only Name can be set.
            /// </summary>
            public string Name
            {
                get { return _physComp.Name; }
                set
                {
                    // An empty string leaves the name unchanged. Any other value is passed to the
                    // room, keyed by the component's ID.
                    if (value == string.Empty) return;
                    _sysRoom.RenamePhysicalComponent(_physComp.ID, value, false);
                }
            }
        }
    }
}
