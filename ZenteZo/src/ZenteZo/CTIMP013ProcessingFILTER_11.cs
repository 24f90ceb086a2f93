using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// One filter's settings. Every property write goes through a clamp or limit check before it is
	/// stored in the single backing struct, so the getters only ever return values that passed the
	/// matching IsValid check or the constructor's empty strings.
	/// </summary>
	public class CTIMP013ProcessingFILTER_11 : INotifyPropertyChanged
	{
        #region data structures
        //the following structure and property are used to allow for easier copying of object data.
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet = CharSet.Auto)]
        private struct STIMP013ProcessingFILTER_11
        {
            /// <summary>
            /// Fields here mirror the public properties one to one. When a field is added, Equals,
            /// SetValues, SetDefaultValues and the payload methods each need a matching line,
            /// because none of them loop over the struct.
            /// </summary>
            public byte FILTER_11_TYPE;
            public string FILTER_11_FCY;
            public string FILTER_11_GAIN;
            public string FILTER_11_SLOPE;
            public string FILTER_11_SFT;
            public string FILTER_11_BW;
            public byte FILTER_11_ENABLE;
            public UInt32 ID;
            public string RmrLabel;
        }

        /// <summary>
        /// strucutre that contains object data.  This is used primarily for copying and allowing
        /// for easier getting and setting.  PLEASE make sure that this field is updated
        /// when the object's data members are updated/changed
        /// </summary>
        private STIMP013ProcessingFILTER_11 _TIMP013ProcessingFILTER_11;
        #endregion

        #region class members and properties
         
        /// <summary>
        /// Unknown parameters in the object that were read in from the XML file
        /// </summary>
         protected List<XElement> _UnknownNodes = new List<XElement>();
       
         /// <summary>
        /// Unknown attributes in the object that were read in from the XML file
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Whether or not to send the property changed notification when properties change
        /// </summary>
        private bool _SendNotification = true;
       
        /// <summary>
        /// Property data
        /// </summary>
        public byte FILTER_11_TYPE { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_TYPE; }
            set { 
                // Values above 11 are clamped to 11 rather than rejected. Writing 200 stores 11
                // and raises a change for FILTER_11_TYPE.
                byte newValue = value;
                if(newValue>11) {
                    newValue=11;
                }
                if(newValue<0) {
                    newValue=0;
                }
                    if (IsValidFILTER_11_TYPE(newValue)){
                        _TIMP013ProcessingFILTER_11.FILTER_11_TYPE = newValue;
                        // The change event fires on every accepted write, even when the stored
                        // value is the same as before.
                        OnPropertyChanged("FILTER_11_TYPE");
                    }
                } 
            }

        public string FILTER_11_FCY { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_FCY; }
            set { 
                string newValue = value;
                // A rejected string is dropped without an exception or an event, and the old value
                // stays. A 10-character FCY is kept, but an 11-character one or null is ignored.
                if (IsValidFILTER_11_FCY(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.FILTER_11_FCY = newValue;
                    OnPropertyChanged("FILTER_11_FCY");
                }
            } 
        }
    
        public string FILTER_11_GAIN { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_GAIN; }
            set { 
                string newValue = value;
                // Same silent drop as FCY, here with a limit of 7 characters.
                if (IsValidFILTER_11_GAIN(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.FILTER_11_GAIN = newValue;
                    OnPropertyChanged("FILTER_11_GAIN");
                }
            } 
        }
    
        public string FILTER_11_SLOPE { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_SLOPE; }
            set { 
                string newValue = value;
                // Same silent drop, with a limit of 7 characters.
                if (IsValidFILTER_11_SLOPE(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.FILTER_11_SLOPE = newValue;
                    OnPropertyChanged("FILTER_11_SLOPE");
                }
            } 
        }
    
        public string FILTER_11_SFT { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_SFT; }
            set { 
                string newValue = value;
                // Same silent drop, with a limit of 3 characters.
                if (IsValidFILTER_11_SFT(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.FILTER_11_SFT = newValue;
                    OnPropertyChanged("FILTER_11_SFT");
                }
            } 
        }
    
        public string FILTER_11_BW { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_BW; }
            set { 
                string newValue = value;
                // Same silent drop, with a limit of 7 characters.
                if (IsValidFILTER_11_BW(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.FILTER_11_BW = newValue;
                    OnPropertyChanged("FILTER_11_BW");
                }
            } 
        }
    
        public byte FILTER_11_ENABLE { 
            get{ return _TIMP013ProcessingFILTER_11.FILTER_11_ENABLE; }
            set { 
                byte newValue = value;
                // Values above 2 are clamped to 2. Writing 9 stores 2.
                if(newValue>2) {
                    newValue=2;
                }
                if(newValue<0) {
                    newValue=0;
                }
                    if (IsValidFILTER_11_ENABLE(newValue)){
                        _TIMP013ProcessingFILTER_11.FILTER_11_ENABLE = newValue;
                        OnPropertyChanged("FILTER_11_ENABLE");
                    }
                } 
            }

        public UInt32 ID { 
            get{ return _TIMP013ProcessingFILTER_11.ID; }
            set { 
                UInt32 newValue = value;
                // The ID is clamped to 0xFFFFFF00, so any larger value, up to UInt32.MaxValue, is
                // stored as 0xFFFFFF00.
                if(newValue>0xFFFFFF00) {
                    newValue=0xFFFFFF00;
                }
                if(newValue<0) {
                    newValue=0;
                }
                    if (IsValidID(newValue)){
                        _TIMP013ProcessingFILTER_11.ID = newValue;
                        OnPropertyChanged("ID");
                    }
                } 
            }

        public string RmrLabel { 
            get{ return _TIMP013ProcessingFILTER_11.RmrLabel; }
            set { 
                string newValue = value;
                // Labels longer than 255 characters, or null, are ignored without notice.
                if (IsValidRmrLabel(newValue))
                {                    
                    _TIMP013ProcessingFILTER_11.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            } 
        }
    
        #endregion

        #region Parameter Number and Max Size values
        /// <summary>
        /// FILTER_11_TYPE parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_TYPE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// Each MaxParameterSize is the field width used by the payload methods. The string widths
        /// 10, 7, 7, 3 and 7 are the same numbers hard-coded in SetEPACommandPayload, so a change
        /// here must be made there too.
        /// </summary>
        public static UInt32 FILTER_11_TYPE_MaxParameterSize { get { return 3; } }
        public static UInt32 FILTER_11_TYPE_PropertyID { get { return 688; } }

        /// <summary>
        /// FILTER_11_FCY parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_FCY_ParameterNumber { get { return 2; } }
        public static UInt32 FILTER_11_FCY_MaxParameterSize { get { return 10; } }
        public static UInt32 FILTER_11_FCY_PropertyID { get { return 689; } }

        /// <summary>
        /// FILTER_11_GAIN parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_GAIN_ParameterNumber { get { return 3; } }
        public static UInt32 FILTER_11_GAIN_MaxParameterSize { get { return 7; } }
        public static UInt32 FILTER_11_GAIN_PropertyID { get { return 690; } }

        /// <summary>
        /// FILTER_11_SLOPE parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_SLOPE_ParameterNumber { get { return 4; } }
        public static UInt32 FILTER_11_SLOPE_MaxParameterSize { get { return 7; } }
        public static UInt32 FILTER_11_SLOPE_PropertyID { get { return 691; } }

        /// <summary>
        /// FILTER_11_SFT parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_SFT_ParameterNumber { get { return 5; } }
        public static UInt32 FILTER_11_SFT_MaxParameterSize { get { return 3; } }
        public static UInt32 FILTER_11_SFT_PropertyID { get { return 692; } }

        /// <summary>
        /// FILTER_11_BW parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_BW_ParameterNumber { get { return 6; } }
        public static UInt32 FILTER_11_BW_MaxParameterSize { get { return 7; } }
        public static UInt32 FILTER_11_BW_PropertyID { get { return 693; } }

        /// <summary>
        /// FILTER_11_ENABLE parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 FILTER_11_ENABLE_ParameterNumber { get { return 7; } }
        public static UInt32 FILTER_11_ENABLE_MaxParameterSize { get { return 6; } }
        public static UInt32 FILTER_11_ENABLE_PropertyID { get { return 694; } }

        /// <summary>
        /// ID parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return 0; } }
        /// <summary>
        /// A size of 0 keeps ID out of the payload length sum. ID is only sent inside the
        /// config-string prefix, never in the command payload.
        /// </summary>
        public static UInt32 ID_MaxParameterSize { get { return 0; } }
        public static UInt32 ID_PropertyID { get { return 3413; } }

        /// <summary>
        /// RmrLabel parameter identification numbers used for messaging to and from the device
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        /// <summary>
        /// RmrLabel is a local label. It is not part of the payload length or any device message
        /// built here.
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID { get { return 65538; } }

        #endregion

        #region functions for object manipulation, conversion, and validation
        /// <summary>
        /// Function to set the default values for the object.
        /// <para>NOTE:{After this function is called the data will have changed and will have to be retrieved again}
        /// </para>
        /// </summary>
        virtual public void SetDefaultValues()
		{
            // These writes go through the property setters, so each one raises a change event. All
            // of these values pass validation, so every one is stored.
            this.FILTER_11_TYPE = 0;
            this.FILTER_11_FCY = "";
            this.FILTER_11_GAIN = "";
            this.FILTER_11_SLOPE = "";
            this.FILTER_11_SFT = "";
            this.FILTER_11_BW = "";
            this.FILTER_11_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Function to set the current values of the object to the passed in values
        /// </summary>
        /// <param name="timp013processingfilter_11">new values to set current values to</param>
		public void SetValues(CTIMP013ProcessingFILTER_11 timp013processingfilter_11)
        {
            // The values are copied one property at a time through the setters, which raises nine
            // change events. Values held by the source already passed the same checks, so none are
            // dropped. A null source throws NullReferenceException on the first line.
            this.FILTER_11_TYPE = timp013processingfilter_11.FILTER_11_TYPE;
            this.FILTER_11_FCY = timp013processingfilter_11.FILTER_11_FCY;
            this.FILTER_11_GAIN = timp013processingfilter_11.FILTER_11_GAIN;
            this.FILTER_11_SLOPE = timp013processingfilter_11.FILTER_11_SLOPE;
            this.FILTER_11_SFT = timp013processingfilter_11.FILTER_11_SFT;
            this.FILTER_11_BW = timp013processingfilter_11.FILTER_11_BW;
            this.FILTER_11_ENABLE = timp013processingfilter_11.FILTER_11_ENABLE;
            this.ID = timp013processingfilter_11.ID;
            this.RmrLabel = timp013processingfilter_11.RmrLabel;
        }

        /// <summary>
        /// Function to handle copy constructor calls to object.
        /// </summary>
        /// <param name="timp013processingfilter_11">item to set object to</param>
        public CTIMP013ProcessingFILTER_11(CTIMP013ProcessingFILTER_11 timp013processingfilter_11)
		: this()
        {
            // this() runs first, so the strings are non-null and defaults are set before the copy
            // replaces them.
            this.SetValues(timp013processingfilter_11);
        }

        /// <summary>
        /// Function to set the default values of the object.
        /// Note:  After this function is called the data will have changed and will have to be retrieved again
        /// </summary>
        public CTIMP013ProcessingFILTER_11()
		{
            // The struct starts with null strings. Setting them to empty here keeps the getters
            // from returning null, even if an override of SetDefaultValues leaves some field
            // unset.
            _TIMP013ProcessingFILTER_11.FILTER_11_FCY = String.Empty;
            _TIMP013ProcessingFILTER_11.FILTER_11_GAIN = String.Empty;
            _TIMP013ProcessingFILTER_11.FILTER_11_SLOPE = String.Empty;
            _TIMP013ProcessingFILTER_11.FILTER_11_SFT = String.Empty;
            _TIMP013ProcessingFILTER_11.FILTER_11_BW = String.Empty;
            _TIMP013ProcessingFILTER_11.RmrLabel = String.Empty;
            SetDefaultValues();
        }

		~CTIMP013ProcessingFILTER_11()
        {
        }

        public override bool Equals(object other)
        {
            // This also returns false for null and for unrelated types. Derived instances pass the
            // check.
            if (!(other is CTIMP013ProcessingFILTER_11))
                return false;
             
            // Strings are compared by value. ID and RmrLabel count toward equality even though
            // neither is sent in the payload.
            return ((_TIMP013ProcessingFILTER_11.FILTER_11_TYPE == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_TYPE) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_FCY == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_FCY) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_GAIN == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_GAIN) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_SLOPE == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_SLOPE) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_SFT == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_SFT) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_BW == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_BW) &&         
        (_TIMP013ProcessingFILTER_11.FILTER_11_ENABLE == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.FILTER_11_ENABLE) &&         
        (_TIMP013ProcessingFILTER_11.ID == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.ID) &&         
        (_TIMP013ProcessingFILTER_11.RmrLabel == ((CTIMP013ProcessingFILTER_11)other)._TIMP013ProcessingFILTER_11.RmrLabel)
);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Function to determine if the results of the object are valid
        /// </summary>
        /// <returns></returns>
        virtual public bool IsValid()
		{
            return
                IsValidFILTER_11_TYPE(_TIMP013ProcessingFILTER_11.FILTER_11_TYPE) &&
                IsValidFILTER_11_FCY(_TIMP013ProcessingFILTER_11.FILTER_11_FCY) &&
                IsValidFILTER_11_GAIN(_TIMP013ProcessingFILTER_11.FILTER_11_GAIN) &&
                IsValidFILTER_11_SLOPE(_TIMP013ProcessingFILTER_11.FILTER_11_SLOPE) &&
                IsValidFILTER_11_SFT(_TIMP013ProcessingFILTER_11.FILTER_11_SFT) &&
                IsValidFILTER_11_BW(_TIMP013ProcessingFILTER_11.FILTER_11_BW) &&
                IsValidFILTER_11_ENABLE(_TIMP013ProcessingFILTER_11.FILTER_11_ENABLE) &&
                IsValidID(_TIMP013ProcessingFILTER_11.ID) &&
                IsValidRmrLabel(_TIMP013ProcessingFILTER_11.RmrLabel) &&
                true;
        }

        /// <summary>
        /// function to create the configuration string that is sent to the device
        /// </summary>
        /// <param name="configString">the configuration string</param>
        virtual public void GetEPAConfigString(ref string configString)
        {
            // The prefix is "<command number>,<ID>," and every line built by the overload below
            // starts with it.
            string configBeginning = String.Format("{0},{1},",
                (UInt16)14,
                this.ID);

            GetEPAConfigString(configBeginning, ref configString);
            return;
        }
        /// <summary>
        /// function to create the configuration string that is sent to the device
        /// </summary>
        /// <param name="configBeginning">the configuration string beginning for the object (cmd,bid,)</param>
        /// <param name="configString">the configuration string</param>
        virtual public void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each parameter becomes its own line, "prefix,subblock,parameter,value" followed by
            // CRLF. For example, TYPE 3 gives "...,<subblock>,<TYPE number>,3" on one line. The
            // text is appended, so the caller must pass an empty string to get only this object's
            // lines. Seven lines are produced, and ID and RmrLabel are never included.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)1, FILTER_11_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)2, FILTER_11_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)3, FILTER_11_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)4, FILTER_11_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)5, FILTER_11_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)6, FILTER_11_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(14), (int)7, FILTER_11_ENABLE);
        }

        /// <summary>
        /// function to create the configuration string that is sent to the device
        /// </summary>
        /// <param name="configString">the configuration string</param>
        virtual public void GetEPAGroupConfigString(ref string configString)
        {
            // This overwrites configString instead of appending, unlike GetEPAConfigString.
            configString = String.Format("{0},{1}",
                (UInt16)14,
                this.ID);
        }
 
        /// <summary>
        /// Function to get the equivalent string for use with EPA_WriteHS, EPA_ReadHS,
        /// and EPA_ConfigHS macros.
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="subBlockNumber"></param>
        /// <param name="parameterNumber"></param>
        /// <param name="macrostring"></param>
        virtual public void GetEPAMacroString(string prefix,
            UInt32 subBlockNumber, UInt32 parameterNumber, 
            ref string macrostring)
        {
            // Cleared first, so a call for another subblock or an unknown parameter number always
            // returns an empty string.
            macrostring = string.Empty;
            
            // The subblock is compared after casting to UInt16. A subBlockNumber above 65535 can
            // therefore never match.
            if (subBlockNumber != (UInt16)14)
                return;

            // Only the seven device parameters are handled. The numbers for ID and RmrLabel fall
            // through to the default case and give an empty string.
            switch (parameterNumber)
            {
                case (UInt16)1:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_TYPE);
                    break;
                case (UInt16)2:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_FCY);
                    break;
                case (UInt16)3:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_GAIN);
                    break;
                case (UInt16)4:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_SLOPE);
                    break;
                case (UInt16)5:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_SFT);
                    break;
                case (UInt16)6:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_BW);
                    break;
                case (UInt16)7:
                    macrostring = string.Format("{0},{1}", prefix, FILTER_11_ENABLE);
                    break;
                default:
                    break;


            }
            return;
        }

        /// <summary>
        /// function to get just the command payload length
        /// </summary>
        /// <param name="payloadLength">payload length</param>
        virtual public void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 length = 0;
            // This is the sum of the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. Every
            // listed size adds in, including the ID's 0.
            length = FILTER_11_TYPE_MaxParameterSize +
