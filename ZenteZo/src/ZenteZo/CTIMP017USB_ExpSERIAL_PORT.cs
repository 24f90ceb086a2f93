using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;

namespace ZenteZo
{
    /// <summary>
    /// Serial Port status of TIMP017 USB expansion board
    /// </summary>
    public class CTIMP017USB_ExpSERIAL_PORT : INotifyPropertyChanged
    {
        ///<summary>
        /// Timp017USB_ExpSERIAL_PORT data structure
        ///</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017USB_ExpSERIAL_PORT
        {
            /// <summary>
            /// The field order here matches the parameter numbers 1 to 7, followed by ID and
            /// RmrLabel.
            /// </summary>
            public uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            public decimal TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            public uint ID;
            public string RmrLabel;
        }
		
		// Node data
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// SetValues and the copy constructor do not copy these lists, and Equals does not compare
        /// them.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// This is held by value, so all state lives in this one struct. Equals reads it directly
        /// instead of through the properties.
        /// </summary>
        private STIMP017USB_ExpSERIAL_PORT _TIMP017USB_ExpSERIAL_PORT;
        /// <summary>
        /// Notifications fire only while this flag is set and at least one handler is attached.
        /// </summary>
        private bool _SendNotification = true;

        ///<summary>
        /// Creates a new instance of the CTIMP017USB_ExpSERIAL_PORT class.
        ///</summary>
        public CTIMP017USB_ExpSERIAL_PORT()
        {
            // The struct's default for a string is null. Setting it here keeps the label non-null
            // even if an override of the virtual SetDefaultValues does not assign RmrLabel.
            _TIMP017USB_ExpSERIAL_PORT.RmrLabel = string.Empty;
            // The virtual call runs before the body of any derived constructor, so an override
            // must not depend on fields that the derived constructor sets. No handlers can be
            // attached yet, so no events reach anyone here.
            SetDefaultValues();
        }

        ///<summary>
        /// Creates a new instance of the CTIMP017USB_ExpSERIAL_PORT class.
        ///</summary>
        public CTIMP017USB_ExpSERIAL_PORT(CTIMP017USB_ExpSERIAL_PORT timp017usb_expserial_port) : this()
        {
            // this() runs first, so the defaults are applied and then overwritten. Every copied
            // value passes through its clamping setter again. A null argument throws at the first
            // property read.
            SetValues(timp017usb_expserial_port);
        }

        /// <summary>
        /// CTIMP017USB_ExpSERIAL_PORT Destructor
        /// </summary>
        ~CTIMP017USB_ExpSERIAL_PORT()
        {
        }


        ///<summary>
        ///Expansion port serial port baud rate (bits per second)
        ///</summary>
        ///<remarks>
        ///Min: 9600, Max: 115200, Step: 1
        ///</remarks>
        public uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            }

