/*
 * Holds one row of serial-port settings (baud rate, data bits, stop bits, parity, flow control,
 * echo and enable) plus a numeric ID and a text label, kept in a private packed struct behind
 * change-notifying properties. Every setter clamps the incoming value to its range, checks it with
 * the matching validator and only then stores it and raises PropertyChanged, so a rejected value
 * leaves the old one in place without any error. Static getters give each parameter's number,
 * maximum payload size and property ID. The EPA methods use these to turn the row into config
 * lines, macro strings and a fixed-order payload, and read that payload back through the same
 * setters. The constructor fills defaults through those setters, and copying and equality work
 * field by field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so a bound view sees each accepted change. The event is
    /// raised only from the property setters, so a direct write to the struct, like the
    /// constructor's first step, raises nothing.
    /// </summary>
    public class CTIMP018USB_ExpSERIAL_PORT : INotifyPropertyChanged
    {
        // Private Member Variable to hold the table data.
        CTIMP018USB_ExpSERIAL_PORT.STIMP018USB_ExpSERIAL_PORT _TIMP018USB_ExpSERIAL_PORT;
        // Private member variable to keep track of the Unknown XML nodes and attributes.
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Each instance starts with its own empty list here and in _UnknownNodes. SetValues,
        /// Equals and IsValid leave both lists out, so copies and comparisons ignore whatever they
        /// hold.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate read by OnPropertyChanged: while false, setters still store values but raise no
        /// event. It starts true, and no method in this class changes it.
        /// </summary>
        private Boolean _SendNotification = true;

        // Constructors
        public CTIMP018USB_ExpSERIAL_PORT()
        {
			// Initialize strings to they are not null.
            _TIMP018USB_ExpSERIAL_PORT.RmrLabel = String.Empty;
            // Fills every field through the public setters, so defaults pass the same clamping and
            // validation as any later write. SetDefaultValues is virtual, so an override in a
            // derived class runs here before that class's own constructor body. The label was
            // already set to an empty string, so the struct never holds a null label even if an
            // override skips RmrLabel.
            SetDefaultValues();
        }

        public CTIMP018USB_ExpSERIAL_PORT(CTIMP018USB_ExpSERIAL_PORT timp018usb_expserial_port) : this()
        {
            // SetValues reads every property of the argument, so a null argument throws
            // NullReferenceException here, after the defaults have already been applied.
            SetValues(timp018usb_expserial_port);
        }


        // Destructors
        ~CTIMP018USB_ExpSERIAL_PORT()
        {
        }

        // Public Properties
        public UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            }
            // Clamps before validating, so 200000 is stored as 115200 and 4800 as 9600 rather than
            // being refused. Every whole number from 9600 to 115200 passes the validator, so no
            // write to this property is ever dropped.
            set
            {
                UInt32 dataValue = value;
                if (dataValue > 115200)
                    dataValue = (UInt32)115200;
                if (dataValue < 9600)
                    dataValue = (UInt32)9600;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = dataValue;
                    // Raised after every accepted write, including one that stores the same value
                    // again. The field is already updated at this point, so a handler cannot undo
                    // or veto the change.
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
                }
            }
        }

        public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            }
            // Values above 10 are stored as 10 and values below 8 as 8; for example, 7 becomes 8.
            // Every byte therefore ends up in 8..10 and is accepted.
            set
            {
                Byte dataValue = value;
                if (dataValue > 10)
                    dataValue = (Byte)10;
                if (dataValue < 8)
                    dataValue = (Byte)8;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
                }
            }
        }

        public Decimal TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            }
            // Clamping keeps the value within 0..2, but the validator also requires a multiple of
            // 0.5. So 1.5 is stored, while 1.2 passes the clamp, fails validation and is dropped
            // silently with no event, leaving the previous stop-bit value.
            set
            {
                Decimal dataValue = value;
                if (dataValue > 2.000m)
                    dataValue = 2.000m;
                if (dataValue < 0.000m)
                    dataValue = 0.000m;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
                }
            }
        }

        public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            }
            set
            {
                // Any value above 1 is stored as 1; for example, 5 becomes 1. Every write ends as
                // 0 or 1 and is accepted.
                Byte dataValue = value;
                if (dataValue > 1)
                    dataValue = (Byte)1;
                if (dataValue < 0)
                    dataValue = (Byte)0;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
                }
            }
        }

        public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            }
            set
            {
                // Same two-value rule as parity: inputs from 2 to 255 collapse to 1, so the
                // validator never rejects a value that reaches it from here.
                Byte dataValue = value;
                if (dataValue > 1)
                    dataValue = (Byte)1;
                if (dataValue < 0)
                    dataValue = (Byte)0;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
                }
            }
        }

        public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            }
            set
            {
                // Same two-value rule as parity and flow control: anything above 1 is stored as 1.
                Byte dataValue = value;
                if (dataValue > 1)
                    dataValue = (Byte)1;
                if (dataValue < 0)
                    dataValue = (Byte)0;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
                }
            }
        }

        public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            }
            set
            {
                // Same two-value rule again. This value and the baud rate are the only settings
                // written by the config and macro methods.
                Byte dataValue = value;
                if (dataValue > 1)
                    dataValue = (Byte)1;
                if (dataValue < 0)
                    dataValue = (Byte)0;

                if (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = dataValue;
                    OnPropertyChanged("TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
                }
            }
        }

        public UInt32 ID
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.ID;
            }
            set
            {
                // Values above 4294967040 are pulled down to that ceiling, so the top 255 UInt32
                // values can never be stored; anything at or below it is accepted.
                UInt32 dataValue = value;
                if (dataValue > 4294967040)
                    dataValue = (UInt32)4294967040;
                if (dataValue < 0)
                    dataValue = (UInt32)0;

                if (IsValidID(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.ID = dataValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String RmrLabel
        {
            get
            {
                return _TIMP018USB_ExpSERIAL_PORT.RmrLabel;
            }
            set
            {
                // No clamping here. A null or a string longer than 255 characters fails
                // IsValidRmrLabel and is discarded without an exception or event, so the getter
                // keeps returning the earlier label. An empty string is accepted.
                String dataValue = value;
                if (IsValidRmrLabel(dataValue) == true)
                {
                    _TIMP018USB_ExpSERIAL_PORT.RmrLabel = dataValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        // Public Properties to retrieve constant data table attributes.
        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber
        {
            get
            {
                // Parameter numbers 1 to 7 follow the field order used by GetEPACommandPayload and
                // SetEPACommandPayload. The config and macro methods write 1 and 7 as literals
                // instead of reading these getters, so changing a number here does not change
                // their output.
                return 1;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize
        {
            get
            {
                // This size of 8, together with 3, 4, 3, 3, 3 and 3 for the other six settings, is
                // the width passed to C1Packet for each field. The seven sizes add up to the 27
                // reported by GetEPAPayloadLength.
                return 8;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID
        {
            get
            {
                return 2333;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID
        {
            get
            {
                return 2334;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize
        {
            get
            {
                return 4;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID
        {
            get
            {
                return 2335;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID
        {
            get
            {
                return 2336;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID
        {
            get
            {
                return 2337;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID
        {
            get
            {
                return 2338;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID
        {
            get
            {
                return 2339;
            }
        }

        public static UInt32 ID_ParameterNumber
        {
            get
            {
                // ID and RmrLabel have parameter number and size 0. They have no slot in the
                // command payload, and ID's size of 0 adds nothing to the payload length.
                return 0;
            }
        }

        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }

        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }


        // Public Methods
        public virtual void SetDefaultValues()
        {
            // Every default lies inside its setter's range and passes validation, so each line
            // stores its value. Calling this again after construction raises nine PropertyChanged
            // events when a handler is attached.
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = 57600;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = 8;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = 1;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = 0;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = 0;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = 0;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies through the setters rather than the struct, so each value is re-clamped and
        /// re-validated, and one PropertyChanged fires per accepted field. Passing this same
        /// instance just rewrites the current values. The unknown-node and unknown-attribute lists
        /// are not copied.
        /// </summary>
        public void SetValues(CTIMP018USB_ExpSERIAL_PORT timp018usb_expserial_port)
        {
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp018usb_expserial_port.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            ID = timp018usb_expserial_port.ID;
            RmrLabel = timp018usb_expserial_port.RmrLabel;
        }

        public override bool Equals(Object other)
        {
            // Compares the nine stored fields directly from both structs. The label uses string
            // ==, which is an ordinal, case-sensitive comparison. A null or an object of another
            // type fails the is test and returns false.
            return (other is CTIMP018USB_ExpSERIAL_PORT && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO) && (this._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE) && (this._TIMP018USB_ExpSERIAL_PORT.ID == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.ID) && (this._TIMP018USB_ExpSERIAL_PORT.RmrLabel == ((CTIMP018USB_ExpSERIAL_PORT)other)._TIMP018USB_ExpSERIAL_PORT.RmrLabel) );
        }

        public override int GetHashCode()
        {
            // Hashes ID alone. Objects that Equals treats as equal always share an ID and so share
            // a hash, while rows differing only in other fields get the same hash.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Rechecks the stored values with the same validators the setters use. Because the
            // setters store only values that pass, this returns true for any instance whose struct
            // was written only through them.
            return (IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO) && IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP018USB_ExpSERIAL_PORT.TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE) && IsValidID(_TIMP018USB_ExpSERIAL_PORT.ID) && IsValidRmrLabel(_TIMP018USB_ExpSERIAL_PORT.RmrLabel) );
        }

        /// <summary>
        /// Builds the row prefix "2,{ID}," and hands it to the overload, which appends one line per
        /// emitted parameter. With ID 5, baud 57600 and enable 0, the caller's string gains
        /// "2,5,2,1,57600\r\n2,5,2,7,0\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            // The call to GetEPAConfigString(string configBeginning, ref string configString) will use the configBeginning 
            // and each parameter in the block to append to the config string.
            string configBeginning = String.Format("{0},{1},",
                (UInt16)2,
                ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        
        /// <summary>
        /// Appends rather than replaces, so repeated calls accumulate lines. Only baud rate
        /// (parameter 1) and enable (parameter 7) are written, each as configBeginning, the literal
        /// 2, the parameter number and the current value, followed by CR LF. A null configString is
        /// treated as empty by C# string concatenation.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each parameter in the block will be used to append to the config string.
            // Each parameter is contained in it's own row.
            
            configString += String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (UInt16)2,
                (UInt16)1,
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);

            // Second row with the same layout as the first. configBeginning is used verbatim, so a
            // caller passing its own prefix to this overload gets that prefix on both lines.
            configString += String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (UInt16)2,
                (UInt16)7,
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
            
        }
        
        /// <summary>
        /// Overwrites configString instead of appending, and has no trailing comma, unlike the
        /// prefix built by GetEPAConfigString; for example, ID 5 gives "2,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            // For blocks that have multiple subblocks we need to prefix the macro config string
            // with the block id and the subblock id.
            configString = String.Format("{0},{1}",
                (UInt16)2,
                ID);
        }

        // Each client will need to control how the string parsing is done.
        // For example, some clients may already have a string with "AT" already
        // at the beginning of a string and therefore we do not want to include the "AT" at the
        // beginning of our macro string; if that is the case then we need to
        // only append our statements.
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            // Cleared first, so any request the switch below does not handle returns an empty
            // string rather than the caller's earlier text.
            macrostring = String.Empty;
            
            string macrostringStart = String.Format("{0},{1},{2},",
                prefix,
                subBlockNumber,
                parameterNumber);
            
            // Only sub-block 2 is handled, and within it only parameters 1 and 7. The result is
            // prefix, a comma and the current value: prefix "AT", sub-block 2, parameter 1 and
            // baud 57600 give "AT,57600". Other parameters, such as 2 for data bits, leave the
            // string empty.
            switch (subBlockNumber)
            {
                case 2:
                    
                    switch(parameterNumber)
                    {
                        case 1:
                            macrostring = String.Format("{0},{1}",
                                prefix,
                                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
                            break;

                        case 7:
                            macrostring = String.Format("{0},{1}",
                                prefix,
                                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
                            break;

                    }
                    break;

            }
        }

        // Returns the total payload length of all params in the subblock
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed maximum sizes, not the lengths of the current values: 8+3+4+3+3+3+3+0
            // = 27. In this class payloadLength is therefore always "27", whatever the settings
            // hold.
            UInt32 payloadLen =
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize +
                TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize +
                ID_MaxParameterSize;
                
            payloadLength = String.Format("{0}", payloadLen);
        }

        /// <summary>
        /// Appends the seven settings in parameter-number order. Each call passes C1Packet the
        /// value, its maximum size and the character count of the value's ToString; for example,
        /// 57600 gives 5 and 8 data bits gives 1. ID and the label are not part of the payload.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);
        }

        public virtual void SetEPACommandPayload(String payload)
        {
            // One position variable is passed by ref to all seven reads in payload order. Reading
            // in a different order or with different sizes than GetEPACommandPayload wrote would
            // change which field each read sees.
            int i = 0;
            // Parsed values go through the setters, so an out-of-range baud rate is clamped into
            // 9600..115200 rather than rejected. Convert.ToUInt32 and Convert.ToByte throw
            // OverflowException first if the parsed number is negative or too large for the target
            // type. Fields assigned before such a failure keep their new values.
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize));
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize));
            // Stop bits takes the parsed number with no Convert call. A value that is not a
            // multiple of 0.5 fails validation, and the previous stop-bit setting is kept.
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize);
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize));
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize));
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize));
            TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize));
        }

        // Validate Current Data Value
        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(UInt32 timp018usb_expserial_port_serial_port_baud_rate)
        {	
	        bool valid = true;

            // Accepts any whole number from 9600 to 115200. The step test below takes the
            // remainder modulo 1, which is 0 for every integer, so only the range test decides.
            if ((timp018usb_expserial_port_serial_port_baud_rate < (UInt32)9600) || (timp018usb_expserial_port_serial_port_baud_rate > (UInt32)115200))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_baud_rate - (UInt32)9600) % (UInt32)1) != 0 && timp018usb_expserial_port_serial_port_baud_rate != (UInt32)115200)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(Byte timp018usb_expserial_port_serial_port_data_bits)
        {	
	        bool valid = true;

            // Accepts 8, 9 and 10. As with baud rate, the modulo-1 step test leaves every in-range
            // value valid.
            if ((timp018usb_expserial_port_serial_port_data_bits < (Byte)8) || (timp018usb_expserial_port_serial_port_data_bits > (Byte)10))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_data_bits - (Byte)8) % (Byte)1) != 0 && timp018usb_expserial_port_serial_port_data_bits != (Byte)10)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(Decimal timp018usb_expserial_port_serial_port_stop_bits)
        {	
	        bool valid = true;

            // Scales by 1000 and compares whole numbers, so 0..2 maps to 0..2000, and the step
            // test requires a multiple of 500. For example, 1.5 gives 1500 with remainder 0 and is
            // valid, while 1.2 gives 1200 with remainder 200 and is invalid. Convert.ToInt64
            // rounds the scaled value to the nearest whole number, so 1.0004 becomes 1000 and
            // passes.
            if ((Convert.ToInt64(timp018usb_expserial_port_serial_port_stop_bits * 1000) < Convert.ToInt64((Decimal)0.000)) ||
                (Convert.ToInt64(timp018usb_expserial_port_serial_port_stop_bits * 1000) > Convert.ToInt64((Decimal)2000.000)))
            {
                valid = false;
            }	
            else if ((Convert.ToInt64((timp018usb_expserial_port_serial_port_stop_bits) * 1000) % Convert.ToInt64((Decimal)500.000)) != 0 && timp018usb_expserial_port_serial_port_stop_bits != (Decimal)2.000)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(Byte timp018usb_expserial_port_serial_port_parity)
        {	
	        bool valid = true;

            // Accepts exactly 0 and 1. The same two-value check is repeated for flow control, echo
            // and enable below.
            if ((timp018usb_expserial_port_serial_port_parity < (Byte)0) || (timp018usb_expserial_port_serial_port_parity > (Byte)1))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_parity - (Byte)0) % (Byte)1) != 0 && timp018usb_expserial_port_serial_port_parity != (Byte)1)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(Byte timp018usb_expserial_port_serial_port_flow_control)
        {	
	        bool valid = true;

            if ((timp018usb_expserial_port_serial_port_flow_control < (Byte)0) || (timp018usb_expserial_port_serial_port_flow_control > (Byte)1))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_flow_control - (Byte)0) % (Byte)1) != 0 && timp018usb_expserial_port_serial_port_flow_control != (Byte)1)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(Byte timp018usb_expserial_port_serial_port_echo)
        {	
	        bool valid = true;

            if ((timp018usb_expserial_port_serial_port_echo < (Byte)0) || (timp018usb_expserial_port_serial_port_echo > (Byte)1))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_echo - (Byte)0) % (Byte)1) != 0 && timp018usb_expserial_port_serial_port_echo != (Byte)1)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidTIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(Byte timp018usb_expserial_port_serial_port_enable)
        {	
	        bool valid = true;

            if ((timp018usb_expserial_port_serial_port_enable < (Byte)0) || (timp018usb_expserial_port_serial_port_enable > (Byte)1))
            {
                valid = false;
            }	
            else if (((timp018usb_expserial_port_serial_port_enable - (Byte)0) % (Byte)1) != 0 && timp018usb_expserial_port_serial_port_enable != (Byte)1)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidID(UInt32 id)
        {	
	        bool valid = true;

            // Accepts 0 through 4294967040, the same ceiling the ID setter clamps to.
            if ((id < (UInt32)0) || (id > (UInt32)4294967040))
            {
                valid = false;
            }	
            else if (((id - (UInt32)0) % (UInt32)1) != 0 && id != (UInt32)4294967040)
            {
                valid = false;
            }

            return (valid);
        }

        protected bool IsValidRmrLabel(String rmrlabel)
        {	
	        bool valid = true;

            // Null and strings over 255 characters are invalid. Length counts UTF-16 code units,
            // so characters outside the Basic Multilingual Plane use two units each toward the
            // limit.
            if ((rmrlabel == null) || (rmrlabel.Length > (UInt32)255))
            {
                valid = false;
            }
            return (valid);
        }

        // Notify the client that the database has changed.
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Runs synchronously on the caller's thread after the struct field is written, so a
            // handler that reads the property sees the new value.
            if (PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new PropertyChangedEventArgs(name));

        }



        // Private Data Structures:
        // This data structure represents a single row of the table.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP018USB_ExpSERIAL_PORT
        {
            /// <summary>
            /// The struct is a value-type field of the class, so each instance owns its own row,
            /// and the copy constructor fills that row through the setters instead of sharing
            /// storage. Sequential layout with Pack = 1 keeps the declared field order with no
            /// padding when marshalled.
            /// </summary>
            public UInt32 TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            /// <summary>
            /// Decimal holds steps such as 0.5 and 1.5 exactly, which the validator relies on when
            /// it multiplies by 1000 and tests for multiples of 500.
            /// </summary>
            public Decimal TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            public Byte TIMP018USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            public UInt32 ID;
            /// <summary>
            /// Set to String.Empty by the constructor and afterwards changed only through the
            /// RmrLabel setter, so it is never null and never longer than 255 characters.
            /// </summary>
            public String RmrLabel;
        };
    }
}
