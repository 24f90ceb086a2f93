using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Common.Helpers;
using HDLCommMgr;
using RmrProtocol_V10;

using Slf;

namespace TNCommMgr
{
    /// <summary>
    /// What the communication manager knows of the connected stack: its device table, whether it
    /// holds a solution, the locate state of its units and the firmware checks, as HDL's session
    /// info keeps them.
    /// </summary>
    public class TNSessionInfo : INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Subscription ID for the delegate
        /// </summary>
        private uint _subscriptionID;

        private bool _hasSolution;

        private TNCommunicationManager _commMgr;

        private List<IdentifyData> _identifyInfo = new List<IdentifyData>();
        private Dictionary<String, CEthernetValues[]> _stackNetworkInfo;

        /// <summary>
        /// The text of the last firmware report returned, so an optional upgrade is reported once.
        /// </summary>
        private string _lastFWCheckValue = string.Empty;

        private CVTable _vtable;

        #endregion

        #region Constructor

        public TNSessionInfo(TNCommunicationManager commMgr)
        {
            _commMgr = commMgr;

            // Either kind of file can deliver a VTable command.
            commMgr.LiveValuesFileEvent += Instance_LiveValuesFileEvent;
            commMgr.DanteNameLabelsEvent += Instance_LiveValuesFileEvent;

            commMgr.StackDisconnectEvt += Instance_DisconnectEvent;
            commMgr.GetStackNetworkInfoEvent += GetStackNetworkInfoEvent;
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Properties

        public CVTable VTable
        {
            get { return _vtable; }
        }

        public bool HasSolution
        {
            get { return _hasSolution; }
            set
            {
                _hasSolution = value;
                RaisePropertyChanged("HasSolution");
            }
        }

        /// <summary>
        /// The locate state of each unit an identify reply named, by serial number.
        /// </summary>
        public List<IdentifyData> IdentifyInfo
        {
            get { return _identifyInfo; }
        }

        #endregion

        #region Public Methods

        public void RecordIdentifyStatus(string did, string serialNumber, bool enabled)
        {
            var id = _identifyInfo.Where(r => r.SerialNumber == serialNumber).FirstOrDefault();
            if (id != null)
            {
                id.IsLocateOn = enabled;
            }
            else
            {
                _identifyInfo.Add(new IdentifyData { VirtualDID = did, IsLocateOn = enabled, SerialNumber = serialNumber });
            }
        }

        public void RequestUpdates(bool connecting = false)
        {
            _identifyInfo.Clear();

            if (_subscriptionID == 0)
            {
                _commMgr.SubscribeToIncomingCommands(TNCommunicationManager.CommandSubscriptionType.SetValue_Matrix, new TNCommunicationManager.IncomingCmdDelegate(IncomingCmdHandler), out _subscriptionID);
            }
        }

        /// <summary>
        /// The network ports of the unit with that serial number, from the stack's last network
        /// info (ObbeTo's network screens ask for it).
        /// </summary>
        public List<HDLCommMgr.LocalModel.NetworkData> GetNetworkInfo(string serialNumber)
        {
            return HDLSessionInfo.GetNetworkInfo(VTable, _stackNetworkInfo, serialNumber);
        }

        private void GetStackNetworkInfoEvent(CGetStackNetworkInfo networkInfo)
        {
            _stackNetworkInfo = networkInfo.DeviceNetworkInfo.ToDictionary(dev => dev.SerialNumber, dev => dev.EthernetValues);
        }

        public bool CheckForBadFirmware()
        {
            return HDLSessionInfo.CheckForBadFirmware(VTable);
        }

        public CheckFirmwareVersionsReturn CheckFirmwareVersions()
        {
            return HDLSessionInfo.CheckFirmwareVersions(VTable, ref _lastFWCheckValue);
        }

        #endregion

        #region Private Methods

        private void Instance_LiveValuesFileEvent(IEnumerable<C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
        {
            foreach (var packet in liveValue)
            {
                IncomingCmdHandler(packet);
            }
        }

        /// <summary>
        /// Keeps the device table of each successful VTable command.
        /// </summary>
        private void IncomingCmdHandler(C1Packet.SPacket sPacket)
        {
            var vTableCmd = Decoder.CommandDecoder(sPacket)?.Item2 as CVTableCmd;
            if (vTableCmd == null)
            {
                return;
            }

            if (vTableCmd.SuccessStatus)
            {
                _vtable = new CVTable(vTableCmd.VTable);
                RaisePropertyChanged("VTable");
            }
            else
            {
                LoggerService.GetLogger().Debug("[TNSessionInfo][IncomingCmdHandler] Error Processing VTable Command ");
            }
        }

        private void Instance_DisconnectEvent(bool userInitiated)
        {
            // The next firmware check after reconnecting reports its result again.
            _lastFWCheckValue = string.Empty;
        }

        #endregion
    }
}
