/*
 * Keeps a set of configuration values (a mode byte, six zone bytes, four strings, a numeric ID and
 * a label) in a private struct and exposes them as properties that clamp or validate each value
 * before storing it and raising PropertyChanged. Construction fills the struct with defaults
 * through those same setters, and the copy constructor then overwrites them through SetValues. The
 * stored values are written out in three text forms: comma-separated config lines, a single macro
 * string picked by sub-block and parameter number, and a fixed-layout command payload whose total
 * width GetEPAPayloadLength reports. SetEPACommandPayload reads that payload back with a moving
 * cursor, so its field order and widths must stay in step with GetEPACommandPayload and the static
 * MaxParameterSize values. Equality compares every stored field, while the hash comes from ID
 * alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using EPAFile_V7 = EvveTor;

namespace EvveTor
{
    /// <summary>
    /// Every public instance property reads and writes one slot of the private struct, and every
    /// setter checks the value before storing it. The static properties give each field's parameter
    /// number, maximum size and property ID, which the config, macro and payload methods rely on.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicBF : INotifyPropertyChanged
    {
        /// <summary>
        /// Single backing store for all field values; Equals and IsValid read it directly instead
        /// of going through the property getters.
        /// </summary>
        private STIMP013CT_Beamforming_MicBF _TIMP013CT_Beamforming_MicBF;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged; while it is false, setters still store values but no
        /// event is raised. It starts out true.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP013CT_Beamforming_MicBF() 
        {
            // String slots in a new struct are null; setting them to empty here makes them
            // non-null before SetDefaultValues runs, and because that method is virtual a derived
            // override may be what runs.
            _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = string.Empty;
            _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = string.Empty;
            _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER = string.Empty;
            _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = string.Empty;
            _TIMP013CT_Beamforming_MicBF.RmrLabel = string.Empty;
            // Defaults go through the public setters, so they are clamped and validated like any
            // other value; no handler can be attached yet, so no events fire during construction.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() applies the defaults first, then SetValues overwrites every
        /// field through the setters, so the new object ends up with the source's values. Passing
        /// null fails with a NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP013CT_Beamforming_MicBF(CTIMP013CT_Beamforming_MicBF timp013ct_beamforming_micbf) : this() 
        {
            SetValues(timp013ct_beamforming_micbf);
        }

        ~CTIMP013CT_Beamforming_MicBF()
        {
        }

        /// <summary>
        /// Mode setting; the setter keeps it in the range 2 to 3 and SetDefaultValues starts it at
        /// 2.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_BF_MODE
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_bf_mode = value;
				// Out-of-range input is clamped rather than rejected: 0 or 1 become 2, and
				// anything above 3 becomes 3 (200 gives 3). After clamping every byte falls in
				// 2..3, so the check below passes and a mode assignment is always stored.
				if (value > 3)
				{
					timp013ct_beamforming_micbf_bf_bf_mode = 3;
				}
				else if (value < 2)
				{
					timp013ct_beamforming_micbf_bf_bf_mode = 2;				
				}
                // The event is raised whenever a value is stored, even when it equals the value
                // already held.
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_BF_MODE(timp013ct_beamforming_micbf_bf_bf_mode) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE = timp013ct_beamforming_micbf_bf_bf_mode;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_BF_MODE");
                }
            }
        }
        /// <summary>
        /// Zone setting with an accepted range of 0 to 2; the default is 1.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_1
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_1 = value;
				// Values above 2 are clamped to 2, so 5 is stored as 2; after clamping every byte
				// lies in 0..2, which the validator below accepts.
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_1 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_1 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_1(timp013ct_beamforming_micbf_bf_zone_1) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = timp013ct_beamforming_micbf_bf_zone_1;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_1");
                }
            }
        }
        /// <summary>
        /// Same 0..2 clamp and validation as zone 1, stored in its own struct slot and announced
        /// under its own property name.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_2
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_2 = value;
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_2 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_2 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_2(timp013ct_beamforming_micbf_bf_zone_2) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = timp013ct_beamforming_micbf_bf_zone_2;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_2");
                }
            }
        }
        /// <summary>
        /// Same 0..2 clamp and validation as zone 1, for the third zone slot.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_3
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_3 = value;
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_3 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_3 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_3(timp013ct_beamforming_micbf_bf_zone_3) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = timp013ct_beamforming_micbf_bf_zone_3;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_3");
                }
            }
        }
        /// <summary>
        /// Same 0..2 clamp and validation as zone 1, for the fourth zone slot.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_4
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_4 = value;
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_4 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_4 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_4(timp013ct_beamforming_micbf_bf_zone_4) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = timp013ct_beamforming_micbf_bf_zone_4;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_4");
                }
            }
        }
        /// <summary>
        /// Same 0..2 clamp and validation as zone 1, for the fifth zone slot.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_5
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_5 = value;
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_5 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_5 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_5(timp013ct_beamforming_micbf_bf_zone_5) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = timp013ct_beamforming_micbf_bf_zone_5;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_5");
                }
            }
        }
        /// <summary>
        /// Same 0..2 clamp and validation as zone 1, for the sixth zone slot.
        /// </summary>
        public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_6
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6;
            }
            set
            {
                byte timp013ct_beamforming_micbf_bf_zone_6 = value;
				if (value > 2)
				{
					timp013ct_beamforming_micbf_bf_zone_6 = 2;
				}
				else if (value < 0)
				{
					timp013ct_beamforming_micbf_bf_zone_6 = 0;				
				}
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_6(timp013ct_beamforming_micbf_bf_zone_6) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = timp013ct_beamforming_micbf_bf_zone_6;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_ZONE_6");
                }
            }
        }
        /// <summary>
        /// String setters neither clamp nor truncate: null or a string longer than 200 characters
        /// fails validation and is ignored, so the old value stays and no event is raised. A
        /// 201-character string leaves this field unchanged; an empty string is accepted.
        /// </summary>
        public string TIMP013CT_Beamforming_MicBF_BF_MUTE_ON
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON;
            }
            set
            {
                string timp013ct_beamforming_micbf_bf_mute_on = value;
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_ON(timp013ct_beamforming_micbf_bf_mute_on) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = timp013ct_beamforming_micbf_bf_mute_on;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_MUTE_ON");
                }
            }
        }
        /// <summary>
        /// Same rule as MUTE_ON with the same 200-character limit.
        /// </summary>
        public string TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF;
            }
            set
            {
                string timp013ct_beamforming_micbf_bf_mute_off = value;
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_OFF(timp013ct_beamforming_micbf_bf_mute_off) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = timp013ct_beamforming_micbf_bf_mute_off;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF");
                }
            }
        }
        /// <summary>
        /// Limited to 13 characters; a 14-character value is dropped as a whole, not shortened, and
        /// the previous value is kept.
        /// </summary>
        public string TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER;
            }
            set
            {
                string timp013ct_beamforming_micbf_bf_ser_number = value;
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_SER_NUMBER(timp013ct_beamforming_micbf_bf_ser_number) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER = timp013ct_beamforming_micbf_bf_ser_number;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER");
                }
            }
        }
        /// <summary>
        /// Same 13-character limit and drop-on-failure rule as SER_NUMBER.
        /// </summary>
        public string TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER;
            }
            set
            {
                string timp013ct_beamforming_micbf_bf_pcb_number = value;
                if (IsValidTIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER(timp013ct_beamforming_micbf_bf_pcb_number) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = timp013ct_beamforming_micbf_bf_pcb_number;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER");
                }
            }
        }
        /// <summary>
        /// Values above 4294967040 are clamped to it, so 4294967295 is stored as 4294967040;
        /// smaller values are stored unchanged. The stored ID feeds GetHashCode and the config
        /// prefixes.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.ID;
            }
            set
            {
                uint id = value;
				if (value > 4294967040)
				{
					id = 4294967040;
				}
				else if (value < 0)
				{
					id = 0;				
				}
                if (IsValidID(id) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Accepts up to 255 characters and rejects null. The label takes part in Equals, IsValid
        /// and copying, but the payload, config and macro methods do not write it.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP013CT_Beamforming_MicBF.RmrLabel;
            }
            set
            {
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel) == true)
                {
                    _TIMP013CT_Beamforming_MicBF.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// ParameterNumber is the number GetEPAMacroString switches on and the third field
        /// GetEPAConfigString writes; MaxParameterSize is the width used when building the payload
        /// and summed by GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_BF_MODE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Each of the seven byte fields has a maximum size of 3, so together they make up 21 of
        /// the payload length.
        /// </summary>
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_BF_MODE_PropertyID
        {
            get
            {
                return 3025;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_1_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_1_PropertyID
        {
            get
            {
                return 3026;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_2_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_2_PropertyID
        {
            get
            {
                return 3027;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_3_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_3_PropertyID
        {
            get
            {
                return 3028;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_4_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_4_PropertyID
        {
            get
            {
                return 3029;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_5_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_5_PropertyID
        {
            get
            {
                return 3030;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_6_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_ZONE_6_PropertyID
        {
            get
            {
                return 3031;
            }
        }
        /// <summary>
        /// This 200 must equal the literal width SetEPACommandPayload uses for the same field,
        /// because the writer pads to MaxParameterSize while the reader cuts a fixed 200
        /// characters; changing one alone would shift every later field.
        /// </summary>
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_ON_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize
        {
            get
            {
                return 200;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_ON_PropertyID
        {
            get
            {
                return 3032;
            }
        }
        /// <summary>
        /// Same 200-character pairing with the literal width in SetEPACommandPayload as MUTE_ON.
        /// </summary>
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize
        {
            get
            {
                return 200;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF_PropertyID
        {
            get
            {
                return 3033;
            }
        }
        /// <summary>
        /// Pairs with the literal 13 in SetEPACommandPayload in the same way the mute fields pair
        /// with 200.
        /// </summary>
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER_ParameterNumber
        {
            get
            {
                return 10;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize
        {
            get
            {
                return 13;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER_PropertyID
        {
            get
            {
                return 3034;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER_ParameterNumber
        {
            get
            {
                return 11;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize
        {
            get
            {
                return 13;
            }
        }
        public static UInt32 TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER_PropertyID
        {
            get
            {
                return 3035;
            }
        }
        /// <summary>
        /// ID and RmrLabel have parameter number and size 0, so they add nothing to the payload
        /// length and have no payload slot.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 4969;
            }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 0x010002;
            }
        }

        /// <summary>
        /// Virtual, so derived types can change the defaults. Every assignment goes through a
        /// setter, so when handlers are attached each of the 13 assignments raises its own
        /// PropertyChanged. Defaults: mode 2, all zones 1, all strings empty, ID 0.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP013CT_Beamforming_MicBF_BF_BF_MODE = 2;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = 1;
            this.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = "";
            this.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = "";
            this.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER = "";
            this.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = "";
            this.ID = 0;
            this.RmrLabel = "";
        }
        /// <summary>
        /// Reads the source through its getters and writes through this object's setters. The
        /// source values already passed validation, so each one is stored and raises an event;
        /// passing this object itself just rewrites the same values.
        /// </summary>
        public void SetValues(CTIMP013CT_Beamforming_MicBF timp013ct_beamforming_micbf)
        {
            this.TIMP013CT_Beamforming_MicBF_BF_BF_MODE = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_BF_MODE;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_1;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_2;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_3;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_4;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_5;
            this.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_ZONE_6;
            this.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON;
            this.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF;
            this.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER;
            this.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = timp013ct_beamforming_micbf.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER;
            this.ID = timp013ct_beamforming_micbf.ID;
            this.RmrLabel = timp013ct_beamforming_micbf.RmrLabel;
        }
        /// <summary>
        /// A null argument or another type gives false, since the is test fails for null. Otherwise
        /// all 13 struct fields are compared, and string == compares contents ordinally, so two
        /// separately built equal strings match.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CTIMP013CT_Beamforming_MicBF))
            {
                return (false);
            }
            if ((_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER) && (_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER) && (_TIMP013CT_Beamforming_MicBF.ID == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.ID) && (_TIMP013CT_Beamforming_MicBF.RmrLabel == ((CTIMP013CT_Beamforming_MicBF)other)._TIMP013CT_Beamforming_MicBF.RmrLabel))
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }
        /// <summary>
        /// The hash comes from ID alone, which fits Equals because equal objects have the same ID.
        /// Setting ID changes the hash, so an instance used as a key in a hash-based collection
        /// must keep its ID while it is stored there.
        /// </summary>
        public override int GetHashCode()
        {
            return (ID.GetHashCode());
        }
        /// <summary>
        /// Runs every field validator on the stored values and returns true only when all 13 pass;
        /// the &amp;&amp; chain stops at the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            if ((IsValidTIMP013CT_Beamforming_MicBF_BF_BF_MODE(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_1(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_2(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_3(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_4(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_5(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_6(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_ON(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_OFF(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_SER_NUMBER(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER) == true) && (IsValidTIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER(_TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER) == true) && (IsValidID(_TIMP013CT_Beamforming_MicBF.ID) == true) && (IsValidRmrLabel(_TIMP013CT_Beamforming_MicBF.RmrLabel) == true))
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }
        /// <summary>
        /// Builds the prefix "7,&lt;ID&gt;," (ID 12 gives "7,12,") and hands it to the overload
        /// that writes the lines.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 0x7, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x1, TIMP013CT_Beamforming_MicBF_BF_BF_MODE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x2, TIMP013CT_Beamforming_MicBF_BF_ZONE_1);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x3, TIMP013CT_Beamforming_MicBF_BF_ZONE_2);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x4, TIMP013CT_Beamforming_MicBF_BF_ZONE_3);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x5, TIMP013CT_Beamforming_MicBF_BF_ZONE_4);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x6, TIMP013CT_Beamforming_MicBF_BF_ZONE_5);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x7, TIMP013CT_Beamforming_MicBF_BF_ZONE_6);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x8, TIMP013CT_Beamforming_MicBF_BF_MUTE_ON);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x7, 0x9, TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF);
        }
        /// <summary>
        /// Replaces configString entirely with "7,&lt;ID&gt;", with no trailing comma, so ID 12
        /// gives "7,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 0x7, ID);
        }
        /// <summary>
        /// Clears the output first, so a sub-block other than 7 or a parameter number outside 1..9
        /// returns an empty string. For sub-block 7 the result is "&lt;prefix&gt;,&lt;value&gt;";
        /// prefix "P" with parameter 2 and zone 1 set to 1 gives "P,1". Parameters 10 and 11
        /// (serial and PCB) also return empty.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string xPrefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 0x7)
            {
            switch (parameterNumber)
            {
            case 0x1:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_BF_MODE);
                break;
            case 0x2:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_1);
                break;
            case 0x3:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_2);
                break;
            case 0x4:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_3);
                break;
            case 0x5:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_4);
                break;
            case 0x6:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_5);
                break;
            case 0x7:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_ZONE_6);
                break;
            case 0x8:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_MUTE_ON);
                break;
            case 0x9:
                macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF);
                break;
            } //  switch (parameterNumber)
            }
        }
        /// <summary>
        /// Adds up the maximum sizes: 7 × 3 + 200 + 200 + 13 + 13 + 0 = 447, returned as the text
        /// "447". RmrLabel's size is not part of the sum.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadCount = 
            (uint)TIMP013CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize + 
            (uint)TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize + 
            (uint)ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadCount);
        }
        /// <summary>
        /// Appends the fields in parameter order 1 to 11; SetEPACommandPayload reads them back in
        /// this same order with the same widths, so the two methods must be changed together.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Number formatting is done by C1Packet.ConvertNumberToString, given the field's
            // maximum size and the number of decimal digits of the value; mode 2 passes a digit
            // count of 1.
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_BF_MODE, TIMP013CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_BF_MODE.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_1, TIMP013CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_1.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_2, TIMP013CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_2.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_3, TIMP013CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_3.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_4, TIMP013CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_4.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_5, TIMP013CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_5.ToString().Length); 
            payload += EPAFile_V7.C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicBF_BF_ZONE_6, TIMP013CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize, TIMP013CT_Beamforming_MicBF_BF_ZONE_6.ToString().Length); 
            // PadRight fills with '\0' up to the width but never shortens. Because the setter
            // keeps this string at 200 characters or fewer, the segment is exactly 200 characters,
            // and the same holds for the other strings with 200 and 13.
            payload += TIMP013CT_Beamforming_MicBF_BF_MUTE_ON.PadRight((int)TIMP013CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
            payload += TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF.PadRight((int)TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
            payload += TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER.PadRight((int)TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
            payload += TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
        }
        /// <summary>
        /// Parses the payload in the same order it was written. currentLocation is passed by ref,
        /// so each ConvertStringToNumber call starts where the previous one stopped. Decoded
        /// numbers go through the setters, so an out-of-range mode such as 9 is stored as 3.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int currentLocation = 0;
            TIMP013CT_Beamforming_MicBF_BF_BF_MODE = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize));
            TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = Convert.ToByte(EPAFile_V7.C1Packet.ConvertStringToNumber(payload, ref currentLocation, TIMP013CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize));
            // The string fields are cut at fixed widths; Substring throws
            // ArgumentOutOfRangeException when the payload is too short. Trim removes '\0' at both
            // ends, which strips the padding added by GetEPACommandPayload and any leading NULs.
            TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = payload.Substring(currentLocation, 200).Trim("\0".ToCharArray());
            // The cursor moves by the same literal width so the next field starts right after this
            // one; it must stay equal to the field's MaxParameterSize.
            currentLocation += 200;
            TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = payload.Substring(currentLocation, 200).Trim("\0".ToCharArray());
            currentLocation += 200;
            TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER = payload.Substring(currentLocation, 13).Trim("\0".ToCharArray());
            currentLocation += 13;
            TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = payload.Substring(currentLocation, 13).Trim("\0".ToCharArray());
            currentLocation += 13;
        }

        /// <summary>
        /// Accepts only 2 and 3, so 1 is rejected and 3 is accepted. Any integer modulo 1 is 0,
        /// which means the remainder test rejects nothing and the range check alone decides the
        /// result.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_BF_MODE(byte timp013ct_beamforming_micbf_bf_bf_mode)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_bf_mode < 2) || (timp013ct_beamforming_micbf_bf_bf_mode > 3))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_bf_mode - 2) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_bf_mode != 3))
                {
                    result = false;
                }
            }
            return (result);
        }
        /// <summary>
        /// Accepts 0 to 2, so 3 is rejected. As with the mode validator, only the range check
        /// decides, because the remainder is always 0.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_1(byte timp013ct_beamforming_micbf_bf_zone_1)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_1 < 0) || (timp013ct_beamforming_micbf_bf_zone_1 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_1) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_1 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_2(byte timp013ct_beamforming_micbf_bf_zone_2)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_2 < 0) || (timp013ct_beamforming_micbf_bf_zone_2 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_2) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_2 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_3(byte timp013ct_beamforming_micbf_bf_zone_3)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_3 < 0) || (timp013ct_beamforming_micbf_bf_zone_3 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_3) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_3 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_4(byte timp013ct_beamforming_micbf_bf_zone_4)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_4 < 0) || (timp013ct_beamforming_micbf_bf_zone_4 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_4) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_4 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_5(byte timp013ct_beamforming_micbf_bf_zone_5)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_5 < 0) || (timp013ct_beamforming_micbf_bf_zone_5 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_5) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_5 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_ZONE_6(byte timp013ct_beamforming_micbf_bf_zone_6)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_zone_6 < 0) || (timp013ct_beamforming_micbf_bf_zone_6 > 2))
            {
                result = false;
            }
            else
            {
                int remainder;
                remainder = (timp013ct_beamforming_micbf_bf_zone_6) % 1;
                if ((remainder != 0) && (timp013ct_beamforming_micbf_bf_zone_6 != 2))
                {
                    result = false;
                }
            }
            return (result);
        }
        /// <summary>
        /// Rejects null and strings longer than 200 characters; any length from 0 to 200 is
        /// accepted, including the empty string used as the default.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_ON(string timp013ct_beamforming_micbf_bf_mute_on)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_mute_on == null) || (timp013ct_beamforming_micbf_bf_mute_on.Length < 0) || (timp013ct_beamforming_micbf_bf_mute_on.Length > 200))
            {
                result = false;
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_MUTE_OFF(string timp013ct_beamforming_micbf_bf_mute_off)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_mute_off == null) || (timp013ct_beamforming_micbf_bf_mute_off.Length < 0) || (timp013ct_beamforming_micbf_bf_mute_off.Length > 200))
            {
                result = false;
            }
            return (result);
        }
        /// <summary>
        /// Same null and length rule with a limit of 13 characters, matching the payload width of
        /// this field.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_SER_NUMBER(string timp013ct_beamforming_micbf_bf_ser_number)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_ser_number == null) || (timp013ct_beamforming_micbf_bf_ser_number.Length < 0) || (timp013ct_beamforming_micbf_bf_ser_number.Length > 13))
            {
                result = false;
            }
            return (result);
        }
        protected bool IsValidTIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER(string timp013ct_beamforming_micbf_bf_pcb_number)
        {
            bool result = true;
            if ((timp013ct_beamforming_micbf_bf_pcb_number == null) || (timp013ct_beamforming_micbf_bf_pcb_number.Length < 0) || (timp013ct_beamforming_micbf_bf_pcb_number.Length > 13))
            {
                result = false;
            }
            return (result);
        }
        /// <summary>
        /// Accepts 0 through 4294967040, so 4294967041 is rejected. The ID setter clamps before
        /// calling this, so from that path the check passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            if ((id < 0) || (id > 4294967040))
            {
                result = false;
            }
            else
            {
                uint remainder;
                remainder = id % 1;
                if ((remainder != 0) && (id != 4294967040))
                {
                    result = false;
                }
            }
            return (result);
        }
        /// <summary>
        /// Rejects null and labels longer than 255 characters; empty labels are valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                result = false;
            }
            return (result);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached and _SendNotification is
        /// true. The sender is this object, and the name is the string each setter passes in.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && (_SendNotification == true))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Sequential layout with Pack = 1 and CharSet.Auto; each field is the storage slot for the
        /// public property of the same name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
        private struct STIMP013CT_Beamforming_MicBF
        {
            public byte TIMP013CT_Beamforming_MicBF_BF_BF_MODE;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_1;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_2;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_3;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_4;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_5;
            public byte TIMP013CT_Beamforming_MicBF_BF_ZONE_6;
            public string TIMP013CT_Beamforming_MicBF_BF_MUTE_ON;
            public string TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF;
            public string TIMP013CT_Beamforming_MicBF_BF_SER_NUMBER;
            public string TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER;
            public uint ID;
            public string RmrLabel;
        }
    }
}
