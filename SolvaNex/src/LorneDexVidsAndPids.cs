/*
 * Collects USB vendor and product id constants: zero wildcards, a generic DFU vendor id, the
 * product ids under USB_VID_LORNEDEX in small numeric blocks, sixteen DFU product ids, and one
 * product under a second vendor.
 */
using System;

namespace SolvaNex
{
    /// <summary>
    /// Every member is a const, so its value is copied into any code compiled against it, and
    /// changing one means rebuilding that code.
    /// </summary>
    public class LorneDexVidsAndPids
    {
        //This the the generic vid/pid for DFU devices
        public const UInt16 USB_VID_GENERIC_DFU = 0xFFFF;
        /// <summary>
        /// USB_VID_ANY, USB_PID_ANY and USB_DID_ANY further down all have the value 0, so the value
        /// alone doesn't say which kind of wildcard was meant.
        /// </summary>
        public const UInt16 USB_VID_ANY = 0x0000;
        public const UInt16 USB_PID_ANY = 0x0000;

        //LorneDex
        public const UInt16 USB_VID_LORNEDEX = 0x146E;
        /// <summary>
        /// Product ids must stay unique under USB_VID_LORNEDEX. Gaps such as 0x0F, 0x1B-0x1F and
        /// 0x2D-0x2F are unassigned here.
        /// </summary>
        public const UInt16 USB_PID_RAV600 = 0x01;
        /// <summary>
        /// 0x01 through 0x0E form the first contiguous block.
        /// </summary>
        public const UInt16 USB_PID_RAV900 = 0x02;
        public const UInt16 USB_PID_CHAT150 = 0x03;
        public const UInt16 USB_PID_CHAT50 = 0x04;
        public const UInt16 USB_PID_XAP20 = 0x05;
        public const UInt16 USB_PID_CONV560 = 0x06;
        public const UInt16 USB_PID_CONV590 = 0x07;
        public const UInt16 USB_PID_MAX_SEL = 0x08;
        public const UInt16 USB_PID_MAX_SEL_WI = 0x09;
        public const UInt16 USB_PID_COLLABORATE_ROOM_CONTROL_BOARD = 0x0A;
        public const UInt16 USB_PID_COLLABORATE_ROOM_AUDIO_BOARD = 0x0B;
        public const UInt16 USB_PID_COLLABORATE_ROOM_AUDIO_FW_UPDATE = 0x0C;
        public const UInt16 USB_PID_150C = 0x0D;
        public const UInt16 USB_PID_150_CM = 0x0E;

        /// <summary>
        /// 0x10 follows the unassigned 0x0F.
        /// </summary>
        public const UInt16 USB_PID_TERRAIN = 0x10;

        public const UInt16 USB_PID_DLG_920T = 0x11;

        public const UInt16 USB_PID_DLG_BOB = 0x12;


        /// <summary>
        /// 0x13 through 0x1A continue directly after 0x11 and 0x12.
        /// </summary>
        public const UInt16 USB_PID_CHAT160 = 0x13;
        public const UInt16 USB_PID_CHAT60 = 0x14;
        public const UInt16 USB_PID_CHAT170 = 0x15;
        public const UInt16 USB_PID_CHAT70 = 0x16;
        public const UInt16 USB_PID_DLG_820T = 0x17;
        public const UInt16 USB_PID_DLG_8i = 0x18;
        public const UInt16 USB_PID_INTERACT_UNITY = 0x19;
        public const UInt16 USB_PID_CONNECT_BLUETOOTH_DONGLE = 0x1A;

        /// <summary>
        /// 0x20 through 0x2C form one block; 0x30 through 0x32 follow after the unassigned 0x2D to
        /// 0x2F.
        /// </summary>
        public const UInt16 USB_PID_CONVPRO880 = 0x20;
        public const UInt16 USB_PID_CONVPRO840T = 0x21;
        public const UInt16 USB_PID_CONVPRO8I = 0x22;
        public const UInt16 USB_PID_CONVPROTH20 = 0x23;
        public const UInt16 USB_PID_CONVPRO880T = 0x24;
        public const UInt16 USB_PID_CONVPRO880TA = 0x25;
        public const UInt16 USB_PID_CONVPRO1212SR = 0x26;
        public const UInt16 USB_PID_CONVPROSA = 0x27;
        public const UInt16 USB_PID_CONVPROVH20 = 0x28;
        public const UInt16 USB_PID_CONVPROSTREAM = 0x29;
        public const UInt16 USB_PID_CONVERGE_USB = 0x2A;
        public const UInt16 USB_PID_CONVERGE_USB_CR = 0x2B;
        public const UInt16 USB_PID_CT8000 = 0x2C;
        public const UInt16 USB_PID_CHAT70_CT = 0x30;
        public const UInt16 USB_PID_CHAT170_CT = 0x31;
        public const UInt16 USB_PID_GREENRIVER_256 = 0x32;

        /// <summary>
        /// 0x40 through 0x44; the values 0x33 to 0x3F are unassigned.
        /// </summary>
        public const UInt16 USB_PID_CHAT40 = 0x40;
        public const UInt16 USB_PID_CHAT61 = 0x41;
        public const UInt16 USB_PID_CHAT71 = 0x42;
        public const UInt16 USB_PID_UNITY_COM = 0x43;
        public const UInt16 USB_PID_CHAT150_MIC = 0x44;

