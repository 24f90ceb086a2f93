/*
 * Holds one set of beamforming microphone settings in a private struct: ten small numeric options,
 * four text fields, an ID and a label. Every property setter clamps numeric input into range or
 * rejects bad text, then stores the value and raises PropertyChanged. The constructors load
 * defaults through those same setters, and the copy constructor then overwrites them from another
 * instance. The EPA methods turn the stored values into config lines, a single macro value, a
 * payload length and a fixed-width command payload, and SetEPACommandPayload parses that payload
 * back in the same field order. Equality compares all stored values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

using Common;

namespace ZenteZo
{
    /// <summary>
    /// One instance holds one block's settings. Two instances count as equal when every stored
    /// value matches, and listeners learn of each accepted write through INotifyPropertyChanged.
    /// </summary>
    public class CTIMP017Beamforming_MicBF : INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding
        /// between them. A default struct leaves its string fields null, so the constructor has to
        /// fill them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017Beamforming_MicBF
        {
			/// <summary>
			/// The ten byte fields are written only through setters that clamp their input, so each
			/// stays within its validator's range: 0 to 2 for LED, enable and zones, 0 to 7 for DIR
			/// and 1 to 4 for MODE.
			/// </summary>
			public byte TIMP017Beamforming_MicBF_BF_BF_LED;
			public byte TIMP017Beamforming_MicBF_BF_DIR;
			public byte TIMP017Beamforming_MicBF_BF_DIR_ENABLE;
			public byte TIMP017Beamforming_MicBF_BF_BF_MODE;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_1;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_2;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_3;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_4;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_5;
			public byte TIMP017Beamforming_MicBF_BF_ZONE_6;
			/// <summary>
			/// The four strings below, and RmrLabel, start as String.Empty, so the getters return
			/// "" rather than null on a new instance.
			/// </summary>
			public string TIMP017Beamforming_MicBF_BF_MUTE_ON;
			public string TIMP017Beamforming_MicBF_BF_MUTE_OFF;
			public string TIMP017Beamforming_MicBF_BF_SER_NUMBER;
			public string TIMP017Beamforming_MicBF_BF_PCB_NUMBER;
			/// <summary>
			/// Capped at 4294967040 by the ID setter.
			/// </summary>
			public UInt32 ID;
			public string RmrLabel;
        }

        /// <summary>
        /// The only store for all sixteen values. Every property reads and writes through it, and
        /// Equals reads the other instance's copy directly.
        /// </summary>
        private STIMP017Beamforming_MicBF _TIMP017Beamforming_MicBF;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// PropertyChanged is raised only while this flag is true. It starts true.
        /// </summary>
        bool _SendNotification = true;

        /// <summary>
        /// Fills the strings before SetDefaultValues runs, then applies defaults through the
        /// setters, so a new instance already passes IsValid.
        /// </summary>
        public CTIMP017Beamforming_MicBF()
        {
			// These assignments bypass the setters. They make sure no string is null even if an
			// override of the virtual SetDefaultValues skips some fields.
			_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON = String.Empty;
			_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF = String.Empty;
			_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER = String.Empty;
			_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER = String.Empty;
			_TIMP017Beamforming_MicBF.RmrLabel = String.Empty;

			// This is a virtual call from a constructor, so a derived override runs before the
			// derived constructor body. Each default write goes through its setter and raises
			// PropertyChanged.
			this.SetDefaultValues();
        }

		/// <summary>
		/// Runs the parameterless constructor first, so defaults are applied and then replaced by
		/// the source's values. A null source throws in SetValues.
		/// </summary>
		public CTIMP017Beamforming_MicBF(CTIMP017Beamforming_MicBF timp017beamforming_micbf) : this()
		{
			// The values come from a valid instance, so every clamp and check passes and the copy
			// matches the source field for field.
			this.SetValues(timp017beamforming_micbf);
		}

        ~CTIMP017Beamforming_MicBF() 
		{
		}
			
		/// <summary>
		/// Parameter 1. Its default is 1, and accepted values are 0 to 2.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_BF_LED
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_LED;
			}
			set
			{
				// The input is clamped in a local copy before validation, so out-of-range writes
				// are stored at the nearest bound instead of being rejected: setting 5 stores 2.
				byte timp017beamforming_micbf_bf_bf_led = value;

                if(timp017beamforming_micbf_bf_bf_led > 2)
				{
					timp017beamforming_micbf_bf_bf_led = 2;
				}
                if(timp017beamforming_micbf_bf_bf_led < 0)
				{
					timp017beamforming_micbf_bf_bf_led = 0;
				}
				// After clamping, every byte passes this check, so the value is always stored. The
				// event fires even when the new value equals the old one.
				if(IsValidTIMP017Beamforming_MicBF_BF_BF_LED(timp017beamforming_micbf_bf_bf_led))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_LED = timp017beamforming_micbf_bf_bf_led;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_BF_LED");
				}
			}
		}
			
		/// <summary>
		/// Parameter 2. Its range is 0 to 7 and its default is 0. Setting 9 stores 7, while 3 is
		/// stored as is.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_DIR
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR;
			}
			set
			{
				// Clamped here before validation, like the LED setter.
				byte timp017beamforming_micbf_bf_dir = value;

                if(timp017beamforming_micbf_bf_dir > 7)
				{
					timp017beamforming_micbf_bf_dir = 7;
				}
                if(timp017beamforming_micbf_bf_dir < 0)
				{
					timp017beamforming_micbf_bf_dir = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_DIR(timp017beamforming_micbf_bf_dir))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR = timp017beamforming_micbf_bf_dir;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_DIR");
				}
			}
		}
			
		/// <summary>
		/// Parameter 3. Same 0 to 2 clamp as LED, but its default is 0.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_DIR_ENABLE
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR_ENABLE;
			}
			set
			{
				byte timp017beamforming_micbf_bf_dir_enable = value;

                if(timp017beamforming_micbf_bf_dir_enable > 2)
				{
					timp017beamforming_micbf_bf_dir_enable = 2;
				}
                if(timp017beamforming_micbf_bf_dir_enable < 0)
				{
					timp017beamforming_micbf_bf_dir_enable = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_DIR_ENABLE(timp017beamforming_micbf_bf_dir_enable))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR_ENABLE = timp017beamforming_micbf_bf_dir_enable;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_DIR_ENABLE");
				}
			}
		}
			
		/// <summary>
		/// Parameter 4. It is the only byte field whose floor is above zero: its range is 1 to 4
		/// and its default is 1.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_BF_MODE
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_MODE;
			}
			set
			{
				byte timp017beamforming_micbf_bf_bf_mode = value;

                if(timp017beamforming_micbf_bf_bf_mode > 4)
				{
					timp017beamforming_micbf_bf_bf_mode = 4;
				}
                // For this field the lower clamp does real work: writing 0, including from a
                // parsed payload, stores 1.
                if(timp017beamforming_micbf_bf_bf_mode < 1)
				{
					timp017beamforming_micbf_bf_bf_mode = 1;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_BF_MODE(timp017beamforming_micbf_bf_bf_mode))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_MODE = timp017beamforming_micbf_bf_bf_mode;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_BF_MODE");
				}
			}
		}
			
		/// <summary>
		/// Parameter 5, the first of six zone values that share the same 0 to 2 clamp and a default
		/// of 1. Setting 200 stores 2.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_1
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_1;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_1 = value;

                if(timp017beamforming_micbf_bf_zone_1 > 2)
				{
					timp017beamforming_micbf_bf_zone_1 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_1 < 0)
				{
					timp017beamforming_micbf_bf_zone_1 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_1(timp017beamforming_micbf_bf_zone_1))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_1 = timp017beamforming_micbf_bf_zone_1;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_1");
				}
			}
		}
			
		/// <summary>
		/// Parameter 6. Same clamp as zone 1.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_2
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_2;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_2 = value;

                if(timp017beamforming_micbf_bf_zone_2 > 2)
				{
					timp017beamforming_micbf_bf_zone_2 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_2 < 0)
				{
					timp017beamforming_micbf_bf_zone_2 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_2(timp017beamforming_micbf_bf_zone_2))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_2 = timp017beamforming_micbf_bf_zone_2;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_2");
				}
			}
		}
			
		/// <summary>
		/// Parameter 7. Same clamp as zone 1.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_3
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_3;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_3 = value;

                if(timp017beamforming_micbf_bf_zone_3 > 2)
				{
					timp017beamforming_micbf_bf_zone_3 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_3 < 0)
				{
					timp017beamforming_micbf_bf_zone_3 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_3(timp017beamforming_micbf_bf_zone_3))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_3 = timp017beamforming_micbf_bf_zone_3;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_3");
				}
			}
		}
			
		/// <summary>
		/// Parameter 8. Same clamp as zone 1.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_4
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_4;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_4 = value;

                if(timp017beamforming_micbf_bf_zone_4 > 2)
				{
					timp017beamforming_micbf_bf_zone_4 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_4 < 0)
				{
					timp017beamforming_micbf_bf_zone_4 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_4(timp017beamforming_micbf_bf_zone_4))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_4 = timp017beamforming_micbf_bf_zone_4;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_4");
				}
			}
		}
			
		/// <summary>
		/// Parameter 9. Same clamp as zone 1.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_5
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_5;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_5 = value;

                if(timp017beamforming_micbf_bf_zone_5 > 2)
				{
					timp017beamforming_micbf_bf_zone_5 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_5 < 0)
				{
					timp017beamforming_micbf_bf_zone_5 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_5(timp017beamforming_micbf_bf_zone_5))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_5 = timp017beamforming_micbf_bf_zone_5;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_5");
				}
			}
		}
			
		/// <summary>
		/// Parameter 10, the last numeric value packed into the command payload.
		/// </summary>
		public byte TIMP017Beamforming_MicBF_BF_ZONE_6
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_6;
			}
			set
			{
				byte timp017beamforming_micbf_bf_zone_6 = value;

                if(timp017beamforming_micbf_bf_zone_6 > 2)
				{
					timp017beamforming_micbf_bf_zone_6 = 2;
				}
                if(timp017beamforming_micbf_bf_zone_6 < 0)
				{
					timp017beamforming_micbf_bf_zone_6 = 0;
				}
				if(IsValidTIMP017Beamforming_MicBF_BF_ZONE_6(timp017beamforming_micbf_bf_zone_6))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_6 = timp017beamforming_micbf_bf_zone_6;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_ZONE_6");
				}
			}
		}
			
		/// <summary>
		/// Parameter 11. Text is not clamped: null or anything longer than 200 characters is
		/// ignored. The old value stays and no event fires. An empty string is accepted.
		/// </summary>
		public string TIMP017Beamforming_MicBF_BF_MUTE_ON
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON;
			}
			set
			{
				string timp017beamforming_micbf_bf_mute_on = value;

				// A rejected value leaves no trace. The caller gets no exception, so reading the
				// property back is the only way to see that a write failed.
				if(IsValidTIMP017Beamforming_MicBF_BF_MUTE_ON(timp017beamforming_micbf_bf_mute_on))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON = timp017beamforming_micbf_bf_mute_on;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_MUTE_ON");
				}
			}
		}
			
		/// <summary>
		/// Parameter 12. It has the same 200-character limit and silent rejection as MUTE_ON, and
		/// it is the last parameter written by the config and macro methods.
		/// </summary>
		public string TIMP017Beamforming_MicBF_BF_MUTE_OFF
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF;
			}
			set
			{
				string timp017beamforming_micbf_bf_mute_off = value;

				if(IsValidTIMP017Beamforming_MicBF_BF_MUTE_OFF(timp017beamforming_micbf_bf_mute_off))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF = timp017beamforming_micbf_bf_mute_off;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_MUTE_OFF");
				}
			}
		}
			
		/// <summary>
		/// Parameter 13, limited to 13 characters. It appears in the command payload and its parse
		/// but not in any config line or macro value.
		/// </summary>
		public string TIMP017Beamforming_MicBF_BF_SER_NUMBER
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER;
			}
			set
			{
				string timp017beamforming_micbf_bf_ser_number = value;

				if(IsValidTIMP017Beamforming_MicBF_BF_SER_NUMBER(timp017beamforming_micbf_bf_ser_number))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER = timp017beamforming_micbf_bf_ser_number;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_SER_NUMBER");
				}
			}
		}
			
		/// <summary>
		/// Parameter 14, limited to 13 characters. It is the last field in the command payload.
		/// </summary>
		public string TIMP017Beamforming_MicBF_BF_PCB_NUMBER
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER;
			}
			set
			{
				string timp017beamforming_micbf_bf_pcb_number = value;

				if(IsValidTIMP017Beamforming_MicBF_BF_PCB_NUMBER(timp017beamforming_micbf_bf_pcb_number))
				{
                    _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER = timp017beamforming_micbf_bf_pcb_number;
                    OnPropertyChanged("TIMP017Beamforming_MicBF_BF_PCB_NUMBER");
				}
			}
		}
			
		/// <summary>
		/// Used in the config line prefix, the group config string and GetHashCode. It is not
		/// packed into the command payload.
		/// </summary>
		public UInt32 ID
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.ID;
			}
			set
			{
				uint id = value;

                // Larger values are capped rather than rejected: 4294967295 is stored as
                // 4294967040.
                if(id > 4294967040)
				{
					id = 4294967040;
				}
                if(id < 0)
				{
					id = 0;
				}
				if(IsValidID(id))
				{
                    _TIMP017Beamforming_MicBF.ID = id;
                    OnPropertyChanged("ID");
				}
			}
		}
			
		/// <summary>
		/// Up to 255 characters. It takes part in Equals, IsValid and copying but in none of the
		/// EPA strings.
		/// </summary>
		public string RmrLabel
		{ 
			get 
			{ 
                return _TIMP017Beamforming_MicBF.RmrLabel;
			}
			set
			{
				string rmrlabel = value;

				if(IsValidRmrLabel(rmrlabel))
				{
                    _TIMP017Beamforming_MicBF.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
				}
			}
		}
			
        /// <summary>
        /// The ParameterNumber values 1 to 14 match the parameter numbers hard-coded in
        /// GetEPAConfigString and the GetEPAMacroString switch. Changing one means changing those
        /// literals too.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_BF_LED_ParameterNumber
        {
            get { return 1; }
        }
			
        /// <summary>
        /// Field width used to pack this value in GetEPACommandPayload, to read it back in
        /// SetEPACommandPayload and to add to GetEPAPayloadLength. Each numeric field is 3 wide.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_BF_LED_MaxParameterSize
        {
			get { return 3; }
        }

        /// <summary>
        /// PropertyIDs of the fourteen parameters run one after another from 1496 to 1509.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_BF_LED_PropertyID
        {
            get { return 1496; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_DIR_ParameterNumber
        {
            get { return 2; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_DIR_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_DIR_PropertyID
        {
            get { return 1497; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_DIR_ENABLE_ParameterNumber
        {
            get { return 3; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_DIR_ENABLE_PropertyID
        {
            get { return 1498; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_BF_MODE_ParameterNumber
        {
            get { return 4; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_BF_MODE_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_BF_MODE_PropertyID
        {
            get { return 1499; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_1_ParameterNumber
        {
            get { return 5; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_1_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_1_PropertyID
        {
            get { return 1500; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_2_ParameterNumber
        {
            get { return 6; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_2_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_2_PropertyID
        {
            get { return 1501; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_3_ParameterNumber
        {
            get { return 7; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_3_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_3_PropertyID
        {
            get { return 1502; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_4_ParameterNumber
        {
            get { return 8; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_4_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_4_PropertyID
        {
            get { return 1503; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_5_ParameterNumber
        {
            get { return 9; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_5_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_5_PropertyID
        {
            get { return 1504; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_6_ParameterNumber
        {
            get { return 10; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_ZONE_6_MaxParameterSize
        {
			get { return 3; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_ZONE_6_PropertyID
        {
            get { return 1505; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_MUTE_ON_ParameterNumber
        {
            get { return 11; }
        }
			
        /// <summary>
        /// This width equals the setter's 200-character limit, so every accepted value fits its
        /// padded slot in the payload.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize
        {
			get { return 200; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_MUTE_ON_PropertyID
        {
            get { return 1506; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber
        {
            get { return 12; }
        }
			
        /// <summary>
        /// Same 200 width as MUTE_ON, and it matches the validator limit the same way.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize
        {
			get { return 200; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_MUTE_OFF_PropertyID
        {
            get { return 1507; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_SER_NUMBER_ParameterNumber
        {
            get { return 13; }
        }
			
        /// <summary>
        /// A width of 13 matches the 13-character limit in
        /// IsValidTIMP017Beamforming_MicBF_BF_SER_NUMBER.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize
        {
			get { return 13; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_SER_NUMBER_PropertyID
        {
            get { return 1508; }
        }
			
        public static uint TIMP017Beamforming_MicBF_BF_PCB_NUMBER_ParameterNumber
        {
            get { return 14; }
        }
			
        /// <summary>
        /// A width of 13 matches the PCB validator limit.
        /// </summary>
        public static uint TIMP017Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize
        {
			get { return 13; }
        }

        public static uint TIMP017Beamforming_MicBF_BF_PCB_NUMBER_PropertyID
        {
            get { return 1509; }
        }
			
        /// <summary>
        /// Parameter number 0 and size 0 keep ID out of the payload and add nothing to
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }
			
        public static uint ID_MaxParameterSize
        {
			get { return 0; }
        }

        public static uint ID_PropertyID
        {
            get { return 3413; }
        }
			
        /// <summary>
        /// RmrLabel has no parameter number and no width either, so it is neither packed nor
        /// counted.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
			
        public static uint RmrLabel_MaxParameterSize
        {
			get { return 0; }
        }

        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Defaults pass through the setters, so each one is clamped, validated and announced with
        /// PropertyChanged. It is virtual, so derived types can change the defaults; the
        /// constructor calls it.
        /// </summary>
        public virtual void SetDefaultValues() 
		{
			this.TIMP017Beamforming_MicBF_BF_BF_LED = 1;
			this.TIMP017Beamforming_MicBF_BF_DIR = 0;
			this.TIMP017Beamforming_MicBF_BF_DIR_ENABLE = 0;
			// Mode defaults to 1 because 0 is outside its 1 to 4 range.
			this.TIMP017Beamforming_MicBF_BF_BF_MODE = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_1 = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_2 = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_3 = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_4 = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_5 = 1;
			this.TIMP017Beamforming_MicBF_BF_ZONE_6 = 1;
			// The defaults are empty strings, not null, because the string validators reject null
			// and would silently keep the earlier value.
			this.TIMP017Beamforming_MicBF_BF_MUTE_ON = "";
			this.TIMP017Beamforming_MicBF_BF_MUTE_OFF = "";
			this.TIMP017Beamforming_MicBF_BF_SER_NUMBER = "";
			this.TIMP017Beamforming_MicBF_BF_PCB_NUMBER = "";
			this.ID = 0;
			this.RmrLabel = "";
        }

		/// <summary>
		/// Copies field by field through the setters in parameter order, raising sixteen
		/// PropertyChanged events. A null argument throws NullReferenceException on the first read.
		/// </summary>
		public void SetValues(CTIMP017Beamforming_MicBF timp017beamforming_micbf)
		{
				
			this.TIMP017Beamforming_MicBF_BF_BF_LED = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_BF_LED;
				
			this.TIMP017Beamforming_MicBF_BF_DIR = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_DIR;
				
			this.TIMP017Beamforming_MicBF_BF_DIR_ENABLE = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_DIR_ENABLE;
				
			this.TIMP017Beamforming_MicBF_BF_BF_MODE = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_BF_MODE;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_1 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_1;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_2 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_2;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_3 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_3;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_4 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_4;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_5 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_5;
				
			this.TIMP017Beamforming_MicBF_BF_ZONE_6 = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_ZONE_6;
				
			this.TIMP017Beamforming_MicBF_BF_MUTE_ON = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_MUTE_ON;
				
			this.TIMP017Beamforming_MicBF_BF_MUTE_OFF = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_MUTE_OFF;
				
			this.TIMP017Beamforming_MicBF_BF_SER_NUMBER = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_SER_NUMBER;
				
			this.TIMP017Beamforming_MicBF_BF_PCB_NUMBER = timp017beamforming_micbf.TIMP017Beamforming_MicBF_BF_PCB_NUMBER;
				
			// ID is copied too, so the copy hashes and compares equal to its source.
			this.ID = timp017beamforming_micbf.ID;
				
			this.RmrLabel = timp017beamforming_micbf.RmrLabel;
		}
			
		/// <summary>
		/// True only when other is an instance of this class and all sixteen stored values match.
		/// Strings are compared with ==, which is case-sensitive and ordinal, so "a" and "A"
		/// differ.
		/// </summary>
		public override bool Equals(object other) 
		{
            return other is CTIMP017Beamforming_MicBF && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_LED == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_LED && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR_ENABLE == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR_ENABLE && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_MODE == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_MODE && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_1 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_1 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_2 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_2 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_3 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_3 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_4 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_4 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_5 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_5 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_6 == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_6 && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER && _TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER && _TIMP017Beamforming_MicBF.ID == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.ID && _TIMP017Beamforming_MicBF.RmrLabel == ((CTIMP017Beamforming_MicBF)other)._TIMP017Beamforming_MicBF.RmrLabel;
		}
			
		/// <summary>
		/// Uses only ID. This agrees with Equals, because equal instances must share an ID, but
		/// instances that differ only in other fields collide.
		/// </summary>
		public override int GetHashCode() 
		{
			return ID.GetHashCode();
		}
			
		/// <summary>
		/// Checks each stored value with its validator and stops at the first failure. Since every
		/// setter stores only values that pass, this holds for any instance built through the
		/// setters.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidTIMP017Beamforming_MicBF_BF_BF_LED(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_LED))
				&& (IsValidTIMP017Beamforming_MicBF_BF_DIR(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR))
				&& (IsValidTIMP017Beamforming_MicBF_BF_DIR_ENABLE(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_DIR_ENABLE))
				&& (IsValidTIMP017Beamforming_MicBF_BF_BF_MODE(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_BF_MODE))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_1(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_1))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_2(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_2))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_3(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_3))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_4(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_4))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_5(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_5))
				&& (IsValidTIMP017Beamforming_MicBF_BF_ZONE_6(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_ZONE_6))
				&& (IsValidTIMP017Beamforming_MicBF_BF_MUTE_ON(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_ON))
				&& (IsValidTIMP017Beamforming_MicBF_BF_MUTE_OFF(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_MUTE_OFF))
				&& (IsValidTIMP017Beamforming_MicBF_BF_SER_NUMBER(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_SER_NUMBER))
				&& (IsValidTIMP017Beamforming_MicBF_BF_PCB_NUMBER(_TIMP017Beamforming_MicBF.TIMP017Beamforming_MicBF_BF_PCB_NUMBER))
				&& (IsValidID(_TIMP017Beamforming_MicBF.ID))
				&& (IsValidRmrLabel(_TIMP017Beamforming_MicBF.RmrLabel));
		}
			
		/// <summary>
		/// Builds the prefix "7,&lt;ID&gt;," and passes it to the overload. With ID 12 the prefix
		/// is "7,12,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", 7, ID);
			
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends twelve CRLF-ended lines for parameters 1 to 12 to configString without clearing
		/// it, so callers can collect several blocks into one string. The serial, PCB, ID and label
		/// values produce no line of their own.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Each line is prefix, block number 7, parameter number and value: with prefix "7,12,"
			// and LED 1 it reads "7,12,7,1,1". An empty mute string leaves nothing after the last
			// comma.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 1, TIMP017Beamforming_MicBF_BF_BF_LED);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 2, TIMP017Beamforming_MicBF_BF_DIR);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 3, TIMP017Beamforming_MicBF_BF_DIR_ENABLE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 4, TIMP017Beamforming_MicBF_BF_BF_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 5, TIMP017Beamforming_MicBF_BF_ZONE_1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 6, TIMP017Beamforming_MicBF_BF_ZONE_2);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 7, TIMP017Beamforming_MicBF_BF_ZONE_3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 8, TIMP017Beamforming_MicBF_BF_ZONE_4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 9, TIMP017Beamforming_MicBF_BF_ZONE_5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 10, TIMP017Beamforming_MicBF_BF_ZONE_6);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 11, TIMP017Beamforming_MicBF_BF_MUTE_ON);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 12, TIMP017Beamforming_MicBF_BF_MUTE_OFF);
		}

		/// <summary>
		/// Overwrites configString rather than appending. The result has no trailing comma or line
		/// break: ID 12 gives "7,12".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", 7, ID);
		}
			
		/// <summary>
		/// Returns one parameter's current value as "prefix,value". macrostring is cleared first,
		/// so any request that no case handles comes back empty.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			
			string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			
			// Only sub-block 7 is handled. Any other number returns the empty string.
			if(subBlockNumber == 7)
			{
				switch(parameterNumber)
				{
					case 1:
						// The output holds only prefix and value, not the sub-block or parameter
						// number. With prefix "M", LED 2 gives "M,2".
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_BF_LED);
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_DIR);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_DIR_ENABLE);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_BF_MODE);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_1);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_2);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_3);
						break;
					case 8:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_4);
						break;
					case 9:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_5);
						break;
					case 10:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_ZONE_6);
						break;
					case 11:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_MUTE_ON);
						break;
					case 12:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Beamforming_MicBF_BF_MUTE_OFF);
						break;
					// Parameters 13 and 14, the serial and PCB strings, have no macro form and
					// return an empty string, as do numbers above 14.
					case 13:
						break;
					case 14:
						break;
					default:
						break;
				}
			}
		}
			
		/// <summary>
		/// Sums the fixed widths of the fields packed by GetEPACommandPayload plus ID's zero: ten
		/// numeric fields of 3, then 200, 200, 13 and 13, for a total of 456.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 payloadsize = TIMP017Beamforming_MicBF_BF_BF_LED_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_DIR_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_BF_MODE_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_1_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_2_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_3_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_4_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_5_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_ZONE_6_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize
				+ TIMP017Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize
				+ ID_MaxParameterSize;

			// Overwrites payloadLength with the sum as decimal text, for example "456".
			payloadLength = string.Format("{0}", payloadsize);
		}
			
		/// <summary>
		/// Appends the ten numeric fields and then the four strings in parameter order without
		/// clearing payload. SetEPACommandPayload reads them back in the same order, so both
		/// methods must change together.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{				
			// The third argument is the length of the value's decimal text: 2 gives 1 and 0 gives
			// 1.
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_BF_LED, TIMP017Beamforming_MicBF_BF_BF_LED_MaxParameterSize, TIMP017Beamforming_MicBF_BF_BF_LED.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_DIR, TIMP017Beamforming_MicBF_BF_DIR_MaxParameterSize, TIMP017Beamforming_MicBF_BF_DIR.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_DIR_ENABLE, TIMP017Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize, TIMP017Beamforming_MicBF_BF_DIR_ENABLE.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_BF_MODE, TIMP017Beamforming_MicBF_BF_BF_MODE_MaxParameterSize, TIMP017Beamforming_MicBF_BF_BF_MODE.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_1, TIMP017Beamforming_MicBF_BF_ZONE_1_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_1.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_2, TIMP017Beamforming_MicBF_BF_ZONE_2_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_2.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_3, TIMP017Beamforming_MicBF_BF_ZONE_3_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_3.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_4, TIMP017Beamforming_MicBF_BF_ZONE_4_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_4.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_5, TIMP017Beamforming_MicBF_BF_ZONE_5_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_5.ToString().Length);
				
			payload += C1Packet.ConvertNumberToString(TIMP017Beamforming_MicBF_BF_ZONE_6, TIMP017Beamforming_MicBF_BF_ZONE_6_MaxParameterSize, TIMP017Beamforming_MicBF_BF_ZONE_6.ToString().Length);
				
			// The four strings are padded with '\0' to their field widths, so an empty string
			// still fills its slot.
			payload += TIMP017Beamforming_MicBF_BF_MUTE_ON.PadRight((int)TIMP017Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
				
			payload += TIMP017Beamforming_MicBF_BF_MUTE_OFF.PadRight((int)TIMP017Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
				
			// Because the serial setter refuses strings over 13 characters, PadRight here fills
			// the slot to exactly 13.
			payload += TIMP017Beamforming_MicBF_BF_SER_NUMBER.PadRight((int)TIMP017Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
				
			payload += TIMP017Beamforming_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP017Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
		}
			
		/// <summary>
		/// Reads values in the order GetEPACommandPayload writes them and assigns each through its
		/// setter, so parsed numbers are clamped and events fire. The parse does not check payload
		/// length; a payload too short for the fixed string slots makes Substring throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Read cursor into payload. It is passed by ref to each number decode and then
			// advanced by each string slot's width.
			Int32 index = 0;
			// Convert.ToByte throws on a decoded value above 255. Values from 3 to 255 are then
			// clamped by the setter, so a decoded 5 becomes 2.
			TIMP017Beamforming_MicBF_BF_BF_LED = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_BF_LED_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_DIR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_DIR_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_DIR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize));
			// A decoded 0 for mode is stored as 1 by the setter's lower clamp.
			TIMP017Beamforming_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_BF_MODE_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_1_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_2_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_3_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_4_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_5_MaxParameterSize));
			TIMP017Beamforming_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Beamforming_MicBF_BF_ZONE_6_MaxParameterSize));
			// The slot is exactly 200 characters, so the setter's length check always passes.
			// Trim('\0') removes padding from both ends, so a value that really starts or ends
			// with '\0' loses those characters.
			TIMP017Beamforming_MicBF_BF_MUTE_ON = payload.Substring(index, (Int32)TIMP017Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0');
			// The cursor moves by the full width no matter how much text the slot held.
			index += (Int32)TIMP017Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
			TIMP017Beamforming_MicBF_BF_MUTE_OFF = payload.Substring(index, (Int32)TIMP017Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0');
			index += (Int32)TIMP017Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
			// The 13-character slot matches the setter limit, so this value is always accepted.
			TIMP017Beamforming_MicBF_BF_SER_NUMBER = payload.Substring(index, (Int32)TIMP017Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0');
			index += (Int32)TIMP017Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
			// Last field read. Any characters after it in payload are ignored.
			TIMP017Beamforming_MicBF_BF_PCB_NUMBER = payload.Substring(index, (Int32)TIMP017Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0');
			index += (Int32)TIMP017Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
		}

        /// <summary>
        /// Accepts 0 to 2. The setter clamps before calling this, so it matters mostly to IsValid.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_BF_LED(byte timp017beamforming_micbf_bf_bf_led)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_bf_led < 0) || (timp017beamforming_micbf_bf_bf_led > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_bf_led - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_bf_led != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Accepts 0 to 7, the widest byte range in this class.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_DIR(byte timp017beamforming_micbf_bf_dir)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_dir < 0) || (timp017beamforming_micbf_bf_dir > 7) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_dir - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_dir != 7 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Accepts 0 to 2, the same range as LED.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_DIR_ENABLE(byte timp017beamforming_micbf_bf_dir_enable)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_dir_enable < 0) || (timp017beamforming_micbf_bf_dir_enable > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_dir_enable - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_dir_enable != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Accepts 1 to 4, so a stored 0 would make IsValid false.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_BF_MODE(byte timp017beamforming_micbf_bf_bf_mode)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_bf_mode < 1) || (timp017beamforming_micbf_bf_bf_mode > 4) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_bf_mode - 1) % 1 != 0) && ( timp017beamforming_micbf_bf_bf_mode != 4 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Zone checks accept 0 to 2. Zones 2 to 6 use identical checks below.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_1(byte timp017beamforming_micbf_bf_zone_1)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_1 < 0) || (timp017beamforming_micbf_bf_zone_1 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_1 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_1 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_2(byte timp017beamforming_micbf_bf_zone_2)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_2 < 0) || (timp017beamforming_micbf_bf_zone_2 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_2 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_2 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_3(byte timp017beamforming_micbf_bf_zone_3)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_3 < 0) || (timp017beamforming_micbf_bf_zone_3 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_3 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_3 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_4(byte timp017beamforming_micbf_bf_zone_4)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_4 < 0) || (timp017beamforming_micbf_bf_zone_4 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_4 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_4 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_5(byte timp017beamforming_micbf_bf_zone_5)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_5 < 0) || (timp017beamforming_micbf_bf_zone_5 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_5 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_5 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        protected bool IsValidTIMP017Beamforming_MicBF_BF_ZONE_6(byte timp017beamforming_micbf_bf_zone_6)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_zone_6 < 0) || (timp017beamforming_micbf_bf_zone_6 > 2) )
            {
                valid = false;
            }
            else if(((timp017beamforming_micbf_bf_zone_6 - 0) % 1 != 0) && ( timp017beamforming_micbf_bf_zone_6 != 2 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Null fails, and so does any length over 200. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_MUTE_ON(string timp017beamforming_micbf_bf_mute_on)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_mute_on == null) || (timp017beamforming_micbf_bf_mute_on.Length < 0) || (timp017beamforming_micbf_bf_mute_on.Length > 200) )
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Same rule as MUTE_ON: not null and at most 200 characters.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_MUTE_OFF(string timp017beamforming_micbf_bf_mute_off)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_mute_off == null) || (timp017beamforming_micbf_bf_mute_off.Length < 0) || (timp017beamforming_micbf_bf_mute_off.Length > 200) )
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Not null and at most 13 characters, matching the payload slot width.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_SER_NUMBER(string timp017beamforming_micbf_bf_ser_number)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_ser_number == null) || (timp017beamforming_micbf_bf_ser_number.Length < 0) || (timp017beamforming_micbf_bf_ser_number.Length > 13) )
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Not null and at most 13 characters, the same as the serial number.
        /// </summary>
        protected bool IsValidTIMP017Beamforming_MicBF_BF_PCB_NUMBER(string timp017beamforming_micbf_bf_pcb_number)
        {
            bool valid = true;

            if( (timp017beamforming_micbf_bf_pcb_number == null) || (timp017beamforming_micbf_bf_pcb_number.Length < 0) || (timp017beamforming_micbf_bf_pcb_number.Length > 13) )
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Accepts any value up to 4294967040, the same cap the ID setter applies.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
			if((id < 0) || ( id > 4294967040 ))
            {
                valid = false;
            }
            else if(((id - 0) % 1 != 0) && ( id != 4294967040 ))
            {
                valid = false;
            }

            return valid;              
        }

        /// <summary>
        /// Not null and at most 255 characters. No payload width limits it because the label is
        /// never packed.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
			bool valid = true;

			if( (rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255) )
			{
				valid = false;
			}

            return valid;              
        }

		/// <summary>
		/// Raised once for each accepted property write, with the property's name.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires only when a handler is attached and _SendNotification is true. The name passed
        /// must match the property name for data binding to pick it up.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {        
            if(PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }

}
