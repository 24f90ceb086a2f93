/*
 * Holds a level LED setting, a level label of up to 129 characters, an ID and a label for one
 * object, and converts them to and from comma-separated configuration text and a fixed-width
 * command payload. Every write goes through a property setter that clamps or validates the value,
 * stores it in one private struct, and raises PropertyChanged. The constructors, SetDefaultValues,
 * SetValues and SetEPACommandPayload all write through those setters. The command payload is the
 * LED digits followed by the label null-padded to 129 characters, and reading it assumes exactly
 * that order.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    public class CTIMP018D20Microphone_ExpLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all four values; every getter reads it and every accepted setter
        /// writes it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP018D20Microphone_ExpLEVEL
        {
            public byte TIMP018D20Microphone_ExpLEVEL_LEVEL_LED;

            public string TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL;

            public uint ID;

            public string RmrLabel;
        }

        private CTIMP018D20Microphone_ExpLEVEL.STIMP018D20Microphone_ExpLEVEL _TIMP018D20Microphone_ExpLEVEL;

        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged; it starts as true.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP018D20Microphone_ExpLEVEL()
        {
            // Both string fields would otherwise start as null in the struct, so they are set
            // empty before the defaults are applied.
            _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL = string.Empty;
            _TIMP018D20Microphone_ExpLEVEL.RmrLabel = string.Empty;
            this.SetDefaultValues();
        }

        /// <summary>
        /// Applies the defaults through this(), then copies the other object's values through the
        /// setters. A null argument throws NullReferenceException.
        /// </summary>
        public CTIMP018D20Microphone_ExpLEVEL(CTIMP018D20Microphone_ExpLEVEL timp018d20microphone_explevel)
            : this()
        {
            this.SetValues(timp018d20microphone_explevel);
        }

        ~CTIMP018D20Microphone_ExpLEVEL()
        {
        }

        public byte TIMP018D20Microphone_ExpLEVEL_LEVEL_LED
        {
            get
            {
                return _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED;
            }

            set
            {
                // Clamped into 1 to 2 rather than rejected: 0 becomes 1 and 9 becomes 2.
                byte timp018d20microphone_explevel_level_led = value;
                if (timp018d20microphone_explevel_level_led > 2)
                {
                    timp018d20microphone_explevel_level_led = 2;
                }

                if (timp018d20microphone_explevel_level_led < 1)
                {
                    timp018d20microphone_explevel_level_led = 1;
                }

                if (IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LED(timp018d20microphone_explevel_level_led))
                {
                    _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED = timp018d20microphone_explevel_level_led;
                    OnPropertyChanged("TIMP018D20Microphone_ExpLEVEL_LEVEL_LED");
                }
            }
        }

        public string TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL;
            }

            set
            {
                // A null label or one longer than 129 characters is ignored, leaving the old value
                // with no event. This limit keeps the padded payload field exactly 129 characters
                // wide.
                string timp018d20microphone_explevel_level_label = value;
                if (IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL(timp018d20microphone_explevel_level_label))
                {
                    _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL = timp018d20microphone_explevel_level_label;
                    OnPropertyChanged("TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP018D20Microphone_ExpLEVEL.ID;
            }

            set
            {
                // Values above 4294967040 are clamped down to it.
                uint timp018d20microphone_explevel_id = value;
                if (timp018d20microphone_explevel_id > 4294967040u)
                {
                    timp018d20microphone_explevel_id = 4294967040u;
                }

                if (timp018d20microphone_explevel_id < 0u)
                {
                    timp018d20microphone_explevel_id = 0u;
                }

                if (IsValidID(timp018d20microphone_explevel_id))
                {
                    _TIMP018D20Microphone_ExpLEVEL.ID = timp018d20microphone_explevel_id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP018D20Microphone_ExpLEVEL.RmrLabel;
            }

            set
            {
                // Null or labels over 255 characters are ignored without an event.
                string timp018d20microphone_explevel_rmrlabel = value;
                if (IsValidRmrLabel(timp018d20microphone_explevel_rmrlabel))
                {
                    _TIMP018D20Microphone_ExpLEVEL.RmrLabel = timp018d20microphone_explevel_rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter numbers 1 and 2 match the ones written by GetEPAConfigString and selected in
        /// GetEPAMacroString.
        /// </summary>
        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_ParameterNumber
        {
            get
            {
                return 1u;
            }
        }

        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_MaxParameterSize
        {
            get
            {
                return 3u;
            }
        }

        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_PropertyID
        {
            get
            {
                return 2233u;
            }
        }

        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get
            {
                return 2u;
            }
        }

        /// <summary>
        /// The label's field width in the command payload; it is used for the padding, equals the
        /// validation limit, and adds 129 to the payload length.
        /// </summary>
        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get
            {
                return 129u;
            }
        }

        public static uint TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL_PropertyID
        {
            get
            {
                return 2234u;
            }
        }

        /// <summary>
        /// ID and RmrLabel have size 0, so they add nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413u;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538u;
            }
        }
        
        //Virtual methods
        public virtual void SetDefaultValues()
        {
            // The LED default is 1 because 0 lies outside its valid range of 1 to 2.
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED = 1;
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL = "";
            this.ID = 0u;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copies the values through the setters, so each one is clamped or validated again and
        /// raises its own event.
        /// </summary>
        public void SetValues(CTIMP018D20Microphone_ExpLEVEL timp018d20microphone_explevel)
        {
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED = timp018d20microphone_explevel.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED;
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL = timp018d20microphone_explevel.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL;
            this.ID = timp018d20microphone_explevel.ID;
            this.RmrLabel = timp018d20microphone_explevel.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // Equal only when the LED, level label, ID and label all match; the strings are
            // compared by value.
            return other is CTIMP018D20Microphone_ExpLEVEL && _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED == ((CTIMP018D20Microphone_ExpLEVEL)other)._TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED && _TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL == ((CTIMP018D20Microphone_ExpLEVEL)other)._TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL && _TIMP018D20Microphone_ExpLEVEL.ID == ((CTIMP018D20Microphone_ExpLEVEL)other)._TIMP018D20Microphone_ExpLEVEL.ID && _TIMP018D20Microphone_ExpLEVEL.RmrLabel == ((CTIMP018D20Microphone_ExpLEVEL)other)._TIMP018D20Microphone_ExpLEVEL.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Hashing on ID alone stays consistent with Equals, since equal objects always share
            // an ID.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return this.IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LED(_TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED) && this.IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL(_TIMP018D20Microphone_ExpLEVEL.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL) && this.IsValidID(_TIMP018D20Microphone_ExpLEVEL.ID) && this.IsValidRmrLabel(_TIMP018D20Microphone_ExpLEVEL.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is "1,<ID>,". With ID 3, LED 2 and label "Mic", the overload appends
            // "1,3,1,1,2\r\n1,3,1,2,Mic\r\n".
            string text = string.Format("{0},{1},", 1, this.ID);
            this.GetEPAConfigString(text, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Writes one line per parameter, LED as 1 and label as 2, appending so that several
            // objects can share one string. The label is inserted as is, commas included.
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[]
            {
                configBeginning,
                1,
                1,
                this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED
            });
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[]
            {
                configBeginning,
                1,
                2,
                this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL
            });
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the argument; ID 3 gives "1,3".
            configString = string.Format("{0},{1}", 1, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Returns "prefix,value" only for sub-block 1 with parameter 1 or 2; any other
            // combination leaves the result empty.
            macrostring = string.Empty;
            string format = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 1u)
            {
                switch (parameterNumber)
                {
                    case 1u:
                    {
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED);
                        break;
                    }
                    case 2u:
                    {
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL);
                        break;
                    }
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 3 + 129 + 0, so the result is always "132".
            uint length = TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_MaxParameterSize + TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED, TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_MaxParameterSize, Convert.ToString(this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED).Length);
            // PadRight fills the label with '\0' up to 129 characters. Because the setter limits
            // the label to 129, this field is always exactly 129 characters wide.
            payload += this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL.PadRight((int)TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            // The LED is read first with the shared index, and the label read that follows starts
            // from wherever that read left the index.
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LED = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20Microphone_ExpLEVEL_LEVEL_LED_MaxParameterSize));
            // Takes exactly 129 characters and trims only '\0', the default value of a one-element
            // char array, from both ends. A payload shorter than index + 129 throws
            // ArgumentOutOfRangeException.
            this.TIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL = payload.Substring(index, 129).Trim(new char[1]);
            index += 129;
        }

        // Methods
        protected bool IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LED(byte timp018d20microphone_explevel_level_led)
        {
            // Only 1 and 2 pass the range check, and the second test never rejects either of them.
            bool result = true;
            if (timp018d20microphone_explevel_level_led < 1 || timp018d20microphone_explevel_level_led > 2)
            {
                result = false;
            }
            else if ((timp018d20microphone_explevel_level_led - 1) % 1 != 0 && timp018d20microphone_explevel_level_led != 2)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP018D20Microphone_ExpLEVEL_LEVEL_LABEL(string timp018d20microphone_explevel_level_label)
        {
            bool result = true;
            // Null fails, and so does any length over 129; an empty label is valid.
            if (timp018d20microphone_explevel_level_label == null || timp018d20microphone_explevel_level_label.Length < 0L || timp018d20microphone_explevel_level_label.Length > 129L)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidID(uint id)
        {
            bool result = true;
            // Valid range is 0 through 4294967040, matching the setter's clamp.
            if (id < 0u || id > 4294967040u)
            {
                result = false;
            }
            else if (id % 1u != 0u && id != 4294967040u)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            // Null is invalid, and so is any label over 255 characters.
            if (rmrlabel == null || rmrlabel.Length < 0L || rmrlabel.Length > 255L)
            {
                result = false;
            }

            return result;
        }
        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
