/*
 * Two view models for plink devices. PlinkDevicesOnlineVM reads the communication manager's VTable
 * and reports whether entries with type code 1166 or 1179 exist on device 0, along with their
 * version strings and resource-text status. Every one of its properties recomputes on each read,
 * and nothing is cached. PLinkDevicesVM works on the Kernel's configuration: its lazily built
 * commands add or delete a Bluetooth expander or a CTH beamforming device. Adding a device also
 * allocates channels and writes default crosspoints into the first physical room's first audio
 * configuration, and each add or delete raises change notification for the matching Has property.
 */
using Common;
using Common.Devices;
using Common.Dialogs;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ViewModelSupport;

namespace SyteVel.ViewModel
{
    /// <summary>
    /// Status view model with no state beyond the two injected references, so each getter goes back
    /// to the VTable.
    /// </summary>
    public class PlinkDevicesOnlineVM
    {
        private Model.Kernel kernel;
        /// <summary>
        /// Source of the VTable that every availability and version query reads; index 0 of
        /// VTableDevice is read directly, so that entry has to exist whenever a getter runs.
        /// </summary>
        private ICommunicationManager communicationManager;

        public PlinkDevicesOnlineVM(Kernel kernel,ICommunicationManager commManager)
        {
            this.kernel = kernel;
            this.communicationManager = commManager;
        }

        /// <summary>
        /// True only when neither type code 1166 nor 1179 is found; each read triggers two separate
        /// scans of the plink list.
        /// </summary>
        public bool HasNoPlinks
        {
            get
            {
                return !IsBluetoothExpanderAvailable && !IsCTHBMAAvailable;
            }
        }

        public bool IsBluetoothExpanderAvailable
        {
            get
            {
                return CheckBluetoothExpanderAvailability();
            }
        }

        public bool IsCTHBMAAvailable
        {
            get
            {
                return CheckCTHBMAAvailability();
            }
        }

        public string BluetoothExpanderStatus
        {
            get
            {
                return GetBluetoothExpanderStatus();
            }
        }

        public string BluetoothExpanderFirmwareVersion
        {
            get
            {
                return GetBluetoothExpanderFirmwareVersion();
            }
        }

        public string BMACTHStatus
        {
            get
            {
                return GetBMACTHStatus();
            }
        }

        public string BMACTHFirmwareVersion
        {
            get
            {
                return GetBMACTHFirmwareVersion();
            }
        }

        /// <summary>
        /// Returns the Version of the first type-1179 entry on device 0, or the UnAvailableMsg
        /// resource text when there is none. The availability check and the filter use the same
        /// type code, so the inner Any test repeats that check against a fresh scan.
        /// </summary>
        private string GetBMACTHFirmwareVersion()
        {
            if (IsCTHBMAAvailable)
            {
                var bmactvPlinks = communicationManager.VTable.VTableDevice[0].VTablePlink.Where(x => x.Type == 1179);

                if (bmactvPlinks.Any())
                {
                    return bmactvPlinks.FirstOrDefault().Version;
                }
            }

            return Properties.Resources.UnAvailableMsg;
        }

