using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Model.Utilities;
using RmrProtocol_V10;
using Slf;
#if FACTORY
#endif
using Common;
using static Common.Utahsystem;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Enumerations;
using Common.Devices;
namespace Model
{
    public partial class Kernel : ModelNotifyChanged, IEqualityComparer<Kernel>
    {
        /// <summary>
        /// Makes a list of pLink devices attached to given device
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public List<IPLinkDeviceProps> GetAttachedPLinkDevices(uint deviceID)
        {
            List<uint> allocIDs = _pLinkAllocations.Where(pl => (pl.Value.DeviceID == deviceID)).Select(pl => pl.Key).ToList();
            List<IPLinkDeviceProps> pLinkDevices = new List<IPLinkDeviceProps>();
            foreach (uint allocID in allocIDs)
            {
                pLinkDevices.Add(_pLinkDevices[allocID]);
            }
            pLinkDevices.Sort(ComparePLinkByOrder);
            return pLinkDevices;
        }

        private int ComparePLinkByOrder(IPLinkDeviceProps plDev1, IPLinkDeviceProps plDev2)
        {
            if (plDev1.PLinkOrder > plDev2.PLinkOrder)
            {
                return 1;
            }
            if (plDev1.PLinkOrder < plDev2.PLinkOrder)
            {
                return -1;
            }
            return 0;
        }

        public IPLinkDeviceProps GetPLinkDevice(uint deviceID)
        {
            return _pLinkDevices[deviceID];
        }

        public IPLinkDeviceProps GetPLinkDeviceBySerialNumber(string serialNumber)
        {
            return _pLinkDevices.Where(pair => pair.Value.SerialNumber == serialNumber).Select(pair => pair.Value).FirstOrDefault();
        }

        public IPLinkDeviceProps GetPLinkDeviceByLocationID(CLocationID locationID)
        {
            return _pLinkDevices.Where(pair => LocationIDOf(pair.Value).Equals(locationID)).Select(pair => pair.Value).FirstOrDefault();
        }

        /// <summary>
        /// Makes a list of pLink device names attached to given device
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public List<string> GetAttachedPLinkDeviceNames(uint deviceID, bool getSubDevices = true)
        {
            List<string> pLinkNames = new List<string>();
            List<uint> allocIDs = _pLinkAllocations.Where(pl => (pl.Value.DeviceID == deviceID)).Select(pl => pl.Key).ToList();
            if (getSubDevices)
            {
                foreach (uint allocID in allocIDs)
                {
                    pLinkNames.AddRange(ModelUtils.GetAllListChannelWithinSuffix(_pLinkDevices[allocID].Name, _pLinkDevices[allocID].PLinkProductID));
                }
            }
            return pLinkNames;
        }

        public void AllocatePLinkDeviceToPhysRoom(uint pLinkDeviceID, uint physRoomID, double pctFromLeft, double pctFromTop, bool deviceAlreadyInRoom = false)
        {
            _pLinkAllocations[pLinkDeviceID].PhysRoomID = physRoomID;
            PhysicalRoom physRoom = GetPhysicalRoom(physRoomID);
            if (physRoom != null && !deviceAlreadyInRoom)
            {
                uint endpointID = physRoom.AddPLinkDevice(_pLinkDevices[pLinkDeviceID].PLinkProductID, 
                                        pLinkDeviceID, _devices[_pLinkAllocations[pLinkDeviceID].DeviceID].ProductID, 
                                        _pLinkAllocations[pLinkDeviceID].DeviceID, _pLinkDevices[pLinkDeviceID].Name, 
                                        pctFromLeft, pctFromTop, _pLinkDevices[pLinkDeviceID].VirtualConnectorIndex);

                if (_pLinkDevices[pLinkDeviceID] is WBeamForm2DeviceProps)
                {
                    WBeamForm2DeviceProps props = (WBeamForm2DeviceProps)_pLinkDevices[pLinkDeviceID];
                    physRoom.UpdateBeamFormingMicBeamConfiguration(pLinkDeviceID, unchecked((EBFMMountStyle)(byte)props.BeamConfiguration));
                }

                ChannelAddDeleteEvt?.Invoke(true, physRoomID, endpointID);
            }
        }

        public void MovePLinkDeviceToPhysRoom(uint pLinkDeviceID, uint physRoomID, double pctFromLeft, double pctFromTop, bool deviceAlreadyInRoom = false)
        {
            _pLinkAllocations[pLinkDeviceID].PhysRoomID = physRoomID;
            PhysicalRoom physRoom = GetPhysicalRoom(physRoomID);
            if (physRoom != null && deviceAlreadyInRoom)
            {
                physRoom.MovePLinkDevice(_pLinkDevices[pLinkDeviceID].PLinkProductID,
                                        pLinkDeviceID, _pLinkDevices[pLinkDeviceID].Name, 
                                        pctFromLeft, pctFromTop);
            }

        }

