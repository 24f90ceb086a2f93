/*
 * Holds one record of three text values of up to 32 characters each, plus a numeric ID and a
 * label. It also converts the three text values to and from a fixed-width payload. Each public
 * setter validates its value; a value that passes is stored in the private struct and raises
 * PropertyChanged, and a rejected value is dropped silently so the old value stays. The
 * constructors seed the struct, apply defaults through the setters and can copy another instance.
 * GetEPACommandPayload writes the three values in parameter-number order, each padded with NUL to
 * 32 characters. SetEPACommandPayload reads them back from offsets 0, 32 and 64.
 */
namespace ZenteZo
{
    using System;
    using System.Runtime.InteropServices;

    public class CTIMP014GPIO_ExpUNIT : System.ComponentModel.INotifyPropertyChanged
    {
        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();

        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged: the event is raised only while this is true, and it starts out
        /// true.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Backing storage for all five properties. Because it is a struct held in a field, the
        /// setters change its members in place, and Equals reads the members directly rather than
        /// going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0x1, CharSet = CharSet.Auto)]
        private struct STIMP014GPIO_ExpUNIT
        {
            public string TIMP014GPIO_ExpUNIT_UNIT_MODEL;

            public string TIMP014GPIO_ExpUNIT_UNIT_SN;

            public string TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER;

            public uint ID;

            public string RmrLabel;

        }

        private STIMP014GPIO_ExpUNIT _TIMP014GPIO_ExpUNIT;

        /// <summary>
        /// The string members are set to empty first so they are never null, and then
        /// SetDefaultValues applies the defaults through the validating setters. SetDefaultValues
        /// is virtual, so an override in a derived class runs here, before that class's own
        /// constructor body.
        /// </summary>
        public CTIMP014GPIO_ExpUNIT()
        {
            _TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL = string.Empty;
            _TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN = string.Empty;
            _TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP014GPIO_ExpUNIT.RmrLabel = string.Empty;
            this.SetDefaultValues();
            return;
        }

        /// <summary>
        /// Copy constructor: this() runs first so every field holds its default, and then SetValues
        /// copies the five values through the setters. A null argument throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public CTIMP014GPIO_ExpUNIT(CTIMP014GPIO_ExpUNIT timp014gpio_expunit) : 
                this()
        {
            this.SetValues(timp014gpio_expunit);
            return;
        }

        ~CTIMP014GPIO_ExpUNIT()
        {
            return;
        }

        public string TIMP014GPIO_ExpUNIT_UNIT_MODEL
        {
            get
            {
                return (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL);
            }
            // A null value or one longer than 32 characters leaves the stored value unchanged and
            // raises no notification, and the caller gets no error. The SN and PCB number setters
            // below behave the same way.
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpUNIT_UNIT_MODEL(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpUNIT_UNIT_MODEL");
                }
                return;
            }
        }

