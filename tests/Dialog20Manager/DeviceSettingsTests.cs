using System.Collections.Generic;
using System.Linq;
using Dialog20Manager.ViewModel;
using Model;
using RmrProtocol_V10;
using RoomRWrappers;
using Xunit;
using DeviceEnd = Tests.RoomRWrappers.Device;

namespace Tests.Dialog20Manager
{
    /// <summary>
    /// The DIALOG 20 device settings dialog's view model, over a kernel read (as from a file or a
    /// stack's running values) with two receivers on one device; the test plays their end.
    /// </summary>
    public class DeviceSettingsTests
    {
        private const uint LecternID = 5;
        private const uint OtherID = 6;
        private readonly Kernel _kernel = new Kernel();
        private readonly DeviceEnd _receiver = new DeviceEnd();

        public DeviceSettingsTests()
        {
            var cKernel = new CKernel
            {
                Dialog20DevicePropsArray = new[] { Receiver(LecternID, "Lectern", "D20-0042", 0), Receiver(OtherID, "Other", "D20-0043", 1) },
                PLinkDeviceAllocations = new[]
                {
                    new CPLinkDeviceAllocation { ID = LecternID, DeviceID = 1 },
                    new CPLinkDeviceAllocation { ID = OtherID, DeviceID = 1 }
                }
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(cKernel));
        }

        private static CDialog20DeviceProps Receiver(uint id, string name, string serialNumber, ushort connector)
        {
            var receiver = new CDialog20DeviceProps { ID = connector, ModelID = id, Name = name, SerialNumber = serialNumber, VirtualConnectorIndex = connector };
            receiver.SetLocationNodes(new[] { new CIDNode { Type = 1061, ObjectID = 1 } });
            return receiver;
        }

        private WDialog20DeviceProps Props
        {
            get { return (WDialog20DeviceProps)_kernel.GetPLinkDevice(LecternID); }
        }

        private Dialog20DeviceSettingsDlgVM Open(EEditMode editMode)
        {
            return new Dialog20DeviceSettingsDlgVM(_kernel, _receiver, LecternID, editMode, 0);
        }

        private object SentValue(CSetValue set)
        {
            return C1Packet.BytesToObject(set.PropertyTypeID, set.ValueArray);
        }

        [Fact]
        public void ASlotNameGoesToTheReceiverAndAnInvalidOneIsRefused()
        {
            Dialog20DeviceSettingsDlgVM vm = Open(EEditMode.Runtime);
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            Assert.True(vm.AttemptSlotNameUpdate(1, "Chair mic"));

            Assert.Equal("Chair mic", Props.Slot1Name);
            Assert.Equal("Chair mic", vm.Slot1Name);
            CSetValue set = Assert.Single(_receiver.SetValues());
            Assert.Equal(CDialog20DeviceProps.Slot1Name_PropertyID, set.PropertyID);
            Assert.Equal("Chair mic", SentValue(set));
            Assert.True(set.LocationID.Equals(Props.LocationID));

            changed.Clear();
            Assert.False(vm.AttemptSlotNameUpdate(2, "Guest/2"));
            Assert.False(vm.AttemptSlotNameUpdate(2, ""));
            Assert.False(vm.AttemptSlotNameUpdate(3, "Slot 3"));

            Assert.Equal(string.Empty, Props.Slot2Name);
            Assert.Single(_receiver.SetValues());
            // The refused name's box is told to show the slot's name again.
            Assert.Equal(new[] { "Slot2Name", "Slot2Name" }, changed);
        }

        [Fact]
        public void SettingsAreSentOnlyWhileLiveAndWhenTheyChange()
        {
            Dialog20DeviceSettingsDlgVM offline = Open(EEditMode.Normal);
            offline.RedundancyMode = true;
            Assert.True(offline.AttemptSlotNameUpdate(2, "Guest"));
            Assert.True(Props.RedundancyMode);
            Assert.Equal("Guest", Props.Slot2Name);
            Assert.Empty(_receiver.SetValues());

            Dialog20DeviceSettingsDlgVM recording = Open(EEditMode.MacroRecord);
            Assert.True(recording.AttemptSlotNameUpdate(2, "Guest"));
            Assert.Empty(_receiver.SetValues());
            recording.GPIOOutputPin2State = true;
            CSetValue set = Assert.Single(_receiver.SetValues());
            Assert.Equal(CDialog20DeviceProps.GPIOOutputPin2State_PropertyID, set.PropertyID);
            Assert.Equal(true, SentValue(set));
        }

