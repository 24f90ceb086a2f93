/*
 * Holds one serial-port settings record (baud rate, data bits, stop bits, parity, flow control,
 * echo, enable, an ID and a label) in a private struct and exposes each value through a property
 * whose setter clamps the value, validates it, stores it and raises PropertyChanged. Every write
 * path, including SetDefaultValues, SetValues and SetEPACommandPayload, goes through those
 * setters, so the same clamping and checks apply wherever a value comes from. The EPA methods turn
 * the stored values into comma-separated config lines, macro strings and a fixed-width payload
 * built with C1Packet helpers. They size and order that payload with the static ParameterNumber
 * and MaxParameterSize constants, and SetEPACommandPayload must read fields back in the same order
 * GetEPACommandPayload writes them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
    // TIMP018 GPIO_ExpSERIAL_PORT

    public  class CTIMP018GPIO_ExpSERIAL_PORT : INotifyPropertyChanged
    {
        // Members

        // the TIMP018GPIO_ExpSERIAL_PORT_STRUCTURE, the data retained in this C object
        private STIMP018GPIO_ExpSERIAL_PORT _TIMP018GPIO_ExpSERIAL_PORT;

        // Unknown attribs and nodes are used when deserializing XML not compliant 
        // with the TIMP specifications
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Equals, GetHashCode, IsValid and the EPA string methods never read either list, so
        /// anything kept here has no effect on comparison or on the generated strings.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        // While deserializing, do not send notifications
        private bool _SendNotification = true;
        
        #region Constructors and Destructor

        /// <summary>
        /// The struct's string starts as null, so the label is set to empty before the virtual
        /// SetDefaultValues runs; that way the label stays non-null even if an override of
        /// SetDefaultValues does not assign it.
        /// </summary>
        public CTIMP018GPIO_ExpSERIAL_PORT()
        {
            // if this is a new object, initialize to default values
            _TIMP018GPIO_ExpSERIAL_PORT.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// this() runs first and applies the defaults, and then SetValues copies the source through
        /// the setters; a null source makes SetValues throw a NullReferenceException.
        /// </summary>
        public CTIMP018GPIO_ExpSERIAL_PORT(CTIMP018GPIO_ExpSERIAL_PORT timp018gpio_expserial_port) : this()
        {
            SetValues(timp018gpio_expserial_port);
        }

        ~CTIMP018GPIO_ExpSERIAL_PORT()
        {

        }

        #endregion

        #region Property Accessors

        public UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE; }

            // Each numeric setter follows the same steps: clamp to the allowed range, then store
            // and notify only if the matching IsValid method accepts the clamped value, so a
            // rejected value leaves the old one unchanged and raises no event.
            set
            {
                UInt32 newValue = value;
                // For example, 200000 is clamped to 115200 and 1200 is raised to 9600; both then
                // pass validation and are stored.
                if (newValue > 115200) newValue = 115200;
                if (newValue < 9600) newValue = 9600;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
                }
            }
        }

        public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS; }

            set
            {
                Byte newValue = value;
                if (newValue > 10) newValue = 10;
                if (newValue < 8) newValue = 8;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
                }
            }
        }

        public decimal TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS; }

            // Clamping only limits the value to the range 0 to 2; values between the allowed half
            // steps are then refused by validation. For example, 1.2 gives 1200, and 1200 % 500 =
            // 200, so the previous stop-bits value is kept and no event fires.
            set
            {
                decimal newValue = value;
                if (newValue > 2.000m) newValue = 2.000m;
                if (newValue < 0.000m) newValue = 0.000m;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
                }
            }
        }

        public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY; }

            set
            {
                Byte newValue = value;
                // The upper clamp maps any larger byte, say 5, to 1, so this setter only ever
                // stores 0 or 1; flow control, echo and enable work the same way.
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
                }
            }
        }

        public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL; }

            set
            {
                Byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
                }
            }
        }

        public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO; }

            set
            {
                Byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
                }
            }
        }

        public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE; }

            set
            {
                Byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = newValue;
                    OnPropertyChanged("TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
                }
            }
        }

        public UInt32 ID
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.ID; }

            set
            {
                UInt32 newValue = value;
                // IDs above 0xFFFFFF00 are clamped down to 0xFFFFFF00, so any UInt32 ends up
                // stored.
                if (newValue > 0xFFFFFF00) newValue = 0xFFFFFF00;
                if (newValue < 0x00000000) newValue = 0x00000000;
                if (IsValidID(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String RmrLabel
        {
            get { return _TIMP018GPIO_ExpSERIAL_PORT.RmrLabel; }

            // The label is not clamped or trimmed: a null value or one longer than 255 characters
            // is dropped silently, and the previous label stays.
            set
            {
                String newValue = value;
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP018GPIO_ExpSERIAL_PORT.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Propery Constants

        /// <summary>
        /// The parameter numbers 1 to 7 are the same numbers the EPA config and macro strings use,
        /// and the MaxParameterSize values set the field widths in the command payload and the
        /// total in GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber { get { return 1; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize { get { return 8; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID { get { return 2409; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber { get { return 2; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID { get { return 2410; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize { get { return 4; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID { get { return 2411; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber { get { return 4; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID { get { return 2412; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber { get { return 5; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID { get { return 2413; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber { get { return 6; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID { get { return 2414; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber { get { return 7; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID { get { return 2415; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
        /// length and are not part of the command payload.
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return 0; } }
        public static UInt32 ID_MaxParameterSize { get { return 0; } }
        public static UInt32 ID_PropertyID { get { return 3413; } }
        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID { get { return 65538; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Defaults go through the setters, so each one raises PropertyChanged when there are
        /// subscribers; starting values are 57600 baud, 8 data bits, 1 stop bit, everything else 0,
        /// and an empty label.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = 57600;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = 8;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = 1.000m;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = 0;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = 0;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = 0;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters rather than copying the struct, so the values
        /// are clamped and validated again and a notification is raised for each accepted one.
        /// </summary>
        public void SetValues(CTIMP018GPIO_ExpSERIAL_PORT timp018gpio_expserial_port)
        {
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp018gpio_expserial_port.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            ID = timp018gpio_expserial_port.ID;
            RmrLabel = timp018gpio_expserial_port.RmrLabel;
        }

        #region override methods

        /// <summary>
        /// Compares all nine stored fields of the struct; the label uses string equality, so two
        /// null labels or two identical texts compare equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP018GPIO_ExpSERIAL_PORT &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO &&
            _TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE &&
            _TIMP018GPIO_ExpSERIAL_PORT.ID == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.ID &&
            _TIMP018GPIO_ExpSERIAL_PORT.RmrLabel == ((CTIMP018GPIO_ExpSERIAL_PORT)other)._TIMP018GPIO_ExpSERIAL_PORT.RmrLabel;
        }

        /// <summary>
        /// Hashing only the ID keeps objects that are equal with the same hash, since Equals
        /// requires equal IDs; records that differ only in other fields share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Checks the stored values again with the same validators the setters use. Because the
        /// struct is only written through those setters and the constructor's empty label, values
        /// set through this class pass these checks.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO) &&
            IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP018GPIO_ExpSERIAL_PORT.TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE) &&
            IsValidID(_TIMP018GPIO_ExpSERIAL_PORT.ID) &&
            IsValidRmrLabel(_TIMP018GPIO_ExpSERIAL_PORT.RmrLabel);
        }

        /// <summary>
        /// Builds the common prefix from sub-block 2 and the ID; for ID 5 it is "2,5,", which the
        /// overload puts in front of every line it appends.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            String configCommonString = String.Format("{0},{1},", (ushort)2, ID);
            GetEPAConfigString(configCommonString, ref configString);
        }

        /// <summary>
        /// Appends to the caller's string rather than replacing it, and covers only parameter 1
        /// (baud rate) and parameter 7 (enable); for prefix "2,5," with the defaults it adds
        /// "2,5,2,1,57600\r\n" and "2,5,2,7,0\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)2, (ushort)1, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)7, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
        }

        /// <summary>
        /// Replaces the caller's string with sub-block and ID and adds no trailing comma, so ID 5
        /// gives "2,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)2, ID);
        }

        /// <summary>
        /// The output is cleared first, so any combination not handled below returns an empty
        /// string.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;
            String macroCommonStr = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);   // prefix,subBlockNumber,parameterNumber
            // Only sub-block 2 produces output, and within it only parameter 1 (baud rate) and
            // parameter 7 (enable); parameters 2 to 6 return empty. For example, prefix "P" with
            // parameter 1 and the default baud rate gives "P,57600".
            switch (subBlockNumber)
            {
            case 2:
                switch (parameterNumber)
                {
                case 1:
                    macrostring = String.Format("{0},{1}", prefix, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    break;
                case 7:
                    macrostring = String.Format("{0},{1}", prefix, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
                    break;

                }
                break;
            }
        }

        /// <summary>
        /// Adds the MaxParameterSize constants: 8+3+4+3+3+3+3+0 = 27, so the result is always the
        /// string "27", whatever values are stored.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            // returns the Maximum Payload Length
            UInt32 length = 0; 
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize;
            length += TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize;
            length += ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends the seven serial-port values in parameter order 1 to 7 and passes each value,
        /// its maximum width and the length of its decimal text to C1Packet.ConvertNumberToString.
        /// SetEPACommandPayload reads the fields back in this same order.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);

        }

        /// <summary>
        /// The shared index is passed by ref, so each call to C1Packet.ConvertStringToNumber goes
        /// on from where the last one stopped. Reading in any other order than GetEPACommandPayload
        /// writes would put values in the wrong fields.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            int index = 0;
            // Parsed values go through the setters, so they are clamped and validated like any
            // other input. Convert.ToUInt32 and Convert.ToByte throw an OverflowException for
            // values that do not fit the target type, such as 300 for a byte field.
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize));
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize));
            // Stop bits are assigned without a Convert call, so the parsed number is stored with
            // its fraction intact, as long as it is a valid half step.
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize);
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize));
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize));
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize));
            TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize));

        }

        #endregion

        // Validate property functions

        #region Validate Properties

        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(UInt32 timp018gpio_expserial_port_serial_port_baud_rate)
        {
            bool retVal = true;

            // Accepts 9600 to 115200 inclusive. Any integer modulo 1 is 0, so the second test
            // never rejects anything, and every integer in the range, such as 10000, is valid.
            if (timp018gpio_expserial_port_serial_port_baud_rate < 9600 ||
                timp018gpio_expserial_port_serial_port_baud_rate > 115200)
            {
                retVal = false;
            }
            else if ((timp018gpio_expserial_port_serial_port_baud_rate - 9600) % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_baud_rate != 115200)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts 8, 9 and 10; as with the baud rate, the modulo-1 test rejects nothing, so only
        /// the range decides.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(Byte timp018gpio_expserial_port_serial_port_data_bits)
        {
            bool retVal = true;

            if (timp018gpio_expserial_port_serial_port_data_bits < 8 ||
                timp018gpio_expserial_port_serial_port_data_bits > 10)
            {
                retVal = false;
            }
            else if ((timp018gpio_expserial_port_serial_port_data_bits - 8) % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_data_bits != 10)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Works in thousandths so the check can use integer steps of 500: valid values are 0, 0.5,
        /// 1, 1.5 and 2. For example, 1.5 gives 1500, which is a multiple of 500 and is accepted.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(decimal timp018gpio_expserial_port_serial_port_stop_bits)
        {
            bool retVal = true;

            // Convert.ToInt64 rounds the scaled decimal to the nearest integer, with ties going to
            // the even one, so 1.0004 scales to 1000.4, rounds to 1000 and is accepted, and is
            // stored unrounded.
            if (Convert.ToInt64(timp018gpio_expserial_port_serial_port_stop_bits * 1000.000m) < Convert.ToInt64(0.000m) ||
                Convert.ToInt64(timp018gpio_expserial_port_serial_port_stop_bits * 1000.000m) > Convert.ToInt64(2000.000m))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp018gpio_expserial_port_serial_port_stop_bits * 1000.000m) % Convert.ToInt64(500.000m) != 0 &&
                timp018gpio_expserial_port_serial_port_stop_bits != 2.000m)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Only the range test matters for a byte: 0 and 1 pass and anything above 1 fails, since a
        /// byte is never negative and any integer modulo 1 is 0.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(Byte timp018gpio_expserial_port_serial_port_parity)
        {
            bool retVal = true;

            if (timp018gpio_expserial_port_serial_port_parity < 0 ||
                timp018gpio_expserial_port_serial_port_parity > 1)
            {
                retVal = false;
            }
            else if (timp018gpio_expserial_port_serial_port_parity % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_parity != 1)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same rule as parity: only 0 and 1 are accepted.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(Byte timp018gpio_expserial_port_serial_port_flow_control)
        {
            bool retVal = true;

            if (timp018gpio_expserial_port_serial_port_flow_control < 0 ||
                timp018gpio_expserial_port_serial_port_flow_control > 1)
            {
                retVal = false;
            }
            else if (timp018gpio_expserial_port_serial_port_flow_control % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_flow_control != 1)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same rule as parity: only 0 and 1 are accepted.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(Byte timp018gpio_expserial_port_serial_port_echo)
        {
            bool retVal = true;

            if (timp018gpio_expserial_port_serial_port_echo < 0 ||
                timp018gpio_expserial_port_serial_port_echo > 1)
            {
                retVal = false;
            }
            else if (timp018gpio_expserial_port_serial_port_echo % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_echo != 1)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same rule as parity: only 0 and 1 are accepted.
        /// </summary>
        protected bool IsValidTIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(Byte timp018gpio_expserial_port_serial_port_enable)
        {
            bool retVal = true;

            if (timp018gpio_expserial_port_serial_port_enable < 0 ||
                timp018gpio_expserial_port_serial_port_enable > 1)
            {
                retVal = false;
            }
            else if (timp018gpio_expserial_port_serial_port_enable % 1 != 0 &&
                timp018gpio_expserial_port_serial_port_enable != 1)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts every UInt32 from 0 up to 0xFFFFFF00 and rejects the values above it; the
        /// setter's clamp means a rejected ID can never reach this check through the setter.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;

            if (id < 0x00000000 ||
                id > 0xFFFFFF00)
            {
                retVal = false;
            }
            else if (id % 1 != 0 &&
                id != 0xFFFFFF00)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Rejects null and strings over 255 characters; an empty string is valid, since a length
        /// is never negative.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool retVal = true;

            if (rmrlabel == null ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                retVal = false;
            }

            return retVal;
        }

        #endregion

        // INotifyPropertyChanged interface

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns without doing anything when there are no subscribers; otherwise it raises the
        /// event with this object as sender and the property name as given.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                // if serializing the object, do not fire notifications
                if (_SendNotification)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// Sequential layout with Pack=1 places the fields in the declared order with no padding
        /// between them when the struct is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
       CharSet = System.Runtime.InteropServices.CharSet.Auto,
       Pack=1)]

        struct STIMP018GPIO_ExpSERIAL_PORT
        {
            /// <summary>
            /// Field order here matches parameter numbers 1 to 7, followed by ID and label, which
            /// is also the order SetValues, Equals and IsValid use.
            /// </summary>
            public UInt32 TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            public decimal TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            public Byte TIMP018GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            public UInt32 ID;
            public String RmrLabel;
        }

    }
}
