/*
 * Keeps one set of microphone level values (gain, mute, gain limits, mode and a label) together
 * with an ID and a second label in a private struct, and lets callers read and write them through
 * properties. Each setter clamps numeric input to its range, checks it, stores it and raises
 * PropertyChanged. The values leave the class as text in three ways: CRLF-ended config lines
 * prefixed with the ID, one macro value picked by sub-block and parameter number, and a
 * fixed-width command payload built with C1Packet. SetEPACommandPayload reads such a payload back
 * in the same field order, so the two payload methods must change together.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    // This class contains operations for setting and getting TIMP017D20MicrophoneLEVEL
    public class CTIMP017D20MicrophoneLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Pack = 1 leaves no padding between fields when the struct is marshalled, and
        /// CharSet.Auto sets how its string fields are marshalled. Field order here does not set
        /// the payload order; GetEPACommandPayload fixes that.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017D20MicrophoneLEVEL
        {
            /// <summary>
            /// Kept in -20..30 by the setter's clamp. Written to the payload as a field of width 8.
            /// </summary>
            public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_GAIN; 
            /// <summary>
            /// Kept in 0..2 by the setter. Written to the payload as a field of width 3.
            /// </summary>
            public byte TIMP017D20MicrophoneLEVEL_LEVEL_MUTE; 
            public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN; 
            public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN; 
            public byte TIMP017D20MicrophoneLEVEL_LEVEL_MODE; 
            /// <summary>
            /// At most 129 characters, which the setter enforces. It is padded with NUL characters
            /// to that length in the payload.
            /// </summary>
            public string TIMP017D20MicrophoneLEVEL_LEVEL_LABEL; 
            /// <summary>
            /// Appears in the config prefix and in the group config string, but not in the command
            /// payload. Its MaxParameterSize of 0 adds nothing to the payload length.
            /// </summary>
            public uint ID;
            /// <summary>
            /// At most 255 characters. It is not written by any of the config, macro or payload
            /// methods.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// Holds all state behind the public properties. Equals reads the other instance's copy of
        /// this struct directly, so a value that never passes its setter can still be compared.
        /// </summary>
        private STIMP017D20MicrophoneLEVEL _TIMP017D20MicrophoneLEVEL;



        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing, but setters still store valid values.
        /// </summary>
        private bool _SendNotification = true;



        // Constructors and Destructors
        public CTIMP017D20MicrophoneLEVEL()
        {
            // The struct's string fields start as null. Setting them here means they are non-null
            // even if an override of the virtual SetDefaultValues does not assign them.
            _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL = string.Empty;
            _TIMP017D20MicrophoneLEVEL.RmrLabel = string.Empty;
            // This goes through the setters, so each default is clamped and checked like caller
            // input. Because the method is virtual, a subclass override runs before the subclass
            // constructor body.
            SetDefaultValues();
        }

        public CTIMP017D20MicrophoneLEVEL(CTIMP017D20MicrophoneLEVEL timp017d20microphonelevel)
            : this()
        {
           // Defaults are set first by this(), then overwritten field by field through the
           // setters. A null argument throws NullReferenceException at the first read.
           SetValues(timp017d20microphonelevel);
        }

        ~CTIMP017D20MicrophoneLEVEL()
        {
        }

        // Set and Get Methods
        public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN;
            }

            set
            {
            	// The value is clamped before it is checked. For example, 45 is stored as 30 and
            	// -50 as -20, instead of being rejected.
            	Int16 timp017d20microphonelevel_level_gain = value;

                if (timp017d20microphonelevel_level_gain > 30)
                {
                   timp017d20microphonelevel_level_gain = 30;
                
                }

                if (timp017d20microphonelevel_level_gain < -20)
                {
                   timp017d20microphonelevel_level_gain = -20;
                
                }



	            // After the clamp the value lies in -20..30, which this check accepts.
	            // PropertyChanged is raised even when the new value equals the old one.
	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_GAIN(timp017d20microphonelevel_level_gain))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN = timp017d20microphonelevel_level_gain;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_GAIN");
	            }
            }
        }

        public byte TIMP017D20MicrophoneLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE;
            }

            set
            {
            	byte timp017d20microphonelevel_level_mute = value;

                // The byte cannot be negative, so only the upper bound changes anything. For
                // example, 7 is stored as 2.
                if (timp017d20microphonelevel_level_mute > 2)
                {
                   timp017d20microphonelevel_level_mute = 2;
                
                }

                if (timp017d20microphonelevel_level_mute < 0)
                {
                   timp017d20microphonelevel_level_mute = 0;
                
                }



	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MUTE(timp017d20microphonelevel_level_mute))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE = timp017d20microphonelevel_level_mute;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_MUTE");
	            }
            }
        }

        public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
            }

            set
            {
            	Int16 timp017d20microphonelevel_level_max_gain = value;

                // The same -20..30 clamp as gain. Nothing here keeps this value at or above
                // MIN_GAIN.
                if (timp017d20microphonelevel_level_max_gain > 30)
                {
                   timp017d20microphonelevel_level_max_gain = 30;
                
                }

                if (timp017d20microphonelevel_level_max_gain < -20)
                {
                   timp017d20microphonelevel_level_max_gain = -20;
                
                }



	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN(timp017d20microphonelevel_level_max_gain))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp017d20microphonelevel_level_max_gain;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN");
	            }
            }
        }

        public Int16 TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
            }

            set
            {
            	Int16 timp017d20microphonelevel_level_min_gain = value;

                // The same -20..30 clamp. Nothing here keeps MIN_GAIN at or below MAX_GAIN.
                if (timp017d20microphonelevel_level_min_gain > 30)
                {
                   timp017d20microphonelevel_level_min_gain = 30;
                
                }

                if (timp017d20microphonelevel_level_min_gain < -20)
                {
                   timp017d20microphonelevel_level_min_gain = -20;
                
                }



	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN(timp017d20microphonelevel_level_min_gain))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp017d20microphonelevel_level_min_gain;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN");
	            }
            }
        }

        public byte TIMP017D20MicrophoneLEVEL_LEVEL_MODE
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MODE;
            }

            set
            {
            	byte timp017d20microphonelevel_level_mode = value;

                // For example, a mode of 200 is stored as 2.
                if (timp017d20microphonelevel_level_mode > 2)
                {
                   timp017d20microphonelevel_level_mode = 2;
                
                }

                if (timp017d20microphonelevel_level_mode < 0)
                {
                   timp017d20microphonelevel_level_mode = 0;
                
                }



	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MODE(timp017d20microphonelevel_level_mode))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MODE = timp017d20microphonelevel_level_mode;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_MODE");
	            }
            }
        }

        public string TIMP017D20MicrophoneLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL;
            }

            set
            {
            	string timp017d20microphonelevel_level_label = value;




	            // There is no clamp for strings. A null label, or one longer than 129 characters,
	            // leaves the old value in place with no event and no exception.
	            if (IsValidTIMP017D20MicrophoneLEVEL_LEVEL_LABEL(timp017d20microphonelevel_level_label))
	            {
	                _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL = timp017d20microphonelevel_level_label;
	                OnPropertyChanged("TIMP017D20MicrophoneLEVEL_LEVEL_LABEL");
	            }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.ID;
            }

            set
            {
            	uint id = value;

                // For example, uint.MaxValue is stored as 4294967040.
                if (id > 4294967040)
                {
                   id = 4294967040;
                
                }

                if (id < 0)
                {
                   id = 0;
                
                }



	            if (IsValidID(id))
	            {
	                _TIMP017D20MicrophoneLEVEL.ID = id;
	                OnPropertyChanged("ID");
	            }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP017D20MicrophoneLEVEL.RmrLabel;
            }

            set
            {
            	string rmrlabel = value;




	            // Null, or more than 255 characters, is silently ignored and the old value is
	            // kept.
	            if (IsValidRmrLabel(rmrlabel))
	            {
	                _TIMP017D20MicrophoneLEVEL.RmrLabel = rmrlabel;
	                OnPropertyChanged("RmrLabel");
	            }
            }
        }


        /// <summary>
        /// Parameter numbers 1, 2, 5, 6, 7 and 8 are also hard-coded in GetEPAConfigString and
        /// GetEPAMacroString, so a change here must be made there too.
        /// </summary>
        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// This width is used in three places: it is passed to C1Packet when the payload is
        /// written, it is the read width when the payload is parsed, and it is a term in
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get
            {
                return 8;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_PropertyID
        {
            get
            {
                return 1942;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_PropertyID
        {
            get
            {
                return 1943;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID
        {
            get
            {
                return 1944;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID
        {
            get
            {
                return 1945;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MODE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_MODE_PropertyID
        {
            get
            {
                return 1946;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get
            {
                return 8;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get
            {
                return 129;
            }
        }

        public static uint TIMP017D20MicrophoneLEVEL_LEVEL_LABEL_PropertyID
        {
            get
            {
                return 1947;
            }
        }

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Zero, so ID takes no space in the payload sum. RmrLabel's size is not summed at all.
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }


        /// <summary>
        /// MAX_GAIN and MIN_GAIN default to the two ends of the -20..30 range. Each assignment
        /// raises PropertyChanged for any subscriber already attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN = 0;
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE = 0;
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN = 30;
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN = -20;
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE = 0;
            this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL = "";
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copies through the setters in declaration order, so the source values are clamped and
        /// checked again. One PropertyChanged is raised per accepted field.
        /// </summary>
        public void SetValues(CTIMP017D20MicrophoneLEVEL timp017d20microphonelevel)
        {
            this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN;

            this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE;

            this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN;

            this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN;

            this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_MODE;

            this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL = timp017d20microphonelevel.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL;

            this.ID = timp017d20microphonelevel.ID;

            this.RmrLabel = timp017d20microphonelevel.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // A null or foreign-typed argument fails the is test and gives false. The labels are
            // compared with string ==, which compares the characters.
            return ((other is CTIMP017D20MicrophoneLEVEL) 
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MODE == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MODE
                && _TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL
                && _TIMP017D20MicrophoneLEVEL.ID == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.ID
                && _TIMP017D20MicrophoneLEVEL.RmrLabel == ((CTIMP017D20MicrophoneLEVEL)other)._TIMP017D20MicrophoneLEVEL.RmrLabel  );
        }

        public override int GetHashCode()
        {
            // Only ID is hashed. Instances that are Equal share an ID, so they hash alike, while
            // instances that differ only in other fields collide.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Checks the stored fields, not the property getters, and stops at the first field
            // that fails.
            return   IsValidTIMP017D20MicrophoneLEVEL_LEVEL_GAIN(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN)
                  && IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MUTE(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE)
                  && IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN)
                  && IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN)
                  && IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MODE(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_MODE)
                  && IsValidTIMP017D20MicrophoneLEVEL_LEVEL_LABEL(_TIMP017D20MicrophoneLEVEL.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL)
                  && IsValidID(_TIMP017D20MicrophoneLEVEL.ID) && IsValidRmrLabel(_TIMP017D20MicrophoneLEVEL.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // For example, ID 12 gives the prefix "1,12,".
            string configBeginning = string.Format("{0},{1},", (ushort)1, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is prefix, then 1, then the parameter number, then the value, ending in
            // CRLF. With ID 12 and gain -5 this line is "1,12,1,1,-5". The method appends to
            // configString, so the caller clears it beforehand if a fresh string is wanted.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)5, this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)6, this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)7, this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)8, this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // This replaces configString rather than appending to it. For ID 12 the result is
            // "1,12".
            configString = String.Format("{0},{1}", (ushort)1, ID);
        }
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Any pair other than sub-block 1 with parameter 1, 2, 5, 6, 7 or 8 leaves macrostring
            // empty.
            macrostring = String.Empty;
            string macroprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
	        switch(subBlockNumber)
            {
                case 1:
                    switch(parameterNumber)
                    {
                        case 1:
                            // The output is the caller's prefix, a comma and the value, with no
                            // sub-block or parameter number. For example, prefix "P" and gain 10
                            // give "P,10".
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN);
                            break;
                        case 2:
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE);
                            break;
                        case 5:
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN);
                            break;
                        case 6:
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN);
                            break;
                        case 7:
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE);
                            break;
                        case 8:
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL);
                            break;
                    }
	                break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The widths sum to 8 + 3 + 6 + 6 + 3 + 129 + 0 = 155. The value is written as decimal
            // text and replaces payloadLength.
            UInt32 payloadsize = TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize
            + TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
            + TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
            + TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
            + TIMP017D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize
            + TIMP017D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize
            + ID_MaxParameterSize
            ;
	        payloadLength = string.Format("{0}", payloadsize);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Each number is passed with its field width and the length of its decimal text. For
            // example, a gain of -20 goes in with width 8 and length 3. The order of these appends
            // is the order SetEPACommandPayload reads back.
            payload += C1Packet.ConvertNumberToString(this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN, TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize, this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN.ToString().Length);
            // Mute and mode use width 3. For example, a mute of 1 goes in with width 3 and length
            // 1.
            payload += C1Packet.ConvertNumberToString(this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE, TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize, this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN, TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN, TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE, TIMP017D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize, this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE.ToString().Length);
            // The label is appended as it stands, with no width applied. SetEPACommandPayload
            // reads a fixed 129 characters, so a payload built here reads back only if its label
            // part reaches 129 characters.
            payload += this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL.PadRight((int)TIMP017D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            int startPos = 0;

            // One startPos is passed by ref to every read, so the fields must be read in the order
            // GetEPACommandPayload writes them: gain, mute, max gain, min gain, mode, then
            // label. If each number fills its MaxParameterSize, the label starts at position 26 (8
            // + 3 + 6 + 6 + 3). Convert.ToInt16 throws OverflowException for a number outside
            // Int16. A number inside Int16 but outside -20..30 is then clamped by the setter.
            this.TIMP017D20MicrophoneLEVEL_LEVEL_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize));         
            // For mute and mode, Convert.ToByte throws OverflowException for a value outside
            // 0..255. A value from 3 to 255 is then clamped to 2 by the setter.
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));         
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize));         
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize));         
            this.TIMP017D20MicrophoneLEVEL_LEVEL_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize));         
            // Substring throws ArgumentOutOfRangeException if fewer than 129 characters remain
            // after startPos. NUL characters are trimmed from both ends, so the result is at most
            // 129 long and the setter accepts it.
            this.TIMP017D20MicrophoneLEVEL_LEVEL_LABEL = payload.Substring(startPos, 129).Trim(new char[] {(char)0});    startPos += 129;
        }

        /// <summary>
        /// The accepted range is -20..30 inclusive. For example, 31 and -21 are rejected. Setters
        /// clamp before calling this, so it matters mostly to IsValid.
        /// </summary>
        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_GAIN(Int16 timp017d20microphonelevel_level_gain)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_GAIN
            if (timp017d20microphonelevel_level_gain < -20
            || timp017d20microphonelevel_level_gain > 30)
            {
                returnValue = false;
            }
            else if((System.Convert.ToInt16(timp017d20microphonelevel_level_gain) - -20) % 1 != 0
            && timp017d20microphonelevel_level_gain != 30)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Accepts 0, 1 and 2. The mode check below uses the same range.
        /// </summary>
        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MUTE(byte timp017d20microphonelevel_level_mute)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_MUTE
            if (timp017d20microphonelevel_level_mute < 0
            || timp017d20microphonelevel_level_mute > 2)
            {
                returnValue = false;
            }
            else if(System.Convert.ToByte(timp017d20microphonelevel_level_mute) % 1 != 0
            && timp017d20microphonelevel_level_mute != 2)
            {
                returnValue = false;
            }

            return returnValue;
        }

        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN(Int16 timp017d20microphonelevel_level_max_gain)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_MAX_GAIN
            if (timp017d20microphonelevel_level_max_gain < -20
            || timp017d20microphonelevel_level_max_gain > 30)
            {
                returnValue = false;
            }
            else if((System.Convert.ToInt16(timp017d20microphonelevel_level_max_gain) - -20) % 1 != 0
            && timp017d20microphonelevel_level_max_gain != 30)
            {
                returnValue = false;
            }

            return returnValue;
        }

        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN(Int16 timp017d20microphonelevel_level_min_gain)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_MIN_GAIN
            if (timp017d20microphonelevel_level_min_gain < -20
            || timp017d20microphonelevel_level_min_gain > 30)
            {
                returnValue = false;
            }
            else if((System.Convert.ToInt16(timp017d20microphonelevel_level_min_gain) - -20) % 1 != 0
            && timp017d20microphonelevel_level_min_gain != 30)
            {
                returnValue = false;
            }

            return returnValue;
        }

        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_MODE(byte timp017d20microphonelevel_level_mode)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_MODE
            if (timp017d20microphonelevel_level_mode < 0
            || timp017d20microphonelevel_level_mode > 2)
            {
                returnValue = false;
            }
            else if(System.Convert.ToByte(timp017d20microphonelevel_level_mode) % 1 != 0
            && timp017d20microphonelevel_level_mode != 2)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// An empty string passes. Only null or a length over 129 fails, and 129 matches the
        /// label's width in the payload.
        /// </summary>
        protected bool IsValidTIMP017D20MicrophoneLEVEL_LEVEL_LABEL(string timp017d20microphonelevel_level_label)
        {
            bool returnValue = true;

            // Check Range of TIMP017D20MicrophoneLEVEL_LEVEL_LABEL
            if (timp017d20microphonelevel_level_label == null
            || timp017d20microphonelevel_level_label.Length < 0
            || timp017d20microphonelevel_level_label.Length > 129)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// The upper bound 4294967040 matches the clamp in the ID setter, so a clamped value always
        /// passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool returnValue = true;

            // Check Range of ID
            if (id < 0
            || id > 4294967040)
            {
                returnValue = false;
            }
            else if(System.Convert.ToUInt32(id) % 1 != 0
            && id != 4294967040)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// The limit is 255 characters here, against 129 for the level label.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool returnValue = true;

            // Check Range of RmrLabel
            if (rmrlabel == null
            || rmrlabel.Length < 0
            || rmrlabel.Length > 255)
            {
                returnValue = false;
            }

            return returnValue;
        }

        // Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
                /// <summary>
                /// Raises the event only when there is a subscriber and _SendNotification is true.
                /// The sender is this instance and the argument is the property name passed in.
                /// </summary>
                protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && this._SendNotification)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name)); 
        }        
    } // End of class CTIMP017D20MicrophoneLEVEL

}  // End of namespace