        public void ReleasePLinkDeviceFromPhysRoom(uint pLinkDeviceID, string name, PlinkDeviceInfo.PlinkProductID plinkType)
        {
            PhysicalRoom physRoom = GetPhysicalRoom(_pLinkAllocations[pLinkDeviceID].PhysRoomID);
            uint endpointID = 0;
            if (physRoom != null)
            {
                // message assumes switch is getting the message, which is what it currently does
                endpointID = physRoom.DeletePLinkDevice(physRoom.GetRmrObject(), pLinkDeviceID, name, plinkType);
            }
            else
            {
                MyDebug.WriteLine("Kernel", "ReleasePLinkDeviceFromPhysRoom", string.Format("Could not find physical room id {0}", _pLinkAllocations[pLinkDeviceID].PhysRoomID), LogLevel.Error);
            }
            _pLinkAllocations[pLinkDeviceID].PhysRoomID = 0;
            if (physRoom != null)
            {
                ChannelAddDeleteEvt?.Invoke(false, physRoom.ID, endpointID);
            }
        }

        public List<IPLinkDeviceProps> GetAllPLinkDevices(PlinkDeviceInfo.PlinkProductID pLinkDevType = PlinkDeviceInfo.PlinkProductID.PlinkProductIDMAX)
        {
            if (pLinkDevType == PlinkDeviceInfo.PlinkProductID.PlinkProductIDMAX)
            {
                return _pLinkDevices.Select(r => r.Value).ToList();
            }
            else
            {
                return _pLinkDevices.Select(r => r.Value).Where(x => x.PLinkProductID == pLinkDevType).ToList();
            }


        }

        public List<IPLinkDeviceProps> GetAllPLinkForDevice(uint IDofDevice)
        {
            return _pLinkDevices.Where(r => GetOwningDevice(r.Value.ID).ID == IDofDevice).Select(r => r.Value).ToList();
        }

