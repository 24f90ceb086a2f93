/*
 * Holds one record of three text values of up to 128 characters each, plus a numeric ID and a
 * label. It also serialises the three values into a 384-character NUL-padded payload and parses
 * them back. Every setter validates its input; an accepted value is written into the private
 * struct and raises PropertyChanged, and a rejected one is discarded without error. Construction
 * empties the string members, applies defaults through the setters and, in the copy constructor,
 * copies another instance's values. The payload methods, length method and parameter-number
 * properties all rely on the same field order and the same 128-character width.
 */
namespace ZenteZo
{
    using System;
    using System.Runtime.InteropServices;

    public class CTIMP014GPIO_ExpVERSION : System.ComponentModel.INotifyPropertyChanged
    {
        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();

        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();

        /// <summary>
        /// OnPropertyChanged fires the event only while this flag is true; it starts out true.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Storage behind the five public properties. As a struct kept in a field, its members are
        /// assigned in place, and Equals compares them directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0x1, CharSet = CharSet.Auto)]
        private struct STIMP014GPIO_ExpVERSION
        {
            public string TIMP014GPIO_ExpVERSION_VERSION_MDO;

            public string TIMP014GPIO_ExpVERSION_VERSION_APP;

            public string TIMP014GPIO_ExpVERSION_VERSION_FPGA;

            public uint ID;

            public string RmrLabel;

        }

        private STIMP014GPIO_ExpVERSION _TIMP014GPIO_ExpVERSION;

        /// <summary>
        /// Emptying the strings before SetDefaultValues keeps them non-null. SetDefaultValues then
        /// routes the defaults through the setters, and because it is virtual, a derived override
        /// executes here before the derived constructor body.
        /// </summary>
        public CTIMP014GPIO_ExpVERSION()
        {
            _TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO = string.Empty;
            _TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP = string.Empty;
            _TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA = string.Empty;
            _TIMP014GPIO_ExpVERSION.RmrLabel = string.Empty;
            this.SetDefaultValues();
            return;
        }

        /// <summary>
        /// Runs the default constructor first and then copies each value through the setters.
        /// Passing null throws NullReferenceException when SetValues reads the first property.
        /// </summary>
        public CTIMP014GPIO_ExpVERSION(CTIMP014GPIO_ExpVERSION timp014gpio_expversion) : 
                this()
        {
            this.SetValues(timp014gpio_expversion);
            return;
        }

        ~CTIMP014GPIO_ExpVERSION()
        {
            return;
        }

        public string TIMP014GPIO_ExpVERSION_VERSION_MDO
        {
            get
            {
                return (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO);
            }
            // Null, or a value longer than 128 characters, is ignored: the old value stays and no
            // event is raised. The APP and FPGA setters follow the same rule.
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpVERSION_VERSION_MDO(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpVERSION_VERSION_MDO");
                }
                return;
            }
        }

