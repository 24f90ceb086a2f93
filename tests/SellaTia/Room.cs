using RmrProtocol_V10;

namespace Tests.SellaTia
{
    /// <summary>
    /// A stack of one firmware-4 box (model ID 7, DID 2) whose room's configuration holds a
    /// microphone on its first input and a line output on its first output, and the vtable that
    /// names the box.
    /// </summary>
    internal class Room
    {
        internal readonly CKernel Kernel = new CKernel();
        internal readonly CVTable VTable = new CVTable();
        internal readonly CTimpDeviceProps Device = new CTimpDeviceProps();
        internal readonly CMicrophone Microphone = new CMicrophone();
        internal readonly COutput Output = new COutput();

        internal Room()
        {
            Device.ID = 7;
            Device.DID = 2;
            Device.Name = "Box1";
            Device.SerialNumber = "SN0001";
            Device.DeviceType = (ushort)Constants.EDataType.TIMP_BOX_STD;
            Device.VoipVlan.EthernetValues = new[] { new CEthernetValues() };
            Device.SetLocationNodes(new CIDNode[0]);

            Microphone.ID = 0;
            Microphone.ModelID = 11;
            Microphone.ChannelName = "Lectern";
            Microphone.Filter = new[] { new CFilter { ID = 0 }, new CFilter { ID = 1 }, new CFilter { ID = 2 }, new CFilter { ID = 3 } };
            Microphone.SetLocationNodes(Device.LocationID.IDNode);

            Output.ID = 0;
            Output.ModelID = 21;
            Output.ChannelName = "Ceiling";
            Output.Filter = new[] { new CFilter { ID = 0 }, new CFilter { ID = 1 }, new CFilter { ID = 2 }, new CFilter { ID = 3 } };
            Output.SetLocationNodes(Device.LocationID.IDNode);

            var config = new CAudioConfiguration { Name = "Config" };
            config.Microphones = new[] { Microphone };
            config.Outputs = new[] { Output };
            var subroom = new CSubroom { ID = 1, Name = "Sub" };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom { ID = 1, Name = "Room" };
            room.Subrooms = new[] { subroom };

            Kernel.TimpDevicePropObjs = new[] { Device };
            Kernel.PhysicalRooms = new[] { room };

            var vdevice = new CVTableDevice { Name = Device.Name, SerialNumber = Device.SerialNumber, DeviceType = Device.DeviceType };
            vdevice.IDNode = new CIDNode { Type = Device.DeviceType, ObjectID = (uint)Device.DID };
            VTable.VTableDevice = new[] { vdevice };
        }
    }
}
