/*
 * Holds seven small byte settings plus a numeric ID and a text label, keeps each one inside an
 * allowed range, and turns the settings into comma-separated text lines and a fixed-width payload
 * for a packet layer. Each instance property reads and writes one private struct. Setters clamp
 * the value, then validate it, then store it and raise PropertyChanged, so a value that still
 * fails validation leaves the old one in place without any error. The static ParameterNumber and
 * MaxParameterSize values tie the properties to the text output: parameter numbers 1 to 7 label
 * the config and macro lines, and the sizes drive payload length, encoding and decoding.
 * GetEPACommandPayload and SetEPACommandPayload must visit the seven settings in the same order,
 * because decoding moves one shared cursor through the string.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;


namespace ZenteZo
{
    
    /// <summary>
    /// Instances are mutable. Equals compares every stored field, while GetHashCode uses ID alone,
    /// so two instances with the same ID but different settings share a hash code but are not
    /// equal.
    /// </summary>
    public class CTIMP014ProcessingFBE : INotifyPropertyChanged
    {
        #region Constructor, Destructor
        /// <summary>
        /// Starts from the zero-filled struct, where RmrLabel is null and every number is 0, and
        /// then brings it to a valid state.
        /// </summary>
        public CTIMP014ProcessingFBE() 
        {
            // Makes the label non-null before the virtual SetDefaultValues runs, so an override
            // that skips RmrLabel still leaves an empty string rather than null.
            _TIMP014ProcessingFBE.RmrLabel = string.Empty;
			
						// Defaults pass through the clamping setters, so a default outside a range
						// is adjusted rather than stored as written.
						SetDefaultValues();
        }
        
        /// <summary>
        /// Runs the default constructor first, then copies the source through the setters, so every
        /// copied value is clamped and validated again; a null source throws inside SetValues.
        /// </summary>
        public CTIMP014ProcessingFBE(CTIMP014ProcessingFBE timp014processingfbe) : this()
        {
            SetValues(timp014processingfbe);
        }
        
        ~CTIMP014ProcessingFBE() 
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accepts 0 to 8. Larger values are clamped, not rejected: 20 is stored as 8.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF;
            }
            set
            {
                byte endValue = value;
                // A byte cannot be below zero, so this branch never changes the value; only the
                // upper clamp matters.
                if(endValue < (byte)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (0);
                }
                if(endValue > (byte)(8))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (8);
                }
                // After clamping, the range check always passes here, so any value written this
                // way is stored.
                if(IsValidTIMP014ProcessingFBE_FBE_TARGET_GAIN_BF(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF = endValue;
                    // Raised on every accepted assignment, even when the new value equals the old
                    // one.
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Range is 1 to 16. Both ends are clamped: 0 is stored as 1 and 40 as 16.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(1))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (1);
                }
                if(endValue > (byte)(16))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (16);
                }
                if(IsValidTIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Only 0 and 1 are kept; any larger input such as 5 is clamped to 1.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_DEPTH_MODE
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_DEPTH_MODE;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (0);
                }
                if(endValue > (byte)(1))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (1);
                }
                if(IsValidTIMP014ProcessingFBE_FBE_DEPTH_MODE(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_DEPTH_MODE = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_DEPTH_MODE");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Same two-value range as the depth mode: 0 stays 0 and anything above 1 becomes 1.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_MODE
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MODE;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (0);
                }
                if(endValue > (byte)(1))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (1);
                }
                if(IsValidTIMP014ProcessingFBE_FBE_MODE(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MODE = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_MODE");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Range is 0 to 2; 3 or more is stored as 2.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_RING_ELIMINATION
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_RING_ELIMINATION;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (0);
                }
                if(endValue > (byte)(2))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (2);
                }
                if(IsValidTIMP014ProcessingFBE_FBE_RING_ELIMINATION(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_RING_ELIMINATION = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_RING_ELIMINATION");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Clamping limits the value to 5 to 10, but validation then accepts only 5 or 10.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_Q
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_Q;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(5))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (5);
                }
                if(endValue > (byte)(10))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (10);
                }
                // This is the one byte setter where clamping does not guarantee success. Setting 7
                // keeps 7 after clamping, fails validation, and leaves the previous value with no
                // notification. Setting 200 is clamped to 10 and accepted.
                if(IsValidTIMP014ProcessingFBE_FBE_Q(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_Q = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_Q");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Range is 0 to 2; 3 or more is stored as 2.
        /// </summary>
        public byte TIMP014ProcessingFBE_FBE_ENABLE
        {
            get
            {
                return _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_ENABLE;
            }
            set
            {
                byte endValue = value;
                if(endValue < (byte)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (0);
                }
                if(endValue > (byte)(2))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (byte) (2);
                }
                if(IsValidTIMP014ProcessingFBE_FBE_ENABLE(endValue))
                {
                    _TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_ENABLE = endValue;
                    OnPropertyChanged("TIMP014ProcessingFBE_FBE_ENABLE");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// Values above 4294967040 are clamped to it, so uint.MaxValue (4294967295) is stored as
        /// 4294967040.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP014ProcessingFBE.ID;
            }
            set
            {
                uint endValue = value;
                if(endValue < (uint)(0))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (uint) (0);
                }
                if(endValue > (uint)(4294967040))
                {
                    //	Keep numeric parameter within valid range
                    endValue = (uint) (4294967040);
                }
                if(IsValidID(endValue))
                {
                    _TIMP014ProcessingFBE.ID = endValue;
                    OnPropertyChanged("ID");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        /// <summary>
        /// The label is not clamped or truncated. A null value or one longer than 255 characters is
        /// ignored and the previous label stays; a 255-character label is accepted.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP014ProcessingFBE.RmrLabel;
            }
            set
            {
                string endValue = value;
                if(IsValidRmrLabel(endValue))
                {
                    _TIMP014ProcessingFBE.RmrLabel = endValue;
                    OnPropertyChanged("RmrLabel");
                }    
                else
                {
                    //	Do not assign invalid value to parameter
                }
                return;
            }
        }
        #endregion
        
        #region Read only Properties
        /// <summary>
        /// The parameter numbers 1 to 7 are the same numbers written as the second value of each
        /// config line and matched by the switch in GetEPAMacroString.
        /// </summary>
        public static uint TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_ParameterNumber
        {
            get
            { 
                return 1; 
            }
        }
        /// <summary>
        /// Each MaxParameterSize is passed to C1Packet when encoding and decoding, and is summed by
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_MaxParameterSize
        {
            get
            { 
                return 3; 
            }
        }        
        /// <summary>
        /// PropertyIDs run 949 to 955 for the seven settings, in the same order as the parameter
        /// numbers.
        /// </summary>
        public static uint TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_PropertyID
        {
            get
            { 
                return 949; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_ParameterNumber
        {
            get
            { 
                return 2; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_MaxParameterSize
        {
            get
            { 
                return 4; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_PropertyID
        {
            get
            { 
                return 950; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_DEPTH_MODE_ParameterNumber
        {
            get
            { 
                return 3; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_DEPTH_MODE_MaxParameterSize
        {
            get
            { 
                return 3; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_DEPTH_MODE_PropertyID
        {
            get
            { 
                return 951; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_MODE_ParameterNumber
        {
            get
            { 
                return 4; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_MODE_MaxParameterSize
        {
            get
            { 
                return 3; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_MODE_PropertyID
        {
            get
            { 
                return 952; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_RING_ELIMINATION_ParameterNumber
        {
            get
            { 
                return 5; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_RING_ELIMINATION_MaxParameterSize
        {
            get
            { 
                return 3; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_RING_ELIMINATION_PropertyID
        {
            get
            { 
                return 953; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_Q_ParameterNumber
        {
            get
            { 
                return 6; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_Q_MaxParameterSize
        {
            get
            { 
                return 4; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_Q_PropertyID
        {
            get
            { 
                return 954; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_ENABLE_ParameterNumber
        {
            get
            { 
                return 7; 
            }
        }
        public static uint TIMP014ProcessingFBE_FBE_ENABLE_MaxParameterSize
        {
            get
            { 
                return 3; 
            }
        }        
        public static uint TIMP014ProcessingFBE_FBE_ENABLE_PropertyID
        {
            get
            { 
                return 955; 
            }
        }
        /// <summary>
        /// ID has parameter number 0 and is not written as a numbered parameter line.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            { 
                return 0; 
            }
        }
        /// <summary>
        /// Because this size is 0, adding ID to the payload length sum changes nothing.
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
        /// <summary>
        /// The label has parameter number 0 and size 0, and it appears in none of the config, macro
        /// or payload output.
        /// </summary>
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
        #endregion
        
        #region Methods
        /// <summary>
        /// Assigns through the public setters, so this can raise PropertyChanged. The result is
        /// gain 0, nodes 1, depth 0, mode 0, ring 0, Q 5, enable 0, ID 0 and an empty label.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF = (byte)0;
            // The 0 written here is clamped up to the lower bound of 1.
            TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES = (byte)0;
            TIMP014ProcessingFBE_FBE_DEPTH_MODE = (byte)0;
            TIMP014ProcessingFBE_FBE_MODE = (byte)0;
            TIMP014ProcessingFBE_FBE_RING_ELIMINATION = (byte)0;
            // 5 is the lower of the only two values the Q check accepts.
            TIMP014ProcessingFBE_FBE_Q = (byte)5;
            TIMP014ProcessingFBE_FBE_ENABLE = (byte)0;
            ID = (uint)0;
            RmrLabel = "";
        }        

        /// <summary>
        /// Copies through the setters, so each accepted value raises its own PropertyChanged, up to
        /// nine per call. The label string reference is shared, which is harmless because strings
        /// cannot be changed.
        /// </summary>
        public void SetValues(CTIMP014ProcessingFBE timp014processingfbe)
        {
            TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF = timp014processingfbe.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF;
            TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES = timp014processingfbe.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES;
            TIMP014ProcessingFBE_FBE_DEPTH_MODE = timp014processingfbe.TIMP014ProcessingFBE_FBE_DEPTH_MODE;
            TIMP014ProcessingFBE_FBE_MODE = timp014processingfbe.TIMP014ProcessingFBE_FBE_MODE;
            TIMP014ProcessingFBE_FBE_RING_ELIMINATION = timp014processingfbe.TIMP014ProcessingFBE_FBE_RING_ELIMINATION;
            TIMP014ProcessingFBE_FBE_Q = timp014processingfbe.TIMP014ProcessingFBE_FBE_Q;
            TIMP014ProcessingFBE_FBE_ENABLE = timp014processingfbe.TIMP014ProcessingFBE_FBE_ENABLE;
            ID = timp014processingfbe.ID;
            RmrLabel = timp014processingfbe.RmrLabel;
        }    

        /// <summary>
        /// Compares the stored struct fields directly rather than going through the getters. Null
        /// or any other type gives false; the label uses ordinal string equality.
        /// </summary>
        public override bool Equals(object other)
		    {
			      return (other is CTIMP014ProcessingFBE) && 				(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_DEPTH_MODE == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_DEPTH_MODE)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MODE == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MODE)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_RING_ELIMINATION == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_RING_ELIMINATION)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_Q == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_Q)
				&& (_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_ENABLE == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_ENABLE)
				&& (_TIMP014ProcessingFBE.ID == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.ID)
				&& (_TIMP014ProcessingFBE.RmrLabel == ((CTIMP014ProcessingFBE)other)._TIMP014ProcessingFBE.RmrLabel);
		    }

        /// <summary>
        /// Consistent with Equals because equal instances have equal IDs. An instance whose ID
        /// changes while it is in a hashed collection will not be found under its new hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-checks the stored values with the same validators the setters use, stopping at the
        /// first failure. Since setters store only valid values, this holds unless the struct is
        /// changed some other way.
        /// </summary>
        public virtual bool IsValid()
        {
            return 
				IsValidTIMP014ProcessingFBE_FBE_TARGET_GAIN_BF(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF)			
				&& IsValidTIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES)			
				&& IsValidTIMP014ProcessingFBE_FBE_DEPTH_MODE(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_DEPTH_MODE)			
				&& IsValidTIMP014ProcessingFBE_FBE_MODE(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_MODE)			
				&& IsValidTIMP014ProcessingFBE_FBE_RING_ELIMINATION(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_RING_ELIMINATION)			
				&& IsValidTIMP014ProcessingFBE_FBE_Q(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_Q)			
				&& IsValidTIMP014ProcessingFBE_FBE_ENABLE(_TIMP014ProcessingFBE.TIMP014ProcessingFBE_FBE_ENABLE)			
				&& IsValidID(_TIMP014ProcessingFBE.ID)			
				&& IsValidRmrLabel(_TIMP014ProcessingFBE.RmrLabel);
        }

        /// <summary>
        /// Builds the line prefix from sub-block 0x25 (37) and the ID, so ID 12 gives "37,12,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)0x25, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends seven lines, one per setting, each ending in CR LF, and keeps whatever
        /// configString already held. With prefix "37,12," and defaults, the first line is
        /// "37,12,37,1,0" and the Q line is "37,12,37,6,5". ID and the label are not written as
        /// lines of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The repeated 0x25 and the numbers 0x01 to 0x07 must match the static ParameterNumber
            // values and the cases in GetEPAMacroString.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x01, TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x02, TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x03, TIMP014ProcessingFBE_FBE_DEPTH_MODE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x04, TIMP014ProcessingFBE_FBE_MODE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x05, TIMP014ProcessingFBE_FBE_RING_ELIMINATION);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x06, TIMP014ProcessingFBE_FBE_Q);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x25, (ushort)0x07, TIMP014ProcessingFBE_FBE_ENABLE);
        }

        /// <summary>
        /// Replaces configString rather than appending, and has no trailing comma: ID 12 gives
        /// "37,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)0x25, ID);
        }

        /// <summary>
        /// Always clears the output first, so an unmatched sub-block or parameter number returns an
        /// empty string.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string macroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 37 with parameter 1 to 7 produces text, in the form prefix, comma,
            // value. For example, prefix "M", sub-block 37, parameter 6 and Q 10 give "M,10".
            if(subBlockNumber == 0x25)
            {
                switch(parameterNumber)
                {
                   case 1:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF);
						         break;
                   case 2:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES);
						         break;
                   case 3:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_DEPTH_MODE);
						         break;
                   case 4:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_MODE);
						         break;
                   case 5:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_RING_ELIMINATION);
						         break;
                   case 6:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_Q);
						         break;
                   case 7:
	                     macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFBE_FBE_ENABLE);
						         break;
                }
            }
        }

        /// <summary>
        /// The sizes add up to 3+4+3+3+3+4+3+0 = 23, so the result is "23". It depends only on the
        /// static sizes, not on current values, and the label is not counted.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint epaPayloadLength = 
				TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_DEPTH_MODE_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_MODE_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_RING_ELIMINATION_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_Q_MaxParameterSize
				+ TIMP014ProcessingFBE_FBE_ENABLE_MaxParameterSize
				+ ID_MaxParameterSize
            ;

            payloadLength = string.Format("{0}", epaPayloadLength);
        }

        /// <summary>
        /// Appends the seven settings in parameter order. Each call passes the value, its
        /// MaxParameterSize and its decimal digit count, so Q 10 passes (10, 4, 2). ID and the
        /// label are not included.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF, TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES, TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_DEPTH_MODE, TIMP014ProcessingFBE_FBE_DEPTH_MODE_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_DEPTH_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_MODE, TIMP014ProcessingFBE_FBE_MODE_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_RING_ELIMINATION, TIMP014ProcessingFBE_FBE_RING_ELIMINATION_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_RING_ELIMINATION.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_Q, TIMP014ProcessingFBE_FBE_Q_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_Q.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014ProcessingFBE_FBE_ENABLE, TIMP014ProcessingFBE_FBE_ENABLE_MaxParameterSize
                , TIMP014ProcessingFBE_FBE_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Reads the settings back in the same order GetEPACommandPayload wrote them, with
        /// currentByte carried from call to call by ref. Reordering either method shifts every
        /// later field. Convert.ToByte throws if a decoded number does not fit in a byte. Decoded
        /// values then pass through the setters, so a decoded Q of 7 leaves the old Q in place.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int currentByte = 0;
            TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_DEPTH_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_DEPTH_MODE_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_MODE_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_RING_ELIMINATION = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_RING_ELIMINATION_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_Q = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_Q_MaxParameterSize));
            TIMP014ProcessingFBE_FBE_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentByte, TIMP014ProcessingFBE_FBE_ENABLE_MaxParameterSize));
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The range test decides the result. The remainder test uses a step of 1, which is always
        /// 0 for whole numbers, so it never rejects a value that is in range.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_TARGET_GAIN_BF(byte timp014processingfbe_fbe_target_gain_bf)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_target_gain_bf < 0) || (timp014processingfbe_fbe_target_gain_bf > 8))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_target_gain_bf % 1) != 0) && (timp014processingfbe_fbe_target_gain_bf != ((byte)(8))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Valid range is 1 to 16. Subtracting 1 before the remainder by 1 still always gives 0, so
        /// only the range matters.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES(byte timp014processingfbe_fbe_max_req_fixed_nodes)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_max_req_fixed_nodes < 1) || (timp014processingfbe_fbe_max_req_fixed_nodes > 16))
			{
				validState = false;
			}
			else if ((((timp014processingfbe_fbe_max_req_fixed_nodes - 1) % 1) != 0) && (timp014processingfbe_fbe_max_req_fixed_nodes != ((byte)(16))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Only 0 and 1 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_DEPTH_MODE(byte timp014processingfbe_fbe_depth_mode)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_depth_mode < 0) || (timp014processingfbe_fbe_depth_mode > 1))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_depth_mode % 1) != 0) && (timp014processingfbe_fbe_depth_mode != ((byte)(1))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Only 0 and 1 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_MODE(byte timp014processingfbe_fbe_mode)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_mode < 0) || (timp014processingfbe_fbe_mode > 1))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_mode % 1) != 0) && (timp014processingfbe_fbe_mode != ((byte)(1))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// 0, 1 and 2 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_RING_ELIMINATION(byte timp014processingfbe_fbe_ring_elimination)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_ring_elimination < 0) || (timp014processingfbe_fbe_ring_elimination > 2))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_ring_elimination % 1) != 0) && (timp014processingfbe_fbe_ring_elimination != ((byte)(2))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Within 5 to 10, (q-5)%5 is 0 only for 5, and 10 is exempted by name, so 6 to 9 give
        /// remainders 1 to 4 and fail. Only 5 and 10 are valid.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_Q(byte timp014processingfbe_fbe_q)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_q < 5) || (timp014processingfbe_fbe_q > 10))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_q - 5) % 5) != 0 && (timp014processingfbe_fbe_q != ((byte)(10))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// 0, 1 and 2 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFBE_FBE_ENABLE(byte timp014processingfbe_fbe_enable)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((timp014processingfbe_fbe_enable < 0) || (timp014processingfbe_fbe_enable > 2))
			{
				validState = false;
			}
			else if (((timp014processingfbe_fbe_enable % 1) != 0) && (timp014processingfbe_fbe_enable != ((byte)(2))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Accepts 0 to 4294967040; the remainder by 1 is always 0, so only the upper bound
        /// matters.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool validState = true;
	
 				// Check for numeric range constraints
			if((id < 0) || (id > 4294967040))
			{
				validState = false;
			}
			else if (((id % 1) != 0) && (id != ((uint)(4294967040))))
			{				
				validState = false;
			}
            
            return validState;
        }
        /// <summary>
        /// Rejects null and anything over 255 characters. An empty string is valid; a string length
        /// cannot be negative, so the middle test never triggers.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool validState = true;
	
            //	Check for array size constraints
      if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				validState = false;
			}
            
            return validState;
        }
        #endregion
            
        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Does nothing when no handler is attached or when _SendNotification is false. Setters
        /// still store values in either case.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
		#endregion
        
        #region Private Properties
        /// <summary>
        /// With Pack = 1 there is no padding when the struct is marshalled: the seven bytes sit at
        /// offsets 0 to 6 and the uint starts at offset 7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFBE
        {
            public byte TIMP014ProcessingFBE_FBE_TARGET_GAIN_BF;
            public byte TIMP014ProcessingFBE_FBE_MAX_REQ_FIXED_NODES;
            public byte TIMP014ProcessingFBE_FBE_DEPTH_MODE;
            public byte TIMP014ProcessingFBE_FBE_MODE;
            public byte TIMP014ProcessingFBE_FBE_RING_ELIMINATION;
            public byte TIMP014ProcessingFBE_FBE_Q;
            public byte TIMP014ProcessingFBE_FBE_ENABLE;
            public uint ID;
            public string RmrLabel;
        }
        /// <summary>
        /// The only storage for property values. Because it is a struct held by value, each
        /// instance owns its own copy, and the copy constructor fills it through the setters rather
        /// than sharing it.
        /// </summary>
        private STIMP014ProcessingFBE _TIMP014ProcessingFBE;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
		/// Controls whether changes to property fields generate notifications to attached event listeners
		/// </summary>
		private bool _SendNotification = true;
		#endregion
    }
}