        public string TIMP014GPIO_ExpVERSION_VERSION_APP
        {
            get
            {
                return (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP);
            }
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpVERSION_VERSION_APP(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpVERSION_VERSION_APP");
                }
                return;
            }
        }

        public string TIMP014GPIO_ExpVERSION_VERSION_FPGA
        {
            get
            {
                return (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA);
            }
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpVERSION_VERSION_FPGA(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpVERSION_VERSION_FPGA");
                }
                return;
            }
        }

        public uint ID
        {
            get
            {
                return (this._TIMP014GPIO_ExpVERSION.ID);
            }
            set
            {
                uint o;

                o = value;
                // An over-range ID is clamped rather than refused; for example, 0xFFFFFFFF becomes
                // 0xFFFFFF00, which IsValidID accepts because its upper bound is inclusive.
                if (o > 0xffffff00)
                {
                    o = 0xffffff00;
                }
                if (o < 0)
                {
                    o = 0;
                }
                if (this.IsValidID(o))
                {
                    this._TIMP014GPIO_ExpVERSION.ID = o;
                    this.OnPropertyChanged("ID");
                }
                return;
            }
        }

        public string RmrLabel
        {
            get
            {
                return (this._TIMP014GPIO_ExpVERSION.RmrLabel);
            }
            set
            {
                string o;

                o = value;
                // The label allows up to 255 characters; null or longer input is silently ignored.
                if (!this.IsValidRmrLabel(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpVERSION.RmrLabel = o;
                    this.OnPropertyChanged("RmrLabel");
                }
                return;
            }
        }

        /// <summary>
        /// MDO, APP and FPGA take payload positions 1, 2 and 3, and GetEPAMacroString switches on
        /// those numbers. Their MaxParameterSize of 0x80 (128) serves both as the setter limit and
        /// as the padded width.
        /// </summary>
        public static uint TIMP014GPIO_ExpVERSION_VERSION_MDO_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize
        {
            get
            {
                return 0x80;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_MDO_PropertyID
        {
            get
            {
                return 2383;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_APP_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_APP_MaxParameterSize
        {
            get
            {
                return 0x80;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_APP_PropertyID
        {
            get
            {
                return 2384;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_FPGA_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize
        {
            get
            {
                return 0x80;
            }
        }

        public static uint TIMP014GPIO_ExpVERSION_VERSION_FPGA_PropertyID
        {
            get
            {
                return 2385;
            }
        }

        /// <summary>
        /// Size 0 for ID and RmrLabel keeps them out of the payload and adds nothing to the
        /// computed length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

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
                return 0x10002;
            }
        }

        /// <summary>
        /// Defaults are assigned through the setters, so they are validated and notify any
        /// subscriber already attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP014GPIO_ExpVERSION_VERSION_MDO = "";
            this.TIMP014GPIO_ExpVERSION_VERSION_APP = "";
            this.TIMP014GPIO_ExpVERSION_VERSION_FPGA = "";
            this.ID = 0;
            this.RmrLabel = "";
            return;
        }

        /// <summary>
        /// Copying goes through the setters, so each value is revalidated and raises
        /// PropertyChanged. The source's getters only return values that already passed these
        /// rules, so each copy is accepted.
        /// </summary>
        public void SetValues(CTIMP014GPIO_ExpVERSION timp014gpio_expversion)
        {
            this.TIMP014GPIO_ExpVERSION_VERSION_MDO = timp014gpio_expversion.TIMP014GPIO_ExpVERSION_VERSION_MDO;
            this.TIMP014GPIO_ExpVERSION_VERSION_APP = timp014gpio_expversion.TIMP014GPIO_ExpVERSION_VERSION_APP;
            this.TIMP014GPIO_ExpVERSION_VERSION_FPGA = timp014gpio_expversion.TIMP014GPIO_ExpVERSION_VERSION_FPGA;
            this.ID = timp014gpio_expversion.ID;
            this.RmrLabel = timp014gpio_expversion.RmrLabel;
            return;
        }

        /// <summary>
        /// Returns false for null or any object that is not this type or a subclass of it.
        /// Otherwise all five stored values must match, with strings compared ordinally and
        /// case-sensitively.
        /// </summary>
        public override bool Equals(object other)
        {
            CTIMP014GPIO_ExpVERSION timp014gpio_expversion;

            if (!(other is CTIMP014GPIO_ExpVERSION))
            {
                return false;
            }
            timp014gpio_expversion = (CTIMP014GPIO_ExpVERSION) other;
            if (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO != timp014gpio_expversion._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP != timp014gpio_expversion._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA != timp014gpio_expversion._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpVERSION.ID != timp014gpio_expversion._TIMP014GPIO_ExpVERSION.ID)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpVERSION.RmrLabel != timp014gpio_expversion._TIMP014GPIO_ExpVERSION.RmrLabel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only ID feeds the hash. Equal instances therefore hash alike, while records that differ
        /// only in their version text share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode;

            hashCode = ID.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Applies the setter rules to the current values, returning false at the first one that
        /// fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return ((((this.IsValidTIMP014GPIO_ExpVERSION_VERSION_MDO(this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_MDO) && this.IsValidTIMP014GPIO_ExpVERSION_VERSION_APP(this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_APP)) && this.IsValidTIMP014GPIO_ExpVERSION_VERSION_FPGA(this._TIMP014GPIO_ExpVERSION.TIMP014GPIO_ExpVERSION_VERSION_FPGA)) && this.IsValidID(this._TIMP014GPIO_ExpVERSION.ID)) && this.IsValidRmrLabel(this._TIMP014GPIO_ExpVERSION.RmrLabel));
        }

        /// <summary>
        /// Uses sub-block number 5; for example, ID 12 yields the prefix "5,12,". The overload it
        /// calls returns immediately, so configString is left exactly as the caller supplied it.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;

            configBeginning = string.Format("{0},{1},", 5, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
            return;
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            return;
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces configString with sub-block 5 and the ID; for example, ID 12 yields "5,12".
            configString = string.Format("{0},{1}", 5, this.ID);
            return;
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            string macroBeginning;

            // macrostring is emptied up front and no case assigns it again, so this class always
            // returns an empty string. The beginning text would read, for example, "Q,5,1," for
            // the arguments ("Q", 5, 1).
            macrostring = string.Empty;
            macroBeginning = string.Format("{0},{1},{2},", new object[] { prefix, subBlockNumber, parameterNumber });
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
            return;
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length;

            // Computes 128 + 128 + 128 + 0 = 384 and returns it as the text "384", equal to the
            // number of characters GetEPACommandPayload adds.
            length = ((TIMP014GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize + TIMP014GPIO_ExpVERSION_VERSION_APP_MaxParameterSize) + TIMP014GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize) + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
            return;
        }

        /// <summary>
        /// Appends to the incoming payload, so start from an empty string if SetEPACommandPayload
        /// must find the fields at 0, 128 and 256. The setters cap each value at 128 characters, so
        /// PadRight makes every segment exactly 128; for example, "1.0" is followed by 125 NULs.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = payload + this.TIMP014GPIO_ExpVERSION_VERSION_MDO.PadRight((int)TIMP014GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
            payload = payload + this.TIMP014GPIO_ExpVERSION_VERSION_APP.PadRight((int)TIMP014GPIO_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
            payload = payload + this.TIMP014GPIO_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP014GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
            return;
        }

        /// <summary>
        /// Takes 128-character slices at offsets 0, 128 and 256, so a payload shorter than 384
        /// characters makes Substring throw ArgumentOutOfRangeException. new char[1] holds a single
        /// '\0', so Trim removes NUL padding from both ends. No slice exceeds 128 characters, so
        /// the setters accept each result.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int numberOfCharProcessed;

            numberOfCharProcessed = 0;
            this.TIMP014GPIO_ExpVERSION_VERSION_MDO = payload.Substring(numberOfCharProcessed, 0x80).Trim(new char[0x1]);
            numberOfCharProcessed += 0x80;
            this.TIMP014GPIO_ExpVERSION_VERSION_APP = payload.Substring(numberOfCharProcessed, 0x80).Trim(new char[0x1]);
            numberOfCharProcessed += 0x80;
            this.TIMP014GPIO_ExpVERSION_VERSION_FPGA = payload.Substring(numberOfCharProcessed, 0x80).Trim(new char[0x1]);
            numberOfCharProcessed += 0x80;
            return;
        }

        /// <summary>
        /// Any non-null string of 0 to 128 characters passes, including the empty string.
        /// </summary>
        protected bool IsValidTIMP014GPIO_ExpVERSION_VERSION_MDO(string timp014gpio_expversion_version_mdo)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expversion_version_mdo == null) || (((long) timp014gpio_expversion_version_mdo.Length) < 0)) || (((long) timp014gpio_expversion_version_mdo.Length) > 0x80))
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014GPIO_ExpVERSION_VERSION_APP(string timp014gpio_expversion_version_app)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expversion_version_app == null) || (((long) timp014gpio_expversion_version_app.Length) < 0)) || (((long) timp014gpio_expversion_version_app.Length) > 0x80))
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014GPIO_ExpVERSION_VERSION_FPGA(string timp014gpio_expversion_version_fpga)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expversion_version_fpga == null) || (((long) timp014gpio_expversion_version_fpga.Length) < 0)) || (((long) timp014gpio_expversion_version_fpga.Length) > 0x80))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Valid range is 0 to 0xFFFFFF00 inclusive, and every uint inside it is accepted.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid;

            isValid = true;
            if ((id < 0) || (id > 0xffffff00))
            {
                isValid = false;
            }
            else if (((id%1) != 0) && (id != 0xffffff00))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Rejects null and anything longer than 255 characters.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid;

            isValid = true;
            if (((rmrlabel == null) || (((long) rmrlabel.Length) < 0)) || (((long) rmrlabel.Length) > 0xff))
            {
                isValid = false;
            }
            return isValid;
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the property name to subscribers only when at least one is attached and
        /// notifications are enabled. Otherwise the setters change values without any event.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && this._SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
            return;
        }
    }
}
