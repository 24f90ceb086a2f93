using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Command ManualCameraCmd of the protocol: a manual control of a camera, as Common's Decoder
    /// reads it from a packet.
    /// </summary>
    public partial class CManualCameraCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ManualCameraCmd; } }

        public CManualCameraCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
            Property<String>("Message", 0x00000001, "");
            Property<bool>("SuccessStatus", 0x00000002, true);
        }

        public CManualCameraCmd(CManualCameraCmd other) : this()
        {
            SetValues(other);
        }

        public CManualCameraCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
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
            get { return Constants.EPayloadType.ManualCameraCmd; }
        }
    }
}
