/*
 * Holds USB vendor and product id constants used to match devices by number. The LorneDex product
 * ids sit in a decimal block from 1 to 120. A second block, from 0xFFF0 to 0xFFFF, holds the DFU
 * ids, and there is one Sony product. Zero-valued members act as match-anything values for vendor,
 * product and device id. All members are ushort constants, so they are copied into calling code
 * when it is built, and a changed value takes effect only after the callers are rebuilt.
 */
namespace VelreNex
{

	/// <summary>
	///	 LorneDex device USBVID PIDs.
	/// </summary>
	/// <remarks></remarks>
	public class LorneDexVidsAndPids
	{
		// DFU 
		public const ushort USB_VID_GENERIC_DFU = 0xFFFF;
		// ANY Match
		public const ushort USB_VID_ANY = 0;
		/// <summary>
		/// No product id in this class uses 0, so a 0 here can mean "any" without clashing with a
		/// real product.
		/// </summary>
		public const ushort USB_PID_ANY = 0;
		// LorneDex
		public const ushort USB_VID_LORNEDEX = 0x146E;
		/// <summary>
		/// Product ids are only unique together with the LorneDex vendor id; other vendors may
		/// reuse the same numbers.
		/// </summary>
		public const ushort USB_PID_RAV600 = 1;
		public const ushort USB_PID_RAV900 = 2;
		public const ushort USB_PID_CHAT150 = 3;
		public const ushort USB_PID_CHAT50 = 4;
		public const ushort USB_PID_XAP20 = 5;
		public const ushort USB_PID_CONV560 = 6;
		public const ushort USB_PID_CONV590 = 7;
		public const ushort USB_PID_MAX_SEL = 8;
		public const ushort USB_PID_MAX_SEL_WI = 9;
		public const ushort USB_PID_COLLABORATE_ROOM_CONTROL_BOARD = 10;
		public const ushort USB_PID_COLLABORATE_ROOM_AUDIO_BOARD = 11;
		public const ushort USB_PID_COLLABORATE_ROOM_AUDIO_FW_UPDATE = 12;
		public const ushort USB_PID_150C = 13;
		public const ushort USB_PID_150_CM = 14;
		/// <summary>
		/// The numbering has gaps, for example 15 and 27 to 31 are unused, so counting members does
		/// not give the next free id.
		/// </summary>
		public const ushort USB_PID_TERRAIN = 16;
		public const ushort USB_PID_DLG_920T = 17;
		public const ushort USB_PID_DLG_BOB = 18;
		public const ushort USB_PID_CHAT160 = 19;
		public const ushort USB_PID_CHAT60 = 20;
		public const ushort USB_PID_CHAT170 = 21;
		public const ushort USB_PID_CHAT70 = 22;
		public const ushort USB_PID_DLG_820T = 23;
		public const ushort USB_PID_DLG_8i = 24;
		public const ushort USB_PID_INTERACT_UNITY = 25;
		public const ushort USB_PID_CONNECT_BLUETOOTH_DONGLE = 26;
		/// <summary>
		/// Several groups begin on a multiple of 16: 32 (0x20), 48 (0x30), 64 (0x40), 80 (0x50) and
		/// 96 (0x60).
		/// </summary>
		public const ushort USB_PID_CONVPRO880 = 32;
		public const ushort USB_PID_CONVPRO840T = 33;
		public const ushort USB_PID_CONVPRO8I = 34;
		public const ushort USB_PID_CONVPROTH20 = 35;
		public const ushort USB_PID_CONVPRO880T = 36;
		public const ushort USB_PID_CONVPRO880TA = 37;
		public const ushort USB_PID_CONVPRO1212SR = 38;
		public const ushort USB_PID_CONVPROSA = 39;
		public const ushort USB_PID_CONVPROVH20 = 40;
		public const ushort USB_PID_CONVPROSTREAM = 41;
		public const ushort USB_PID_CONVERGE_USB = 42;
		public const ushort USB_PID_CONVERGE_USB_CR = 43;
		public const ushort USB_PID_CT8000 = 44;
		public const ushort USB_PID_CHAT70_CT = 48;
		public const ushort USB_PID_CHAT170_CT = 49;
		public const ushort USB_PID_GREENRIVER_256 = 50;
		public const ushort USB_PID_CHAT40 = 64;
		public const ushort USB_PID_CHAT61 = 65;
		public const ushort USB_PID_CHAT71 = 66;
		public const ushort USB_PID_UNITY_COM = 67;
		public const ushort USB_PID_CHAT150_MIC = 68;
		public const ushort USB_PID_ENGAGE101 = 80;
		public const ushort USB_PID_ENGAGE102 = 81;
		public const ushort USB_PID_ENGAGE301 = 82;
		public const ushort USB_PID_ENGAGE302 = 83;
		public const ushort USB_PID_ENGAGE401 = 84;
		public const ushort USB_PID_ENGAGE402 = 85;
		public const ushort USB_PID_ENGAGE601 = 86;
		public const ushort USB_PID_ENGAGE602 = 87;
		public const ushort USB_PID_ENGAGE_NEW = 88;
		public const ushort USB_PID_HD_CAMERA = 89;
		public const ushort USB_PID_BEAMFORMER = 96;
		public const ushort USB_PID_TIMP_128 = 97;
		public const ushort USB_PID_TIMP_128D = 98;
		public const ushort USB_PID_TIMP_128T = 99;
		public const ushort USB_PID_TIMP_128TD = 100;
		public const ushort USB_PID_TIMP_128V = 101;
		public const ushort USB_PID_TIMP_128VD = 102;
		public const ushort USB_PID_TIMP_120 = 103;
		public const ushort USB_PID_TIMP_48T = 104;
		public const ushort USB_PID_TIMP_128SR = 105;
		public const ushort USB_PID_TIMP_128SRD = 106;
		public const ushort USB_PID_TIMP_128_AUDIO = 107;
		public const ushort USB_PID_TIMP_128D_AUDIO = 108;
		public const ushort USB_PID_TIMP_128T_AUDIO = 109;
		public const ushort USB_PID_TIMP_128TD_AUDIO = 110;
		public const ushort USB_PID_TIMP_128V_AUDIO = 111;
		public const ushort USB_PID_TIMP_128VD_AUDIO = 112;
		public const ushort USB_PID_TIMP_120_AUDIO = 113;
		public const ushort USB_PID_TIMP_48T_AUDIO = 114;
		public const ushort USB_PID_TIMP_128SR_AUDIO = 115;
		public const ushort USB_PID_TIMP_128SRD_AUDIO = 116;
		public const ushort USB_PID_TIMP_48V = 117;
		public const ushort USB_PID_TIMP_48V_AUDIO = 118;
		public const ushort USB_PID_TIMP_012 = 119;
		/// <summary>
		/// 120 is the highest LorneDex product id here; the next defined values jump to the DFU
		/// block.
		/// </summary>
		public const ushort USB_PID_TIMP_012_AUDIO = 120;

