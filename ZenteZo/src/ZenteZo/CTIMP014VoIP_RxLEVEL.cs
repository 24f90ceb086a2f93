/*
 * Holds one receive-level block: a gain, a mute flag (0 to 2), a maximum and minimum gain, plus an
 * ID and a label, all kept in one private struct. Every write goes through a property setter that
 * first clamps and then validates the value; a value that fails validation is dropped without
 * error and no change event is raised. The EPA methods turn the four level values into text in a
 * fixed order: config lines tagged with parameter numbers 1, 2, 5 and 6, single-value macro
 * strings, and a packed payload that SetEPACommandPayload reads back in the same order.
 * CTIMP014VoIP_Rx owns one instance and passes its own "5,{ID}," prefix into the two-argument
 * config overload.
 */
#region using
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
#endregion

namespace ZenteZo
{
    #region class CTIMP014VoIP_RxLEVEL
    /// <summary>
    /// Equality covers all six stored values, but only the four gain and mute values go into the
    /// payload; ID and RmrLabel never do.
    /// </summary>
    public class CTIMP014VoIP_RxLEVEL : INotifyPropertyChanged
    {
        #region Declarations

        #region struct STIMP014VoIP_RxLEVEL
        /// <summary>
        /// Backing store for every property. Getters read it directly, while setters write it only
        /// after their checks pass. Equals and IsValid read the fields without going through the
        /// getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014VoIP_RxLEVEL
        {
            public Decimal TIMP014VoIP_RxLEVEL_LEVEL_GAIN;
            public byte TIMP014VoIP_RxLEVEL_LEVEL_MUTE;
            public Decimal TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN;
            public Decimal TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN;
            public uint ID;
            public string RmrLabel;
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// A value-type field, so the struct's members start at their defaults (decimals 0, byte 0,
        /// ID 0, label null) until the constructor runs.
        /// </summary>
        private STIMP014VoIP_RxLEVEL _TIMP014VoIP_RxLEVEL;


        #endregion

        //These are elements and/or attributes we weren't expecting.
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //When set to false, property changed notifications will be turned off.
        private bool _SendNotification = true;

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// default constructor
        /// </summary>
        public CTIMP014VoIP_RxLEVEL()
        {
            // This gives the label a non-null value before SetDefaultValues assigns every property
            // through its setter.
            _TIMP014VoIP_RxLEVEL.RmrLabel = String.Empty;
			SetDefaultValues();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP014VoIP_RxLEVEL(
			CTIMP014VoIP_RxLEVEL timp014voip_rxlevel
			) : this()
		{
			// this() has already applied the defaults, so SetValues overwrites them through the
			// setters. A null argument throws NullReferenceException on its first property read.
			SetValues(timp014voip_rxlevel);
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~CTIMP014VoIP_RxLEVEL()
        {
		}

        #endregion

        #region Properties

        /// <summary>
        /// datatype= SIGNED_INT, offset= 0
        /// </summary>
        public Decimal TIMP014VoIP_RxLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN;
            }
            set
            {
                // Clamping happens first, so out-of-range input is pinned to the nearest end, not
                // rejected. For example, 25 becomes 20.000 and is stored, and -70 becomes -65.000.
                // A value inside the range that is not on a 0.5 step, such as 1.25, then fails
                // validation and the old value stays.
                Decimal newValue = value;
                
                //Range Check
                if (newValue > 20.000m)
                {
                    newValue = 20.000m;
                }

                if (newValue < -65.000m)
                {
                    newValue = -65.000m;
                }
                
                if (IsValidTIMP014VoIP_RxLEVEL_LEVEL_GAIN(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN = newValue;
                    OnPropertyChanged("TIMP014VoIP_RxLEVEL_LEVEL_GAIN");
                }
            }
        }
        /// <summary>
        /// datatype= UNSIGNED_INT, offset= 0
        /// </summary>
        public byte TIMP014VoIP_RxLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE;
            }
            set
            {
                // Any input above 2 is stored as 2. For example, 5 becomes 2, so only 0, 1 and 2
                // can ever be held.
                byte newValue = value;
                
                //Range Check
                if (newValue > 2)
                {
                    newValue = 2;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                
                if (IsValidTIMP014VoIP_RxLEVEL_LEVEL_MUTE(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE = newValue;
                    OnPropertyChanged("TIMP014VoIP_RxLEVEL_LEVEL_MUTE");
                }
            }
        }
        /// <summary>
        /// datatype= SIGNED_INT, offset= 0
        /// </summary>
        public Decimal TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN;
            }
            set
            {
                // Same clamp and 0.5-step rule as the gain. This setter does not compare the
                // maximum with the minimum or with the current gain.
                Decimal newValue = value;
                
                //Range Check
                if (newValue > 20.000m)
                {
                    newValue = 20.000m;
                }

                if (newValue < -65.000m)
                {
                    newValue = -65.000m;
                }
                
                if (IsValidTIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = newValue;
                    OnPropertyChanged("TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN");
                }
            }
        }
        /// <summary>
        /// datatype= SIGNED_INT, offset= 0
        /// </summary>
        public Decimal TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN;
            }
            set
            {
                // Each gain is checked on its own, so a minimum above the maximum is accepted
                // here.
                Decimal newValue = value;
                
                //Range Check
                if (newValue > 20.000m)
                {
                    newValue = 20.000m;
                }

                if (newValue < -65.000m)
                {
                    newValue = -65.000m;
                }
                
                if (IsValidTIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = newValue;
                    OnPropertyChanged("TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN");
                }
            }
        }
        /// <summary>
        /// datatype= UNSIGNED_INT, offset= 0
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.ID;
            }
            set
            {
                // Values above 4294967040 are clamped down to it. Every value from 0 up to that
                // limit then passes IsValidID and is stored.
                UInt32 newValue = value;
                
                //Range Check
                if (newValue > 4294967040)
                {
                    newValue = 4294967040;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                
                if (IsValidID(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// datatype= STRING, offset= 0
        /// </summary>
        public String RmrLabel
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL.RmrLabel;
            }
            set
            {
                // No clamping for the label: null or a string longer than 255 characters is
                // ignored and the old label is kept.
                String newValue = value;

                if (IsValidRmrLabel(newValue))
                {
                    _TIMP014VoIP_RxLEVEL.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// the number of datatype TIMP014VoIP_RxLEVEL_LEVEL_GAIN = 1
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get
            {
                // The parameter numbers 1, 2, 5 and 6 are the same numbers written into the config
                // lines and matched in the macro switch. Changing one here does not change those
                // literals.
                return 1;
            }
        }
        /// <summary>
        /// the max size of datatype TIMP014VoIP_RxLEVEL_LEVEL_GAIN = 7
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get
            {
                // Used by GetEPAPayloadLength and GetEPACommandPayload, and as the read width in
                // SetEPACommandPayload. Writer and reader depend on the same sizes: 7, 3, 6, 6.
                return 7;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the TIMP014VoIP_RxLEVEL_LEVEL_GAIN setting
		/// </summary>
		public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_GAIN_PropertyID
		{
			get
			{
				return 296;
			}
		}
        /// <summary>
        /// the number of datatype TIMP014VoIP_RxLEVEL_LEVEL_MUTE = 2
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// the max size of datatype TIMP014VoIP_RxLEVEL_LEVEL_MUTE = 3
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the TIMP014VoIP_RxLEVEL_LEVEL_MUTE setting
		/// </summary>
		public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MUTE_PropertyID
		{
			get
			{
				return 297;
			}
		}
        /// <summary>
        /// the number of datatype TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = 5
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        /// <summary>
        /// the max size of datatype TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = 6
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN setting
		/// </summary>
		public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_PropertyID
		{
			get
			{
				return 298;
			}
		}
        /// <summary>
        /// the number of datatype TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = 6
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        /// <summary>
        /// the max size of datatype TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = 6
        /// </summary>
        public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN setting
		/// </summary>
		public static UInt32 TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_PropertyID
		{
			get
			{
				return 299;
			}
		}
        /// <summary>
        /// the number of datatype ID = 0
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// the max size of datatype ID = 0
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the ID setting
		/// </summary>
		public static UInt32 ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}
        /// <summary>
        /// the number of datatype RmrLabel = 0
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// the max size of datatype RmrLabel = 0
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the RmrLabel setting
		/// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// Sets the values of members of CTIMP014VoIP_RxLEVEL to their default values.
        /// </summary>
		public virtual void SetDefaultValues()
		{
            TIMP014VoIP_RxLEVEL_LEVEL_GAIN = 0;
            TIMP014VoIP_RxLEVEL_LEVEL_MUTE = 0;
            // The setter stores these decimals with the scale they are given. Invariant-culture
            // formatting therefore prints the defaults as "20.0" and "-65.0", not "20.000".
            TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = 20.0m;
            TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = -65.0m;
            ID = 0;
            RmrLabel = "";

		}

        /// <summary>
        /// Sets the values of members of CTIMP014VoIP_RxLEVEL to the values of the passed in timp014voip_rxlevel
        /// </summary>
        public void SetValues(CTIMP014VoIP_RxLEVEL timp014voip_rxlevel)
		{
            // Copies go through the setters, so each value is re-clamped and re-validated, and
            // each accepted value raises its own change event in this order.
            TIMP014VoIP_RxLEVEL_LEVEL_GAIN = timp014voip_rxlevel.TIMP014VoIP_RxLEVEL_LEVEL_GAIN;
            TIMP014VoIP_RxLEVEL_LEVEL_MUTE = timp014voip_rxlevel.TIMP014VoIP_RxLEVEL_LEVEL_MUTE;
            TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = timp014voip_rxlevel.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN;
            TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = timp014voip_rxlevel.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN;
            ID = timp014voip_rxlevel.ID;
            RmrLabel = timp014voip_rxlevel.RmrLabel;
		}

        /// <summary>
        /// Checks to see if the two CTIMP014VoIP_RxLEVEL objects have the same values.
        /// </summary>
        /// <param name="other">The other CTIMP014VoIP_RxLEVEL object to check for equality.</param>
        /// <returns>bool, True if the CTIMP014VoIP_RxLEVEL objects are equal. False if not.</returns>
        public override bool Equals(Object other)
        {
            // This compares the raw struct fields, including the label, with ordinal string
            // equality. A decimal stored as 20.0 equals one stored as 20.000, because decimal
            // equality ignores scale.
            return
                (other is CTIMP014VoIP_RxLEVEL)
                && _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN
                && _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE
                && _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN
                && _TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN
                && _TIMP014VoIP_RxLEVEL.ID == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.ID
                && _TIMP014VoIP_RxLEVEL.RmrLabel == ((CTIMP014VoIP_RxLEVEL)other)._TIMP014VoIP_RxLEVEL.RmrLabel

                ;
        }

        /// <summary>
        /// Returns the hashcode for the CTIMP014VoIP_RxLEVEL.
        /// </summary>
        /// <returns>int,  the hashcode</returns>
        public override int GetHashCode()
        {
            // Only ID feeds the hash. Objects that Equals treats as equal always share an ID, so
            // they hash alike even when their gains differ.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks to see if all of the properties within TIMP014VoIP_RxLEVEL hold valid values.
        /// </summary>
        /// <returns>bool, True if every property holds a valid value. False if any does not.</returns>
        public virtual bool IsValid()
        {
            // Short-circuits on the first failing check. Because the setters only store values
            // that pass the same checks, this normally returns true.
            return
                IsValidTIMP014VoIP_RxLEVEL_LEVEL_GAIN(_TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN) &&
                IsValidTIMP014VoIP_RxLEVEL_LEVEL_MUTE(_TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE) &&
                IsValidTIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN(_TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN) &&
                IsValidTIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN(_TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN) &&
                IsValidID(_TIMP014VoIP_RxLEVEL.ID) &&
                IsValidRmrLabel(_TIMP014VoIP_RxLEVEL.RmrLabel)
        ;
        }

        /// <summary>
        /// Builds the block prefix "1,{ID}," and delegates to the overload below. With ID 0, each
        /// line starts "1,0,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
		{

			//Build the config beginning segment (ie."3,0").
			string configBeginning = string.Format("{0},{1},", (ushort)1, ID);
			GetEPAConfigString(configBeginning, ref configString);

		}

		/// <summary>
		/// Appends one CRLF-terminated line per level parameter after whatever prefix the caller
		/// supplies. For example, with prefix "1,0," and gain -3.5, the first line is
		/// "1,0,1,1,-3.5". The existing string is extended, not replaced.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{

			//add individual parameter info to the config string
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", 
				configBeginning, 
				(ushort)1,
				(ushort)1,
					TIMP014VoIP_RxLEVEL_LEVEL_GAIN);
			// Mute is a byte, so this line passes no culture. The three decimal lines use the
			// invariant culture so that the decimal separator is a dot.
			configString += string.Format("{0}{1},{2},{3}\r\n", 
				configBeginning, 
				(ushort)1,
				(ushort)2,
					TIMP014VoIP_RxLEVEL_LEVEL_MUTE);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", 
				configBeginning, 
				(ushort)1,
				(ushort)5,
					TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", 
				configBeginning, 
				(ushort)1,
				(ushort)6,
					TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN);


		}

        /// <summary>
        /// Unlike the config methods, this overwrites configString with just "1,{ID}".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {

			//add individual parameter info to the config string
			configString = string.Format("{0},{1}", (ushort)1, ID);

		}

        public virtual void GetEPAMacroString(
            string prefix,
            UInt32 subBlockNumber,
            UInt32 parameterNumber,
            ref string macrostring)
        {
            // The result starts empty and stays empty unless sub-block 1 and one of parameters 1,
            // 2, 5 or 6 are asked for.
            macrostring = string.Empty;
			//Build the prefix beginning .
			string prefixBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			//If this is the correct instance
            switch (subBlockNumber)
            {
                case (uint)1:

					//fill the macrostring with the appropriate value.  This switch is used to make the code more readable and more stable if the parameter increments change sometime in the future.
					switch (parameterNumber)
					{
						case 1:
					
							// The output is the caller's prefix, a comma and the current value.
							// For example, prefix "P" with gain -3.5 gives "P,-3.5".
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014VoIP_RxLEVEL_LEVEL_GAIN);

							break;
						case 2:
					
							macrostring = string.Format("{0},{1}", prefix, TIMP014VoIP_RxLEVEL_LEVEL_MUTE);

							break;
						case 5:
					
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN);

							break;
						case 6:
					
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN);

							break;
					}

				break;
            }

		}

        /// <summary>
        /// 7 + 3 + 6 + 6 + 0 gives "22". ID adds nothing because its max size is 0.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			//get the payloadLength
			UInt32 iLength = TIMP014VoIP_RxLEVEL_LEVEL_GAIN_MaxParameterSize  + 
			TIMP014VoIP_RxLEVEL_LEVEL_MUTE_MaxParameterSize  + 
			TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize  + 
			TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize  + 
				ID_MaxParameterSize;
			payloadLength = string.Format("{0}", iLength);

		}

        /// <summary>
        /// Appends gain, mute, max gain and min gain in that order, each sized by its
        /// MaxParameterSize and passed the length of its ToString text. SetEPACommandPayload must
        /// read the fields in the same sequence.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            //add the sub-block parameter
          
		    payload += C1Packet.ConvertNumberToString(TIMP014VoIP_RxLEVEL_LEVEL_GAIN,TIMP014VoIP_RxLEVEL_LEVEL_GAIN_MaxParameterSize,TIMP014VoIP_RxLEVEL_LEVEL_GAIN.ToString().Length);
		    payload +=  C1Packet.ConvertNumberToString((decimal)TIMP014VoIP_RxLEVEL_LEVEL_MUTE,TIMP014VoIP_RxLEVEL_LEVEL_MUTE_MaxParameterSize,TIMP014VoIP_RxLEVEL_LEVEL_MUTE.ToString().Length);
		    payload += C1Packet.ConvertNumberToString(TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN,TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize,TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN.ToString().Length);
		    payload += C1Packet.ConvertNumberToString(TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN,TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize,TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN.ToString().Length);

		}

        /// <summary>
        /// currentOffset is advanced by each call through ref, so the four reads consume the
        /// payload in order. The parsed values pass through the setters and are clamped and
        /// validated like any other input.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            //get the sub-block parameter
            int currentOffset = 0;
            TIMP014VoIP_RxLEVEL_LEVEL_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref currentOffset, TIMP014VoIP_RxLEVEL_LEVEL_GAIN_MaxParameterSize);
            // Convert.ToByte rounds the decimal and throws OverflowException outside 0 to 255. In
            // range, the setter still clamps anything above 2.
            TIMP014VoIP_RxLEVEL_LEVEL_MUTE = Convert.ToByte((decimal)C1Packet.ConvertStringToNumber(payload, ref currentOffset, TIMP014VoIP_RxLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref currentOffset, TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref currentOffset, TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);

        }


        #region Validation Requirements

	    protected bool IsValidTIMP014VoIP_RxLEVEL_LEVEL_GAIN(Decimal timp014voip_rxlevel_level_gain)
        {
            bool retVal = true;
            // The value is scaled by 1000 and rounded by Convert.ToInt64, then checked against
            // -65000..20000 and for a multiple of 500. For example, -3.5 gives -3500, which is
            // valid, while 1.25 gives 1250, leaving 250, which is invalid. The check uses the
            // rounded figure, but the setter stores the unrounded input.
            if (Convert.ToInt64(timp014voip_rxlevel_level_gain * (Decimal)1000) < Convert.ToInt64(-65.000m * (Decimal)1000) || Convert.ToInt64(timp014voip_rxlevel_level_gain * (Decimal)1000) > Convert.ToInt64(20.000m * (Decimal)1000))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp014voip_rxlevel_level_gain * (Decimal)1000) % Convert.ToInt64((Decimal).500 * (Decimal)1000) != 0 && timp014voip_rxlevel_level_gain != (Decimal)(20000) * (Decimal).001)
            {
                retVal = false;
            }
            return retVal;
        }
	    protected bool IsValidTIMP014VoIP_RxLEVEL_LEVEL_MUTE(byte timp014voip_rxlevel_level_mute)
        {
            bool retVal = true;
            // Accepts 0, 1 and 2. The setter's clamp means only values in this range reach the
            // check.
            if ((timp014voip_rxlevel_level_mute < 0) || (timp014voip_rxlevel_level_mute > 2))
            {
                retVal = false;
            }
            else if (timp014voip_rxlevel_level_mute % (byte)1 != 0 && timp014voip_rxlevel_level_mute != 2)
            {
                retVal = false;
            }
            return retVal;
        }
	    protected bool IsValidTIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN(Decimal timp014voip_rxlevel_level_max_gain)
        {
            bool retVal = true;
            // Same scaled-by-1000 range and 0.5-step test as the gain, applied to the maximum
            // gain.
            if (Convert.ToInt64(timp014voip_rxlevel_level_max_gain * (Decimal)1000) < Convert.ToInt64(-65.000m * (Decimal)1000) || Convert.ToInt64(timp014voip_rxlevel_level_max_gain * (Decimal)1000) > Convert.ToInt64(20.000m * (Decimal)1000))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp014voip_rxlevel_level_max_gain * (Decimal)1000) % Convert.ToInt64((Decimal).500 * (Decimal)1000) != 0 && timp014voip_rxlevel_level_max_gain != (Decimal)(20000) * (Decimal).001)
            {
                retVal = false;
            }
            return retVal;
        }
	    protected bool IsValidTIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN(Decimal timp014voip_rxlevel_level_min_gain)
        {
            bool retVal = true;
            if (Convert.ToInt64(timp014voip_rxlevel_level_min_gain * (Decimal)1000) < Convert.ToInt64(-65.000m * (Decimal)1000) || Convert.ToInt64(timp014voip_rxlevel_level_min_gain * (Decimal)1000) > Convert.ToInt64(20.000m * (Decimal)1000))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp014voip_rxlevel_level_min_gain * (Decimal)1000) % Convert.ToInt64((Decimal).500 * (Decimal)1000) != 0 && timp014voip_rxlevel_level_min_gain != (Decimal)(20000) * (Decimal).001)
            {
                retVal = false;
            }
            return retVal;
        }
	    protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;
            // Accepts any value from 0 up to 4294967040, the same limit the ID setter clamps to.
            if ((id < 0) || (id > 4294967040))
            {
                retVal = false;
            }
            else if ((id % (UInt32)1) != 0 && id != 4294967040)
            {
                retVal = false;
            }
            return retVal;
        }

        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool retVal = true;
            // Null and strings over 255 characters fail. The empty string passes, which is what
            // the defaults assign.
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                retVal = false;
            }
            return retVal;
        }

        #endregion

        #region Events
        /// <summary>
        /// Raises the event which fires to let subscribers know that a property has changed.
        /// </summary>
        /// <param name="name">The name of the property that was changed.</param>
        protected virtual void OnPropertyChanged(String name)
        {
            // The event fires only when at least one handler is attached and notifications are
            // switched on. During construction there are no handlers yet, so setting the defaults
            // raises nothing.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }                
        }

        /// <summary>
        /// The event that subscribers can subscribe to in order to be informed when a property value has changed.        
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #endregion
    }
    #endregion
}
