using System;
using System.Collections.Generic;
using System.ComponentModel;

using Common.Devices;

using GRCommMgr.Helpers;

using RmrProtocol_V10;

using Slf;

namespace GRCommMgr
{
    /// <summary>
    /// What the connected GR unit tells of itself and of its redundant partner. The unit's table
    /// (its vbox table, in the live values a connection brings, or a VTable reply) names the unit
    /// first and its partner second; the main board's Dante card is the first card of each, the
    /// expansion card the second. The redundancy state comes from the unit's device node.
    /// </summary>
    public class GRSessionInfo : IDisposable, INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Subscription ID for the delegate
        /// </summary>
        private uint _subscriptionID;

        private GRCommunicationManager _commMgr;

        private CVTable _vtable;

        private bool _isRedundantActive;

        /// <summary>
        /// The unit as its own commands address it, as GRAdmin's do.
        /// </summary>
        private readonly CGreenRiver _dev = new CGreenRiver();

        /// <summary>
        /// Stands for a unit the table does not name, so that every property reads empty.
        /// </summary>
        private static readonly CVTableDevice NoDevice = new CVTableDevice();

        #endregion

        #region Constructor

        public GRSessionInfo(GRCommunicationManager commMgr)
        {
            _commMgr = commMgr;

            commMgr.LiveValuesFileEvent += new GRCommunicationManager.LiveValuesFileArrival(Instance_LiveValuesFileEvent);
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

        /// <summary>
        /// True when the unit's table names a second unit.
        /// </summary>
        public bool HasRedundant
        {
            get { return _vtable != null && _vtable.VTableDevice != null && _vtable.VTableDevice.Length > 1; }
        }

        public bool IsRedundantActive
        {
            get { return _isRedundantActive; }
        }

        #region The unit

        public DeviceInfo.ProductID DeviceType { get { return (DeviceInfo.ProductID)Unit(0).DeviceType; } }
        public uint DeviceID { get { return Unit(0).IDNode.ObjectID; } }
        public string DeviceName { get { return Unit(0).Name; } }
        public string SerialNumber { get { return Unit(0).SerialNumber; } }
        public string FamilyDeviceType { get { return Unit(0).FamilyID; } }
        public string FirmwareVersion { get { return Unit(0).Version; } }
        public string MacAddress { get { return Unit(0).MacAddress; } }
        public string DeviceIPAddress { get { return Unit(0).IPAddress; } }
        public bool UseDHCP { get { return Unit(0).LanEthernetValues.DHCPEnable; } }
        public DeviceCardInfo.DeviceCardType ExpansionCardType { get { return CardType(Unit(0).DanteCardInfo[1]); } }
        public uint DanteMainBoardChannelCount { get { return Unit(0).DanteCardInfo[0].ChannelCount; } }
        public uint ExpansionCardCount { get { return Unit(0).DanteCardInfo[1].ChannelCount; } }
        public string DanteVersion { get { return Unit(0).DanteCardInfo[0].Version; } }
        public string DanteMainBoardDeviceName { get { return Unit(0).DanteCardInfo[0].Name; } }
        public string DanteMainBoardPrimaryMacAddress { get { return Unit(0).DanteCardInfo[0].PrimaryMacAddress; } }
        public string DanteMainBoardSecondaryMacAddress { get { return Unit(0).DanteCardInfo[0].SecondaryMacAddress; } }
        public string DanteMainBoardPrimaryIpAddress { get { return Unit(0).DanteCardInfo[0].PrimaryIPAddress; } }
        public string DanteMainBoardSecondaryIpAddress { get { return Unit(0).DanteCardInfo[0].SecondaryIPAddress; } }
        public string DanteExpVersion { get { return Unit(0).DanteCardInfo[1].Version; } }
        public string DanteExpCardDeviceName { get { return Unit(0).DanteCardInfo[1].Name; } }
        public string DanteExpCardPrimaryMacAddress { get { return Unit(0).DanteCardInfo[1].PrimaryMacAddress; } }
        public string DanteExpCardSecondaryMacAddress { get { return Unit(0).DanteCardInfo[1].SecondaryMacAddress; } }
        public string DanteExpCardPrimaryIpAddress { get { return Unit(0).DanteCardInfo[1].PrimaryIPAddress; } }
        public string DanteExpCardSecondaryIpAddress { get { return Unit(0).DanteCardInfo[1].SecondaryIPAddress; } }

        #endregion

        #region The redundant unit

        public DeviceInfo.ProductID RDeviceType { get { return (DeviceInfo.ProductID)Unit(1).DeviceType; } }
        public uint RDeviceID { get { return Unit(1).IDNode.ObjectID; } }
        public string RDeviceName { get { return Unit(1).Name; } }
        public string RSerialNumber { get { return Unit(1).SerialNumber; } }
        public string RFamilyDeviceType { get { return Unit(1).FamilyID; } }
        public string RFirmwareVersion { get { return Unit(1).Version; } }
        public string RMacAddress { get { return Unit(1).MacAddress; } }
        public string RDeviceIPAddress { get { return Unit(1).IPAddress; } }
        public bool RUseDHCP { get { return Unit(1).LanEthernetValues.DHCPEnable; } }
        public DeviceCardInfo.DeviceCardType RExpansionCardType { get { return CardType(Unit(1).DanteCardInfo[1]); } }
        public string RDanteVersion { get { return Unit(1).DanteCardInfo[0].Version; } }
        public string RDanteMainBoardPrimaryMacAddress { get { return Unit(1).DanteCardInfo[0].PrimaryMacAddress; } }
        public string RDanteMainBoardSecondaryMacAddress { get { return Unit(1).DanteCardInfo[0].SecondaryMacAddress; } }
        public string RDanteMainBoardPrimaryIpAddress { get { return Unit(1).DanteCardInfo[0].PrimaryIPAddress; } }
        public string RDanteMainBoardSecondaryIpAddress { get { return Unit(1).DanteCardInfo[0].SecondaryIPAddress; } }
        public string RDanteExpVersion { get { return Unit(1).DanteCardInfo[1].Version; } }
        public string RDanteExpCardPrimaryMacAddress { get { return Unit(1).DanteCardInfo[1].PrimaryMacAddress; } }
        public string RDanteExpCardSecondaryMacAddress { get { return Unit(1).DanteCardInfo[1].SecondaryMacAddress; } }
        public string RDanteExpCardPrimaryIpAddress { get { return Unit(1).DanteCardInfo[1].PrimaryIPAddress; } }
        public string RDanteExpCardSecondaryIpAddress { get { return Unit(1).DanteCardInfo[1].SecondaryIPAddress; } }

        #endregion

        #endregion

        #region Public Methods

        public void Dispose()
        {
            // Unsubscribe / Dispose of the subscriptions
            if (_commMgr != null)
            {
                _commMgr.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.NotificationsAndStatusReplies, _subscriptionID);
                _commMgr.LiveValuesFileEvent -= new GRCommunicationManager.LiveValuesFileArrival(Instance_LiveValuesFileEvent);
            }
        }

