/*
 * Holds one enable byte, one decimal delay value, an ID and a label in a private struct that every
 * property reads and writes. Each setter clamps the incoming value to its range, stores it only if
 * the matching IsValid method accepts it, and then raises PropertyChanged. The stored values leave
 * the object in three forms: comma-separated config lines tagged with sub-block 8 and parameter
 * numbers 1 and 2, single-value macro strings, and a command payload built through C1Packet.
 * SetEPACommandPayload reads that payload back in the same field order.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    #region C#
    /// <summary>
    /// Equality covers all four stored fields, while the hash uses ID alone, so equal objects
    /// always share a hash code.
    /// </summary>
    public class CTIMP014Output_LineDELAY : INotifyPropertyChanged
    {
        #region fields

        //Data Fields
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014Output_LineDELAY
        {
            public byte TIMP014Output_LineDELAY_DELAY_ENABLE;
            public decimal TIMP014Output_LineDELAY_DELAY_VALUE;
            public UInt32 ID;
            public string RmrLabel;
        } ;
        /// <summary>
        /// Single backing store for all four properties; Equals and IsValid read its fields
        /// directly rather than through the getters.
        /// </summary>
        private STIMP014Output_LineDELAY _TIMP014Output_LineDELAY;

        //Unknown Tags
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //Notification mechanism
        private bool _SendNotification = true;

        #endregion

        #region constructors
        public CTIMP014Output_LineDELAY()
        {
            // The struct's string field starts as null, so it is set to empty here, before any
            // setter runs.
            _TIMP014Output_LineDELAY.RmrLabel = string.Empty;
            // The defaults go through the setters, so they are clamped and validated like any
            // other assignment; being virtual, a derived override runs here before that class's
            // constructor body.
            SetDefaultValues();
        }

        public CTIMP014Output_LineDELAY(CTIMP014Output_LineDELAY timp014output_linedelay)
            : this()
        {
            // Copies field by field through the setters; a null argument throws
            // NullReferenceException inside SetValues.
            SetValues(timp014output_linedelay);
        }

        ~CTIMP014Output_LineDELAY()
        {
        }

        #endregion

        #region static methods - properties - events
        //! Property: TIMP014Output_LineDELAY_DELAY_ENABLE
        public byte TIMP014Output_LineDELAY_DELAY_ENABLE
        {
            get
            {
                return _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_ENABLE;
            }
            set
            {
                // Values above 2 are clamped to 2 rather than rejected, so assigning 200 stores 2;
                // every value from 0 to 2 then passes the check below.
                byte val = value;

                //Validate with Min and Max
                if (val > 2)
                    val = 2;
                if (val < 0)
                    val = 0;
            
                //Validate against property restrictions
                if (IsValidTIMP014Output_LineDELAY_DELAY_ENABLE(val))
                {
                    _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_ENABLE = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("TIMP014Output_LineDELAY_DELAY_ENABLE");
                }
            }
        }
        /// <summary>
        /// This number follows sub-block 8 in the config lines and is the case matched in
        /// GetEPAMacroString.
        /// </summary>
        public static uint TIMP014Output_LineDELAY_DELAY_ENABLE_ParameterNumber
        {
            //! Property: ParameterNumber
            get
            {                
                return 1;
            }
        }
        /// <summary>
        /// Size handed to C1Packet when this field is encoded or decoded, and added into
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP014Output_LineDELAY_DELAY_ENABLE_MaxParameterSize
        {
            //! Property: MaxParameterSize
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineDELAY_DELAY_ENABLE_PropertyID
        {
            //! Property: PropertyID
            get
            {
                return 412;
            }
        }

        //! Property: TIMP014Output_LineDELAY_DELAY_VALUE
        public decimal TIMP014Output_LineDELAY_DELAY_VALUE
        {
            get
            {
                return _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_VALUE;
            }
            set
            {
                // Clamps to 0..250 first, so 300 becomes 250; the check then accepts only
                // multiples of 0.5, so 12.5 is stored but 12.3 is ignored, leaving the previous
                // value and raising no event.
                decimal val = value;

                //Validate with Min and Max
                if (val > (decimal)250000/(decimal)1000)
                    val = (decimal)250000/(decimal)1000;
                if (val < (decimal)0/(decimal)1000)
                    val = (decimal)0/(decimal)1000;
            
                //Validate against property restrictions
                if (IsValidTIMP014Output_LineDELAY_DELAY_VALUE(val))
                {
                    _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_VALUE = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("TIMP014Output_LineDELAY_DELAY_VALUE");
                }
            }
        }
        public static uint TIMP014Output_LineDELAY_DELAY_VALUE_ParameterNumber
        {
            //! Property: ParameterNumber
            get
            {                
                return 2;
            }
        }
        /// <summary>
        /// Size handed to C1Packet for this field; together with the enable field's 3 it makes the
        /// payload length 9.
        /// </summary>
        public static uint TIMP014Output_LineDELAY_DELAY_VALUE_MaxParameterSize
        {
            //! Property: MaxParameterSize
            get
            {
                return 6;
            }
        }
        public static uint TIMP014Output_LineDELAY_DELAY_VALUE_PropertyID
        {
            //! Property: PropertyID
            get
            {
                return 413;
            }
        }

        //! Property: ID
        public UInt32 ID
        {
            get
            {
                return _TIMP014Output_LineDELAY.ID;
            }
            set
            {
                // Values above 4294967040 are clamped down to it, and every clamped value passes
                // IsValidID, so any assignment is stored.
                UInt32 val = value;

                //Validate with Min and Max
                if (val > 4294967040)
                    val = 4294967040;
                if (val < 0)
                    val = 0;

                //Validate against property restrictions
                if (IsValidID(val))
                {
                    _TIMP014Output_LineDELAY.ID = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// ID has parameter number and size 0: it adds nothing to the payload length and is not
        /// written to the payload, appearing only as the second field of the config strings.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            //! Property: ParameterNumber
            get
            {                
                return 0;
            }
        }
        public static uint ID_MaxParameterSize
        {
            //! Property: MaxParameterSize
            get
            {
                return 0;
            }
        }
        public static uint ID_PropertyID
        {
            //! Property: PropertyID
            get
            {
                return 3413;
            }
        }
        //! Property: RmrLabel
        public string RmrLabel
        {
            get
            {
                return _TIMP014Output_LineDELAY.RmrLabel;
            }
            set
            {
                // No clamping here: a null label or one over 255 characters is ignored and the old
                // label stays.
                string val = value;

                //Validate against property restrictions
                if (IsValidRmrLabel(val))
                {
                    _TIMP014Output_LineDELAY.RmrLabel = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// The label is not part of any config, macro or payload output produced in this class.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            //! Property: ParameterNumber
            get
            {                
                return 0;
            }
        }
        public static uint RmrLabel_MaxParameterSize
        {
            //! Property: MaxParameterSize
            get
            {
                return 0;
            }
        }
        public static uint RmrLabel_PropertyID
        {
            //! Property: PropertyID
            get
            {
                return 65538;
            }
        }
        #endregion

        #region methods
		
        //! SetDefaultValues method just sets _TIMP014Output_LineDELAY to default values
        public virtual void SetDefaultValues()
        {
            TIMP014Output_LineDELAY_DELAY_ENABLE = 0;
            // A decimal of scale 1: it equals zero but prints as "0.0", and that text reaches the
            // config string and the payload call.
            TIMP014Output_LineDELAY_DELAY_VALUE = new decimal(0, 0, 0, false, 1);
            ID = 0;
            RmrLabel = "";
        }

        //! SetValues method sets each value to the respective value in the specified CTIMP014Output_LineDELAY.
        public void SetValues(CTIMP014Output_LineDELAY timp014output_linedelay)
        {
            TIMP014Output_LineDELAY_DELAY_ENABLE = timp014output_linedelay.TIMP014Output_LineDELAY_DELAY_ENABLE;
            TIMP014Output_LineDELAY_DELAY_VALUE = timp014output_linedelay.TIMP014Output_LineDELAY_DELAY_VALUE;
            ID = timp014output_linedelay.ID;
            RmrLabel = timp014output_linedelay.RmrLabel;
        }

        //! Determines whether the specified System.Object is equal to the current System.Object
        public override bool Equals(object other)
        {
            // Decimal == compares by value, so 0.0 and 0 are equal despite different scales; the
            // label comparison is ordinal string equality.
            return (other is CTIMP014Output_LineDELAY)
                && _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_ENABLE == ((CTIMP014Output_LineDELAY)other)._TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_ENABLE
                && _TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_VALUE == ((CTIMP014Output_LineDELAY)other)._TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_VALUE
                && _TIMP014Output_LineDELAY.ID == ((CTIMP014Output_LineDELAY)other)._TIMP014Output_LineDELAY.ID
                && _TIMP014Output_LineDELAY.RmrLabel == ((CTIMP014Output_LineDELAY)other)._TIMP014Output_LineDELAY.RmrLabel;
        }

        //! Serves as a hash function for a particular type.
        public override int GetHashCode()
        {
            // Hashing only ID stays consistent with Equals, because objects that compare equal
            // always have the same ID.
            return ID.GetHashCode();
        }

        //! return true if valid 
        public virtual bool IsValid()
        {
            // Reapplies to every stored field the same checks the setters run before storing.
            return IsValidTIMP014Output_LineDELAY_DELAY_ENABLE(_TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_ENABLE)
                && IsValidTIMP014Output_LineDELAY_DELAY_VALUE(_TIMP014Output_LineDELAY.TIMP014Output_LineDELAY_DELAY_VALUE)
                && IsValidID(_TIMP014Output_LineDELAY.ID)
                && IsValidRmrLabel(_TIMP014Output_LineDELAY.RmrLabel);
        }

        //! GetEPAConfigString method build a string to be used in the construction of an XDocument
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "8,{ID},", for example "8,5," when ID is 5.
            string config = string.Format("{0},{1},", 8, ID);
            GetEPAConfigString(config, ref configString);
        }

        /// <summary>
        /// With prefix "8,5,", enable 1 and value 12.5 this appends
        /// "8,5,8,1,1\r\n8,5,8,2,12.5\r\n"; it appends rather than assigns, so repeated calls
        /// accumulate, and the invariant culture keeps the decimal point as '.'.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            //TIMP014Output_LineDELAY_DELAY_ENABLE
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 1, TIMP014Output_LineDELAY_DELAY_ENABLE);

            //TIMP014Output_LineDELAY_DELAY_VALUE
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 8, 2, TIMP014Output_LineDELAY_DELAY_VALUE);

        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Assigns rather than appends, replacing any earlier content; ID 5 gives "8,5".
            configString = string.Format("{0},{1}", 8, ID);
        }

        //! GetEPAMacroString method build a string of values that correspond to properties of the STIMP014Output_LineDELAY structure
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block other than 8, or any parameter other than 1 or 2,
            // yields an empty string.
            macrostring = string.Empty;
            string pre = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 8)
            {
                switch (parameterNumber)
                {
                    case 1: //TIMP014Output_LineDELAY_DELAY_ENABLE
                        // Output is only the prefix and the value; prefix "M" with enable 1 gives
                        // "M,1".
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineDELAY_DELAY_ENABLE);
                        break;
                    case 2: //TIMP014Output_LineDELAY_DELAY_VALUE
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineDELAY_DELAY_VALUE);
                        break;
                    default:
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed sizes 3 + 6 + 0, so the result is always "9"; the label is not
            // counted.
            UInt32 payloadLen = 0;
            payloadLen += TIMP014Output_LineDELAY_DELAY_ENABLE_MaxParameterSize;//TIMP014Output_LineDELAY_DELAY_ENABLE
            payloadLen += TIMP014Output_LineDELAY_DELAY_VALUE_MaxParameterSize;//TIMP014Output_LineDELAY_DELAY_VALUE
            payloadLen += ID_MaxParameterSize;//ID
            payloadLength = string.Format("{0}", payloadLen);
        }

        //! GetEPACommandPayload method build a string from all the values of the STIMP014Output_LineDELAY structure that can be sent to SendEPACommand.
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Enable is written before the delay value, and SetEPACommandPayload must read them in
            // that same order; the third argument is the length of the value's default text, 1 for
            // an enable of 1.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Output_LineDELAY_DELAY_ENABLE, TIMP014Output_LineDELAY_DELAY_ENABLE_MaxParameterSize, TIMP014Output_LineDELAY_DELAY_ENABLE.ToString().Length);//TIMP014Output_LineDELAY_DELAY_ENABLE
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineDELAY_DELAY_VALUE, TIMP014Output_LineDELAY_DELAY_VALUE_MaxParameterSize, TIMP014Output_LineDELAY_DELAY_VALUE.ToString().Length);//TIMP014Output_LineDELAY_DELAY_VALUE
        }

        //! SetEPACommandPayload method set the STIMP014Output_LineDELAY structure from the data in the payload string that will most likely be returned from the protocol
        public virtual void SetEPACommandPayload(string payload)
        {
            // One index starts at 0 and is passed by ref to both reads, so the second read begins
            // from the index the first one left.
            int curIndex = 0;
            // Convert.ToByte rounds the decimal and throws OverflowException outside 0..255;
            // results from 3 to 255 are then clamped to 2 by the setter.
            TIMP014Output_LineDELAY_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref curIndex, TIMP014Output_LineDELAY_DELAY_ENABLE_MaxParameterSize));
            // Goes through the setter, so a decoded value that is not a multiple of 0.5 within
            // 0..250 is ignored and the previous value kept.
            TIMP014Output_LineDELAY_DELAY_VALUE = C1Packet.ConvertStringToNumber(payload, ref curIndex, TIMP014Output_LineDELAY_DELAY_VALUE_MaxParameterSize);
        }

        #endregion
        #region Validation methods

        protected bool IsValidTIMP014Output_LineDELAY_DELAY_ENABLE(byte timp014output_linedelay_delay_enable)
        {
            bool ret = true;

            // Accepted range is 0 to 2, the same bounds the setter clamps to.
            if (timp014output_linedelay_delay_enable < 0 || timp014output_linedelay_delay_enable > 2)
            {
                ret = false;
            }
            //does property pass resolution restrictions
            else if ((timp014output_linedelay_delay_enable % 1) != 0 && timp014output_linedelay_delay_enable != 2)
            {
                ret = false;
            }
            return ret;  
        }
        
        protected bool IsValidTIMP014Output_LineDELAY_DELAY_VALUE(decimal timp014output_linedelay_delay_value)
        {
            bool ret = true;

            // The value is scaled by 1000 and rounded to a whole number by Convert.ToInt64 before
            // comparing; the bounds 0 and 250000 correspond to 0 and 250.
            if (Convert.ToInt64(timp014output_linedelay_delay_value*1000) < Convert.ToInt64((decimal)0/(decimal)1000) || Convert.ToInt64(timp014output_linedelay_delay_value*1000) > Convert.ToInt64((decimal)250000000/(decimal)1000))
            {
                ret = false;
            }
            //does property pass resolution restrictions
            else if (Convert.ToInt64(timp014output_linedelay_delay_value*1000) % Convert.ToInt64((decimal)500000/(decimal)1000 ) != 0 && timp014output_linedelay_delay_value != (decimal)250000/(decimal)1000)
            {
                // Reached when the scaled value is not a multiple of 500, that is, the value is
                // not a multiple of 0.5: 12.3 gives 12300 % 500 = 300 and lands here, while 12.5
                // gives 0; the value 250 is exempt.
                ret = false;
            }
            return ret;  
        }
        
        protected bool IsValidID(UInt32 id)
        {
            bool ret = true;

            // Accepted range is 0 to 4294967040, matching the setter's clamp.
            if (id < 0 || id > 4294967040)
            {
                ret = false;
            }
            //does property pass resolution restrictions
            else if ((id % 1) != 0 && id != 4294967040)
            {
                ret = false;
            }
            return ret;  

        }





        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool ret = true;

            // Null is rejected first, so Length below is never read on a null string.
            if (rmrlabel == null)
            {
                ret = false;
            }
			//Validate against Property Restrictions		
            else if (rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                // Labels longer than 255 characters are rejected; an empty label is accepted.
                ret = false;
            }
			//String passed all validation and is a valid RmrLabel
            return ret;
        }

        #endregion //Validation methods

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Raised only when a handler is attached and _SendNotification is true; setters call
            // this on every accepted assignment, even one that stores the same value.
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion //INotifyPropertyChanged

    }
    #endregion //CTIMP014Output_LineDELAY
}
