/*
 * Holds the numeric codes for endpoint, filter and meter types as enums nested in a partial class,
 * and a static converter whose methods all parse or format with fixed en-US culture rules. The
 * integer conversions first check whether a string holds a point or comma; if so, they read it
 * through ToDecimal, so UI text such as "12.6" is rounded instead of failing to parse. Every
 * conversion except ToBoolean lets its exception reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Backed by ushort. Several names share one value because of the aliases below, and .NET
        /// does not define which of them Enum.ToString returns for such a value, so compare by
        /// value and not by name.
        /// </summary>
        internal enum EEPT : ushort
        {
            None = 0,
            Microphone = 1,
            Input_Line = 2,
            Telco_Rx = 3,
            Telco_Tx = 4,
            VoIP_Rx = 5,
            VoIP_Tx = 6,
            Output_Line = 7,
            Speaker = 8,
            Processing = 9,
            Fader = 10,
            Beamforming_Mic = 13,
            USB_Rx = 14,
            USB_Tx = 15,
            Virtual_Reference = 16,
            AEC_Reference = 17,
            PLink_In = 18,
            PLink_Out = 19,
            User_Agent = 20,
            GPIO = 21,
            PLink_Reference = 23,
            SR_Microphone = 24,
            Dante_Rx = 25,
            Dante_Tx = 26,
            SFB_User_Agent = 27,
            D20_Microphone = 28,
            USB_Expander_Rx = 29,
            USB_Expander_Tx = 30,
            GPIO_Expander_Input = 31,
            GPIO_Expander_Output = 32,
            D20_Microphone_Expander = 33,
            USB_Expander = 34,
            GPIO_Expander = 35,
            Moble_Rx = 36,
            Moble_Tx = 37,
            HMicrophone = 38,
            HProcessing = 39,
            HOutput = 40,
            HSpeaker = 41,
            Bluetooth_Expander_Rx = 42,
            Bluetooth_Expander_Tx = 43,
            Bluetooth_Expander = 44,
            CT_BeamformingMic = 45,
            CT_Speaker = 47,
            CTH_BeamformingMic = 50,
            CTH_Speaker = 51,
            CT2_BeamformingMic = 48,
            CT2_Speaker = 49,
            Box = 100,
            Stack = 101,
            // The names the text mappings give the endpoint types (each Init...TextMapping names its endpoint).
            EPI_MIC_IN = Microphone,
            TelcoRx = Telco_Rx,
            TELCO_TX = Telco_Tx,
            VOIP_RX = VoIP_Rx,
            VOIP_TX = VoIP_Tx,
            LEVEL = Output_Line,
            SPEAKER = Speaker,
            ETTParameter = Processing,
            EPI_FADER = Fader,
            BFM = Beamforming_Mic,
            USB_RX = USB_Rx,
            USB_TX = USB_Tx,
            VIRT_REFERENCE_MIXER = Virtual_Reference,
            P_LINK_IN = PLink_In,
            USER_AGENT = User_Agent,
            SR_MICROPHONE = SR_Microphone,
            EPI_DANTE_RX = Dante_Rx,
            EPI_DANTE_TX = Dante_Tx,
            D20_MICROPHONE = D20_Microphone,
            USBExpDSPRx = USB_Expander_Rx,
            USBExpDSPTx = USB_Expander_Tx,
            GPIOExIn = GPIO_Expander_Input,
            GPIOExOut = GPIO_Expander_Output,
            MicrophoneExp = D20_Microphone_Expander,
            USBExp = USB_Expander,
            EXP_GPIO = GPIO_Expander,
            BOX = Box,
            StackCommon = Stack,
        }

        /// <summary>
        /// Backed by byte, so each code fits in one byte.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None = 0,
            AllPass = 1,
            LowPass = 2,
            HighPass = 3,
            LowShelving = 4,
            HighShelving = 5,
            PEQ = 6,
            CDHorn = 7,
            BesselCrossover = 8,
            ButterworthCrossover = 9,
            LinkwitzRileyCrossover = 10,
            Notch = 11,
        }

        /// <summary>
        /// Starts at 1 with no zero member, so default(EMeterType) is 0 and has no name.
        /// </summary>
        internal enum EMeterType
        {
            PreGain = 1,
            PostGain = 2,
            PostProcess = 3,
            AgcGain = 4,
            Compressor = 5,
            ERL = 6,
            ERLE = 7,
            PostGate = 8,
            LevelIn = 9,
            LevelOut = 10,
            ProcLevel = 11,
            FaderLevel = 12
        }
    }

    static class MyConvert
    {
        /// <summary>
        /// Handles "0" and "1" here because Convert.ToBoolean accepts only the words true and
        /// false, in any letter case. Anything else goes to ToBoolean, so "yes" gives false after a
        /// logged warning.
        /// </summary>
        public static bool StringToBoolean(string val)
        {
            if (val == "0")
                return false;
            else if (val == "1")
                return true;
            else
                return ToBoolean(val);
        }

        /// <summary>
        /// Never throws. Any conversion failure is logged as a warning and returns false, so a
        /// false result may also mean the input could not be read.
        /// </summary>
        public static bool ToBoolean(object val)
        {
            bool retVal = false;
            try
            {
                // A fixed culture keeps parsing the same whatever the machine's regional settings
                // are.
                retVal = Convert.ToBoolean(val, new CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Warn($"{System.Reflection.MethodBase.GetCurrentMethod().Name} failed to convert {val} to bool. {ex} {ex.StackTrace}");
            }

            return retVal;
        }

        /// <summary>
        /// Declared as an extension, so it can be called as value.ToByte().
        /// </summary>
        public static byte ToByte(this object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                // Convert.ToByte(decimal) rounds to the nearest integer, and halves go to the even
                // neighbour: "12.6" gives 13 and "12.5" gives 12. "255.5" rounds to 256 and throws
                // OverflowException.
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            return Convert.ToByte(val, new CultureInfo("en-US"));
        }

        public static decimal ToDecimal(object val)
        {
            // Turns every comma into a point, so "1,5" reads as 1.5. A string with both signs,
            // such as "1,000.5", becomes "1.000.5" and throws FormatException. A null val throws
            // on ToString.
            val = val.ToString().Replace(",", ".");

            return Convert.ToDecimal(val, new CultureInfo("en-US"));
        }

        public static double ToDouble(object val)
        {
            // Unlike ToDecimal, commas are not rewritten here. Under en-US rules a comma is a
            // group separator, so the string "1,5" reads as 15.
            return Convert.ToDouble(val, new CultureInfo("en-US"));
        }

        public static Int16 ToInt16(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                // Same rounding as ToByte. Values that round outside -32768..32767 throw
                // OverflowException.
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            return Convert.ToInt16(val, new CultureInfo("en-US"));
        }


        public static Int32 ToInt32(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            // "3.5" becomes 3.5m and rounds to 4, while "2.5" rounds to 2.
            return Convert.ToInt32(val, new CultureInfo("en-US"));
        }


        public static Int64 ToInt64(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            return Convert.ToInt64(val, new CultureInfo("en-US"));
        }

        public static float ToSingle(object val)
        {
            return Convert.ToSingle(val, new CultureInfo("en-US"));
        }

        public static string ToString(object val)
        {
            // Convert.ToString returns an empty string for null, so this never returns null.
            return Convert.ToString(val, new CultureInfo("en-US"));
        }

        public static ushort ToUInt16(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            // A negative text such as "-1" throws OverflowException. "-0.4" rounds to 0 and does
            // not throw.
            return Convert.ToUInt16(val, new CultureInfo("en-US"));
        }

        public static UInt32 ToUInt32(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            // Only this conversion maps an empty string to 0. The others pass "" to Convert and
            // get a FormatException.
            if (val is string && String.IsNullOrEmpty((string)val))
                return 0;
            else
                return Convert.ToUInt32(val, new CultureInfo("en-US"));
        }

        public static UInt32 ToUInt32(string val, int fromBase)
        {
            // fromBase must be 2, 8, 10 or 16, or Convert throws ArgumentException. For example,
            // ("FF", 16) gives 255. No culture or decimal handling applies on this path.
            return Convert.ToUInt32(val, fromBase);
        }

        public static UInt64 ToUInt64(object val)
        {
            //Pass along a string with a decimal as a decimal for UI fields
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                    val = MyConvert.ToDecimal(val);
            }

            return Convert.ToUInt64(val, new CultureInfo("en-US"));
        }

        public static UInt64 ToUInt64(string val, int fromBase)
        {
            // Same base rules as the base-taking ToUInt32, with a 64-bit range, so ("FFFFFFFFFF",
            // 16) gives 1099511627775.
            return Convert.ToUInt64(val, fromBase);
        }
    }
}