        // DFU PIDs
        public const ushort USB_PID_DFU_0 = 0xFFF0;
		/// <summary>
		/// Each DFU id is 0xFFF0 plus a single hex digit, so USB_PID_DFU_A is 0xFFF0 + 10 = 0xFFFA.
		/// </summary>
		public const ushort USB_PID_DFU_1 = 0xFFF1;
		public const ushort USB_PID_DFU_2 = 0xFFF2;
		public const ushort USB_PID_DFU_3 = 0xFFF3;
		public const ushort USB_PID_DFU_4 = 0xFFF4;
		public const ushort USB_PID_DFU_5 = 0xFFF5;
		public const ushort USB_PID_DFU_6 = 0xFFF6;
		public const ushort USB_PID_DFU_7 = 0xFFF7;
		public const ushort USB_PID_DFU_8 = 0xFFF8;
		public const ushort USB_PID_DFU_9 = 0xFFF9;
		public const ushort USB_PID_DFU_A = 0xFFFA;
		public const ushort USB_PID_DFU_B = 0xFFFB;
		public const ushort USB_PID_DFU_C = 0xFFFC;
		public const ushort USB_PID_DFU_D = 0xFFFD;
		public const ushort USB_PID_DFU_E = 0xFFFE;
		/// <summary>
		/// 0xFFFF is also the value of USB_VID_GENERIC_DFU, so code comparing against it must know
		/// whether it is checking a vendor field or a product field.
		/// </summary>
		public const ushort USB_PID_DFU_F = 0xFFFF;
		// ANY Match
		public const ushort USB_DID_ANY = 0;
		// SONY
		public const ushort USB_VID_SONY = 0x54C;
		/// <summary>
		/// Belongs to the Sony vendor id, not to LorneDex.
		/// </summary>
		public const ushort USB_PID_PCSAA900 = 0x278;
	}
}
