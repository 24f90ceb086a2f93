/*
 * Enums for the device's settings and endpoints. Baud rate and coarse gain members are plain
 * indices, and their Description attributes hold the text to show. Endpoint types carry explicit
 * numeric codes, with second names for the module types. Filter and meter types are numbered in
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Values are the indices 0 to 4, not the rates themselves, so Baud_115200 has the value 4
        /// and the description "115200".
        /// </summary>
        internal enum EBaudRate : int
        {
            [Description("9600")]
            Baud_9600 = 0,
            [Description("19200")]
            Baud_19200,
            [Description("38400")]
            Baud_38400,
            [Description("57600")]
            Baud_57600,
            [Description("115200")]
            Baud_115200,
        }

        /// <summary>
        /// Stored as byte indices 0 to 8. The gain steps are uneven, so the gain can't be computed
        /// as index times 7: Gain_41 has index 6, and 6 * 7 = 42.
        /// </summary>
        internal enum ECoarseGain : Byte
        {
            [Description("0")]
            Gain_0 = 0,
            [Description("7")]
            Gain_7,
            [Description("14")]
            Gain_14,
            [Description("21")]
            Gain_21,
            [Description("28")]
            Gain_28,
            [Description("35")]
            Gain_35,
            [Description("41")]
            Gain_41,
            [Description("50")]
            Gain_50,
            [Description("56")]
            Gain_56,
        }

        /// <summary>
        /// Codes are explicit and have gaps: nothing uses 11 or 12, and Box and Stack jump to 100
        /// and 101. Because the eEPMT names share values, turning a value back into a name can give
        /// either name.
        /// </summary>
        internal enum EEPT : UInt16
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
            Signal_Generator = 22,
            PLink_Reference = 23,
            SR_Microphone = 24,
            Dante_Rx = 25,
            Dante_Tx = 26,
            Box = 100,
            Stack = 101,
            // The endpoint types under the names of the device's module types, which the text
            // mapping keys its blocks by: each is the endpoint whose blocks it lists.
            eEPMT_TIA = Microphone,
            /// <summary>
            /// None, PLink_In, PLink_Out, Signal_Generator and PLink_Reference have no eEPMT name.
            /// </summary>
            eEPMT_M1 = Input_Line,
            eEPMT_PHONE = Telco_Rx,
            eEPMT_TOA = Telco_Tx,
            eEPMT_RX = VoIP_Rx,
            eEPMT_VOL = VoIP_Tx,
            eEPMT_TO = Output_Line,
            eEPMT_VOU = Speaker,
            eEPMT_TOD = Processing,
            eEPMT_MAS = Fader,
            eEPMT_E6 = Beamforming_Mic,
            eEPMT_RXA = USB_Rx,
            eEPMT_SPKA = USB_Tx,
            eEPMT_SPK = Virtual_Reference,
            eEPMT_M2 = AEC_Reference,
            eEPMT_SIP = User_Agent,
            eEPMT_PIN = GPIO,
            eEPMT_TID = SR_Microphone,
            eEPMT_RXD = Dante_Rx,
            eEPMT_SPKD = Dante_Tx,
            eEPMT_DOM = Box,
            eEPMT_MDM = Stack,
        }

        /// <summary>
        /// Counted on from None = 0, so Notch is 11.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None = 0,
            AllPass,
            LowPass,
            HighPass,
            LowShelving,
            HighShelving,
            PEQ,
            CDHorn,
            BesselCrossover,
            ButterworthCrossover,
            LinkwitzRileyCrossover,
            Notch
        }

        /// <summary>
        /// Starts at 1 with no zero member, so default(EMeterType) has no name. FaderLevel is 12.
        /// </summary>
        internal enum EMeterType : int
        {
            PreGain = 1,
            PostGain,
            PostProcess,
            AgcGain,
            Compressor,
            ERL,
            ERLE,
            PostGate,
            LevelIn,
            LevelOut,
            ProcLevel,
            FaderLevel
        }


    }
}