        /// <summary>
        /// 0x50 through 0x59; the values 0x45 to 0x4F are left free.
        /// </summary>
        public const UInt16 USB_PID_ENGAGE101 = 0x50;
        public const UInt16 USB_PID_ENGAGE102 = 0x51;
        public const UInt16 USB_PID_ENGAGE301 = 0x52;
        public const UInt16 USB_PID_ENGAGE302 = 0x53;
        public const UInt16 USB_PID_ENGAGE401 = 0x54;
        public const UInt16 USB_PID_ENGAGE402 = 0x55;
        public const UInt16 USB_PID_ENGAGE601 = 0x56;
        public const UInt16 USB_PID_ENGAGE602 = 0x57;
        public const UInt16 USB_PID_ENGAGE_NEW = 0x58;
        public const UInt16 USB_PID_HD_CAMERA = 0x59;

        /// <summary>
        /// 0x60 opens a run that continues without gaps to 0x78; the values 0x5A to 0x5F are free.
        /// </summary>
        public const UInt16 USB_PID_BEAMFORMER = 0x60;

        /// <summary>
        /// For the first ten TIMP models, each _AUDIO id is 0x0A above its base id: TIMP_128 0x61
        /// pairs with TIMP_128_AUDIO 0x6B, and TIMP_128SRD 0x6A pairs with 0x74.
        /// </summary>
        public const UInt16 USB_PID_TIMP_128 = 0x61;
        public const UInt16 USB_PID_TIMP_128D = 0x62;
        public const UInt16 USB_PID_TIMP_128T = 0x63;
        public const UInt16 USB_PID_TIMP_128TD = 0x64;
        public const UInt16 USB_PID_TIMP_128V = 0x65;
        public const UInt16 USB_PID_TIMP_128VD = 0x66;
        public const UInt16 USB_PID_TIMP_120 = 0x67;
        public const UInt16 USB_PID_TIMP_48T = 0x68;
        public const UInt16 USB_PID_TIMP_128SR = 0x69;
        public const UInt16 USB_PID_TIMP_128SRD = 0x6A;
        public const UInt16 USB_PID_TIMP_128_AUDIO = 0x6B;
        public const UInt16 USB_PID_TIMP_128D_AUDIO = 0x6C;
        public const UInt16 USB_PID_TIMP_128T_AUDIO = 0x6D;
        public const UInt16 USB_PID_TIMP_128TD_AUDIO = 0x6E;
        public const UInt16 USB_PID_TIMP_128V_AUDIO = 0x6F;
        public const UInt16 USB_PID_TIMP_128VD_AUDIO = 0x70;
        public const UInt16 USB_PID_TIMP_120_AUDIO = 0x71;
        public const UInt16 USB_PID_TIMP_48T_AUDIO = 0x72;
        public const UInt16 USB_PID_TIMP_128SR_AUDIO = 0x73;
        public const UInt16 USB_PID_TIMP_128SRD_AUDIO = 0x74;
        /// <summary>
        /// The 48V and 012 pairs instead put the _AUDIO id right after the base id, as 0x75 and
        /// 0x76 show.
        /// </summary>
        public const UInt16 USB_PID_TIMP_48V = 0x75;
        public const UInt16 USB_PID_TIMP_48V_AUDIO = 0x76;

        public const UInt16 USB_PID_TIMP_012 = 0x77;
        public const UInt16 USB_PID_TIMP_012_AUDIO = 0x78;


        /// <summary>
        /// Sixteen DFU ids from 0xFFF0 to 0xFFFF, each ending in the hex digit of its name's
        /// suffix.
        /// </summary>
        public const UInt16 USB_PID_DFU_0 = 0xFFF0;
        public const UInt16 USB_PID_DFU_1 = 0xFFF1;
        public const UInt16 USB_PID_DFU_2 = 0xFFF2;
        public const UInt16 USB_PID_DFU_3 = 0xFFF3;
        public const UInt16 USB_PID_DFU_4 = 0xFFF4;
        public const UInt16 USB_PID_DFU_5 = 0xFFF5;
        public const UInt16 USB_PID_DFU_6 = 0xFFF6;
        public const UInt16 USB_PID_DFU_7 = 0xFFF7;
        public const UInt16 USB_PID_DFU_8 = 0xFFF8;
        public const UInt16 USB_PID_DFU_9 = 0xFFF9;
        public const UInt16 USB_PID_DFU_A = 0xFFFA;
        public const UInt16 USB_PID_DFU_B = 0xFFFB;
        public const UInt16 USB_PID_DFU_C = 0xFFFC;
        public const UInt16 USB_PID_DFU_D = 0xFFFD;
        public const UInt16 USB_PID_DFU_E = 0xFFFE;
        /// <summary>
        /// DFU_F has the same value, 0xFFFF, as USB_VID_GENERIC_DFU, though one is a product id and
        /// the other a vendor id.
        /// </summary>
        public const UInt16 USB_PID_DFU_F = 0xFFFF;

        public const UInt16 USB_DID_ANY = 0x0000;

        /// <summary>
        /// The one vendor id here besides the wildcard, generic DFU and LorneDex vendor ids; it has
        /// a single product id.
        /// </summary>
        public const UInt16 USB_VID_SONY = 0x054C;
        /// <summary>
        /// This product id belongs to USB_VID_SONY, not USB_VID_LORNEDEX.
        /// </summary>
        public const UInt16 USB_PID_PCSAA900 = 0x0278;
    }
}
