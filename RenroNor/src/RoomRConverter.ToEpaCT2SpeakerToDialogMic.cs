/*
 * Copies settings from RoomR protocol objects (RmrT) into EPA template objects (EPATimpT), with
 * one CopyRoomRToEPA overload for each pair of source and destination types. Each overload writes
 * into the fields of the eobj it receives by ref; nothing is returned. Several overloads get an
 * EPA ID from EPPT2RoomRCommon.GetEpaId, using the location ID and the class's Kernel, and most of
 * them only do so when the caller passes assignID. The crosspoint overload also reads the class's
 * Kernel and VTable to resolve physical channel IDs, and it can set eobj to null, so its caller
 * must check the reference afterwards. Numeric speaker filter values are turned into strings
 * through MyConvert, and crosspoint values are formatted with a fixed en-US culture.
 */
using System.Globalization;

using EPATimpT = DaldaVan;
using RmrT = RmrProtocol_V10;
namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Methods
        #region Conversion
        #region RoomR>EPA
        /// <summary>
        /// Fills a speaker template from a RoomR speaker output: the level block first, then four
        /// filter blocks, then the serial number. robj.Filter is read at indexes 0 to 3, so it must
        /// hold at least four entries. Filter entry n goes to block FILTER_(n+1). TYPE and ENABLE
        /// are copied as they are, while frequency, gain, slope, subtype and bandwidth are stored
        /// as strings made by MyConvert.ToString.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CCT2SpeakerOutput robj, ref EPATimpT.CTIMP013Bma360_Speaker eobj, string serialNumber )
        {
            // Gain, mute, polarity, gain limits and label are copied straight across with no range
            // check, so GainMin and GainMax arrive exactly as the source holds them.
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

            // Filter index 0 feeds the FILTER_1 block. The same seven-field pattern is repeated
            // for indexes 1, 2 and 3.
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString( robj.Filter[0].Frequency );
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString( robj.Filter[0].FilterGain );
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString( robj.Filter[0].FilterSlope );
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString( robj.Filter[0].FilterSubType );
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString( robj.Filter[0].Bandwidth );
            eobj.TIMP013Bma360_SpeakerFILTER_1.TIMP013Bma360_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;

            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString( robj.Filter[1].Frequency );
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString( robj.Filter[1].FilterGain );
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString( robj.Filter[1].FilterSlope );
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString( robj.Filter[1].FilterSubType );
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString( robj.Filter[1].Bandwidth );
            eobj.TIMP013Bma360_SpeakerFILTER_2.TIMP013Bma360_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;

            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString( robj.Filter[2].Frequency );
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString( robj.Filter[2].FilterGain );
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString( robj.Filter[2].FilterSlope );
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString( robj.Filter[2].FilterSubType );
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString( robj.Filter[2].Bandwidth );
            eobj.TIMP013Bma360_SpeakerFILTER_3.TIMP013Bma360_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;

            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString( robj.Filter[3].Frequency );
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString( robj.Filter[3].FilterGain );
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString( robj.Filter[3].FilterSlope );
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString( robj.Filter[3].FilterSubType );
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString( robj.Filter[3].Bandwidth );
            eobj.TIMP013Bma360_SpeakerFILTER_4.TIMP013Bma360_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;

            // The serial number is written as passed, with no null or format check.
            eobj.TIMP013Bma360_SpeakerEXP.TIMP013Bma360_SpeakerEXP_EXP_SN = serialNumber;
        }
        /// <summary>
        /// Uses the same field-for-field layout as the speaker overload above, but for the
        /// beamforming speaker types. The two overloads are independent, so a change to one mapping
        /// has no effect on the other. Here too, robj.Filter must have at least four entries.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CCTHSpeakerOutput robj, ref EPATimpT.CHUD001CTH_Beamforming_Speaker eobj, string serialNumber )
        {
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString( robj.Filter[0].Frequency );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString( robj.Filter[0].FilterGain );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString( robj.Filter[0].FilterSlope );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString( robj.Filter[0].FilterSubType );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString( robj.Filter[0].Bandwidth );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;

            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString( robj.Filter[1].Frequency );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString( robj.Filter[1].FilterGain );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString( robj.Filter[1].FilterSlope );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString( robj.Filter[1].FilterSubType );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString( robj.Filter[1].Bandwidth );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;

            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString( robj.Filter[2].Frequency );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString( robj.Filter[2].FilterGain );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString( robj.Filter[2].FilterSlope );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString( robj.Filter[2].FilterSubType );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString( robj.Filter[2].Bandwidth );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;

            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString( robj.Filter[3].Frequency );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString( robj.Filter[3].FilterGain );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString( robj.Filter[3].FilterSlope );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString( robj.Filter[3].FilterSubType );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString( robj.Filter[3].Bandwidth );
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;

            eobj.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
        }
        /// <summary>
        /// Fills a GPIO expander template from the device properties. The ID is replaced only when
        /// assignID is true; otherwise whatever ID eobj already holds is kept. GetEpaId is called
        /// with false here, whereas the Dialog microphone overload passes true.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CCP2GPIOExpanderDeviceProps robj, ref EPATimpT.CTIMP013GPIO_Exp eobj, bool assignID )
        {
            if (assignID) eobj.ID = EPPT2RoomRCommon.GetEpaId( robj.LocationID, false, Kernel );
            // The device name goes into both RmrLabel and the level label, so the two stay
            // identical after a copy.
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = robj.Name;
            // Serial port settings are copied one to one. Only StopBits is converted, through an
            // explicit cast to decimal for the destination field.
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = robj.SerialPort.BaudRate;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = robj.SerialPort.Enable;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (decimal)robj.SerialPort.StopBits;
        }
        /// <summary>
        /// Does the same as the GPIO expander overload and also stores the serial number in the
        /// UNIT block. The serial port fields of this template are named without the type prefix
        /// that the GPIO template uses.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CCP2USBExpanderDeviceProps robj, ref EPATimpT.CTIMP013USB_Exp eobj, bool assignID, string serialNumber )
        {
            if (assignID) eobj.ID = EPPT2RoomRCommon.GetEpaId( robj.LocationID, false, Kernel );
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = robj.Name;
            eobj.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN = serialNumber;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_BAUD_RATE = robj.SerialPort.BaudRate;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_ENABLE = robj.SerialPort.Enable;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_STOP_BITS = (decimal)robj.SerialPort.StopBits;
        }
        /// <summary>
        /// Turns a RoomR crosspoint into an EPA matrix entry. Physical input and output IDs are
        /// resolved first. If either cannot be found, eobj is set to null and the method returns
        /// before writing anything, so callers must check eobj for null afterwards.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CCrosspoint robj, ref EPATimpT.CMTX eobj, RmrT.CPhysicalRoom room )
        {
            // The lookups below get this new CCrosspoint built from robj, passed by ref, so they
            // can fill it in or replace it with null.
            RmrT.CCrosspoint ourCrosspoint = new RmrT.CCrosspoint( robj );
            string instanceGroup = string.Empty;
            string outputGroup = string.Empty;
            // Resolves the input side and fills instanceGroup. A null result or an InputChannelID
            // of 0 counts as not found.
            E2RCommon.GetPhysicalIdsInput( room, ref ourCrosspoint, Kernel, VTable, ref instanceGroup );
            if ((ourCrosspoint is null) || (ourCrosspoint.InputChannelID == 0)) { eobj = null; return; }
            // The output lookup only runs once the input side has resolved. It fills outputGroup
            // and applies the same null-or-zero rule to OutputChannelID.
            E2RCommon.GetPhysicalIdsOutput( room, ref ourCrosspoint, Kernel, VTable, ref outputGroup );
            if ((ourCrosspoint is null) || (ourCrosspoint.OutputChannelID == 0)) { eobj = null; return; }
            // From here every string field is followed by a matching L field holding its length.
            // Each length is read after its string is assigned, so every pair must stay in this
            // order. For example, an empty instanceGroup gives MTX_IGL = 0.
            eobj.MTX_EPTI = (decimal)ourCrosspoint.InputRoutableType;
            eobj.MTX_EPNI = ourCrosspoint.InputChannelID;
            eobj.MTX_IG = instanceGroup;
            eobj.MTX_IGL = eobj.MTX_IG.Length;
            eobj.MTX_EPTO = (decimal)ourCrosspoint.OutputRoutableType;
            eobj.MTX_EPNO = ourCrosspoint.OutputChannelID;
            eobj.MTX_OG = outputGroup;
            eobj.MTX_OGL = eobj.MTX_OG.Length;
            // The enable flag is the inverse of mute: Mute 0 gives "1", and any other value gives
            // "0". MTX_CPEL is therefore always 1.
            eobj.MTX_CPE = ourCrosspoint.Mute == 0 ? "1" : "0";
            eobj.MTX_CPEL = eobj.MTX_CPE.Length;
            // The converted crosspoint type is formatted with a fixed en-US culture, so the text
            // does not depend on the machine's regional settings.
            eobj.MTX_CPAT = E2RCommon.ConvertCrosspointTypeToEPACrosspointType( ourCrosspoint.CrosspointType )
                .ToString( new CultureInfo( "en-US" ) );
            eobj.MTX_CPATL = eobj.MTX_CPAT.Length;
            // Attenuation is formatted the same way, so a fractional value always uses a period.
            // For example, -6.5 becomes "-6.5" rather than "-6,5", which makes MTX_CPAVL equal to
            // 4.
            eobj.MTX_CPAV = ourCrosspoint.Attenuation.ToString( new CultureInfo( "en-US" ) );
            eobj.MTX_CPAVL = eobj.MTX_CPAV.Length;
            // No message is sent, so MTX_MSG is empty and its length field is 0.
            eobj.MTX_MSG = string.Empty;
            eobj.MTX_MSGL = eobj.MTX_MSG.Length;
        }
        /// <summary>
        /// Fills a Dante receive channel. Unlike the expander overloads, this one has no assignID
        /// flag and always overwrites the ID. Mute is forced to 0 whatever the source holds, and
        /// the channel name becomes both RmrLabel and the level label.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CDanteInput robj, ref EPATimpT.CTIMP013Dante_Rx eobj )
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId( robj.LocationID, false, Kernel );
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// Mirrors the Dante receive overload for transmit channels: the ID is always assigned,
        /// mute is forced to 0, and the channel name is used as both labels.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CDanteOutput robj, ref EPATimpT.CTIMP013Dante_Tx eobj )
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId( robj.LocationID, false, Kernel );
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// Fills a Dialog 20 receiver template from the device properties. This overload never
        /// touches the ID. Locate mode is fixed at 0, while the locate timeout comes from the
        /// source. Values going into byte fields pass through MyConvert.ToByte.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CDialog20DeviceProps robj, ref EPATimpT.CTIMP013D20Microphone_Exp eobj, string serialNumber )
        {
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013D20Microphone_ExpLEVEL.LEVEL_LED = robj.LEDMode;
            eobj.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = robj.Name;
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte( robj.LocateTimeout );
            // These receiver settings are copied directly. Only RedundancyMode is narrowed with
            // MyConvert.ToByte.
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = robj.ReceiverName;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE = robj.OLEDDisplayMode;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER = robj.OLEDTimeout;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT = MyConvert.ToByte( robj.RedundancyMode );
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE = robj.MixedOutputMute;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL = robj.MixedOutputLevel;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE = robj.RFBandMode;
            // Slot 1 and slot 2 are mapped with the same six fields each: name, RF channel number,
            // tour mode, tour key, output mute and output level.
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_NAME = robj.Slot1Name;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_RF_CHAN_NUM = robj.Slot1ChannelNumber;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_TOUR_MODE = robj.Slot1TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_KEY = robj.Slot1TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_MUTE = robj.Slot1TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_LEVEL = robj.Slot1TransmitterOutputLevel;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_NAME = robj.Slot2Name;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_RF_CHAN_NUM = robj.Slot2ChannelNumber;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_TOUR_MODE = robj.Slot2TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_KEY = robj.Slot2TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_MUTE = robj.Slot2TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_LEVEL = robj.Slot2TransmitterOutputLevel;
            // The four GPIO pin states, two inputs and two outputs, are each narrowed to a byte
            // mode value.
            eobj.TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE = MyConvert.ToByte( robj.GPIOInputPin1State );
            eobj.TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE = MyConvert.ToByte( robj.GPIOInputPin2State );
            eobj.TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE = MyConvert.ToByte( robj.GPIOOutputPin1State );
            eobj.TIMP013D20Microphone_ExpGPIO_OUT2.GPIO_OUT2_MODE = MyConvert.ToByte( robj.GPIOOutputPin2State );
            // The serial number goes into the UNIT block as passed.
            eobj.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = serialNumber;
        }
        /// <summary>
        /// Fills a Dialog microphone channel from a RoomR microphone. The ID is assigned only when
        /// assignID is true, and GetEpaId is called with true here, unlike the expander and Dante
        /// overloads. Gain is converted to Int16. The gain limits are fixed at 30 and -20 rather
        /// than taken from robj, and level mode is fixed at 0.
        /// </summary>
        private void CopyRoomRToEPA( RmrT.CDialogMicrophone robj, ref EPATimpT.CTIMP013D20Microphone eobj, bool assignID, string serialNumber )
        {
            if (assignID) eobj.ID = EPPT2RoomRCommon.GetEpaId( robj.LocationID, true, Kernel );
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = MyConvert.ToInt16( robj.Gain );
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = MyConvert.ToInt16( 30 );
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = MyConvert.ToInt16( -20 );
            eobj.TIMP013D20MicrophoneLEVEL.LEVEL_MODE = 0;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = 0; // No group
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 1; // No group
            // Gate mode, chairman override, adaptive ambient, off attenuation, ratio, hold and
            // decay come from robj.Gate, so robj.Gate must not be null. PA_ADAPT is always set to
            // 0.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio is cast explicitly to decimal for the destination field. The other gate
            // values are assigned without conversion.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // The serial number is stored in the microphone's UNIT block as passed.
            eobj.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = serialNumber;
        }
        #endregion
        #endregion
        #endregion
    }
}