        /// <summary>
        /// Availability means at least one entry with type code 1166 on device 0; several matching
        /// entries still count as one available device.
        /// </summary>
        private bool CheckBluetoothExpanderAvailability()
        {
            if (communicationManager.VTable.VTableDevice[0].VTablePlink.Where(x => x.Type == 1166).Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps availability of type 1179 to the AvailableMsg or UnAvailableMsg resource string.
        /// </summary>
        private string GetBMACTHStatus()
        {
            if (IsCTHBMAAvailable)
            {
                return Properties.Resources.AvailableMsg;
            }

            return Properties.Resources.UnAvailableMsg;
        }

        private bool CheckCTHBMAAvailability()
        {
            if (communicationManager.VTable.VTableDevice[0].VTablePlink.Where(x => x.Type == 1179).Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern as the 1179 lookup: when several 1166 entries exist, the first in table
        /// order supplies the version string.
        /// </summary>
        private string GetBluetoothExpanderFirmwareVersion()
        {
            if (IsBluetoothExpanderAvailable)
            {
                var btVersions = communicationManager.VTable.VTableDevice[0].VTablePlink.Where(x => x.Type == 1166);

                if (btVersions.Any())
                {
                    return btVersions.FirstOrDefault().Version;
                }
            }

            return Properties.Resources.UnAvailableMsg;
        }

        /// <summary>
        /// Maps availability of type 1166 to the AvailableMsg or UnAvailableMsg resource string.
        /// </summary>
        private string GetBluetoothExpanderStatus()
        {
            if(IsBluetoothExpanderAvailable)
            {
                return Properties.Resources.AvailableMsg;
            }

            return Properties.Resources.UnAvailableMsg;
        }
    }

    /// <summary>
    /// Edits the Kernel's configuration. The Has properties query device counts by product ID, and
    /// four commands, each created on first access and always executable, run the add and delete
    /// routines.
    /// </summary>
    public class PLinkDevicesVM:ViewModelBase
    {
        /// <summary>
        /// Backing fields for the lazily created commands; each stays null until its getter first
        /// runs and is then reused, so bindings share one instance.
        /// </summary>
        private ICommand _AddBluetoothExpanderCommand, _DeleteBluetoothExpanderCommand, _AddCTHBMACommand, _DeleteCTHBMACommand;
        public PLinkDevicesVM(Kernel kernel)
        {
            Kernel=kernel; 
        }
        public Kernel Kernel
        {
            get;
        }
        /// <summary>
        /// True when the Kernel counts at least one Bluetooth_Expander; AddBluetoothExpander and
        /// DeleteBluetoothExpander raise change notification for it.
        /// </summary>
        public bool HasBluetoothExpander
        {
            get
            {
                return Kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander) > 0;
            }
        }
        /// <summary>
        /// True when at least one CTHBeamform2 device exists; AddCTHBMA and DeleteCTHBMA raise
        /// change notification for it.
        /// </summary>
        public bool HasCTHBMA
        {
            get
            {
                return Kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.CTHBeamform2) > 0;
            }
        }
        /// <summary>
        /// Counts BeamformingMic2, a product ID distinct from the CTHBeamform2 used by HasCTHBMA;
        /// no code in this class raises change notification for this property.
        /// </summary>
        public bool HasBMA
        {
            get
            {
                return Kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.BeamformingMic2) > 0;
            }
        }
        public ICommand AddBluetoothExpanderCommand
        {
            get
            {
                if (_AddBluetoothExpanderCommand == null)
                {
                    // The can-execute predicate returns true, so this command never reports itself
                    // as disabled.
                    _AddBluetoothExpanderCommand = new RelayCommand(param => AddBluetoothExpander(),
                               param => true
                               );
                }
                return _AddBluetoothExpanderCommand;
            }
        }

        /// <summary>
        /// Adds the expander and wires its audio. It builds a unique name with prefix BT, registers
        /// the device, stamps it with the fixed Bluetooth serial number, allocates its channel,
        /// renames the room's first Bluetooth physical component, and then adds crosspoints. The
        /// serial number written here is the key DeleteBluetoothExpander later uses to find the
        /// device.
        /// </summary>
        private void AddBluetoothExpander()
        {
            // CreateDefaultObjectName receives every current object name so the result differs
            // from all of them; the same name is reused for the device, its properties and the
            // physical component.
            string object_name = Kernel.CreateDefaultObjectName("BT", EPhysicalComponentType.Invalid, string.Empty, false, 0, Kernel.GetAllObjectNames());
            uint id = Kernel.AddPLinkDevice(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander, Convert.ToUInt32(1), object_name,0, 0);
            // Every expander added this way carries the same BLUETOOTH_SERIALNUMBER, which is the
            // value the delete routine looks up.
            Kernel.UpdatePlinkDeviceProperties(id, object_name, Utahsystem.BLUETOOTH_SERIALNUMBER);
            // Uses the device ID returned by AddPLinkDevice, so this call has to follow device
            // creation.
            Kernel.AllocateChannel(RmrProtocol_V10.EPhysicalComponentType.Bluetooth, DeviceInfo.ConnectorType.BLUETOOTH_EXPANDER, 1, 1, 0, string.Empty, 3, 3, PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander, id, 0, 0, 0);
            PhysicalRoom mainRoom = Kernel.GetFirstPhysicalRoom();
            // Index 0 is read below, so the first room has to contain at least one Bluetooth
            // physical component by this point.
            var genericInput = mainRoom.GetAllPhysicalComponents(EPhysicalComponentType.Bluetooth);
            Kernel.RenameNameableObject(mainRoom, genericInput[0], object_name);

            // Notifies the view before any crosspoint work, so bindings refresh even though
            // routing setup continues afterward.
            base.RaisePropertyChanged("HasBluetoothExpander");

            // Fetches the first physical room again; its first subroom's first audio configuration
            // receives every crosspoint below.
            PhysicalRoom room = Kernel.GetFirstPhysicalRoom();
            AudioConfiguration ac = room.GetFirstSubroom().GetFirstAudioConfiguration();
            // Logical components are materialised once, and each loop below filters this same
            // snapshot by routable type.
            var logicalComponents = room.GetLogicalComponents().ToList();


            // Each nested loop adds one crosspoint per input/output pair, so 2 aux generic sources
            // and 3 generic inputs give 6 crosspoints. All use value "0" with the same flags; this
            // group and the next use ContinuousAttributes, and later groups use SpecialRouting.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AUX_SOURCE_GENERIC_INPUT))
            {
                foreach (var xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT))
                {
                        ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.ContinuousAttributes, true);                                        
                }
            }