            set
            {
                uint val = value;
				
				// Clamping runs before validation, so an out-of-range baud is coerced and not
				// rejected. For example 300 becomes 9600 and 230400 becomes 115200.
				if (val > 115200)
				{
					val = 115200;
				}
				if (val < 9600)
				{
					val = 9600;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = val;
					// This is raised on every accepted assignment, even when the stored value does
					// not change.
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
				}

            }
        }

        ///<summary>
        ///Expansion port data bits per character
        ///</summary>
        ///<remarks>
        ///Min: 8, Max: 10, Step: 1
        ///</remarks>
        public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            }

            set
            {
                byte val = value;
				
				// For example 12 becomes 10 and 5 becomes 8. After the clamp the check below
				// always passes.
				if (val > 10)
				{
					val = 10;
				}
				if (val < 8)
				{
					val = 8;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
				}

            }
        }

        ///<summary>
        ///Expansion port number of stop bits per character
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 2.0, Step: 0.5
        ///</remarks>
        public decimal TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            }

            set
            {
                decimal val = value;
				
				if (val > (decimal)2)
				{
					val = (decimal)2;
				}
				if (val < (decimal)0)
				{
					val = (decimal)0;
				}
						
				// A value inside 0..2 that is not a multiple of 0.5 (for example 1.2) gets past
				// the clamp but fails this check. The setter then keeps the previous value and
				// raises no PropertyChanged, so the caller gets no error and no event.
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
				}

            }
        }

        ///<summary>
        ///Expansion port parity mode
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 1, Step: 1
        ///</remarks>
        public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            }

            set
            {
                byte val = value;
				
				// A byte is never negative, so only the upper clamp changes anything. For example
				// 5 becomes 1.
				if (val > 1)
				{
					val = 1;
				}
				if (val < 0)
				{
					val = 0;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
				}

            }
        }

        ///<summary>
        ///Expansion port flow control method
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 1, Step: 1
        ///</remarks>
        public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            }

            set
            {
                byte val = value;
				
				// A byte is never negative, so only the upper clamp changes anything. For example
				// 7 becomes 1.
				if (val > 1)
				{
					val = 1;
				}
				if (val < 0)
				{
					val = 0;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
				}

            }
        }

        ///<summary>
        ///Expansion port local echo of characters received over TIMP TP1 IP socket
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 1, Step: 1
        ///</remarks>
        public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            }

            set
            {
                byte val = value;
				
				// A byte is never negative, so only the upper clamp changes anything. For example
				// 2 becomes 1.
				if (val > 1)
				{
					val = 1;
				}
				if (val < 0)
				{
					val = 0;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
				}

            }
        }

        ///<summary>
        ///Expansion port enable flag (must be 1 to enable operation)
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 1, Step: 1
        ///</remarks>
        public byte TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            }

            set
            {
                byte val = value;
				
				// A byte is never negative, so only the upper clamp changes anything. A nonzero
				// value such as 255 becomes 1.
				if (val > 1)
				{
					val = 1;
				}
				if (val < 0)
				{
					val = 0;
				}
						
				if (IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = val;
					OnPropertyChanged("TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
				}

            }
        }

        ///<summary>
        /// ID
        ///</summary>
        ///<remarks>
        ///Min: 0, Max: 4294967040
        ///</remarks>
        public uint ID
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.ID;
            }

            set
            {
                uint val = value;
				
				// For example uint.MaxValue 4294967295 becomes 4294967040, which is the largest ID
				// this class stores.
				if (val > 4294967040)
				{
					val = 4294967040;
				}
				if (val < 0)
				{
					val = 0;
				}
						
				if (IsValidID(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.ID = val;
					OnPropertyChanged("ID");
				}

            }
        }

        ///<summary>
        /// RmrLabel
        ///</summary>
        public string RmrLabel
        {
            get 
            {
                return _TIMP017USB_ExpSERIAL_PORT.RmrLabel;
            }

            set
            {
                string val = value;
						
				// There is no clamping for the label. A null label or one longer than 255
				// characters is dropped, and the old label stays with no event raised.
				if (IsValidRmrLabel(val))
				{
					_TIMP017USB_ExpSERIAL_PORT.RmrLabel = val;
					OnPropertyChanged("RmrLabel");
				}

            }
        }


        #region public class member constants


        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber
        {
            // This matches the position of the baud rate in the command payload and the parameter
            // number used in the configuration and macro strings.
            get { return 1; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize
        {
            // This is the payload width of the baud field. Changing it shifts every later field in
            // both GetEPACommandPayload and SetEPACommandPayload, and it changes the reported
            // payload length.
            get { return 8; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID
        {
            get { return 2314; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber
        {
            get { return 2; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize
        {
            get { return 3; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID
        {
            get { return 2315; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber
        {
            get { return 3; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize
        {
            get { return 4; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID
        {
            get { return 2316; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber
        {
            get { return 4; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize
        {
            get { return 3; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID
        {
            get { return 2317; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber
        {
            get { return 5; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize
        {
            get { return 3; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID
        {
            get { return 2318; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber
        {
            get { return 6; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize
        {
            get { return 3; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID
        {
            get { return 2319; }
        }

        ///<summary>
        ///The EPA parameter number of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber
        {
            get { return 7; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }
        ///<summary>
        ///The Unsigned Property ID of the TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE member
        ///</summary>
		public static uint TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID
        {
            get { return 2320; }
        }

        ///<summary>
        ///The EPA parameter number of the ID member
        ///</summary>
		public static uint ID_ParameterNumber
        {
            // Parameter number 0 and size 0 keep ID out of the command payload. ID appears only as
            // the sub-block number in the configuration strings.
            get { return 0; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the ID member
        ///</summary>
		public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }
        ///<summary>
        ///The Unsigned Property ID of the ID member
        ///</summary>
		public static uint ID_PropertyID
        {
            get { return 3413; }
        }

        ///<summary>
        ///The EPA parameter number of the RmrLabel member
        ///</summary>
		public static uint RmrLabel_ParameterNumber
        {
            // Parameter number 0 and size 0 keep the label out of every EPA string and payload.
            get { return 0; }
        }
        ///<summary>
        ///The EPA MaxParameterSize of the RmrLabel member
        ///</summary>
		public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        ///<summary>
        ///The Unsigned Property ID of the RmrLabel member
        ///</summary>
		public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }
        
        #endregion

        /// <summary>
        /// Sets the default values of the CTIMP017USB_ExpSERIAL_PORT members
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // The defaults go through the setters, so each one must lie within its validated
            // range. Otherwise the struct's zero value would remain. Stop bits 1 gives 1000 % 500
            // = 0 and is accepted.
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = 57600;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = 8;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (decimal)1;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = 0;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = 0;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = 0;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        
        /// <summary>
        /// Assigns values from an existing instance of CTIMP017USB_ExpSERIAL_PORT.
        /// </summary>
        /// <param name="timp017usb_expserial_port">
        /// The existing instance of CTIMP017USB_ExpSERIAL_PORT to copy the values from.
        /// </param>
        public void SetValues(CTIMP017USB_ExpSERIAL_PORT timp017usb_expserial_port)
        {
            // Copies go through the public setters one by one, so a subscriber sees one
            // PropertyChanged per member, in this order. A source value that fails validation
            // leaves this instance's current value in place.
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp017usb_expserial_port.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
            ID = timp017usb_expserial_port.ID;
            RmrLabel = timp017usb_expserial_port.RmrLabel;
        }


        /// <summary>
        /// Checks for equality between the intances of this class
        /// </summary>
        /// <param name="other">
        /// Other object to compare to.
        /// </param>
        /// <returns>
        /// true if the intances are equal
        /// </returns>
        public override bool Equals(object other)
        {
            // This compares the backing struct fields directly, and RmrLabel by ordinal string
            // equality. The unknown XML node and attribute lists are not part of equality.
            return other is CTIMP017USB_ExpSERIAL_PORT &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO &&
                _TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE &&
                _TIMP017USB_ExpSERIAL_PORT.ID == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.ID &&
                _TIMP017USB_ExpSERIAL_PORT.RmrLabel == ((CTIMP017USB_ExpSERIAL_PORT)other)._TIMP017USB_ExpSERIAL_PORT.RmrLabel
                ;
        }
        
        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>
        /// hash value for this object
        /// </returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks if the instance members have valid values.
        /// </summary>
        /// <returns>
        /// true if the instance has valid values
        /// </returns>
        public virtual bool IsValid()
        {
            return IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO)
                && IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP017USB_ExpSERIAL_PORT.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE)
                && IsValidID(_TIMP017USB_ExpSERIAL_PORT.ID)
                && IsValidRmrLabel(_TIMP017USB_ExpSERIAL_PORT.RmrLabel)
                ;
        }
        
        /// <summary>
        /// Gets the EPA configuration string
        /// </summary>
        /// <param name="configString">
        /// The configuration string to populate (by reference)
        /// </param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The block number is fixed at 2 and the sub-block is this instance's ID, so with ID 3
            // every line starts with "2,3,".
            string configBeginning = string.Format("{0},{1},",
            /* Block Number    */  (ushort)2,
            /* SubBlock Number */  ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Gets the EPA configuration string
        /// </summary>
        /// <param name="configBeginning">
        /// Beginning of each configuration line (to avoid rewriting the block and sub-block number)
        /// </param>
        /// <param name="configString">
        /// The configuration string to populate (by reference)
        /// </param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            {
                // This appends to configString and does not replace it. A caller that reuses the
                // string must clear it first; a null string is treated as empty by concatenation.
                // With ID 3 and baud 57600 this line adds "2,3,2,1,57600\r\n".
                configString += string.Format("{0}{1},{2},{3}\r\n",
                    /* Base String  */ configBeginning,
                    /* SubBlock Num */ (ushort)2,
                    /* Parameter #  */ (ushort)1,             //TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
                    /* Value        */ TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);

                // Parameter 7 carries the enable flag. The sub-block number 2 here matches the
                // case handled in GetEPAMacroString.
                configString += string.Format("{0}{1},{2},{3}\r\n",
                    /* Base String  */ configBeginning,
                    /* SubBlock Num */ (ushort)2,
                    /* Parameter #  */ (ushort)7,             //TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
                    /* Value        */ TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);

            }
        }
        
        /// <summary>
        /// Gets the EPA group configuration string
        /// </summary>
        /// <param name="configString">
        /// The configuration string to populate (by reference)
        /// </param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // This overwrites configString rather than appending to it. With ID 3 the result is
            // "2,3".
            configString = string.Format("{0},{1}",
            /* Block Number    */  (ushort)2,
            /* SubBlock Number */  ID);
        }
        
        /// <summary>
        /// Gets the EPA macro string
        /// </summary>
        /// <param name="prefix">
        /// A prefix to use for the macro
        /// </param>
        /// <param name="subBlockNumber">
        /// EPA sub block number
        /// </param>
        /// <param name="parameterNumber">
        /// EPA parmeter number
        /// </param>
        /// <param name="macrostring">
        /// Macro string
        /// </param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block or parameter other than 2/1 and 2/7 yields an empty
            // string and never a stale value.
            macrostring = string.Empty;
            
            string configString = string.Format("{0},{1},{2},",
                /* block number    */  prefix,
                /* SubBlock Number */  subBlockNumber,
                /* Parameter Number*/  parameterNumber);            
            // Only sub-block 2 with parameters 1 (baud) and 7 (enable) produces a macro.
            switch(subBlockNumber)
	        {
                case 2:
                switch(parameterNumber)
	            {
                    case (1):
                    // With prefix "P" and baud 57600 the result is "P,57600". Only the prefix and
                    // the value are included.
                    macrostring = string.Format("{0},{1}", prefix, 
                        TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
                    break;
                    
                    case (7):
                    macrostring = string.Format("{0},{1}", prefix, 
                        TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
                    break;
                    
                }
                break;
                
            }
        }

        
        /// <summary>
        /// Gets the EPA payload length
        /// </summary>
        /// <param name="payloadLength">
        /// The payload length to populate (by reference)
        /// </param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint PayloadLength = 0;
            // The payload length is the sum of the field widths: 8 + 3 + 4 + 3 + 3 + 3 + 3 + 0 =
            // 27. ID adds 0 and RmrLabel is not counted, so neither one travels in the payload.
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize;
            PayloadLength += TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize;
            PayloadLength += ID_MaxParameterSize;
            payloadLength = string.Format("{0}", PayloadLength);


        }
        
        
        /// <summary>
        /// Gets the EPA command payload in hex format
        /// </summary>
        /// <param name="payload">
        /// The payload to populate (by reference)
        /// </param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The fields are appended in parameter-number order, 1 to 7, with no separators.
            // SetEPACommandPayload relies on this exact order and these widths to split the string
            // again. The last argument is the length of the decimal text, for example 5 for 57600,
            // 1 for stop bits 1 and 3 for stop bits 1.5.
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, this.TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);

        }

        /// <summary>
        /// Sets the members from an EPA command payload in hex format
        /// </summary>
        /// <param name="payload">
        /// The payload to set
        /// </param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startindex = 0;

            // Each call advances startindex past its field by that field's MaxParameterSize, so
            // the reads must follow exactly the order GetEPACommandPayload writes. A different
            // order or size makes every later field read the wrong span.
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = System.Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize));
            // Convert.ToByte rounds the decoded decimal to the nearest integer and throws
            // OverflowException outside 0..255. If a later field throws, the fields before it have
            // already been assigned, and each of them has raised its own notification.
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize));
            // Stop bits go to the setter as a decimal with no conversion, so a decoded value that
            // is not a half step is dropped silently and the old value stays.
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize);
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize));
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize));
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize));
            TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize));

        }
        

        #region protected methods - Property Validation

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_baud_rate">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(uint timp017usb_expserial_port_serial_port_baud_rate)
        {
		    bool isValid = true;
            
            
            // Accepts exactly 9600 to 115200 inclusive, in steps of 1 bps.
            if(timp017usb_expserial_port_serial_port_baud_rate < 9600 ||
               timp017usb_expserial_port_serial_port_baud_rate > 115200)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_baud_rate - 9600) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_baud_rate != 115200)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_data_bits">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(byte timp017usb_expserial_port_serial_port_data_bits)
        {
		    bool isValid = true;
            
            
            // Accepts exactly 8, 9 or 10.
            if(timp017usb_expserial_port_serial_port_data_bits < 8 ||
               timp017usb_expserial_port_serial_port_data_bits > 10)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_data_bits - 8) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_data_bits != 10)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_stop_bits">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(decimal timp017usb_expserial_port_serial_port_stop_bits)
        {
		    bool isValid = true;
            
            
            // Scaling by 1000 turns the half-step test into integer arithmetic: 1.5 gives 1500 %
            // 500 = 0 (accepted) and 1.2 gives 1200 % 500 = 200 (rejected). Convert.ToInt64 rounds
            // the scaled value, so only the first three decimals take part in the test.
            if(Convert.ToInt64(timp017usb_expserial_port_serial_port_stop_bits * 1000) < Convert.ToInt64((decimal)0) ||
               Convert.ToInt64(timp017usb_expserial_port_serial_port_stop_bits * 1000) > Convert.ToInt64((decimal)2000))
            {
                isValid = false;
            }                
            else if((Convert.ToInt64(timp017usb_expserial_port_serial_port_stop_bits * 1000) % Convert.ToInt64((decimal)0.5 * 1000) != 0) &&
                timp017usb_expserial_port_serial_port_stop_bits != (decimal)2)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_parity">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(byte timp017usb_expserial_port_serial_port_parity)
        {
		    bool isValid = true;
            
            
            if(timp017usb_expserial_port_serial_port_parity < 0 ||
               timp017usb_expserial_port_serial_port_parity > 1)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_parity - 0) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_parity != 1)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_flow_control">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(byte timp017usb_expserial_port_serial_port_flow_control)
        {
		    bool isValid = true;
            
            
            if(timp017usb_expserial_port_serial_port_flow_control < 0 ||
               timp017usb_expserial_port_serial_port_flow_control > 1)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_flow_control - 0) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_flow_control != 1)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_echo">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(byte timp017usb_expserial_port_serial_port_echo)
        {
		    bool isValid = true;
            
            
            if(timp017usb_expserial_port_serial_port_echo < 0 ||
               timp017usb_expserial_port_serial_port_echo > 1)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_echo - 0) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_echo != 1)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for TIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        /// </summary>
        /// <param name="timp017usb_expserial_port_serial_port_enable">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidTIMP017USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(byte timp017usb_expserial_port_serial_port_enable)
        {
		    bool isValid = true;
            
            
            if(timp017usb_expserial_port_serial_port_enable < 0 ||
               timp017usb_expserial_port_serial_port_enable > 1)
            {
                isValid = false;
            }                
            else if(((timp017usb_expserial_port_serial_port_enable - 0) % 1 != 0) &&
                timp017usb_expserial_port_serial_port_enable != 1)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for ID
        /// </summary>
        /// <param name="id">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidID(uint id)
        {
		    bool isValid = true;
            
            
            // Accepts 0 to 4294967040 inclusive.
            if(id < 0 ||
               id > 4294967040)
            {
                isValid = false;
            }                
            else if(((id - 0) % 1 != 0) &&
                id != 4294967040)
            {
                isValid = false;
            }


            return isValid;
        }

        /// <summary>
        /// Checks if the  instance is valid for RmrLabel
        /// </summary>
        /// <param name="rmrlabel">
        /// Value to check
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
		    bool isValid = true;
            
            
            // Only null and lengths above 255 are rejected. An empty string is accepted.
            if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }


            return isValid;
        }

        #endregion

        #region public events - properties changed

        /// <summary>
        /// PropertyChange notification to external objects
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// OnPropertyChanged method notifies external objects that a property has been changed and
        /// that the UI should be updated.
        /// </summary>
        /// <param name="name">
        /// name is the property name that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                // When the flag is false the change is still stored and only the event is skipped.
                if (_SendNotification)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
 
      #endregion

    
    }
}
