using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    #region C#
    public class CTIMP014Output_LineEBUSS : INotifyPropertyChanged
    {
        #region fields

        //Data Fields
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014Output_LineEBUSS
        {
            public UInt16 TIMP014Output_LineEBUSS_EBUSS_REF_CHAN;
            public UInt32 ID;
            public string RmrLabel;
        } ;
        private STIMP014Output_LineEBUSS _TIMP014Output_LineEBUSS;

        //Unknown Tags
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //Notification mechanism
        private bool _SendNotification = true;

        #endregion

        #region constructors
        public CTIMP014Output_LineEBUSS()
        {
            // The struct's string field starts as null. Setting it here keeps the label non-null
            // even if an override of the virtual SetDefaultValues does not assign it.
            _TIMP014Output_LineEBUSS.RmrLabel = string.Empty;
            // Defaults go through the setters and are clamped and validated. No handler is
            // attached yet, so nothing is notified.
            SetDefaultValues();
        }

        public CTIMP014Output_LineEBUSS(CTIMP014Output_LineEBUSS timp014output_lineebuss)
            : this()
        {
            // A null argument throws NullReferenceException. Each value is copied through its
            // setter and checked again.
            SetValues(timp014output_lineebuss);
        }

        ~CTIMP014Output_LineEBUSS()
        {
        }

        #endregion

        #region static methods - properties - events
        //! Property: TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
        public UInt16 TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
        {
            get
            {
                return _TIMP014Output_LineEBUSS.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN;
            }
            set
            {
                // Input above 999 is stored as 999; for example, 1200 becomes 999. Once clamped,
                // every value passes validation, so the assignment always takes effect.
                UInt16 val = value;

                //Validate with Min and Max
                if (val > 999)
                    val = 999;
                if (val < 0)
                    val = 0;
            
                //Validate against property restrictions
                if (IsValidTIMP014Output_LineEBUSS_EBUSS_REF_CHAN(val))
                {
                    _TIMP014Output_LineEBUSS.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("TIMP014Output_LineEBUSS_EBUSS_REF_CHAN");
                }
            }
        }
        /// <summary>
        /// Parameter number 2 is the one written in config and macro strings. This class has no
        /// parameter 1.
        /// </summary>
        public static uint TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_ParameterNumber
        {
            //! Property: ParameterNumber
            get
            {                
                return 2;
            }
        }
        /// <summary>
        /// Field width for the channel in the command payload, and the whole payload length.
        /// </summary>
        public static uint TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_MaxParameterSize
        {
            //! Property: MaxParameterSize
            get
            {
                return 5;
            }
        }
        public static uint TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_PropertyID
        {
            //! Property: PropertyID
            get
            {
                return 423;
            }
        }

        //! Property: ID
        public UInt32 ID
        {
            get
            {
                return _TIMP014Output_LineEBUSS.ID;
            }
            set
            {
                // 4294967295 is stored as 4294967040. Every smaller value is kept.
                UInt32 val = value;

                //Validate with Min and Max
                if (val > 4294967040)
                    val = 4294967040;
                if (val < 0)
                    val = 0;

                //Validate against property restrictions
                if (IsValidID(val))
                {
                    _TIMP014Output_LineEBUSS.ID = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("ID");
                }
            }
        }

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
                return _TIMP014Output_LineEBUSS.RmrLabel;
            }
            set
            {
                // A null label, or one longer than 255 characters, is rejected rather than
                // truncated. The previous label stays and no notification is raised.
                string val = value;

                //Validate against property restrictions
                if (IsValidRmrLabel(val))
                {
                    _TIMP014Output_LineEBUSS.RmrLabel = val;
                    //! Notify that the value of a property is changed
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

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
		
        //! SetDefaultValues method just sets _TIMP014Output_LineEBUSS to default values
        public virtual void SetDefaultValues()
        {
            TIMP014Output_LineEBUSS_EBUSS_REF_CHAN = 0;
            ID = 0;
            RmrLabel = "";
        }

        //! SetValues method sets each value to the respective value in the specified CTIMP014Output_LineEBUSS.
        public void SetValues(CTIMP014Output_LineEBUSS timp014output_lineebuss)
        {
            TIMP014Output_LineEBUSS_EBUSS_REF_CHAN = timp014output_lineebuss.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN;
            ID = timp014output_lineebuss.ID;
            RmrLabel = timp014output_lineebuss.RmrLabel;
        }

        //! Determines whether the specified System.Object is equal to the current System.Object
        public override bool Equals(object other)
        {
            // Compares field values, not references. Null or any other type gives false.
            return (other is CTIMP014Output_LineEBUSS)
                && _TIMP014Output_LineEBUSS.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN == ((CTIMP014Output_LineEBUSS)other)._TIMP014Output_LineEBUSS.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
                && _TIMP014Output_LineEBUSS.ID == ((CTIMP014Output_LineEBUSS)other)._TIMP014Output_LineEBUSS.ID
                && _TIMP014Output_LineEBUSS.RmrLabel == ((CTIMP014Output_LineEBUSS)other)._TIMP014Output_LineEBUSS.RmrLabel;
        }

        //! Serves as a hash function for a particular type.
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        //! return true if valid 
        public virtual bool IsValid()
        {
            return IsValidTIMP014Output_LineEBUSS_EBUSS_REF_CHAN(_TIMP014Output_LineEBUSS.TIMP014Output_LineEBUSS_EBUSS_REF_CHAN)
                && IsValidID(_TIMP014Output_LineEBUSS.ID)
                && IsValidRmrLabel(_TIMP014Output_LineEBUSS.RmrLabel);
        }

        //! GetEPAConfigString method build a string to be used in the construction of an XDocument
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is sub-block 10 and the ID. For ID 5 and channel 12, the output is
            // "10,5,10,2,12\r\n".
            string config = string.Format("{0},{1},", 10, ID);
            GetEPAConfigString(config, ref configString);
        }

        /// <summary>
        /// Appends a single CRLF-terminated line, so the caller must clear the string if needed.
        /// The parameter number written is 2.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            //TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 2, TIMP014Output_LineEBUSS_EBUSS_REF_CHAN);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces the argument rather than appending. For ID 5 the result is "10,5".
            configString = string.Format("{0},{1}", 10, ID);
        }

        //! GetEPAMacroString method build a string of values that correspond to properties of the STIMP014Output_LineEBUSS structure
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so anything other than sub-block 10 with parameter 2 yields an empty
            // string. The output is the prefix, a comma, then the channel.
            macrostring = string.Empty;
            string pre = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 10)
            {
                switch (parameterNumber)
                {
                    case 2: //TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineEBUSS_EBUSS_REF_CHAN);
                        break;
                    default:
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 5 + 0, so the result is always "5". This replaces the argument rather than
            // appending.
            UInt32 payloadLen = 0;
            payloadLen += TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_MaxParameterSize;//TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
            payloadLen += ID_MaxParameterSize;//ID
            payloadLength = string.Format("{0}", payloadLen);
        }

        //! GetEPACommandPayload method build a string from all the values of the STIMP014Output_LineEBUSS structure that can be sent to SendEPACommand.
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Only the channel is sent. SetEPACommandPayload reads it back with the same size, so
            // the two methods must change together.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Output_LineEBUSS_EBUSS_REF_CHAN, TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_MaxParameterSize, TIMP014Output_LineEBUSS_EBUSS_REF_CHAN.ToString().Length);//TIMP014Output_LineEBUSS_EBUSS_REF_CHAN
        }

        //! SetEPACommandPayload method set the STIMP014Output_LineEBUSS structure from the data in the payload string that will most likely be returned from the protocol
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reading starts at the beginning of the payload. The channel is the only field
            // parsed.
            int curIndex = 0;
            // Convert.ToUInt16 rounds a fractional number and throws OverflowException above 65535
            // or below 0. Values that fit are then clamped to 999 by the setter.
            TIMP014Output_LineEBUSS_EBUSS_REF_CHAN = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref curIndex, TIMP014Output_LineEBUSS_EBUSS_REF_CHAN_MaxParameterSize));
        }

        #endregion
        #region Validation methods

        protected bool IsValidTIMP014Output_LineEBUSS_EBUSS_REF_CHAN(UInt16 timp014output_lineebuss_ebuss_ref_chan)
        {
            bool ret = true;

            if (timp014output_lineebuss_ebuss_ref_chan < 0 || timp014output_lineebuss_ebuss_ref_chan > 999)
            {
                ret = false;
            }
            //does property pass resolution restrictions
            else if ((timp014output_lineebuss_ebuss_ref_chan % 1) != 0 && timp014output_lineebuss_ebuss_ref_chan != 999)
            {
                ret = false;
            }
            return ret;  
        }
        
        protected bool IsValidID(UInt32 id)
        {
            bool ret = true;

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

            if (rmrlabel == null)
            {
                ret = false;
            }
			//Validate against Property Restrictions		
            else if (rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                ret = false;
            }
			//String passed all validation and is a valid RmrLabel
            return ret;
        }

        #endregion //Validation methods

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only while a handler is attached and _SendNotification is true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion //INotifyPropertyChanged

    }
    #endregion //CTIMP014Output_LineEBUSS
}