            // Mono microphone inputs are connected to every generic input with
            // ContinuousAttributes.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.MICROPHONE_IN_MONO))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT))
                {
                    ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.ContinuousAttributes, true);
                }
            }

            // Generic outputs, and then USB and aux outputs in the next two groups, are connected
            // to every generic input with SpecialRouting.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT))
                {
                    ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.USB_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT))
                {
                    ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AUX_INPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT))
                {
                    ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            // Bluetooth outputs fan out to USB inputs, aux outputs, electric strike inputs, amp
            // channels and chime sources. For aux outputs, chime sources and amp channels, the 0/1
            // index pairs are crossed out: output 0 skips index 1 and output 1 skips index 0. For
            // example, output 0 against AUX_OUTPUT indices 0 and 1 gets only the index-0
            // crosspoint, while USB inputs, electric strike inputs and any target at index 2 or
            // above are all connected.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.BLUETOOTH_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.USB_INPUT || r.RoutableType == ERoutableType.AUX_OUTPUT || r.RoutableType == ERoutableType.ELECTRIC_STRIKE_INPUT || r.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL || r.RoutableType == ERoutableType.CHIME_SOURCE))
                {
                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.AUX_OUTPUT && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.AUX_OUTPUT && xpOutput.Index == 0)
                    {
                        continue;
                    }

                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.CHIME_SOURCE && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.CHIME_SOURCE && xpOutput.Index == 0)
                    {
                        continue;
                    }

                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 0)
                    {
                        continue;
                    }
                    ac.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }
           
        }

        public ICommand DeleteBluetoothExpanderCommand
        {
            get
            {
                // Built on first access and reused afterward; its predicate always allows
                // execution.
                if (_DeleteBluetoothExpanderCommand == null)
                {
                    _DeleteBluetoothExpanderCommand = new RelayCommand(param => DeleteBluetoothExpander(),
                               param => true
                               );
                }
                return _DeleteBluetoothExpanderCommand;
            }
        }

        /// <summary>
        /// Asks for OK/Cancel confirmation. On OK it looks up the expander by the fixed serial
        /// number written in AddBluetoothExpander and deletes it by ID, name and product ID; any
        /// other result leaves the configuration unchanged.
        /// </summary>
        private void DeleteBluetoothExpander()
        {
            MessageBoxResult deleteResult = C1MessageBox.Show(Common.Properties.Resources.DeletePLinkDeviceQuestion, Common.Properties.Resources.Title_Delete, MessageBoxButton.OKCancel);

            if (deleteResult == MessageBoxResult.OK)
            {
                // The lookup depends on the serial number set at add time, and its result is used
                // directly, so an expander has to exist when this runs.
                var bt = Kernel.GetPLinkDeviceBySerialNumber(Utahsystem.BLUETOOTH_SERIALNUMBER);
                Kernel.DeletePLinkDevice(bt.ID, bt.Name, bt.PLinkProductID);
                base.RaisePropertyChanged("HasBluetoothExpander");
            }
        }

        public ICommand AddCTHBMACommand
        {
            get
            {
                // Built on first access and reused afterward; its predicate always allows
                // execution.
                if (_AddCTHBMACommand == null)
                {
                    _AddCTHBMACommand = new RelayCommand(param => AddCTHBMA(),
                               param => true
                               );
                }
                return _AddCTHBMACommand;
            }
        }

        /// <summary>
        /// Adds the CTH beamforming device and configures the room around it. It registers and
        /// names the device, allocates it to the physical room, puts the internal-input microphones
        /// into the first gating group, and creates two speaker channels with output references. It
        /// then attaches the microphones to one output reference and adds crosspoints toward amp
        /// channels and microphone destinations.
        /// </summary>
        private void AddCTHBMA()
        {
            string object_name = Kernel.CreateDefaultObjectName("BMA_CTH", EPhysicalComponentType.Invalid, string.Empty, false, 0, Kernel.GetAllObjectNames());
            uint bmaId = Kernel.AddPLinkDevice(PlinkDeviceInfo.PlinkProductID.CTHBeamform2, Convert.ToUInt32(1), object_name, 0, 0);
            // The fixed CTHBMA_SERIALNUMBER written here is what the next line and DeleteCTHBMA
            // use to find this device.
            Kernel.UpdatePlinkDeviceProperties(bmaId, object_name, Utahsystem.CTHBMA_SERIALNUMBER);

            // Re-reads the device by serial number and passes its ID to
            // AllocatePLinkDeviceToPhysRoom, while bmaId from the add call is used for the speaker
            // channels.
            var bma = Kernel.GetPLinkDeviceBySerialNumber(Utahsystem.CTHBMA_SERIALNUMBER);
            
            Kernel.AllocatePLinkDeviceToPhysRoom(bma.ID, 1, 3, 3, false);


            var room = Kernel.GetFirstPhysicalRoom();
            var roomAC = room.GetFirstSubroom().GetFirstAudioConfiguration();
            
            // Only the first gating group gets the microphones; a room with no gating groups
            // gets none.
            IEnumerator<GatingGroup> enumerator = room.GetGatingGroups().GetEnumerator();
            GatingGroupProps ggp = enumerator.MoveNext() ? roomAC.GetGatingGroupPropObj(enumerator.Current.ID) : null;
            // The same micList feeds both AddMicrophone on the props object and the ID list given
            // to AddOrUpdateGatingGroupPropObj, so the two agree; an empty list goes in as the
            // final argument.
            var micList = room.GetAllLogicalComponents(ELogicalComponentType.AUDIO_INTERNAL_IN);
            foreach (LogicalComponent mic in micList)
            {
                ggp?.AddMicrophone(mic.ID);
            }
            if (ggp != null)
            {
                roomAC.AddOrUpdateGatingGroupPropObj(ggp, micList.Select(m => m.ID).ToList(), new List<uint>());
            }

            // The two speaker channels differ only in the fifth argument (0, then 1) and the name
            // prefix. Each returned channel ID immediately receives an output reference of type
            // SPEAKER, and phyChId is reused for the second channel.
            uint phyChId = Kernel.AllocateChannel(EPhysicalComponentType.CTHSpeaker, DeviceInfo.ConnectorType.GENERIC_SPEAKER, 1, 1, 0, Kernel.CreateDefaultObjectName("BMA_CTH_Speaker1", EPhysicalComponentType.Invalid, string.Empty, false, 0, Kernel.GetAllObjectNames()), 3, 3, PlinkDeviceInfo.PlinkProductID.CTHBeamform2, bmaId, 0, 0, 0);
            Kernel.AllocateOutputReference(1, 1, phyChId, EOutputRefType.SPEAKER, 0);

            phyChId = Kernel.AllocateChannel(EPhysicalComponentType.CTHSpeaker, DeviceInfo.ConnectorType.GENERIC_SPEAKER, 1, 1, 1, Kernel.CreateDefaultObjectName("BMA_CTH_Speaker2", EPhysicalComponentType.Invalid, string.Empty, false, 0, Kernel.GetAllObjectNames()), 3, 3, PlinkDeviceInfo.PlinkProductID.CTHBeamform2, bmaId, 0, 0, 0);
            Kernel.AllocateOutputReference(1, 1, phyChId, EOutputRefType.SPEAKER, 0);
          

            // Raised before the output reference and crosspoint setup below, so bindings refresh
            // first.
            base.RaisePropertyChanged("HasCTHBMA");

            var lstORefP = roomAC.GetAllOutputRefPropObjs();
            // Default choice: the first output reference whose second ID node has type code 1154
            // and object ID 0, or null if none matches.
            var orefProp = lstORefP.Where(r => r.OutputChannelLocationID.IDNode[1].Type == 1154 && r.OutputChannelLocationID.IDNode[1].ObjectID == 0).FirstOrDefault();

            // Replaces that default with the first output reference that already holds microphone
            // references; the 1154 match is kept only when no reference has any.
            foreach (var oRef in lstORefP)
            {
                if (oRef.MicRefList.Count > 0)
                {
                    orefProp = oRef;
                    break;
                }
            }

            // Adds every internal-input microphone to the chosen output reference as a mono
            // microphone, querying the room again instead of reusing micList.
            foreach (LogicalComponent mic in room.GetLogicalComponents(ELogicalComponentType.AUDIO_INTERNAL_IN))
            {
                orefProp.AddMicrophoneRef(mic.ID, (RoutableType)ERoutableType.MICROPHONE_IN_MONO);
            }



            // Snapshot taken after the speaker channels and output references are allocated; each
            // loop below filters it by routable type.
            var logicalComponents = room.GetLogicalComponents().ToList();


            // Mono microphones reach every generic input, chime source and electric strike input
            // with ContinuousAttributes.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.MICROPHONE_IN_MONO))
            {
                foreach (var xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_INPUT || r.RoutableType == ERoutableType.CHIME_SOURCE || r.RoutableType== ERoutableType.ELECTRIC_STRIKE_INPUT))
                {
                    roomAC.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.ContinuousAttributes, true);
                }
            }


            // Generic outputs reach every amp channel with no index filtering.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.GENERIC_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL))
                {
                    roomAC.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            // USB outputs, and aux and Bluetooth outputs in the next two groups, pair with amp
            // channels index-for-index for 0 and 1: input 0 skips amp channel 1 and input 1 skips
            // amp channel 0. Any other combination is connected, so USB output 2 reaches amp
            // channels 0, 1 and 2.
            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.USB_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL))
                {
                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 0)
                    {
                        continue;
                    }
                    roomAC.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AUX_INPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL))
                {
                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 0)
                    {
                        continue;
                    }
                    roomAC.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

            foreach (LogicalComponent xpInput in logicalComponents.Where(r => r.RoutableType == ERoutableType.BLUETOOTH_OUTPUT))
            {
                foreach (LogicalComponent xpOutput in logicalComponents.Where(r => r.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL))
                {
                    if (xpInput.Index == 0 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 1)
                    {
                        continue;
                    }

                    if (xpInput.Index == 1 && xpOutput.RoutableType == ERoutableType.AMP_OUTPUT_CHANNEL && xpOutput.Index == 0)
                    {
                        continue;
                    }
                    roomAC.AddCrosspoint(xpInput.ID, xpInput.RoutableType, xpOutput.ID, xpOutput.RoutableType, "0", false, CrosspointType.SpecialRouting, true);
                }
            }

        
        }

        public ICommand DeleteCTHBMACommand
        {
            get
            {
                // Built on first access and reused afterward; its predicate always allows
                // execution.
                if (_DeleteCTHBMACommand == null)
                {
                    _DeleteCTHBMACommand = new RelayCommand(param => DeleteCTHBMA(),
                               param => true
                               );
                }
                return _DeleteCTHBMACommand;
            }
        }

        /// <summary>
        /// Same confirmation flow as the Bluetooth delete: on OK the device is found by
        /// CTHBMA_SERIALNUMBER and deleted by ID, name and product ID, and then HasCTHBMA is
        /// refreshed.
        /// </summary>
        private void DeleteCTHBMA()
        {
            MessageBoxResult deleteResult = C1MessageBox.Show(Common.Properties.Resources.DeletePLinkDeviceQuestion, Common.Properties.Resources.Title_Delete, MessageBoxButton.OKCancel);

            if (deleteResult == MessageBoxResult.OK)
            {
                // Relies on the serial number written in AddCTHBMA, and the result is used
                // directly, so the device has to exist when this runs.
                var cthbma = Kernel.GetPLinkDeviceBySerialNumber(Utahsystem.CTHBMA_SERIALNUMBER);
                Kernel.DeletePLinkDevice(cthbma.ID, cthbma.Name, cthbma.PLinkProductID);
                base.RaisePropertyChanged("HasCTHBMA");
            }
        }

    }
}
