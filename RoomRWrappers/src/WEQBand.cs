using System;
using System.ComponentModel;
using Common.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using static RmrProtocol_V10.C1Packet;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one band of a graphic equalizer. The equalizer hands its sending settings down to each
    /// band; a band's gain change is then sent as the equalizer's other changes are.
    /// </summary>
    [RmrTypeMap(typeof(CEQBand))]
    [DisplayName("EQBand")]
    public class WEQBand : INotifyPropertyChanged, IDisposable
    {
        private readonly CEQBand _dsEQBand;

        public WEQBand(CEQBand dsEQBand)
        {
            _dsEQBand = dsEQBand;
            _dsEQBand.PropertyChanged += _dsEQBand_PropertyChanged;
        }

        public void Dispose()
        {
            _dsEQBand.PropertyChanged -= _dsEQBand_PropertyChanged;
        }

        private void _dsEQBand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
            if (AllowSendingCommands && (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime) && CommandConsumer != null)
            {
                if (e.PropertyName == "EqFilter" || e.PropertyName == "EQBand")
                {
                    SPacket sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, _dsEQBand.LocationID, CEQBand.EqFilter_PropertyID, EDataType.Decimal, _dsEQBand.EqFilter);
                    CommandConsumer.SendCommand(sPacket);
                }
            }
        }

        [DisplayName("Gain")]
        public decimal EqFilter { get { return _dsEQBand.EqFilter; } set { _dsEQBand.EqFilter = value; } }

        public bool AllowSendingCommands { get; set; }

        public EEditMode EditMode { get; set; }

        public ICommandConsumer CommandConsumer { get; set; }

        public string GroupName { get; set; }

        public uint GroupID { get; set; }

        public bool CanEditRuntime { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
