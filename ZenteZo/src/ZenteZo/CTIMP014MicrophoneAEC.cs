/*
 * Holds four bounded numeric settings plus an ID and a label in one private struct, exposing each
 * through a property whose setter clamps the value, validates it and raises PropertyChanged when
 * it is accepted. Both constructors reset everything to defaults through those same setters, and
 * the copy constructor then overwrites each field from another instance. The stored values are
 * rendered as comma-separated text: per-parameter config lines, a group header, single-parameter
 * macro strings, a payload length and a command payload built with C1Packet. SetEPACommandPayload
 * reads that payload back in the same field order that GetEPACommandPayload writes it.
 */
namespace ZenteZo
{
    using System;
using System.Globalization;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    public class CTIMP014MicrophoneAEC : INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct STIMP014MicrophoneAEC
        {
            public byte TIMP014MicrophoneAEC_AEC_ENABLE;
            public byte TIMP014MicrophoneAEC_AEC_NLP;
            public byte TIMP014MicrophoneAEC_AEC_PTT;
            public decimal TIMP014MicrophoneAEC_AEC_PTT_THR;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// Backing store for every property; Equals and IsValid read these fields directly instead
        /// of going through the getters.
        /// </summary>
        private STIMP014MicrophoneAEC _TIMP014MicrophoneAEC;
        /// <summary>
        /// Start empty for every instance; neither SetValues nor Equals touches these lists, so a
        /// copy or a comparison ignores their contents.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged; while it is false, setters still store values but raise no
        /// event.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP014MicrophoneAEC()
        {
            // Seeds the label before the defaults run; SetDefaultValues then assigns it again
            // through the setter, where an empty string passes IsValidRmrLabel.
            _TIMP014MicrophoneAEC.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults are applied first by this(), then every property is overwritten from the source
        /// through the setters; a null source throws NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP014MicrophoneAEC(CTIMP014MicrophoneAEC timp014microphoneaec) : this()
        {
            SetValues(timp014microphoneaec);
        }

        ~CTIMP014MicrophoneAEC()
        {
        }

        public byte TIMP014MicrophoneAEC_AEC_ENABLE
        {
            get { return _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_ENABLE; }
            set
            {
                byte timp014microphoneaec_aec_enable = value;
                // The upper bound is clamped first, so 7 is stored as 2; a byte can never be below
                // 0 and the validator accepts anything from 0 to 2, so every assignment is stored
                // and raises PropertyChanged even when the value is unchanged.
                if (timp014microphoneaec_aec_enable > 2){ timp014microphoneaec_aec_enable = (byte) 2;}
				if (timp014microphoneaec_aec_enable < 0){ timp014microphoneaec_aec_enable = (byte) 0;}
                if (IsValidTIMP014MicrophoneAEC_AEC_ENABLE(timp014microphoneaec_aec_enable))
                {
                    _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_ENABLE = timp014microphoneaec_aec_enable;
                    OnPropertyChanged("TIMP014MicrophoneAEC_AEC_ENABLE");
                }
            }
        }

        public byte TIMP014MicrophoneAEC_AEC_NLP
        {
            get { return _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_NLP; }
            set
            {
                byte timp014microphoneaec_aec_nlp = value;
                // Same pattern with an upper bound of 3: 200 is stored as 3.
                if (timp014microphoneaec_aec_nlp > 3){ timp014microphoneaec_aec_nlp = (byte) 3;}
				if (timp014microphoneaec_aec_nlp < 0){ timp014microphoneaec_aec_nlp = (byte) 0;}
                if (IsValidTIMP014MicrophoneAEC_AEC_NLP(timp014microphoneaec_aec_nlp))
                {
                    _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_NLP = timp014microphoneaec_aec_nlp;
                    OnPropertyChanged("TIMP014MicrophoneAEC_AEC_NLP");
                }
            }
        }

        public byte TIMP014MicrophoneAEC_AEC_PTT
        {
            get { return _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT; }
            set
            {
                byte timp014microphoneaec_aec_ptt = value;
                // Same pattern as AEC_ENABLE with an upper bound of 2: 9 is stored as 2.
                if (timp014microphoneaec_aec_ptt > 2){ timp014microphoneaec_aec_ptt = (byte) 2;}
				if (timp014microphoneaec_aec_ptt < 0){ timp014microphoneaec_aec_ptt = (byte) 0;}
                if (IsValidTIMP014MicrophoneAEC_AEC_PTT(timp014microphoneaec_aec_ptt))
                {
                    _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT = timp014microphoneaec_aec_ptt;
                    OnPropertyChanged("TIMP014MicrophoneAEC_AEC_PTT");
                }
            }
        }

        public decimal TIMP014MicrophoneAEC_AEC_PTT_THR
        {
            get { return _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT_THR; }
            set
            {
                decimal timp014microphoneaec_aec_ptt_thr = value;
                // The value is clamped to [-120, 0] first, so 15 becomes 0 and -300 becomes -120.
                // The validator then requires a multiple of 0.5, so -50.3 survives the clamp but
                // fails validation and is dropped: the old value stays and no event is raised.
                if (timp014microphoneaec_aec_ptt_thr > 0.000M){ timp014microphoneaec_aec_ptt_thr = 0.000M;}
				if (timp014microphoneaec_aec_ptt_thr < -120.000M){ timp014microphoneaec_aec_ptt_thr = -120.000M;}
                if (IsValidTIMP014MicrophoneAEC_AEC_PTT_THR(timp014microphoneaec_aec_ptt_thr))
                {
                    _TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT_THR = timp014microphoneaec_aec_ptt_thr;
                    OnPropertyChanged("TIMP014MicrophoneAEC_AEC_PTT_THR");
                }
            }
        }

        public uint ID
        {
            get { return _TIMP014MicrophoneAEC.ID; }
            set
            {
                uint id = value;
                // Values above 4294967040 are capped there; everything up to that bound is
                // accepted by IsValidID.
                if (id > 4294967040){ id = (uint) 4294967040;}
				if (id < 0){ id = (uint) 0;}
                if (IsValidID(id))
                {
                    _TIMP014MicrophoneAEC.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get { return _TIMP014MicrophoneAEC.RmrLabel; }
            set
            {
                string rmrlabel = value;
                // A null label or one longer than 255 characters is rejected without error: the
                // old label stays and no event fires. Long labels are not truncated.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014MicrophoneAEC.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Each setting has three static constants: ParameterNumber is written into config lines
        /// and matched by GetEPAMacroString, MaxParameterSize sizes the payload fields and the
        /// payload length, and PropertyID is a fixed number per setting.
        /// </summary>
        public static uint TIMP014MicrophoneAEC_AEC_ENABLE_ParameterNumber
        {
            get { return 1; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_ENABLE_PropertyID
        {
            get { return 71; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_NLP_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_NLP_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_NLP_PropertyID
        {
            get { return 72; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_PropertyID
        {
            get { return 73; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_THR_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_THR_MaxParameterSize
        {
            get { return 8; }
        }

        public static uint TIMP014MicrophoneAEC_AEC_PTT_THR_PropertyID
        {
            get { return 74; }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number and maximum size 0; ID's size adds nothing to
        /// GetEPAPayloadLength, and neither value is written into config lines or the command
        /// payload.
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
        /// Assigns through the setters, so each default is clamped, validated and raises
        /// PropertyChanged when handlers are attached.
        /// </summary>
        public virtual void SetDefaultValues()
		{
			TIMP014MicrophoneAEC_AEC_ENABLE = 0;
			TIMP014MicrophoneAEC_AEC_NLP = 0;
			TIMP014MicrophoneAEC_AEC_PTT = 0;
			// -50.0 is a multiple of 0.5 inside [-120, 0], so it is accepted; a default off that
			// grid would be silently skipped and the previous threshold kept.
			TIMP014MicrophoneAEC_AEC_PTT_THR = -50.0M;
			ID = 0;
			RmrLabel = "";
		}

        /// <summary>
        /// Copies through the setters rather than the struct, so the source values are clamped and
        /// validated again and each one raises PropertyChanged; the unknown node and attribute
        /// lists are not copied.
        /// </summary>
        public void SetValues(CTIMP014MicrophoneAEC timp014microphoneaec)
        {
            TIMP014MicrophoneAEC_AEC_ENABLE = timp014microphoneaec.TIMP014MicrophoneAEC_AEC_ENABLE;
            TIMP014MicrophoneAEC_AEC_NLP = timp014microphoneaec.TIMP014MicrophoneAEC_AEC_NLP;
            TIMP014MicrophoneAEC_AEC_PTT = timp014microphoneaec.TIMP014MicrophoneAEC_AEC_PTT;
            TIMP014MicrophoneAEC_AEC_PTT_THR = timp014microphoneaec.TIMP014MicrophoneAEC_AEC_PTT_THR;
            ID = timp014microphoneaec.ID;
            RmrLabel = timp014microphoneaec.RmrLabel;
        }

        /// <summary>
        /// Compares all six stored fields, the label with ordinal string equality; null or any
        /// other type gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return
                (other is CTIMP014MicrophoneAEC) &&
                (_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_ENABLE == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_ENABLE) &&
                (_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_NLP == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_NLP) &&
                (_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT) &&
                (_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT_THR == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT_THR) &&
                (_TIMP014MicrophoneAEC.ID == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.ID) &&
                (_TIMP014MicrophoneAEC.RmrLabel == ((CTIMP014MicrophoneAEC)other)._TIMP014MicrophoneAEC.RmrLabel);
        }

        /// <summary>
        /// Hashes only ID, which stays consistent with Equals because objects that compare equal
        /// share their ID.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode ();
        }

        /// <summary>
        /// Checks the stored values again with the same validators the setters use.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidTIMP014MicrophoneAEC_AEC_ENABLE(_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_ENABLE) &&
                IsValidTIMP014MicrophoneAEC_AEC_NLP(_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_NLP) &&
                IsValidTIMP014MicrophoneAEC_AEC_PTT(_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT) &&
                IsValidTIMP014MicrophoneAEC_AEC_PTT_THR(_TIMP014MicrophoneAEC.TIMP014MicrophoneAEC_AEC_PTT_THR) &&
                IsValidID(_TIMP014MicrophoneAEC.ID) &&
                IsValidRmrLabel(_TIMP014MicrophoneAEC.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "2,&lt;ID&gt;,", for example "2,5," for ID 5, and passes it to the
        /// overload below.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = String.Format("{0},{1},", (ushort)2, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends rather than replaces: four lines, one per setting, each made of prefix + "2," +
        /// parameter number + "," + value + CRLF. With prefix "2,5," and AEC_NLP 3 the line is
        /// "2,5,2,2,3\r\n". ID and the label get no line of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
         {
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, TIMP014MicrophoneAEC_AEC_ENABLE_ParameterNumber, TIMP014MicrophoneAEC_AEC_ENABLE);


            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, TIMP014MicrophoneAEC_AEC_NLP_ParameterNumber, TIMP014MicrophoneAEC_AEC_NLP);


            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, TIMP014MicrophoneAEC_AEC_PTT_ParameterNumber, TIMP014MicrophoneAEC_AEC_PTT);


            // The threshold is formatted with the invariant culture, so its decimal point is
            // always '.', and decimal keeps its scale: -50.0M prints as "-50.0".
            configString += String.Format (CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, TIMP014MicrophoneAEC_AEC_PTT_THR_ParameterNumber, TIMP014MicrophoneAEC_AEC_PTT_THR);
        }

        /// <summary>
        /// Overwrites the string instead of appending, giving "2,&lt;ID&gt;" with no trailing
        /// comma.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)2, ID);
        }

        /// <summary>
        /// The result is empty unless subBlockNumber is 2 and parameterNumber is 1 to 4, the
        /// ParameterNumber values of the four settings; then it is prefix + "," + value, so prefix
        /// "M", parameter 4 and threshold -50.0 give "M,-50.0".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so every unmatched combination returns an empty string.
            macrostring = string.Empty;

            string macroBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber.ToString(), parameterNumber.ToString());

            if (subBlockNumber == 2)
            {
                switch(parameterNumber)
                {
                    case 1:
                    {
                        macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneAEC_AEC_ENABLE);
                    }
                    break;
                    case 2:
                    {
                        macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneAEC_AEC_NLP);
                    }
                    break;
                    case 3:
                    {
                        macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneAEC_AEC_PTT);
                    }
                    break;
                    case 4:
                    {
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014MicrophoneAEC_AEC_PTT_THR);
                    }
                    break;
                    default:
                    {
                        macrostring = string.Empty;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sums the per-field maximum sizes, 3 + 6 + 6 + 8 + 0 = 23, and returns "23"; the result
        /// depends only on constants, not on the current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadlength = TIMP014MicrophoneAEC_AEC_ENABLE_MaxParameterSize + 
                TIMP014MicrophoneAEC_AEC_NLP_MaxParameterSize + 
                TIMP014MicrophoneAEC_AEC_PTT_MaxParameterSize + 
                TIMP014MicrophoneAEC_AEC_PTT_THR_MaxParameterSize + 
                ID_MaxParameterSize;

            payloadLength = String.Format("{0}", payloadlength);
        }

        /// <summary>
        /// Appends the four settings in parameter order, each passed with its maximum field size
        /// and the length of its text form; SetEPACommandPayload must read them in this same order.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneAEC_AEC_ENABLE, TIMP014MicrophoneAEC_AEC_ENABLE_MaxParameterSize, TIMP014MicrophoneAEC_AEC_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneAEC_AEC_NLP, TIMP014MicrophoneAEC_AEC_NLP_MaxParameterSize, TIMP014MicrophoneAEC_AEC_NLP.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneAEC_AEC_PTT, TIMP014MicrophoneAEC_AEC_PTT_MaxParameterSize, TIMP014MicrophoneAEC_AEC_PTT.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneAEC_AEC_PTT_THR, TIMP014MicrophoneAEC_AEC_PTT_THR_MaxParameterSize, TIMP014MicrophoneAEC_AEC_PTT_THR.ToString().Length);
        }

        /// <summary>
        /// index starts at 0 and is passed by ref through all four reads, so each field is read
        /// where the previous one left off; reordering these lines would misalign every later
        /// field.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            // Convert.ToByte throws OverflowException for a number outside 0 to 255 before the
            // setter's clamp can run; in-range values then pass through the setters, so an
            // AEC_ENABLE of 9 is stored as 2.
            TIMP014MicrophoneAEC_AEC_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneAEC_AEC_ENABLE_MaxParameterSize));
            TIMP014MicrophoneAEC_AEC_NLP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneAEC_AEC_NLP_MaxParameterSize));
            TIMP014MicrophoneAEC_AEC_PTT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneAEC_AEC_PTT_MaxParameterSize));
            // The threshold goes through its setter too, so a value off the 0.5 grid is dropped
            // and the previous threshold is kept.
            TIMP014MicrophoneAEC_AEC_PTT_THR = C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneAEC_AEC_PTT_THR_MaxParameterSize);
        }

        protected bool IsValidTIMP014MicrophoneAEC_AEC_ENABLE(byte timp014microphoneaec_aec_enable)
        {
            bool valid = true;

            // The byte is compared as a double; x % 1 is 0 for every integer, so only the range 0
            // to 2 decides, and the setter's clamp already keeps values inside it.
            if (timp014microphoneaec_aec_enable < 0.0 || timp014microphoneaec_aec_enable > 2.0)
            {
                valid = false;
            }
            else if (((timp014microphoneaec_aec_enable % 1) != 0) && (timp014microphoneaec_aec_enable != 2.0))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014MicrophoneAEC_AEC_NLP(byte timp014microphoneaec_aec_nlp)
        {
            bool valid = true;

            // Same check with the range 0 to 3; the remainder branch never rejects an integer.
            if (timp014microphoneaec_aec_nlp < 0.0 || timp014microphoneaec_aec_nlp > 3.0)
            {
                valid = false;
            }
            else if (((timp014microphoneaec_aec_nlp % 1) != 0) && (timp014microphoneaec_aec_nlp != 3.0))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014MicrophoneAEC_AEC_PTT(byte timp014microphoneaec_aec_ptt)
        {
            bool valid = true;

            // Same check as AEC_ENABLE with the range 0 to 2.
            if (timp014microphoneaec_aec_ptt < 0.0 || timp014microphoneaec_aec_ptt > 2.0)
            {
                valid = false;
            }
            else if (((timp014microphoneaec_aec_ptt % 1) != 0) && (timp014microphoneaec_aec_ptt != 2.0))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014MicrophoneAEC_AEC_PTT_THR(decimal timp014microphoneaec_aec_ptt_thr)
        {
            bool valid = true;

            // Scales by 1000 and rounds to a long, so the check works in thousandths: -50.5
            // becomes -50500, inside [-120000, 0] and divisible by 500, so it is valid; -50.3
            // becomes -50300 with remainder -300, so it is invalid. Zero is accepted explicitly.
            if (((Convert.ToInt64(timp014microphoneaec_aec_ptt_thr * 1000)) < (Convert.ToInt64(-120.000 * 1000))) || ((Convert.ToInt64(timp014microphoneaec_aec_ptt_thr * 1000)) > (Convert.ToInt64(0.000 * 1000))))
            {
                valid = false;
            }
            else if ((((Convert.ToInt64(timp014microphoneaec_aec_ptt_thr * 1000)) % (Convert.ToInt64(0.500 * 1000))) != 0) && (timp014microphoneaec_aec_ptt_thr != 0.000M))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidID(uint id)
        {
            bool valid = true;

            // Only the upper bound of 4294967040 can reject a uint; the remainder check is 0 for
            // every integer.
            if (id < 0.0 || id > 4294967040.0)
            {
                valid = false;
            }
            else if (((id % 1) != 0) && (id != 4294967040.0))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // Length is never negative, so only null or more than 255 characters fails; an empty
            // string and a label of exactly 255 characters are valid.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true, passing
        /// the property name given by the setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