        /// <summary>
        /// Forgets the last unit when a connection starts, listens to the unit's replies and, while
        /// connected, asks the unit for its redundancy state.
        /// </summary>
        public void RequestUpdates(bool connecting = false)
        {
            if (connecting)
            {
                _vtable = null;
                _isRedundantActive = false;
                RaisePropertyChanged(string.Empty);
            }

            if (_subscriptionID == 0)
            {
                _commMgr.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.NotificationsAndStatusReplies, new GRCommunicationManager.IncomingCmdDelegate(IncomingCmdHandler), out _subscriptionID);
            }

            if (_commMgr.IsConnected())
            {
                _commMgr.SendCommandToStack(SPacketHelpers.CreateGetValueSPacket(_dev.GRDevice.LocationID, CGRDevice.Redundant_PropertyID));
            }
        }

        #endregion

        #region Private Methods

        private CVTableDevice Unit(int index)
        {
            if (_vtable == null || _vtable.VTableDevice == null || _vtable.VTableDevice.Length <= index)
            {
                return NoDevice;
            }
            return _vtable.VTableDevice[index];
        }

        /// <summary>
        /// The Dante card type of the card's channel count; no channels is no card.
        /// </summary>
        private static DeviceCardInfo.DeviceCardType CardType(CDanteCardInfo card)
        {
            foreach (DeviceCardInfo.DeviceCardType type in new[] { DeviceCardInfo.DeviceCardType.DANTE_64, DeviceCardInfo.DeviceCardType.DANTE_128, DeviceCardInfo.DeviceCardType.DANTE_256 })
            {
                if (DeviceCardInfo.GetDanteChannelCount(type) == card.ChannelCount)
                {
                    return type;
                }
            }
            return card.ChannelCount == 0 ? DeviceCardInfo.DeviceCardType.NONE : DeviceCardInfo.DeviceCardType.UNKNOWN;
        }

        /// <summary>
        /// Passes each packet of an arriving live values file to the command handler.
        /// </summary>
        private void Instance_LiveValuesFileEvent(IEnumerable<C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
        {
            foreach (var packet in liveValue)
            {
                IncomingCmdHandler(packet);
            }
        }

        /// <summary>
        /// A successful VTable command replaces the table, and every property may have changed; a
        /// set-value of the unit's redundancy state changes IsRedundantActive. Anything else is
        /// ignored.
        /// </summary>
        private void IncomingCmdHandler(C1Packet.SPacket sPacket)
        {
            var cmdVal = Decoders.CommandDecoder(sPacket);
            if (cmdVal == null)
            {
                return;
            }

            switch (cmdVal.Item1)
            {
                case Constants.EPayloadType.VTableCmd:
                    var vTableCmd = cmdVal.Item2 as CVTableCmd;
                    if (vTableCmd != null && vTableCmd.SuccessStatus)
                    {
                        LoggerService.GetLogger().Debug("[GRSessionInfo][IncomingCmdHandler] Received VTable Command ");
                        _vtable = new CVTable(vTableCmd.VTable);
                        RaisePropertyChanged(string.Empty);
                    }
                    break;

                case Constants.EPayloadType.SetValue:
                    var setValue = cmdVal.Item2 as CSetValue;
                    if (setValue != null && Equals(setValue.LocationID, _dev.GRDevice.LocationID) && setValue.PropertyID == CGRDevice.Redundant_PropertyID)
                    {
                        // Only the first value byte is read; any nonzero value means active.
                        _isRedundantActive = Convert.ToBoolean(setValue.ValueArray[0]);
                        RaisePropertyChanged("IsRedundantActive");
                    }
                    break;
            }
        }

        #endregion
    }
}
