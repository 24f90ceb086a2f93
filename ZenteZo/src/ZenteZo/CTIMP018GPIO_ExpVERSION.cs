namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Version block of the expansion unit, sub-block 5 in config strings. The MDO, application and
    /// FPGA versions hold up to 128 characters each, and RmrLabel up to 255. A setter that gets an
    /// invalid value keeps the old one and raises no event.
    /// </summary>
    public class CTIMP018GPIO_ExpVERSION : INotifyPropertyChanged
    {
        private STIMP018GPIO_ExpVERSION _TIMP018GPIO_ExpVERSION;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private bool _SendNotification = true;
        #region constructors

        public CTIMP018GPIO_ExpVERSION()
        {
            // Struct strings start out null. These writes give each one a value before any setter
            // runs, and SetDefaultValues then assigns the same empty values through the setters.
            this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO = string.Empty;
            this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP = string.Empty;
            this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA = string.Empty;
            this._TIMP018GPIO_ExpVERSION.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            this.SetDefaultValues();
        }
        /// <summary>
        /// Defaults are applied first, then each field is copied through its setter. A null
        /// argument makes SetValues throw NullReferenceException.
        /// </summary>
        public CTIMP018GPIO_ExpVERSION(CTIMP018GPIO_ExpVERSION timp018gpio_expversion): this()
        {
            this.SetValues(timp018gpio_expversion);
        }

        ~CTIMP018GPIO_ExpVERSION()
        {
        }
        #endregion

        #region properties
        public string TIMP018GPIO_ExpVERSION_VERSION_MDO
        {
            get
            {
                return this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO;
            }
            set
            {
                string tmpTIMP018GPIO_ExpVERSION_VERSION_MDO = value;

                //Maximum parameter size = 128; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpVERSION_VERSION_MDO(tmpTIMP018GPIO_ExpVERSION_VERSION_MDO))
                {
                    this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO = tmpTIMP018GPIO_ExpVERSION_VERSION_MDO;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpVERSION_VERSION_MDO");
                }

            }
        }
        public string TIMP018GPIO_ExpVERSION_VERSION_APP
        {
            get
            {
                return this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP;
            }
            set
            {
                string tmpTIMP018GPIO_ExpVERSION_VERSION_APP = value;

                //Maximum parameter size = 128; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpVERSION_VERSION_APP(tmpTIMP018GPIO_ExpVERSION_VERSION_APP))
                {
                    this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP = tmpTIMP018GPIO_ExpVERSION_VERSION_APP;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpVERSION_VERSION_APP");
                }

            }
        }
        public string TIMP018GPIO_ExpVERSION_VERSION_FPGA
        {
            get
            {
                return this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA;
            }
            set
            {
                string tmpTIMP018GPIO_ExpVERSION_VERSION_FPGA = value;

                //Maximum parameter size = 128; Parameter type = String; Access parameter type = String
                if (this.IsValidTIMP018GPIO_ExpVERSION_VERSION_FPGA(tmpTIMP018GPIO_ExpVERSION_VERSION_FPGA))
                {
                    this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA = tmpTIMP018GPIO_ExpVERSION_VERSION_FPGA;

                    // Notify that property changed
                    this.OnPropertyChanged("TIMP018GPIO_ExpVERSION_VERSION_FPGA");
                }

            }
        }
        public uint ID
        {
            get
            {
                return this._TIMP018GPIO_ExpVERSION.ID;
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
                    this._TIMP018GPIO_ExpVERSION.ID = tmpID;

                    // Notify that property changed
                    this.OnPropertyChanged("ID");
                }

            }
        }
        public string RmrLabel
        {
            get
            {
                return this._TIMP018GPIO_ExpVERSION.RmrLabel;
            }
            set
            {
                string tmpRmrLabel = value;

                //Access parameter type = None
                if (this.IsValidRmrLabel(tmpRmrLabel))
                {
                    this._TIMP018GPIO_ExpVERSION.RmrLabel = tmpRmrLabel;

                    // Notify that property changed
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }
        // Class for TIMP Subblock 5 (Version)
        public static uint TIMP018GPIO_ExpVERSION_VERSION_MDO_ParameterNumber
        {
            // Parameter numbers 1 to 3 follow the order the fields take in the command payload;
            // their property IDs run from 2421 to 2423.
            get { return 1; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize
        {
            get { return 128; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_MDO_PropertyID
        {
            get { return 2421; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_APP_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_APP_MaxParameterSize
        {
            get { return 128; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_APP_PropertyID
        {
            get { return 2422; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_FPGA_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize
        {
            get { return 128; }
        }

        public static uint TIMP018GPIO_ExpVERSION_VERSION_FPGA_PropertyID
        {
            get { return 2423; }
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
            this.TIMP018GPIO_ExpVERSION_VERSION_MDO = "";
            this.TIMP018GPIO_ExpVERSION_VERSION_APP = "";
            this.TIMP018GPIO_ExpVERSION_VERSION_FPGA = "";
            this.ID = 0;
            this.RmrLabel = "";
        }
        /// <summary>
        ///  This method sets the current message's fields to the values specified in another message of the same type.
        /// </summary> 
        /// <param name="timp018gpio_expversion">
        ///  The message used for setting the values of the current message.
        /// </param>
        public void SetValues(CTIMP018GPIO_ExpVERSION timp018gpio_expversion)
        {
            // Goes through the setters, so each copied field is checked again and raises its own
            // notification. A source field that fails the check leaves the current value in place.
            this.TIMP018GPIO_ExpVERSION_VERSION_MDO = timp018gpio_expversion.TIMP018GPIO_ExpVERSION_VERSION_MDO;
            this.TIMP018GPIO_ExpVERSION_VERSION_APP = timp018gpio_expversion.TIMP018GPIO_ExpVERSION_VERSION_APP;
            this.TIMP018GPIO_ExpVERSION_VERSION_FPGA = timp018gpio_expversion.TIMP018GPIO_ExpVERSION_VERSION_FPGA;
            this.ID = timp018gpio_expversion.ID;
            this.RmrLabel = timp018gpio_expversion.RmrLabel;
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
            bool isEqual = other is CTIMP018GPIO_ExpVERSION && this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO == ((CTIMP018GPIO_ExpVERSION) other)._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO && this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP == ((CTIMP018GPIO_ExpVERSION) other)._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP && this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA == ((CTIMP018GPIO_ExpVERSION) other)._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA && this._TIMP018GPIO_ExpVERSION.ID == ((CTIMP018GPIO_ExpVERSION) other)._TIMP018GPIO_ExpVERSION.ID && this._TIMP018GPIO_ExpVERSION.RmrLabel == ((CTIMP018GPIO_ExpVERSION) other)._TIMP018GPIO_ExpVERSION.RmrLabel;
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
            bool allValid = this.IsValidTIMP018GPIO_ExpVERSION_VERSION_MDO(this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO) && this.IsValidTIMP018GPIO_ExpVERSION_VERSION_APP(this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP) && this.IsValidTIMP018GPIO_ExpVERSION_VERSION_FPGA(this._TIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA) && this.IsValidID(this._TIMP018GPIO_ExpVERSION.ID) && this.IsValidRmrLabel(this._TIMP018GPIO_ExpVERSION.RmrLabel);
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
            // The prefix is the sub-block number, then the ID: ID 7 gives "5,7,". The base
            // two-argument overload leaves configString as it was; derived classes add the field
            // part.
            string configBeginning = string.Format("{0},{1},", 5, this.ID);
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
            // Same two values without a trailing comma: ID 7 gives "5,7".
            configString = string.Format("{0},{1}", 5, this.ID);
        }
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so callers never keep an earlier value.
            macrostring = string.Empty;
            string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 5)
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
            // 128 + 128 + 128 + 0 = 384. ID has size 0 and RmrLabel is not counted, so neither
            // adds to the length.
            uint totalLength = CTIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize + CTIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_APP_MaxParameterSize + CTIMP018GPIO_ExpVERSION.TIMP018GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize + CTIMP018GPIO_ExpVERSION.ID_MaxParameterSize;
            payloadLength = string.Format("{0}", totalLength);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to whatever the caller passes in, in the same field order that
            // SetEPACommandPayload reads. Each field is padded with '\0' to the fixed
            // 128-character slices it reads.
            payload = payload + this.TIMP018GPIO_ExpVERSION_VERSION_MDO.PadRight((int)TIMP018GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
            payload = payload + this.TIMP018GPIO_ExpVERSION_VERSION_APP.PadRight((int)TIMP018GPIO_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
            payload = payload + this.TIMP018GPIO_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP018GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
        }
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads three fixed 128-character slices in the order MDO, application, FPGA, so the
            // payload needs at least 384 characters or Substring throws
            // ArgumentOutOfRangeException. NUL characters are trimmed from both ends but spaces
            // are kept: "1.0" followed by 125 NULs gives "1.0".
            int startIndex = 0;

            this.TIMP018GPIO_ExpVERSION_VERSION_MDO = payload.Substring(startIndex, 128).Trim('\0');
            startIndex += 128;

            this.TIMP018GPIO_ExpVERSION_VERSION_APP = payload.Substring(startIndex, 128).Trim('\0');
            startIndex += 128;

            this.TIMP018GPIO_ExpVERSION_VERSION_FPGA = payload.Substring(startIndex, 128).Trim('\0');
            // Leaves startIndex at 384, the offset just past this block.
            startIndex += 128;
        }
        #endregion


        #region private methods
        /// <summary>
        /// Null or more than 128 characters is rejected, so a 129-character version is ignored by
        /// the setter. An empty string is accepted, which the defaults rely on.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpVERSION_VERSION_MDO(string timp018gpio_expversion_version_mdo)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expversion_version_mdo == null || timp018gpio_expversion_version_mdo.Length < 0 ||
                timp018gpio_expversion_version_mdo.Length > 128)
            {
                isValid = false;
            }	
            return isValid;
        }
        protected bool IsValidTIMP018GPIO_ExpVERSION_VERSION_APP(string timp018gpio_expversion_version_app)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expversion_version_app == null || timp018gpio_expversion_version_app.Length < 0 ||
                timp018gpio_expversion_version_app.Length > 128)
            {
                isValid = false;
            }	
            return isValid;
        }
        protected bool IsValidTIMP018GPIO_ExpVERSION_VERSION_FPGA(string timp018gpio_expversion_version_fpga)
        {
            bool isValid = true;
            //Verify for strings that the length of the string does not exceed the MaxParameterSize. ex: UserName, DomainAndUserName
            if (timp018gpio_expversion_version_fpga == null || timp018gpio_expversion_version_fpga.Length < 0 ||
                timp018gpio_expversion_version_fpga.Length > 128)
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
        /// through this._TIMP018GPIO_ExpVERSION.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack=1, CharSet = CharSet.Auto)]
        private struct STIMP018GPIO_ExpVERSION
        {
            //for class TIMP018GPIO_ExpVERSION, type Version
            public string TIMP018GPIO_ExpVERSION_VERSION_MDO;
            public string TIMP018GPIO_ExpVERSION_VERSION_APP;
            public string TIMP018GPIO_ExpVERSION_VERSION_FPGA;
            public uint ID;
            public string RmrLabel;	
        }
        #endregion
    }

}
