/*
 * Holds five settings for one processing node (a decimal, a byte, a short, a 32-bit ID and a
 * label) in a private struct. Each setting is exposed through a property whose setter clamps to a
 * range, checks a step rule and only then stores the value and raises PropertyChanged. Values that
 * fail the check are dropped silently, so the previous value stays. Defaults, copying from another
 * instance and parsing a command payload all pass through these setters. The three numbered
 * parameters (1 to 3, under sub-block 30) are written out as config lines, macro strings and a
 * payload whose field order matches the order the parser reads them back.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Equality compares all five stored fields while the hash uses the ID alone, which stays
    /// consistent because equal instances always share an ID.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_10 : INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// Gives the label field a non-null value, then runs SetDefaultValues through the
        /// validating setters, leaving 1000.00, 10, -3, ID 0 and an empty label.
        /// </summary>
        public CTIMP014ProcessingFBE_NODE_10()
        {
            _TIMP014ProcessingFBE_NODE_10.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        
        /// <summary>
        /// Starts from the defaults via this(), then copies each value from the source through the
        /// setters; a null source throws NullReferenceException in SetValues.
        /// </summary>
        public CTIMP014ProcessingFBE_NODE_10(CTIMP014ProcessingFBE_NODE_10 timp014processingfbe_node_10)
            : this()
        {
            SetValues(timp014processingfbe_node_10);
        }

        ~CTIMP014ProcessingFBE_NODE_10()
        {
        }

        #endregion

        #region Properties

		public decimal TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY
		{
			get
			{
				return _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY;
			}
            set
            {
                // Clamping to 20..20000 comes first, so out-of-range input is pulled in rather
                // than rejected: 25000 becomes 20000. A value with more than two decimals still
                // fails the step check and is discarded, so setting 1000.005 leaves the old value.
                decimal temp = value;
                
                if (temp > 20000.000m)
                    temp = 20000.000m;    

                if (temp < 20.000m)
                    temp = 20.000m;    

                if(IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY(temp))
                {
                    _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY = temp;
                    OnPropertyChanged("TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY");
                }

            }
		}

		public byte TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q
		{
			get
			{
				return _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q;
			}
            set
            {
                // Clamped to 5..10, after which only 5 or 10 pass validation; 7 survives the
                // clamp, fails the check, and leaves the old value with no notification.
                byte temp = value;
                
                if (temp > 10)
                    temp = 10;    

                if (temp < 5)
                    temp = 5;    

                if(IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q(temp))
                {
                    _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q = temp;
                    OnPropertyChanged("TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q");
                }

            }
		}

		public short TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH
		{
			get
			{
				return _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH;
			}
            set
            {
                // The range is negative: anything above -3 becomes -3 and anything below -12
                // becomes -12. Validation then keeps only steps of 3 from -12 (-12, -9, -6 or -3),
                // so -7 is ignored.
                short temp = value;
                
                if (temp > -3)
                    temp = -3;    

                if (temp < -12)
                    temp = -12;    

                if(IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH(temp))
                {
                    _TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH = temp;
                    OnPropertyChanged("TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH");
                }

            }
		}

		public uint ID
		{
			get
			{
				return _TIMP014ProcessingFBE_NODE_10.ID;
			}
            set
            {
                // Values above 4294967040 are capped to it, and every value up to that cap passes
                // IsValidID, so a set ID is always stored.
                uint temp = value;
                
                if (temp > 4294967040u)
                    temp = 4294967040u;    

                if (temp < 0)
                    temp = 0;    

                if(IsValidID(temp))
                {
                    _TIMP014ProcessingFBE_NODE_10.ID = temp;
                    OnPropertyChanged("ID");
                }

            }
		}

		public string RmrLabel
		{
			get
			{
				return _TIMP014ProcessingFBE_NODE_10.RmrLabel;
			}
            set
            {

                // No clamping for the label; null or a string longer than 255 characters is
                // ignored and the old label remains.
                if(IsValidRmrLabel(value))
                {
                    _TIMP014ProcessingFBE_NODE_10.RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }

            }
		}


		
		/// <summary>
		/// These static triples describe each field for the EPA strings. The three numeric
		/// parameters are numbers 1 to 3 with widths 10, 3 and 4, while ID and RmrLabel have number
		/// and width 0.
		/// </summary>
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_ParameterNumber
		{
			get
			{
				return (uint)1;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_MaxParameterSize
		{
			get
			{
				return (uint)10;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_PropertyID
		{
			get
			{
				return (uint)928;
			}
		}

		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_ParameterNumber
		{
			get
			{
				return (uint)2;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_MaxParameterSize
		{
			get
			{
				return (uint)3;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_PropertyID
		{
			get
			{
				return (uint)929;
			}
		}

		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_ParameterNumber
		{
			get
			{
				return (uint)3;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_MaxParameterSize
		{
			get
			{
				return (uint)4;
			}
		}
		public static uint TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_PropertyID
		{
			get
			{
				return (uint)930;
			}
		}

		public static uint ID_ParameterNumber
		{
			get
			{
				return (uint)0;
			}
		}
		public static uint ID_MaxParameterSize
		{
			get
			{
				return (uint)0;
			}
		}
		public static uint ID_PropertyID
		{
			get
			{
				return (uint)3413;
			}
		}

		public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return (uint)0;
			}
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return (uint)0;
			}
		}
		public static uint RmrLabel_PropertyID
		{
			get
			{
				return (uint)65538;
			}
		}

        #endregion
    
        #region Functions

        /// <summary>
        /// Each assignment runs through its setter, so a default that broke the clamp or step rules
        /// would be silently dropped; all five listed here pass.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY = 1000.00m;
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q = 10;
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH = -3;
			ID = 0;
			RmrLabel = "";
        }

        /// <summary>
        /// Copying through the public setters re-applies validation and raises PropertyChanged for
        /// each accepted value.
        /// </summary>
        public void SetValues(CTIMP014ProcessingFBE_NODE_10 timp014processingfbe_node_10)
        {
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY = timp014processingfbe_node_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY;
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q = timp014processingfbe_node_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q;
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH = timp014processingfbe_node_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH;
			ID = timp014processingfbe_node_10.ID;
			RmrLabel = timp014processingfbe_node_10.RmrLabel;
        }

        /// <summary>
        /// Compares raw stored fields, including the label by string equality; null or any other
        /// type yields false.
        /// </summary>
        public override bool Equals(object other)
        {
            return  other is CTIMP014ProcessingFBE_NODE_10 && 

			this._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY == ((CTIMP014ProcessingFBE_NODE_10)other)._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY &&
			this._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q == ((CTIMP014ProcessingFBE_NODE_10)other)._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q &&
			this._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH == ((CTIMP014ProcessingFBE_NODE_10)other)._TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH &&
			this._TIMP014ProcessingFBE_NODE_10.ID == ((CTIMP014ProcessingFBE_NODE_10)other)._TIMP014ProcessingFBE_NODE_10.ID &&
			this._TIMP014ProcessingFBE_NODE_10.RmrLabel == ((CTIMP014ProcessingFBE_NODE_10)other)._TIMP014ProcessingFBE_NODE_10.RmrLabel








			
			 ;





        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Rechecks the stored values with the same rules the setters apply before every write
        /// shown here.
        /// </summary>
        public virtual bool IsValid()
        {
            return


			IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY(_TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY) &&
			IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q(_TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q) &&
			IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH(_TIMP014ProcessingFBE_NODE_10.TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH) &&
			IsValidID(_TIMP014ProcessingFBE_NODE_10.ID) &&
			IsValidRmrLabel(_TIMP014ProcessingFBE_NODE_10.RmrLabel)





			 ;
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the "30,<ID>," prefix that starts every line produced by the overload below.
            string configBeginning = string.Format("{0},{1},", (ushort)30, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
			// Appends one CRLF-terminated line per parameter as prefix, sub-block 30, parameter
			// number and value; with ID 7 and defaults it adds "30,7,30,1,1000.00", "30,7,30,2,10"
			// and "30,7,30,3,-3". The decimal uses the invariant culture, so its separator is
			// always a period, and += keeps whatever the caller already holds.
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)30, (ushort)1, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)30, (ushort)2, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)30, (ushort)3, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike the config string, this overwrites the argument, e.g. "30,7" for ID 7.
            configString = string.Format("{0},{1}", (ushort)30, ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than 30 or a parameter number outside 1 to 3
            // returns an empty string.
            macrostring = string.Empty;

            if (subBlockNumber == 30u)
            {
                switch (parameterNumber)
                {
					case 1:
					// Produces "prefix,value", e.g. "M,1000.00" for prefix "M" and the default.
					macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY);
					break;
					case 2:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q);
					break;
					case 3:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH);
					break;




                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths: 10 + 3 + 4 + 0 gives "17"; the label adds no width.
            uint length =
				TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_MaxParameterSize +
				TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_MaxParameterSize +
				TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_MaxParameterSize +
				ID_MaxParameterSize +
				0;

            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends the three parameters in parameter-number order, each with its maximum width
            // and the length of its current text form. SetEPACommandPayload reads in this same
            // order, so the two must change together.
            payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_MaxParameterSize, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY.ToString().Length);	
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_MaxParameterSize, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_MaxParameterSize, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH.ToString().Length);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // One cursor is shared across the three reads and advanced through ref, so each field
            // starts where the previous one ended.
            int startIndex = 0;
          
			// Parsed values go through the setters and so are clamped and validated. For the byte
			// and short fields, Convert throws OverflowException first if the number doesn't fit
			// the type, e.g. 300 for the byte field.
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY = C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY_MaxParameterSize);		
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q_MaxParameterSize));
			TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH_MaxParameterSize));
        }



        #region Validation

		protected bool IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY(decimal timp014processingfbe_node_10_fbe_node_10_fcy)
		{
			bool valid = true;

            // Scales by 1000 to compare in thousandths, with Convert.ToInt64 rounding any further
            // digits. A value passes when it lies in 20..20000 and its thousandths are a multiple
            // of 10: 12.34 gives 12340 and passes, 12.345 gives 12345 and fails.
            if (Convert.ToInt64(timp014processingfbe_node_10_fbe_node_10_fcy*1000) < 20000  ||
				Convert.ToInt64(timp014processingfbe_node_10_fbe_node_10_fcy*1000) > 20000000   ) 
			{
				valid = false;
			}

			else
				if (Convert.ToInt64(timp014processingfbe_node_10_fbe_node_10_fcy*1000) % Convert.ToInt64(10) != 0 && 
					 timp014processingfbe_node_10_fbe_node_10_fcy != 20000000/1000.0m) 
				{
					valid = false;
				}

			return valid;
		}

		protected bool IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q(byte timp014processingfbe_node_10_fbe_node_10_q)
		{
			bool valid = true;

            if (timp014processingfbe_node_10_fbe_node_10_q < 5  ||
				timp014processingfbe_node_10_fbe_node_10_q > 10   ) 
			{
				valid = false;
			}

			else
				if ((timp014processingfbe_node_10_fbe_node_10_q-5) % 5 != 0 && 
					 timp014processingfbe_node_10_fbe_node_10_q != 10) 
				{
					valid = false;
				}

			return valid;
		}

		protected bool IsValidTIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH(short timp014processingfbe_node_10_fbe_node_10_depth)
		{
			bool valid = true;

            if (timp014processingfbe_node_10_fbe_node_10_depth < -12  ||
				timp014processingfbe_node_10_fbe_node_10_depth > -3   ) 
			{
				valid = false;
			}

			else
				if ((timp014processingfbe_node_10_fbe_node_10_depth-(-12)) % 3 != 0 && 
					 timp014processingfbe_node_10_fbe_node_10_depth != -3) 
				{
					valid = false;
				}

			return valid;
		}

		protected bool IsValidID(uint id)
		{
			bool valid = true;

            if (id < 0  ||
				id > 4294967040u   ) 
			{
				valid = false;
			}

			else
				if (id % 1 != 0 && 
					 id != 4294967040u) 
				{
					valid = false;
				}

			return valid;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;

			// Rejects null and labels over 255 characters; an empty label is valid.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}

			return valid;
		}


        #endregion


        #endregion

        #region Data

        /// <summary>
        /// Holds the actual values: getters read it, setters write it only after validation, and
        /// Equals and IsValid read it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014ProcessingFBE_NODE_10
        {

			public decimal TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_FCY;
			public byte TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_Q;
			public short TIMP014ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH;
			public uint ID;
			public string RmrLabel;

        }

        /// <summary>
        /// Starts with zero numbers and a null label until the constructor runs.
        /// </summary>
        private STIMP014ProcessingFBE_NODE_10 _TIMP014ProcessingFBE_NODE_10;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region PropertyChanged

        /// <summary>
        /// Notifications go out only when a handler is attached and this flag is set; it starts
        /// true.
        /// </summary>
        private bool _SendNotification = true;
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called only after a value is accepted, so a rejected set raises nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if(PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
