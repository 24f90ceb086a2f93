using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Asks a Bluetooth channel to forget its paired device. The channel is named by its location
    /// or, for the EPA converters, by its name.
    /// </summary>
    public class CBluetoothUnpair : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.BluetoothUnpair; } }

        public CBluetoothUnpair()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CBluetoothUnpair(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.BluetoothUnpair; }
        }
    }
}
