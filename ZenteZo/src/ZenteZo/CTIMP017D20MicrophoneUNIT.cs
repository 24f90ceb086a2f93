//
//	TIMP017D20MicrophoneUNIT.cs
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Holds a microphone unit's model, serial number and PCB number strings together with an ID
    /// and a label. Every property write is validated, each accepted write raises PropertyChanged,
    /// and the three strings convert to and from one 96-character payload.
    /// </summary>
    public class CTIMP017D20MicrophoneUNIT : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for every property. Because it is held in a field, the setters'
        /// assignments through _TIMP017D20MicrophoneUNIT change the stored struct in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017D20MicrophoneUNIT
        {

            public string TIMP017D20MicrophoneUNIT_UNIT_MODEL;//max size is 32, string
            public string TIMP017D20MicrophoneUNIT_UNIT_SN;//max size is 32, string
            public string TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER;//max size is 32, string
            public uint ID; //Entity Instance ID
            public string RmrLabel;
        }
        /// <summary>
        /// Equals and IsValid read this struct directly instead of going through the getters.
        /// </summary>
        private STIMP017D20MicrophoneUNIT _TIMP017D20MicrophoneUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// The direct String.Empty assignments leave the strings non-null even if an override of
        /// the virtual SetDefaultValues skips a setter. While the object is still being built,
        /// outside callers cannot have subscribed, so the default writes reach no outside handler.
        /// </summary>
        public CTIMP017D20MicrophoneUNIT()
        {
            _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL = String.Empty;
            _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN = String.Empty;
            _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER = String.Empty;
            _TIMP017D20MicrophoneUNIT.RmrLabel = String.Empty;
            SetDefaultValues();
        }        // CTIMP017D20MicrophoneUNIT

        /// <summary>
        /// Starts from the defaults, then copies through the setters, so any source value a setter
        /// rejects leaves the default in place. A null source throws NullReferenceException inside
        /// SetValues.
        /// </summary>
        public CTIMP017D20MicrophoneUNIT(CTIMP017D20MicrophoneUNIT timp017d20microphoneunit) :
            this()
        {
            SetValues(timp017d20microphoneunit);

        }// CTIMP017D20MicrophoneUNIT


        ~CTIMP017D20MicrophoneUNIT()
        {
        }// !CTIMP017D20MicrophoneUNIT

        public string TIMP017D20MicrophoneUNIT_UNIT_MODEL
        {
            get { return _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL; }
            set
            {
                // A null value or one longer than 32 characters is dropped silently: the old value
                // stays and no event fires. An accepted value raises PropertyChanged even when it
                // equals the current one.
                string timp017d20microphoneunit_unit_model = value;
                // 'Size range: 0..32'
                if (IsValidTIMP017D20MicrophoneUNIT_UNIT_MODEL(timp017d20microphoneunit_unit_model))
                {
                    _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL = timp017d20microphoneunit_unit_model;
                    OnPropertyChanged("TIMP017D20MicrophoneUNIT_UNIT_MODEL");
                }
            }
        }
        public string TIMP017D20MicrophoneUNIT_UNIT_SN
        {
            get { return _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN; }
            set
            {
                // Same rule as the model: a null value or one over 32 characters is ignored
                // without error.
                string timp017d20microphoneunit_unit_sn = value;
                // 'Size range: 0..32'
                if (IsValidTIMP017D20MicrophoneUNIT_UNIT_SN(timp017d20microphoneunit_unit_sn))
                {
                    _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN = timp017d20microphoneunit_unit_sn;
                    OnPropertyChanged("TIMP017D20MicrophoneUNIT_UNIT_SN");
                }
            }
        }
        public string TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER
        {
            get { return _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER; }
            set
            {
                // Same 32-character limit, which keeps this field within its fixed payload slot.
                string timp017d20microphoneunit_unit_pcb_number = value;
                // 'Size range: 0..32'
                if (IsValidTIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER(timp017d20microphoneunit_unit_pcb_number))
                {
                    _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER = timp017d20microphoneunit_unit_pcb_number;
                    OnPropertyChanged("TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER");
                }
            }
        }
        public UInt32 ID
        {
            get { return _TIMP017D20MicrophoneUNIT.ID; }
            set
            {
                uint id = value;
                // Values above 4294967040 are clamped rather than rejected, so 4294967295 is
                // stored as 4294967040.
                if (id > 4294967040) { id = 4294967040; }
                if (id < 0) { id = 0; }
                // 'TypeId: UnsignedInteger: 4 bytes'
                if (IsValidID(id))
                {
                    _TIMP017D20MicrophoneUNIT.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP017D20MicrophoneUNIT.RmrLabel; }
            set
            {
                // Labels may be up to 255 characters; a null or longer label is ignored.
                string rmrlabel = value;
                // 'Size range: 0..255'
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP017D20MicrophoneUNIT.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /* Parameters access */
        public static uint TIMP017D20MicrophoneUNIT_UNIT_MODEL_ParameterNumber
        { get { return (uint)1; } }

        /// <summary>
        /// Fixed width of the model slot in the command payload. PadRight and GetEPAPayloadLength
        /// both read it, while SetEPACommandPayload uses a literal 32 instead.
        /// </summary>
        public static uint TIMP017D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize
        { get { return (uint)32; } }//	name = UNIT_MODEL,	max size = 32

        public static uint TIMP017D20MicrophoneUNIT_UNIT_MODEL_PropertyID
        { get { return (uint)1963; } }
      

        /* Parameters access */
        public static uint TIMP017D20MicrophoneUNIT_UNIT_SN_ParameterNumber
        { get { return (uint)2; } }

        public static uint TIMP017D20MicrophoneUNIT_UNIT_SN_MaxParameterSize
        { get { return (uint)32; } }//	name = UNIT_SN,	max size = 32

        public static uint TIMP017D20MicrophoneUNIT_UNIT_SN_PropertyID
        { get { return (uint)1964; } }
      

        /* Parameters access */
        public static uint TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER_ParameterNumber
        { get { return (uint)3; } }

        public static uint TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        { get { return (uint)32; } }//	name = UNIT_PCB_NUMBER,	max size = 32

        public static uint TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER_PropertyID
        { get { return (uint)1965; } }
      


        /* Parameters access */
        public static uint ID_ParameterNumber
        { get { return (uint)0; } }
        /// <summary>
        /// A size of 0 means ID contributes nothing when GetEPAPayloadLength sums the sizes.
        /// </summary>
        public static uint ID_MaxParameterSize
        { get { return (uint)0; } }

        public static uint ID_PropertyID
        { get { return (uint)3413; } }
      


        /* Parameters access */
        public static uint RmrLabel_ParameterNumber
        { get { return (uint)0; } }
        /// <summary>
        /// Also 0 and not added anywhere: the label is never part of the command payload.
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        { get { return (uint)0; } }

        public static uint RmrLabel_PropertyID
        { get { return (uint)65538; } }



        /// <summary>
        /// Goes through the setters, so each default passes validation and raises PropertyChanged
        /// to any attached handler.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017D20MicrophoneUNIT_UNIT_MODEL = "";
            TIMP017D20MicrophoneUNIT_UNIT_SN = "";
            TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies each of the five values through its setter, so one call can raise up to five
        /// PropertyChanged events. Values the setters reject leave the current ones unchanged.
        /// </summary>
        public void SetValues(CTIMP017D20MicrophoneUNIT timp017d20microphoneunit)
        {
            TIMP017D20MicrophoneUNIT_UNIT_MODEL = timp017d20microphoneunit.TIMP017D20MicrophoneUNIT_UNIT_MODEL;
            TIMP017D20MicrophoneUNIT_UNIT_SN = timp017d20microphoneunit.TIMP017D20MicrophoneUNIT_UNIT_SN;
            TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER = timp017d20microphoneunit.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER;
            ID = timp017d20microphoneunit.ID;
            RmrLabel = timp017d20microphoneunit.RmrLabel;
        }

        /// <summary>
        /// Equal only when the other object is this class or a subclass and all five stored values
        /// match; string == is ordinal and case-sensitive. The unknown node and attribute lists are
        /// not compared.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CTIMP017D20MicrophoneUNIT &&
                _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL == ((CTIMP017D20MicrophoneUNIT)other)._TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL &&
                _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN == ((CTIMP017D20MicrophoneUNIT)other)._TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN &&
                _TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER == ((CTIMP017D20MicrophoneUNIT)other)._TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER && 
                _TIMP017D20MicrophoneUNIT.ID == ((CTIMP017D20MicrophoneUNIT)other)._TIMP017D20MicrophoneUNIT.ID && 
                _TIMP017D20MicrophoneUNIT.RmrLabel == ((CTIMP017D20MicrophoneUNIT)other)._TIMP017D20MicrophoneUNIT.RmrLabel;
        }
        /// <summary>
        /// Hashes only ID. Equal objects always share an ID, so this stays consistent with Equals,
        /// while units that differ only in their strings collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Reruns the setters' checks on the stored values and is true only if all five pass.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP017D20MicrophoneUNIT_UNIT_MODEL(_TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_MODEL) && 
                IsValidTIMP017D20MicrophoneUNIT_UNIT_SN(_TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_SN) && 
                IsValidTIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER(_TIMP017D20MicrophoneUNIT.TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER) && 
                IsValidID(_TIMP017D20MicrophoneUNIT.ID) && 
                IsValidRmrLabel(_TIMP017D20MicrophoneUNIT.RmrLabel));
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is 6 and the ID, each followed by a comma: ID 12 gives "6,12,".
            string configBeginning = String.Format("{0},{1},", (ushort)6, this.ID); ;

            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// In this class the overload has no body, so configString keeps whatever the caller passed
        /// in; subclasses can override it to use configBeginning.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString with the same 6 and ID pair but with no trailing comma, for
            // example "6,12" for ID 12.
            configString = String.Format("{0},{1}", (ushort)6, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // macrostring is cleared first and nothing below writes it, so this class returns an
            // empty string.
            macrostring = String.Empty;

            String suffix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {

                case (uint)6:
                    switch (parameterNumber)
                    {
                        case 1:
                            break;

                        case 2:
                            break;

                        case 3:
                            break;
                        default:
                            break;
                    }
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 32 + 32 + 32 + 0 = 96, returned as the decimal text "96", which matches the length
            // GetEPACommandPayload appends.
            UInt32 length = (TIMP017D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize) + (TIMP017D20MicrophoneUNIT_UNIT_SN_MaxParameterSize) + (TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize) + (ID_MaxParameterSize); ;

            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends to whatever payload already holds, and a null payload acts as empty. Fields go
        /// in parameter-number order (model, serial, PCB) each padded with '\0' to its width, so the
        /// total is 96 characters.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // PadRight never shortens a string, so this slot is exactly 32 characters only because
            // the setter caps the model at 32.
            payload += TIMP017D20MicrophoneUNIT_UNIT_MODEL.PadRight((int)TIMP017D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload += TIMP017D20MicrophoneUNIT_UNIT_SN.PadRight((int)TIMP017D20MicrophoneUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload += TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads three 32-character slices at offsets 0, 32 and 64, and ignores anything after 96
        /// characters. A null payload throws NullReferenceException, and one shorter than 96 makes
        /// Substring throw ArgumentOutOfRangeException; fields assigned before the throw keep their
        /// new values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            Int32 index = 0;

            // Trim strips '\0' from both ends, undoing the padding. Each slice is at most 32
            // characters, so the setter accepts it.
            TIMP017D20MicrophoneUNIT_UNIT_MODEL = payload.Substring(index, (int)32).Trim(new char[] { '\0' });
            index += ((int)32);
            TIMP017D20MicrophoneUNIT_UNIT_SN = payload.Substring(index, (int)32).Trim(new char[] { '\0' });
            index += ((int)32);
            TIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER = payload.Substring(index, (int)32).Trim(new char[] { '\0' });
            index += ((int)32);
        }


        protected bool IsValidTIMP017D20MicrophoneUNIT_UNIT_MODEL(string timp017d20microphoneunit_unit_model)
        {
            bool result = true;
            // Only null and lengths above 32 fail; the empty string is valid.
            if ((null == timp017d20microphoneunit_unit_model) || timp017d20microphoneunit_unit_model.Length < 0 || timp017d20microphoneunit_unit_model.Length > 32)
            { result = false; }
            return result;
        }

        protected bool IsValidTIMP017D20MicrophoneUNIT_UNIT_SN(string timp017d20microphoneunit_unit_sn)
        {
            bool result = true;
            if ((null == timp017d20microphoneunit_unit_sn) || timp017d20microphoneunit_unit_sn.Length < 0 || timp017d20microphoneunit_unit_sn.Length > 32)
            { result = false; }
            return result;
        }

        protected bool IsValidTIMP017D20MicrophoneUNIT_UNIT_PCB_NUMBER(string timp017d20microphoneunit_unit_pcb_number)
        {
            bool result = true;
            if ((null == timp017d20microphoneunit_unit_pcb_number) || timp017d20microphoneunit_unit_pcb_number.Length < 0 || timp017d20microphoneunit_unit_pcb_number.Length > 32)
            { result = false; }
            return result;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool result = true;
            // Rejects only values above 4294967040, which the ID setter has already clamped away.
            if ((id < 0) || (id > 4294967040))
            { result = false; }
            else if ((id % (uint)1) != 0 && (id != 4294967040))
            { result = false; }
            return result;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            // Same rule as the string checks, with a 255-character limit.
            if ((null == rmrlabel) || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            { result = false; }
            return result;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. Handlers
        /// run synchronously on the calling thread before the setter returns.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// Starts true and is the only switch that can silence PropertyChanged.
        /// </summary>
        private bool _SendNotification = true;
    }
}
