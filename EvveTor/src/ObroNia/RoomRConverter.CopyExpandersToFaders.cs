/*
 * Copies the settings of RoomR-side channel and device objects into the matching RmrProtocol_V10
 * target objects, one CopyRoomRToEPA overload per source/target pair, with the overload picked at
 * compile time from the argument types. Each overload writes straight into a target passed by ref,
 * and most of the values come from the source object. Some fields are instead set to fixed
 * constants, to a serial number or timeout supplied by the caller, or to an ID from
 * EPPT2RoomRCommon.GetEpaId using the class's Kernel. The crosspoint overload also resolves
 * physical input and output IDs through E2RCommon with the room, Kernel and VTable, and stores
 * each string field together with a length field derived from it.
 */
using RmrProtocol_V10;
using EvveTor;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Sets only the locate block of a beamforming microphone target; no source object is read,
        /// so the timeout comes entirely from the caller and every other field of eobj keeps
        /// whatever value it already had.
        /// </summary>
        private void CopyRoomRToEPA(ref CHUD001CTH_Beamforming_Mic eobj, byte locateTimeout)
        {
            // The locate mode is written as the constant 0 on every call, whatever the caller's
            // state, so only the timeout varies between calls.
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE = (byte)0;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
        }

        /// <summary>
        /// Copies a speaker output's level settings, its four filter bands and a caller-supplied
        /// serial number into the target. robj.Filter must hold at least four entries, because
        /// indexes 0 through 3 are read unconditionally and a shorter collection ends the copy with
        /// an out-of-range exception part-way through the fields.
        /// </summary>
        private void CopyRoomRToEPA(CCTSpeakerOutput robj, ref CTIMP013CT_Beamforming_Speaker eobj, string serialNumber)
        {
            // Level values are assigned as they are, while the filter numbers below go through
            // MyConvert.ToString because the target stores them as strings; the type and enable
            // flags are the only filter fields copied without conversion.
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Target filter N is filled from source index N-1, so FILTER_1 reads Filter[0] and
            // FILTER_4 reads Filter[3]; each band copies type, frequency, gain, slope, subtype,
            // bandwidth and enable in the same order.
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString(robj.Filter[0].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString(robj.Filter[0].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString(robj.Filter[0].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString(robj.Filter[0].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString(robj.Filter[0].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString(robj.Filter[1].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString(robj.Filter[1].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString(robj.Filter[1].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString(robj.Filter[1].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString(robj.Filter[1].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString(robj.Filter[2].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString(robj.Filter[2].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString(robj.Filter[2].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString(robj.Filter[2].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString(robj.Filter[2].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString(robj.Filter[3].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString(robj.Filter[3].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString(robj.Filter[3].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString(robj.Filter[3].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString(robj.Filter[3].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            // The serial number is a parameter rather than a field of robj, so the caller decides
            // which unit's number ends up in the expander block.
            eobj.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
        }

        /// <summary>
        /// Performs the same field-for-field mapping as the other speaker overload, only for the
        /// other source and target types; a field added to one usually has to be added to the other
        /// to keep the two speaker kinds consistent. The same four-filter precondition applies
        /// here.
        /// </summary>
        private void CopyRoomRToEPA(CCTHSpeakerOutput robj, ref CHUD001CTH_Beamforming_Speaker eobj, string serialNumber)
        {
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString(robj.Filter[0].Frequency);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString(robj.Filter[0].FilterGain);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString(robj.Filter[0].FilterSlope);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString(robj.Filter[0].FilterSubType);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString(robj.Filter[0].Bandwidth);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_1.HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString(robj.Filter[1].Frequency);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString(robj.Filter[1].FilterGain);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString(robj.Filter[1].FilterSlope);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString(robj.Filter[1].FilterSubType);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString(robj.Filter[1].Bandwidth);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_2.HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString(robj.Filter[2].Frequency);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString(robj.Filter[2].FilterGain);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString(robj.Filter[2].FilterSlope);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString(robj.Filter[2].FilterSubType);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString(robj.Filter[2].Bandwidth);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_3.HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString(robj.Filter[3].Frequency);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString(robj.Filter[3].FilterGain);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString(robj.Filter[3].FilterSlope);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString(robj.Filter[3].FilterSubType);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString(robj.Filter[3].Bandwidth);
            eobj.HUD001CTH_Beamforming_SpeakerFILTER_4.HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
        }

        /// <summary>
        /// Copies a GPIO expander's name and serial-port settings into its target, assigning a new
        /// ID only when the caller asks for one.
        /// </summary>
        private void CopyRoomRToEPA(CCP2GPIOExpanderDeviceProps robj, ref CTIMP013GPIO_Exp eobj, bool assignID)
        {
            // When assignID is false the existing eobj.ID is left untouched, which lets a caller
            // refresh the settings of an object that already has an ID.
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            // The one source name feeds two target fields, the RmrLabel and the level label, so
            // the two always match after this copy.
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = robj.Name;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = robj.SerialPort.BaudRate;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = robj.SerialPort.Enable;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            // StopBits is cast explicitly because the target stores it as decimal; the other
            // serial-port values are assigned without conversion.
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (decimal)robj.SerialPort.StopBits;
        }

        /// <summary>
        /// Works like the GPIO expander copy but also writes the caller's serial number into the
        /// unit block; note that the serial-port field names on this target carry no type prefix.
        /// </summary>
        private void CopyRoomRToEPA(CCP2USBExpanderDeviceProps robj, ref CTIMP013USB_Exp eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = robj.Name;
            // Unlike the GPIO expander overload, this target receives a serial number, written
            // here before the port settings.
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
        /// Builds a matrix target entry from a crosspoint: it resolves the input and output groups
        /// through E2RCommon, then writes each routing, gate, type and attenuation value followed
        /// by its companion length field.
        /// </summary>
        private void CopyRoomRToEPA(CCrosspoint robj, ref CMTX eobj, CPhysicalRoom room)
        {
            // A new CCrosspoint is built from robj, and it is cp rather than robj that goes by ref
            // to the lookups, so they cannot reassign the caller's variable; everything below
            // reads from cp.
            CCrosspoint cp = new CCrosspoint(robj);
            string ig = string.Empty;
            string og = string.Empty;
            // ig and og start empty and are filled through ref by the two lookups, which also
            // receive cp by ref; the input and output routable types and channel IDs are read only
            // after both lookups have run.
            E2RCommon.GetPhysicalIdsInput(room, ref cp, Kernel, VTable, ref ig);
            E2RCommon.GetPhysicalIdsOutput(room, ref cp, Kernel, VTable, ref og);

            // The type and channel ID are cast to decimal, the numeric type these target fields
            // use.
            eobj.MTX_EPTI = (decimal)cp.InputRoutableType;
            eobj.MTX_EPNI = (decimal)cp.InputChannelID;
            eobj.MTX_IG = ig;
            // Each string field is followed by a length field computed from the string just
            // stored, so any change to MTX_IG must be made before this line or the length goes
            // stale.
            eobj.MTX_IGL = E2RCommon.AdjustStringLength(eobj.MTX_IG.Length);

            eobj.MTX_EPTO = (decimal)cp.OutputRoutableType;
            eobj.MTX_EPNO = (decimal)cp.OutputChannelID;
            eobj.MTX_OG = og;
            eobj.MTX_OGL = E2RCommon.AdjustStringLength(eobj.MTX_OG.Length);

            // convert mixing gates to crosspoint mixing gates:  RoomR "Off" (1) maps to "On" (0) and vice versa
            eobj.MTX_CPE = cp.Mute == 0 ? "1" : "0";
            // Any nonzero Mute yields "0", so a Mute of 1 or 2 both become "0" and only 0 becomes
            // "1"; the length field here is for a one-character string.
            eobj.MTX_CPEL = E2RCommon.AdjustStringLength(eobj.MTX_CPE.Length);

            // The converted type is formatted with the en-US culture so the text does not depend
            // on the machine's regional settings.
            eobj.MTX_CPAT = E2RCommon.ConvertCrosspointTypeToEPACrosspointType(cp.CrosspointType).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            eobj.MTX_CPATL = E2RCommon.AdjustStringLength(eobj.MTX_CPAT.Length);

            // Formatting with en-US keeps a period as the decimal separator, so an attenuation of
            // 6.5 is written as "6.5" even on a system whose culture would give "6,5".
            eobj.MTX_CPAV = cp.Attenuation.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            eobj.MTX_CPAVL = E2RCommon.AdjustStringLength(eobj.MTX_CPAV.Length);

            // The message is cleared on every copy, and its length field is computed from the
            // empty string, i.e. a length of 0.
            eobj.MTX_MSG = string.Empty;
            eobj.MTX_MSGL = E2RCommon.AdjustStringLength(eobj.MTX_MSG.Length);
        }

        /// <summary>
        /// Maps a Dante receive channel; unlike the expander copies there is no assignID flag, so
        /// an ID is assigned on every call.
        /// </summary>
        private void CopyRoomRToEPA(CDanteInput robj, ref CTIMP013Dante_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            // Mute is forced to 0 and not read from robj, so the source's mute state does not
            // carry over to the target.
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_MUTE = (byte)0;
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// The transmit-side counterpart of the Dante input copy, with the same unconditional ID
        /// assignment and forced mute of 0.
        /// </summary>
        private void CopyRoomRToEPA(CDanteOutput robj, ref CTIMP013Dante_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_MUTE = (byte)0;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Copies a Dialog 20 receiver's device settings (receiver, both slots, GPIO pin modes and
        /// serial number) into the expander target. No ID is assigned here, so the caller must have
        /// set eobj.ID beforehand if it needs one.
        /// </summary>
        private void CopyRoomRToEPA(CDialog20DeviceProps robj, ref CTIMP013D20Microphone_Exp eobj, string serialNumber)
        {
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013D20Microphone_ExpLEVEL.LEVEL_LED = robj.LEDMode;
            eobj.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = robj.Name;
            // The locate mode is reset to 0, while the timeout is taken from the source and
            // narrowed to a byte.
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = robj.ReceiverName;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE = robj.OLEDDisplayMode;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER = robj.OLEDTimeout;
            // The redundancy mode goes through MyConvert.ToByte because the target field holds a
            // byte; the other receiver fields are assigned directly.
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT = MyConvert.ToByte(robj.RedundancyMode);
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE = robj.MixedOutputMute;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL = robj.MixedOutputLevel;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE = robj.RFBandMode;
            // Slots 1 and 2 are copied with identical field sets (name, RF channel, tour mode,
            // key, output mute and level), each from the source properties of the same number.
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
            // Each GPIO pin state is converted to a byte mode, one property per pin, for two
            // inputs and two outputs.
            eobj.TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE = MyConvert.ToByte(robj.GPIOInputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE = MyConvert.ToByte(robj.GPIOInputPin2State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE = MyConvert.ToByte(robj.GPIOOutputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT2.GPIO_OUT2_MODE = MyConvert.ToByte(robj.GPIOOutputPin2State);
            // As with the other expanders, the serial number comes from the caller and not from
            // robj.
            eobj.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Copies a Dialog microphone channel's level and gating settings into its target. Several
        /// fields are written as fixed constants instead of being read from robj.
        /// </summary>
        private void CopyRoomRToEPA(CDialogMicrophone robj, ref CTIMP013D20Microphone eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                // This is the only GetEpaId call in these copies that passes true as the second
                // argument; all the others pass false.
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = MyConvert.ToInt16(robj.Gain);
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            // The gain limits are fixed at 30 and -20 whatever the source holds, while the gain
            // itself comes from robj.Gain through MyConvert.ToInt16.
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = MyConvert.ToInt16((short)30);
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = MyConvert.ToInt16((short)-20);
            eobj.TIMP013D20MicrophoneLEVEL.LEVEL_MODE = (byte)0;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Gating group, the "none" flag and PA adapt are fixed at 0, 1 and 0; the mode,
            // chairman override, adaptive ambient, off attenuation, ratio, hold and decay values
            // all come from robj.Gate.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = (byte)0;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = (byte)1;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = (byte)0;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The gate ratio is the only gating value cast explicitly, since the target stores it
            // as decimal.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            eobj.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Copies a fader's ID, label and level settings; the channel name feeds both the RmrLabel
        /// and the level label.
        /// </summary>
        private void CopyRoomRToEPA(CFader robj, ref CTIMP013Fader eobj)
        {
            // The ID is assigned on every call, so any ID already on eobj is overwritten by
            // GetEpaId for robj.LocationID.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
    }
}