FILTER_11_FCY_MaxParameterSize +
FILTER_11_GAIN_MaxParameterSize +
FILTER_11_SLOPE_MaxParameterSize +
FILTER_11_SFT_MaxParameterSize +
FILTER_11_BW_MaxParameterSize +
FILTER_11_ENABLE_MaxParameterSize +
ID_MaxParameterSize;    
            // The length is returned as decimal text, for example "43".
            payloadLength = String.Format("{0}",
            length);
        }
        /// <summary>
        /// function to create the command payload string
        /// </summary>
        /// <param name="payload">the command payload portion of an EPA message</param>
        virtual public void GetEPACommandPayload(ref string payload)
        {
		
            // The number is handed to C1Packet together with its field width and its decimal digit
            // count. For TYPE 11 the width is 3 and the count is 2.
            payload += C1Packet.ConvertNumberToString(FILTER_11_TYPE, FILTER_11_TYPE_MaxParameterSize, FILTER_11_TYPE.ToString().Length);
   
            // The strings are padded with '\0' to their MaxParameterSize. The order must stay
            // TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE to match SetEPACommandPayload.
            payload += FILTER_11_FCY.PadRight((int)FILTER_11_FCY_MaxParameterSize, '\0');
   
            payload += FILTER_11_GAIN.PadRight((int)FILTER_11_GAIN_MaxParameterSize, '\0');
   
            payload += FILTER_11_SLOPE.PadRight((int)FILTER_11_SLOPE_MaxParameterSize, '\0');
   
            payload += FILTER_11_SFT.PadRight((int)FILTER_11_SFT_MaxParameterSize, '\0');
   
            payload += FILTER_11_BW.PadRight((int)FILTER_11_BW_MaxParameterSize, '\0');
   
            // ENABLE uses a field width of 6, and its value is 0 to 2, so the digit count is
            // always 1.
            payload += C1Packet.ConvertNumberToString(FILTER_11_ENABLE, FILTER_11_ENABLE_MaxParameterSize, FILTER_11_ENABLE.ToString().Length);
    
        }
        /// <summary>
        /// function to set the payload string to the object
        /// </summary>
        /// <param name="payload">the command payload of an EPA message</param>
        virtual public void SetEPACommandPayload(string payload)
        {
            // Fields are read in the same order GetEPACommandPayload writes them. payloadIndex is
            // the running offset, and C1Packet advances it by ref for the numeric fields.
            int payloadIndex = 0;
                 
            // Convert.ToByte throws OverflowException if the parsed number exceeds 255. In-range
            // values above 11 are then clamped by the setter.
            FILTER_11_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILTER_11_TYPE_MaxParameterSize));
            
            // FCY is a fixed 10-character slice, and Trim('\0') removes NUL padding from both
            // ends. Substring throws ArgumentOutOfRangeException if the payload ends before this
            // slice does, and fields that were already read stay assigned.
            FILTER_11_FCY = payload.Substring(payloadIndex,10).Trim('\0');
            payloadIndex = payloadIndex+10;
            
            // GAIN is a 7-character slice. Its width must equal FILTER_11_GAIN_MaxParameterSize,
            // or every later offset shifts.
            FILTER_11_GAIN = payload.Substring(payloadIndex,7).Trim('\0');
            payloadIndex = payloadIndex+7;
            
            // SLOPE is a 7-character slice.
            FILTER_11_SLOPE = payload.Substring(payloadIndex,7).Trim('\0');
            payloadIndex = payloadIndex+7;
            
            // SFT is a 3-character slice.
            FILTER_11_SFT = payload.Substring(payloadIndex,3).Trim('\0');
            payloadIndex = payloadIndex+3;
            
            // BW is a 7-character slice. After it, the string fields have consumed 10 + 7 + 7 + 3
            // + 7 = 34 characters past the end of TYPE.
            FILTER_11_BW = payload.Substring(payloadIndex,7).Trim('\0');
            payloadIndex = payloadIndex+7;
            
            // ENABLE is the last field. Parsed values above 2 are clamped to 2 by the setter.
            FILTER_11_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILTER_11_ENABLE_MaxParameterSize));
          
            
        }
        #endregion

        #region validation functions
        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_TYPE Filter 11 Type
        /// </summary>
        /// <param name="filter_11_type">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_TYPE(byte filter_11_type)
        {
		    bool isValid = true;
			// A byte can only hold whole numbers, so in practice the range test alone decides.
			// Valid values are 0 through 11.
			if (filter_11_type < 0 || filter_11_type > 11){
			  isValid = false;
			}
			else if (filter_11_type % 1 != 0 && filter_11_type != 11){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_FCY Filter 11 Center Frequency
        /// </summary>
        /// <param name="filter_11_fcy">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_FCY(string filter_11_fcy)
        {
		    bool isValid = true;
			// A string is valid when it is non-null and has at most 10 characters. An empty string
			// is valid, which is why the defaults can be empty.
			if (filter_11_fcy == null || filter_11_fcy.Length < 0 || filter_11_fcy.Length > 10){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_GAIN Filter 11 Gain (dB)
        /// </summary>
        /// <param name="filter_11_gain">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_GAIN(string filter_11_gain)
        {
		    bool isValid = true;
			if (filter_11_gain == null || filter_11_gain.Length < 0 || filter_11_gain.Length > 7){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_SLOPE Filter 11 Center Slope (dB)
        /// </summary>
        /// <param name="filter_11_slope">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_SLOPE(string filter_11_slope)
        {
		    bool isValid = true;
			if (filter_11_slope == null || filter_11_slope.Length < 0 || filter_11_slope.Length > 7){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_SFT Filter 11 SFT
        /// </summary>
        /// <param name="filter_11_sft">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_SFT(string filter_11_sft)
        {
		    bool isValid = true;
			if (filter_11_sft == null || filter_11_sft.Length < 0 || filter_11_sft.Length > 3){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_BW Filter 11 Bandwidth (Octave)
        /// </summary>
        /// <param name="filter_11_bw">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_BW(string filter_11_bw)
        {
		    bool isValid = true;
			if (filter_11_bw == null || filter_11_bw.Length < 0 || filter_11_bw.Length > 7){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///FILTER_11_ENABLE Filter 11 Enable
        /// </summary>
        /// <param name="filter_11_enable">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidFILTER_11_ENABLE(byte filter_11_enable)
        {
		    bool isValid = true;
			// Valid values are 0 through 2.
			if (filter_11_enable < 0 || filter_11_enable > 2){
			  isValid = false;
			}
			else if (filter_11_enable % 1 != 0 && filter_11_enable != 2){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///ID Database ID
        /// </summary>
        /// <param name="id">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidID(UInt32 id)
        {
		    bool isValid = true;
			// Valid values are 0 through 0xFFFFFF00, which matches the setter's clamp.
			if (id < 0 || id > 0xFFFFFF00){
			  isValid = false;
			}
			else if (id % 1 != 0 && id != 0xFFFFFF00){
			  isValid = false;
			}
            return isValid;
        }


        /// <summary>
        ///  function to determine if the passed in value is a valid value for the object
		///RmrLabel label string
        /// </summary>
        /// <param name="rmrlabel">value to determine if valid</param>
        /// <returns>whether or not the value passed in is valid</returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
		    bool isValid = true;
			// Up to 255 characters are allowed, and an empty string is accepted.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255){
			  isValid = false;
			}
            return isValid;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event so that the client software can handle the changed property event
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// handler for a property changed event
        /// </summary>
        /// <param name="name">name of property that has changed</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are raised only while _SendNotification is set and a handler is attached.
            // With no subscribers, a property write only stores the value.
            if ((PropertyChanged != null) && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }

}
