namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// The endpoint types that the live-value and kernel tables address objects by, and the
        /// numbers of the EBUSS blocks inside them. The endpoint types are EEPT's; the box, stack,
        /// VoIP and gating-group tables have the numbers that the endpoint mapping keys them by.
        /// </summary>
        internal enum EObjectTable : ushort
        {
            OI_G_TYPE_MICROPHONE = EEPT.Microphone,
            OI_G_TYPE_OUTPUT = EEPT.Output_Line,
            OI_G_TYPE_SPEAKER = EEPT.Speaker,
            OI_G_TYPE_BEAM_FORMING = EEPT.Beamforming_Mic,
            OI_G_TYPE_VIRTUAL_REFERENCE = EEPT.Virtual_Reference,
            OI_G_TYPE_SR_MICROPHONE = EEPT.SR_Microphone,
            OI_DANTE_INPUT_B = EEPT.Dante_Rx,
            OI_DANTE_OUTPUT_B = EEPT.Dante_Tx,
            OI_G_TYPE_BOX = 107,
            OI_G_TYPE_STACK = 108,
            OI_G_TYPE_VOIP = 109,
            OI_G_TYPE_GATING_GROUP = 10000,
            OI_TIMP013_MICROPHONE_B_EBUSS = 11,
            OI_TIMP013_BEAM_FORMING_B_EBUSS = 15,
            OI_TIMP013_OUTPUT_B_EBUSS = 10,
            OI_TIMP017_SPEAKER_B_EBUSS = 10,
            OI_TIMP018_SR_MICROPHONE_B_EBUSS = 11
        }

        /// <summary>
        /// The endpoint types of Dante inputs and outputs as the Dante table reads them.
        /// </summary>
        internal enum ObjectTypes : byte
        {
            OBJECT_DANTE_IN = (byte)EEPT.Dante_Rx,
            OBJECT_DANTE_OUT = (byte)EEPT.Dante_Tx
        }

        /// <summary>
        /// The RoomR properties the CSV reader sets by name: the serial port's baud rate, a Dante
        /// channel's name and an Ethernet port's settings, numbered as the converter's other
        /// copies write them (the baud rate as CopyEPACmdToRoomRCmd tests it, the Dante name as
        /// the Dante table writes it, the port settings as the version 4 converter writes them).
        /// </summary>
        internal enum EPropertyID : uint
        {
            serial_baud_rates = 109,
            dante_name = 196,
            link_status = 186,
            mac_referance = 118,
            ip_address = 36,
            subnet_mask = 65581,
            default_gateway = 65580,
            dns_server_1 = 65578,
            dns_server_2 = 65579
        }
    }
}