        [Fact]
        public void ListChoicesStandForTheReceiversValues()
        {
            Dialog20DeviceSettingsDlgVM vm = Open(EEditMode.Runtime);

            vm.OLEDDisplayMode = 2;
            Assert.Equal(Constants.ED20Receiver_OLED_DisplayMode.AlwaysBright, Props.OLEDDisplayMode);
            vm.Transmitter2.MuteMode = 1;
            Assert.Equal(2, Props.GetRoomRObject().Dialog20Transmitter[1].MuteMode);
            vm.Transmitter1.OutputGain = -6;
            Assert.Equal(-6, Props.Slot1TransmitterOutputLevel);

            List<CSetValue> sent = _receiver.SetValues();
            Assert.Equal(new[] { CDialog20DeviceProps.OLEDDisplayMode_PropertyID, CDialog20Transmitter.MuteMode_PropertyID, CDialog20DeviceProps.Slot1TransmitterOutputLevel_PropertyID },
                sent.Select(s => s.PropertyID));
            Assert.Equal(new object[] { (byte)3, (byte)2, (short)-6 }, sent.Select(SentValue));
            // A transmitter's setting is addressed to that transmitter, beneath the receiver.
            Assert.True(sent[1].LocationID.Equals(Props.GetRoomRObject().Dialog20Transmitter[1].LocationID));
            Assert.Equal(Props.LocationID.IDNode.Length + 1, sent[1].LocationID.IDNode.Length);
        }

        [Fact]
        public void TheButtonModeAndControlsLockAreThoseOfTheTransmittersType()
        {
            Dialog20TransmitterSettingsVM slot = Open(EEditMode.Normal).Transmitter1;
            CDialog20Transmitter transmitter = Props.GetRoomRObject().Dialog20Transmitter[0];

            slot.TransmitterType = 3;
            slot.ButtonMode = 1;
            Assert.Equal(2, transmitter.PodiumButtonMode);
            Assert.Equal(0, transmitter.BoundaryButtonMode);
            Assert.Equal(-1, slot.TXControlsLock);

            slot.TransmitterType = 0;
            slot.ButtonMode = 2;
            Assert.Equal(3, transmitter.BoundaryButtonMode);
            Assert.Equal(2, transmitter.PodiumButtonMode);

            slot.TransmitterType = 1;
            Assert.Equal(-1, slot.ButtonMode);
            slot.ButtonMode = 0;
            slot.TXControlsLock = 1;
            Assert.Equal(1, transmitter.BodyPackTXControlsLock);
            Assert.Equal(0, transmitter.HandheldTXControlsLock);
            Assert.Equal(3, transmitter.BoundaryButtonMode);
            Assert.Equal(2, transmitter.PodiumButtonMode);
        }

        [Fact]
        public void ClosingRenamesTheReceiverUnlessItsNameIsInvalid()
        {
            Dialog20DeviceSettingsDlgVM vm = Open(EEditMode.Runtime);
            var renamed = new List<string>();
            _kernel.PLinkDeviceNameChangedEvent += (id, name) => renamed.Add(name);

            vm.DeviceName = "Lectern receiver";
            Assert.Equal(global::Dialog20Manager.Properties.Resources.BadDeviceName, vm["DeviceName"]);
            Assert.False(vm.OnOK());
            vm.DeviceName = "Lectern:2";
            Assert.NotEmpty(vm["DeviceName"]);
            Assert.False(vm.OnOK());
            Assert.Equal("Lectern", Props.Name);
            Assert.Empty(_receiver.SetValues());

            vm.DeviceName = "Lectern 2";
            Assert.Empty(vm["DeviceName"]);
            Assert.True(vm.OnOK());
            // The dialog's close runs it a second time; the receiver is renamed once.
            Assert.True(vm.OnOK());

            Assert.Equal("Lectern 2", Props.Name);
            Assert.Equal(new[] { "Lectern 2" }, renamed);
            CSetValue set = Assert.Single(_receiver.SetValues());
            Assert.Equal(CDialog20DeviceProps.Name_PropertyID, set.PropertyID);
            Assert.Equal("Lectern 2", SentValue(set));
        }

        [Fact]
        public void AReceiverFoundBySerialNumberIsEditedLive()
        {
            Assert.False(new Dialog20DeviceSettingsDlgVM(_kernel, _receiver, "D20-9999", -1).IsValid);

            var vm = new Dialog20DeviceSettingsDlgVM(_kernel, _receiver, "D20-0042", -1);
            Assert.True(vm.IsValid);
            Assert.Equal("Lectern", vm.DeviceName);
            vm.RFBandMode = 1;
            CSetValue set = Assert.Single(_receiver.SetValues());
            Assert.Equal(CDialog20DeviceProps.RFBandMode_PropertyID, set.PropertyID);
            Assert.Equal((byte)1, SentValue(set));
        }

        [Fact]
        public void TheDialogIsAskedToCloseWhenItsReceiverIsRemoved()
        {
            Dialog20DeviceSettingsDlgVM vm = Open(EEditMode.Normal);
            int requests = 0;
            vm.RequestClose += (s, e) => requests++;

            _kernel.DeletePLinkDevice(OtherID);
            Assert.Equal(0, requests);
            _kernel.DeletePLinkDevice(LecternID);
            Assert.Equal(1, requests);
        }
    }
}
