namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Identity block of the expansion unit, sub-block 3 in config strings. Model, serial and board
    /// number hold up to 32 characters each, and RmrLabel up to 255. A setter that gets an invalid
    /// value keeps the old one and raises no event.
    /// </summary>
    public class CTIMP018GPIO_ExpUNIT : INotifyPropertyChanged
    {
        private STIMP018GPIO_ExpUNIT _TIMP018GPIO_ExpUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private bool _SendNotification = true;
        #region constructors

        public CTIMP018GPIO_ExpUNIT()
        {
            // Struct strings start out null. These writes give each one a value before any setter
            // runs, and SetDefaultValues then assigns the same empty values through the setters.
            this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL = string.Empty;
            this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN = string.Empty;
            this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
            this._TIMP018GPIO_ExpUNIT.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            this.SetDefaultValues();
        }
        /// <summary>
        /// Defaults are applied first, then each field is copied through its setter. A null
        /// argument makes SetValues throw NullReferenceException.
        /// </summary>
        public CTIMP018GPIO_ExpUNIT(CTIMP018GPIO_ExpUNIT timp018gpio_expunit): this()
        {
            this.SetValues(timp018gpio_expunit);
        }

        ~CTIMP018GPIO_ExpUNIT()
        {
        }
        #endregion

        #region properties
        public string TIMP018GPIO_ExpUNIT_UNIT_MODEL
        {
            get
            {
                return this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL;
            }
            set
            {
                string tmpTIMP018GPIO_ExpUNIT_UNIT_MODEL = value;

                //Maximum parameter size = 32; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpUNIT_UNIT_MODEL(tmpTIMP018GPIO_ExpUNIT_UNIT_MODEL))
                {
                    this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL = tmpTIMP018GPIO_ExpUNIT_UNIT_MODEL;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpUNIT_UNIT_MODEL");
                }

            }
        }
        public string TIMP018GPIO_ExpUNIT_UNIT_SN
        {
            get
            {
                return this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN;
            }
            set
            {
                string tmpTIMP018GPIO_ExpUNIT_UNIT_SN = value;

                //Maximum parameter size = 32; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpUNIT_UNIT_SN(tmpTIMP018GPIO_ExpUNIT_UNIT_SN))
                {
                    this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN = tmpTIMP018GPIO_ExpUNIT_UNIT_SN;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpUNIT_UNIT_SN");
                }

            }
        }
        public string TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER
        {
            get
            {
                return this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER;
            }
            set
            {
                string tmpTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = value;

                //Maximum parameter size = 32; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER(tmpTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER))
                {
                    this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = tmpTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER");
                }

            }
        }
        public uint ID
        {
            get
            {
                return this._TIMP018GPIO_ExpUNIT.ID;
            }
            set
            {
                // Values above 4294967040 are clamped rather than rejected: 4294967295 is stored
                // as 4294967040.
                uint tmpID = value;

                //Access parameter type = None
                if (tmpID > 4294967040)
                {
                    tmpID = 4294967040;
                }

                if (tmpID < 0)
                {
                    tmpID = 0;
                }

                // After the clamp the value always lies in the range IsValidID accepts, so every
                // assignment is stored and notified.
                if (this.IsValidID(tmpID))
                {
                    this._TIMP018GPIO_ExpUNIT.ID = tmpID;

                    // Notify that property changed
                    this.OnPropertyChanged("ID");
                }

            }
        }
        public string RmrLabel
        {
            get
            {
                return this._TIMP018GPIO_ExpUNIT.RmrLabel;
            }
            set
            {
                string tmpRmrLabel = value;

                //Access parameter type = None
                if (this.IsValidRmrLabel(tmpRmrLabel))
                {
                    this._TIMP018GPIO_ExpUNIT.RmrLabel = tmpRmrLabel;

                    // Notify that property changed
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }
        // Class for TIMP Subblock 3 (Unit)
        public static uint TIMP018GPIO_ExpUNIT_UNIT_MODEL_ParameterNumber
        {
            // Parameter numbers 1 to 3 follow the order the fields take in the command payload;
            // their property IDs run from 2416 to 2418.
            get { return 1; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize
        {
            get { return 32; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_MODEL_PropertyID
        {
            get { return 2416; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_SN_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_SN_MaxParameterSize
        {
            get { return 32; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_SN_PropertyID
        {
            get { return 2417; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get { return 32; }
        }

        public static uint TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get { return 2418; }
        }


        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. Neither is written to or read from
        /// the command payload.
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


        // Class for RMR class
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

        #endregion

        #region Methods

        /// <summary>
        ///  This method sets the current message's fields to the default values.
        /// </summary> 
        public virtual void SetDefaultValues()
        {
            // Property setter will do the validation
            this.TIMP018GPIO_ExpUNIT_UNIT_MODEL = "";
            this.TIMP018GPIO_ExpUNIT_UNIT_SN = "";
            this.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = "";
            this.ID = 0;
            this.RmrLabel = "";
        }
        /// <summary>
        ///  This method sets the current message's fields to the values specified in another message of the same type.
        /// </summary> 
        /// <param name="timp018gpio_expunit">
        ///  The message used for setting the values of the current message.
        /// </param>
        public void SetValues(CTIMP018GPIO_ExpUNIT timp018gpio_expunit)
        {
            // Goes through the setters, so each copied field is checked again and raises its own
            // notification.
            this.TIMP018GPIO_ExpUNIT_UNIT_MODEL = timp018gpio_expunit.TIMP018GPIO_ExpUNIT_UNIT_MODEL;
            this.TIMP018GPIO_ExpUNIT_UNIT_SN = timp018gpio_expunit.TIMP018GPIO_ExpUNIT_UNIT_SN;
            this.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = timp018gpio_expunit.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER;
            this.ID = timp018gpio_expunit.ID;
            this.RmrLabel = timp018gpio_expunit.RmrLabel;
        }
        /// <summary>
        ///  This method tells if two messages are equal or not.
        /// </summary>
        /// <param name="other">
        ///  The message to be compared to the current message.
        /// </param>
        /// <returns>
        ///  Returns true if the messages are equal, false otherwise.
        /// </returns>
        public override bool Equals(Object other)
        {
            // Compares the stored strings by value and the ID, and includes RmrLabel even though
            // it is not part of the payload. Returns false for null or any object that is not this
            // type.
            bool isEqual = other is CTIMP018GPIO_ExpUNIT && this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL == ((CTIMP018GPIO_ExpUNIT) other)._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL && this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN == ((CTIMP018GPIO_ExpUNIT) other)._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN && this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP018GPIO_ExpUNIT) other)._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER && this._TIMP018GPIO_ExpUNIT.ID == ((CTIMP018GPIO_ExpUNIT) other)._TIMP018GPIO_ExpUNIT.ID && this._TIMP018GPIO_ExpUNIT.RmrLabel == ((CTIMP018GPIO_ExpUNIT) other)._TIMP018GPIO_ExpUNIT.RmrLabel;
            return isEqual;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode(); 
        }
        /// <summary>
        ///  This method checks if all of the values of the message are valid.
        /// </summary>
        /// <returns>
        ///  Returns true if every field is valid, false otherwise.
        /// </returns>
        public virtual bool IsValid()
        {
            // Every field must be valid; a mix of valid and invalid fields returns false.
            bool allValid = this.IsValidTIMP018GPIO_ExpUNIT_UNIT_MODEL(this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL) && this.IsValidTIMP018GPIO_ExpUNIT_UNIT_SN(this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN) && this.IsValidTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER(this._TIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER) && this.IsValidID(this._TIMP018GPIO_ExpUNIT.ID) && this.IsValidRmrLabel(this._TIMP018GPIO_ExpUNIT.RmrLabel);
            return allValid;
        }

        /// <summary>
        ///  This virtual method returns the config string computed for the entire message.
        /// </summary>
        /// <param name="configString">
        ///  The config string computed for the message.
        /// </param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is the sub-block number, then the ID: ID 7 gives "3,7,". The base
            // two-argument overload leaves configString as it was; derived classes add the field
            // part.
            string configBeginning = string.Format("{0},{1},", 3, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        ///  The virtual method to be overloaded in order to compute the config string.
        /// </summary>
        /// <param name="configBeginning">
        ///  The beginning of the config string.
        /// </param>
        /// <param name="configString">
        ///  The config string computed for the message.
        /// </param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Same two values without a trailing comma: ID 7 gives "3,7".
            configString = string.Format("{0},{1}", 3, this.ID);
        }
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so callers never keep an earlier value.
            macrostring = string.Empty;
            string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 3)
            {

                switch (parameterNumber)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }
            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 32 + 32 + 32 + 0 = 96. ID has size 0 and RmrLabel is not counted, so neither adds to
            // the length.
            uint totalLength = CTIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize + CTIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_SN_MaxParameterSize + CTIMP018GPIO_ExpUNIT.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + CTIMP018GPIO_ExpUNIT.ID_MaxParameterSize;
            payloadLength = string.Format("{0}", totalLength);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to whatever the caller passes in, in the same field order that
            // SetEPACommandPayload reads. Each field is padded with '\0' to the fixed
            // 32-character slices it reads.
            payload = payload + this.TIMP018GPIO_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP018GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload = payload + this.TIMP018GPIO_ExpUNIT_UNIT_SN.PadRight((int)TIMP018GPIO_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload = payload + this.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads three fixed 32-character slices in the order model, serial, board number, so
            // the payload needs at least 96 characters or Substring throws
            // ArgumentOutOfRangeException. NUL characters are trimmed from both ends but spaces
            // are kept: "AB" followed by 30 NULs gives "AB".
            int startIndex = 0;

            this.TIMP018GPIO_ExpUNIT_UNIT_MODEL = payload.Substring(startIndex, 32).Trim('\0');
            startIndex += 32;

            this.TIMP018GPIO_ExpUNIT_UNIT_SN = payload.Substring(startIndex, 32).Trim('\0');
            startIndex += 32;

            this.TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(startIndex, 32).Trim('\0');
            // Leaves startIndex at 96, the offset just past this block.
            startIndex += 32;
        }
        #endregion


        #region private methods
        /// <summary>
        /// Null or more than 32 characters is rejected. An empty string is accepted, which the
        /// defaults rely on.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpUNIT_UNIT_MODEL(string timp018gpio_expunit_unit_model)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expunit_unit_model == null || timp018gpio_expunit_unit_model.Length < 0 ||
                timp018gpio_expunit_unit_model.Length > 32)
            {
                isValid = false;
            }	
            return isValid;
        }
        protected bool IsValidTIMP018GPIO_ExpUNIT_UNIT_SN(string timp018gpio_expunit_unit_sn)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expunit_unit_sn == null || timp018gpio_expunit_unit_sn.Length < 0 ||
                timp018gpio_expunit_unit_sn.Length > 32)
            {
                isValid = false;
            }	
            return isValid;
        }
        protected bool IsValidTIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER(string timp018gpio_expunit_unit_pcb_number)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expunit_unit_pcb_number == null || timp018gpio_expunit_unit_pcb_number.Length < 0 ||
                timp018gpio_expunit_unit_pcb_number.Length > 32)
            {
                isValid = false;
            }	
            return isValid;
        }

        /// <summary>
        /// The upper bound matches the clamp in the ID setter, so a clamped value passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if(id < 0 || id > 4294967040)
            {
                isValid = false;
            }
            else if(id % 1 != 0 && id != 4294967040)
            {
                isValid = false;
            }
            return isValid;
        }


        /// <summary>
        /// Allows 255 characters even though RmrLabel_MaxParameterSize is 0; the label is not sized
        /// by the payload.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (rmrlabel == null || rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                isValid = false;
            }
            return isValid;
        }

        #endregion


        #region notifications
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raised only when someone has subscribed. _SendNotification is private and never
            // reassigned in this class, so it stays true.
            if (this.PropertyChanged != null && this._SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }			
        }



        #endregion
        #region variables
        /// <summary>
        /// Private backing store for every property. As a struct field it is updated in place
        /// through this._TIMP018GPIO_ExpUNIT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack=1, CharSet = CharSet.Auto)]
        private struct STIMP018GPIO_ExpUNIT
        {
            //for class TIMP018GPIO_ExpUNIT, type Unit
            public string TIMP018GPIO_ExpUNIT_UNIT_MODEL;
            public string TIMP018GPIO_ExpUNIT_UNIT_SN;
            public string TIMP018GPIO_ExpUNIT_UNIT_PCB_NUMBER;
            public uint ID;
            public string RmrLabel;	
        }
        #endregion
    }

}
