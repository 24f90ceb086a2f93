namespace RmrProtocol_V10
{
    public partial class DeviceInfo
    {
        /// <summary>
        /// The node types of a device's user-interface sections in a location: the VoIP settings
        /// (CVoipBase) and the Skype settings (CVoipSkypeBase).
        /// </summary>
        public enum UINode : uint
        {
            VoIP = 1359,
            VoIP_Skype = C1Packet.PacketTypes.eVoipSkypeBase,
        }

        /// <summary>
        /// The device types a GreenRiver device writes into CGRDevice.DeviceType.
        /// </summary>
        public enum WDeviceProductID : ushort
        {
            RoomR1600 = 0x1600,
            DanteExpansionCard = 0x1601,
        }
    }
}