        public string TIMP014GPIO_ExpUNIT_UNIT_SN
        {
            get
            {
                return (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN);
            }
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpUNIT_UNIT_SN(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpUNIT_UNIT_SN");
                }
                return;
            }
        }

        public string TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER
        {
            get
            {
                return (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER);
            }
            set
            {
                string o;

                o = value;
                if (!this.IsValidTIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER = o;
                    this.OnPropertyChanged("TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER");
                }
                return;
            }
        }

        public uint ID
        {
            get
            {
                return (this._TIMP014GPIO_ExpUNIT.ID);
            }
            set
            {
                uint o;

                o = value;
                // Values above 0xFFFFFF00 are clamped down rather than rejected. For example,
                // setting 0xFFFFFFFF stores 0xFFFFFF00, which IsValidID then accepts because its
                // upper bound is inclusive.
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
                    this._TIMP014GPIO_ExpUNIT.ID = o;
                    this.OnPropertyChanged("ID");
                }
                return;
            }
        }

        public string RmrLabel
        {
            get
            {
                return (this._TIMP014GPIO_ExpUNIT.RmrLabel);
            }
            set
            {
                string o;

                o = value;
                // The label may be up to 255 characters, a wider limit than the payload values.
                // Null or longer input is ignored in the same silent way.
                if (!this.IsValidRmrLabel(o))
                {
                }
                else
                {
                    this._TIMP014GPIO_ExpUNIT.RmrLabel = o;
                    this.OnPropertyChanged("RmrLabel");
                }
                return;
            }
        }

        /// <summary>
        /// The parameter numbers 1, 2 and 3 give each text value's position in the payload, and
        /// GetEPAMacroString switches on the same numbers. MaxParameterSize 0x20 (32) is both the
        /// validation limit and the padded width in the payload.
        /// </summary>
        public static uint TIMP014GPIO_ExpUNIT_UNIT_MODEL_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize
        {
            get
            {
                return 0x20;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_MODEL_PropertyID
        {
            get
            {
                return 2378;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_SN_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_SN_MaxParameterSize
        {
            get
            {
                return 0x20;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_SN_PropertyID
        {
            get
            {
                return 2379;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get
            {
                return 0x20;
            }
        }

        public static uint TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get
            {
                return 2380;
            }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number and size 0. They are not written to the payload,
        /// and ID_MaxParameterSize adds nothing in GetEPAPayloadLength.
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
        /// Every default goes through its setter, so each assignment is validated and raises
        /// PropertyChanged for any subscriber already attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP014GPIO_ExpUNIT_UNIT_MODEL = "";
            this.TIMP014GPIO_ExpUNIT_UNIT_SN = "";
            this.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER = "";
            this.ID = 0;
            this.RmrLabel = "";
            return;
        }

        /// <summary>
        /// Copies through the setters, so each value is re-validated and raises a notification. The
        /// source's getters can only return values that passed the same rules, so each copy
        /// succeeds.
        /// </summary>
        public void SetValues(CTIMP014GPIO_ExpUNIT timp014gpio_expunit)
        {
            this.TIMP014GPIO_ExpUNIT_UNIT_MODEL = timp014gpio_expunit.TIMP014GPIO_ExpUNIT_UNIT_MODEL;
            this.TIMP014GPIO_ExpUNIT_UNIT_SN = timp014gpio_expunit.TIMP014GPIO_ExpUNIT_UNIT_SN;
            this.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER = timp014gpio_expunit.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER;
            this.ID = timp014gpio_expunit.ID;
            this.RmrLabel = timp014gpio_expunit.RmrLabel;
            return;
        }

        /// <summary>
        /// Returns true only when other is this type or derived from it and all five stored values
        /// match. String != compares ordinally and is case-sensitive, and a null other returns
        /// false.
        /// </summary>
        public override bool Equals(object other)
        {
            CTIMP014GPIO_ExpUNIT timp014gpio_expunit;

            if (!(other is CTIMP014GPIO_ExpUNIT))
            {
                return false;
            }
            timp014gpio_expunit = (CTIMP014GPIO_ExpUNIT) other;
            if (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL != timp014gpio_expunit._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN != timp014gpio_expunit._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER != timp014gpio_expunit._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpUNIT.ID != timp014gpio_expunit._TIMP014GPIO_ExpUNIT.ID)
            {
                return false;
            }
            if (this._TIMP014GPIO_ExpUNIT.RmrLabel != timp014gpio_expunit._TIMP014GPIO_ExpUNIT.RmrLabel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashes only ID. Instances that Equals treats as equal share an ID, so this stays
        /// consistent with Equals, though records that differ only in their text collide.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode;

            hashCode = ID.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Rechecks the stored values with the same rules the setters use, stopping at the first
        /// failure.
        /// </summary>
        public virtual bool IsValid()
        {
            return ((((this.IsValidTIMP014GPIO_ExpUNIT_UNIT_MODEL(this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_MODEL) && this.IsValidTIMP014GPIO_ExpUNIT_UNIT_SN(this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_SN)) && this.IsValidTIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER(this._TIMP014GPIO_ExpUNIT.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER)) && this.IsValidID(this._TIMP014GPIO_ExpUNIT.ID)) && this.IsValidRmrLabel(this._TIMP014GPIO_ExpUNIT.RmrLabel));
        }

        /// <summary>
        /// Builds a prefix from sub-block number 3 and the ID; for example, ID 7 gives "3,7,". That
        /// prefix goes to the overload below, which returns without touching configString, so the
        /// caller's string comes back as passed.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;

            configBeginning = string.Format("{0},{1},", 3, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
            return;
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            return;
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString with the sub-block number and the ID and no trailing comma;
            // for example, ID 7 gives "3,7".
            configString = string.Format("{0},{1}", 3, this.ID);
            return;
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            string macroBeginning;

            // macrostring is cleared here and no branch assigns it afterwards, so this class
            // returns an empty string for any arguments. The beginning is formatted as prefix,
            // sub-block and parameter number; for example, ("P", 3, 2) gives "P,3,2,".
            macrostring = string.Empty;
            macroBeginning = string.Format("{0},{1},{2},", new object[] { prefix, subBlockNumber, parameterNumber });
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
            return;
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length;

            // Sums the fixed widths, 32 + 32 + 32 + 0 = 96, and returns the decimal text "96".
            // This matches the number of characters GetEPACommandPayload appends.
            length = (TIMP014GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize + TIMP014GPIO_ExpUNIT_UNIT_SN_MaxParameterSize) + TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
            return;
        }

        /// <summary>
        /// Appends to whatever payload already holds, so pass an empty string to get fields at
        /// offsets 0, 32 and 64. PadRight never truncates, but the setters cap each value at 32
        /// characters, so each segment is exactly 32. For example, "AB" becomes "AB" followed by 30
        /// NULs.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = payload + this.TIMP014GPIO_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP014GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload = payload + this.TIMP014GPIO_ExpUNIT_UNIT_SN.PadRight((int)TIMP014GPIO_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload = payload + this.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
            return;
        }

        /// <summary>
        /// Reads three 32-character slices at offsets 0, 32 and 64, so payload must be at least 96
        /// characters or Substring throws ArgumentOutOfRangeException. new char[1] is a one-element
        /// array holding '\0', so Trim strips NULs from both ends of each slice, which undoes the
        /// padding. A slice is at most 32 characters, so the setters accept every result.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int numberOfCharProcessed;

            numberOfCharProcessed = 0;
            this.TIMP014GPIO_ExpUNIT_UNIT_MODEL = payload.Substring(numberOfCharProcessed, 0x20).Trim(new char[0x1]);
            numberOfCharProcessed += 0x20;
            this.TIMP014GPIO_ExpUNIT_UNIT_SN = payload.Substring(numberOfCharProcessed, 0x20).Trim(new char[0x1]);
            numberOfCharProcessed += 0x20;
            this.TIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(numberOfCharProcessed, 0x20).Trim(new char[0x1]);
            numberOfCharProcessed += 0x20;
            return;
        }

        /// <summary>
        /// Accepts any non-null string of up to 32 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP014GPIO_ExpUNIT_UNIT_MODEL(string timp014gpio_expunit_unit_model)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expunit_unit_model == null) || (((long) timp014gpio_expunit_unit_model.Length) < 0)) || (((long) timp014gpio_expunit_unit_model.Length) > 0x20))
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014GPIO_ExpUNIT_UNIT_SN(string timp014gpio_expunit_unit_sn)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expunit_unit_sn == null) || (((long) timp014gpio_expunit_unit_sn.Length) < 0)) || (((long) timp014gpio_expunit_unit_sn.Length) > 0x20))
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014GPIO_ExpUNIT_UNIT_PCB_NUMBER(string timp014gpio_expunit_unit_pcb_number)
        {
            bool isValid;

            isValid = true;
            if (((timp014gpio_expunit_unit_pcb_number == null) || (((long) timp014gpio_expunit_unit_pcb_number.Length) < 0)) || (((long) timp014gpio_expunit_unit_pcb_number.Length) > 0x20))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts 0 through 0xFFFFFF00 inclusive; every uint in that range passes.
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
        /// Same pattern with a 255-character limit; null is rejected.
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
        /// Raises PropertyChanged with the property name only when there is a subscriber and
        /// _SendNotification is true. With no subscribers, the setters store values silently.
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