        /// <summary>
        /// Gets the available devices for a specific device type. Only include ones not allocated to a physroom. UI only
        /// </summary>
        /// <param name="pLinkDevType"></param>
        /// <returns></returns>
        public List<IPLinkDeviceProps> GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID pLinkDevType)
        {
            List<uint> allocIDs = _pLinkAllocations.Where(pair => (pair.Value.PhysRoomID == 0)).Select(pair => pair.Key).ToList();
            List<IPLinkDeviceProps> pLinkDevices = new List<IPLinkDeviceProps>();
            foreach (uint allocID in allocIDs)
            {
                if (_pLinkDevices[allocID].PLinkProductID == pLinkDevType)
                {
                    pLinkDevices.Add(_pLinkDevices[allocID]);
                }
            }
            return pLinkDevices;
        }
        public Dictionary<EAllocationType, List<IPLinkDeviceProps>> GetAllAvailablePLinkDevices()
        {
            Dictionary<EAllocationType, List<IPLinkDeviceProps>> pLinkDevicesFullList = new Dictionary<EAllocationType, List<IPLinkDeviceProps>>();
            List<IPLinkDeviceProps> pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_MicInput);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelMic,pLinkDevices);
            }
            pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_AudioOutput);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelRemoteAudio, pLinkDevices);
            }
            pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_BeamForming_V1);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelBeamFormedMic,pLinkDevices);
            }
            pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_ControlExpanderType_3);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelGPIO, pLinkDevices);
            }
            pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.CCTHBeamForm2_v1);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelCCTMic, pLinkDevices);
            }
            pLinkDevices = GetAvailablePLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_ControlExpanderType_4);
            if (pLinkDevices != null && pLinkDevices.Count > 0)
            {
                pLinkDevicesFullList.Add(EAllocationType.ChannelUSBHid, pLinkDevices);
            }
            return pLinkDevicesFullList;
        }

        /// <summary>
        /// Gets the allocated devices for a specific device type.Only include ones  allocated to a physroom. UI only
        /// </summary>
        /// <param name="pLinkDevType"></param>
        /// <returns></returns>
        public List<IPLinkDeviceProps> GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID pLinkDevType)
        {
            List<uint> allocIDs = _pLinkAllocations.Where(pair => (pair.Value.PhysRoomID != 0)).Select(pair => pair.Key).ToList();
            List<IPLinkDeviceProps> pLinkDevices = new List<IPLinkDeviceProps>();
            foreach (uint allocID in allocIDs)
            {
                if (_pLinkDevices[allocID].PLinkProductID == pLinkDevType)
                {
                    pLinkDevices.Add(_pLinkDevices[allocID]);
                }
            }
            return pLinkDevices;
        }

        public Device GetOwningDevice(uint pLinkDeviceID)
        {
            return _devices[_pLinkAllocations[pLinkDeviceID].DeviceID];
        }

        public void UpdatePlinkDeviceProperties(uint pLinkDevID, string deviceName, string serialNumber, EBFMMountStyle beamConfig = EBFMMountStyle.BFM_MOUNT_ON_WALL, 
            bool enableSerialPort = false)
        {
            if (!_pLinkDevices.ContainsKey(pLinkDevID))
            {
                return;
            }
            if (_pLinkDevices[pLinkDevID].Name != deviceName)
            {
                _pLinkDevices[pLinkDevID].Name = deviceName;
                if (_pLinkDevices[pLinkDevID].PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_ControlExpanderType_3)
                {
                    // update gpio names if any
                    List<GPIOPin> gpioPins = _gpioPins.Where(pair => pair.Value.HostPlinkDeviceID == pLinkDevID).Select(pair => pair.Value).ToList();
                    string gpioType = string.Empty;
                    if (gpioPins.Count > 0)
                    {
                        foreach (GPIOPin pin in gpioPins)
                        {
                            switch (pin.PinType)
                            {
                                case EGPIOPinType.LogicInput:
                                    gpioType = Common.Properties.Resources.DefaultGPIOInput;
                                    break;
                                case EGPIOPinType.OpenCollector_Output:
                                    gpioType = Common.Properties.Resources.DefaultGPIOOutputOC;
                                    break;
                                case EGPIOPinType.PwrLimited_Output:
                                    gpioType = Common.Properties.Resources.DefaultGPIOOutputPL;
                                    break;
                            }

                            pin.Name = CreateDefaultObjectName(gpioType, EPhysicalComponentType.EPhysicalComponentType_Max, deviceName, true, 
                                pin.PinNumber, GetAllObjectNames());
                        }
                    }
                }
                PLinkDeviceNameUpdated(pLinkDevID, deviceName);
            }
            _pLinkDevices[pLinkDevID].SerialNumber = serialNumber;
            if (_pLinkDevices[pLinkDevID].PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_MicInput
                || _pLinkDevices[pLinkDevID].PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_BeamForming_V1)
            {
                if (_pLinkDevices[pLinkDevID] is WBeamForm2DeviceProps)
                {
                    WBeamForm2DeviceProps props = (WBeamForm2DeviceProps)_pLinkDevices[pLinkDevID];
                    props.BeamConfiguration = beamConfig;
                    if (_pLinkAllocations[pLinkDevID].PhysRoomID != 0)
                    {
                        // if allocated set physRoom config
                        _physRooms[_pLinkAllocations[pLinkDevID].PhysRoomID].UpdateBeamFormingMicBeamConfiguration(pLinkDevID, beamConfig);
                    }
                }
            }
            if (_pLinkDevices[pLinkDevID].PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_ControlExpanderType_3)
            {
                ((WCP2GPIOExpanderDeviceProps)_pLinkDevices[pLinkDevID]).EnableSerialPort = enableSerialPort;
            }
            if (_pLinkDevices[pLinkDevID].PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_ControlExpanderType_4)
            {
                ((WCP2USBExpanderDeviceProps)_pLinkDevices[pLinkDevID]).EnableSerialPort = enableSerialPort;
            }
        }

        /// <summary>
        /// Get a list of plink information objects for a given device
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public List<PLinkDevInfoObj> GetPLinkInfoObjects(uint deviceID)
        {
            List<PLinkDevInfoObj> pLinkPropObjects = new List<PLinkDevInfoObj>();
            List<IPLinkDeviceProps> pLinkDevices = GetAttachedPLinkDevices(deviceID);
            int index = 1; // pLink ports start at 1
            foreach (IPLinkDeviceProps plinkProps in pLinkDevices)
            {
                PLinkDevInfoObj pInfo = new PLinkDevInfoObj
                {
                    ID = plinkProps.ID,
                    PLinkDevName = plinkProps.Name,
                    PLinkDeviceTypeName = plinkProps.DeviceTypeName,
                    PLinkDevProductID = plinkProps.PLinkProductID,
                    ConnectorNameIndex = Common.Properties.Resources.PLink + "_" + index.ToString(),
                    SerialNumber = plinkProps.SerialNumber
                };
                if (_pLinkAllocations[plinkProps.ID].PhysRoomID != 0)
                {
                    pInfo.PhysRoomID = _pLinkAllocations[plinkProps.ID].PhysRoomID;
                }
                pLinkPropObjects.Add(pInfo);
                index++;
            }
            return pLinkPropObjects;
        }

        public void ReplacePlinkDevPropsObj(IPLinkDeviceProps plinkDevPropsObj)
        {
            if (_pLinkDevices.ContainsKey(plinkDevPropsObj.ID))
            {
                _pLinkDevices.Remove(plinkDevPropsObj.ID);
                _pLinkDevices.Add(plinkDevPropsObj.ID, plinkDevPropsObj);
            }
        }

        public IPLinkDeviceProps GetPlinkDevicePropsByLocationID(CLocationID locationID)
        {
            return _pLinkDevices.Where(pair => LocationIDOf(pair.Value).IDNode[0].Type == locationID.IDNode[0].Type 
            &&  LocationIDOf(pair.Value).IDNode[0].ObjectID == locationID.IDNode[0].ObjectID
            && LocationIDOf(pair.Value).IDNode[1].Type == locationID.IDNode[1].Type
            && LocationIDOf(pair.Value).IDNode[1].ObjectID == locationID.IDNode[1].ObjectID).Select(x=>x.Value).FirstOrDefault();
        }
    }
}
