/*
 * Holds one block of serial port settings (baud rate, data bits, stop bits, parity, flow control,
 * echo, enable) plus an ID and a label in a private struct, exposed as change-notifying
 * properties. Each numeric setter clamps its value into range and then runs the matching
 * validator, while the label setter only validates; a value that passes is stored and
 * PropertyChanged is raised. SetDefaultValues, SetValues and SetEPACommandPayload all assign
 * through these setters. Static per-field metadata supplies parameter numbers and widths. The
 * config and macro methods format selected fields as comma-separated text, and the payload methods
 * write and read a fixed-width form through C1Packet in one shared field order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
    /// <summary>
    /// A rejected value leaves the stored state unchanged and raises no event, so subscribers only
    /// hear about values that were actually accepted.
    /// </summary>
    public class CTIMP014USB_ExpSERIAL_PORT : System.ComponentModel.INotifyPropertyChanged
    {

		/// <summary>
		/// Backing store for every property; Equals and IsValid read this struct directly instead
		/// of going through the getters.
		/// </summary>
		private STIMP014USB_ExpSERIAL_PORT _TIMP014USB_ExpSERIAL_PORT;
	
		protected List<XElement> _UnknownNodes = new List<XElement> ();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute> ();
		/// <summary>
		/// Gates OnPropertyChanged; it starts true, so notifications go out whenever a handler is
		/// attached.
		/// </summary>
		bool _SendNotification = true;
 
		/// <summary>
		/// Sequential layout with Pack=1 keeps the fields in declaration order with no padding when
		/// marshalled, and the label is marshalled as an inline buffer of 255 characters, the same
		/// limit IsValidRmrLabel enforces.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
		private struct STIMP014USB_ExpSERIAL_PORT
        {
			public UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE; 
			public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS; 
			/// <summary>
			/// Stop bits are held as a decimal so half steps such as 1.5 are exact; validation
			/// accepts only 0, 0.5, 1, 1.5 and 2.
			/// </summary>
			public Decimal TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS; 
			public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY; 
			public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL; 
			public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO; 
			public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE; 
			public UInt32 ID; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
			public string RmrLabel;
		}

		/// <summary>
		/// The struct's string field starts as null, so the label is set to empty directly before
		/// SetDefaultValues assigns every field through its setter. No handler can be attached yet,
		/// so these first assignments raise no events.
		/// </summary>
		public CTIMP014USB_ExpSERIAL_PORT()
        {
			_TIMP014USB_ExpSERIAL_PORT.RmrLabel = string.Empty;
			SetDefaultValues ();
		}

        /// <summary>
        /// Runs the default constructor first, so every field already holds a valid default before
        /// SetValues overwrites it from the source; a null source makes SetValues throw
        /// NullReferenceException.
        /// </summary>
        public CTIMP014USB_ExpSERIAL_PORT(CTIMP014USB_ExpSERIAL_PORT timp014usb_expserial_port) : this()
        {
			SetValues (timp014usb_expserial_port);
		}

        ~CTIMP014USB_ExpSERIAL_PORT()
        {
		}

		public UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			}
			// Out-of-range input is clamped rather than rejected: 300 becomes 9600 and 230400
			// becomes 115200, after which the validity check passes and the clamped value is
			// stored and announced.
			set {
                UInt32 timp014usb_expserial_port_serial_port_baud_rate = value;
                if (timp014usb_expserial_port_serial_port_baud_rate > 115200)
                {
                    timp014usb_expserial_port_serial_port_baud_rate = 115200;
                }
                if (timp014usb_expserial_port_serial_port_baud_rate < 9600)
                {
                    timp014usb_expserial_port_serial_port_baud_rate = 9600;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(timp014usb_expserial_port_serial_port_baud_rate))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp014usb_expserial_port_serial_port_baud_rate;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
                }
			}
		}

		public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			}
			// Clamps to the 8 through 10 range first, so 7 is stored as 8 and 12 as 10.
			set {
                Byte timp014usb_expserial_port_serial_port_data_bits = value;
                if (timp014usb_expserial_port_serial_port_data_bits > 10)
                {
                    timp014usb_expserial_port_serial_port_data_bits = 10;
                }
                if (timp014usb_expserial_port_serial_port_data_bits < 8)
                {
                    timp014usb_expserial_port_serial_port_data_bits = 8;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(timp014usb_expserial_port_serial_port_data_bits))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp014usb_expserial_port_serial_port_data_bits;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
                }
			}
		}

		public Decimal TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			}
			// Clamping keeps the value between 0 and 2, but validation still rejects anything off
			// a 0.5 step: 1.25 survives clamping, fails the check, and the setter returns without
			// storing or raising PropertyChanged, so the previous stop bits remain.
			set {
                Decimal timp014usb_expserial_port_serial_port_stop_bits = value;
                if (timp014usb_expserial_port_serial_port_stop_bits > 2.000m)
                {
                    timp014usb_expserial_port_serial_port_stop_bits = 2.000m;
                }
                if (timp014usb_expserial_port_serial_port_stop_bits < .000m)
                {
                    timp014usb_expserial_port_serial_port_stop_bits = .000m;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(timp014usb_expserial_port_serial_port_stop_bits))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp014usb_expserial_port_serial_port_stop_bits;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
                }
			}
		}

		public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			}
			// Parity, flow control, echo and enable share this pattern: any byte above 1 is
			// clamped to 1, so 5 is stored as 1.
			set {
                Byte timp014usb_expserial_port_serial_port_parity = value;
                if (timp014usb_expserial_port_serial_port_parity > 1)
                {
                    timp014usb_expserial_port_serial_port_parity = 1;
                }
                if (timp014usb_expserial_port_serial_port_parity < 0)
                {
                    timp014usb_expserial_port_serial_port_parity = 0;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(timp014usb_expserial_port_serial_port_parity))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp014usb_expserial_port_serial_port_parity;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
                }
			}
		}

		public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			}
			set {
                Byte timp014usb_expserial_port_serial_port_flow_control = value;
                if (timp014usb_expserial_port_serial_port_flow_control > 1)
                {
                    timp014usb_expserial_port_serial_port_flow_control = 1;
                }
                if (timp014usb_expserial_port_serial_port_flow_control < 0)
                {
                    timp014usb_expserial_port_serial_port_flow_control = 0;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(timp014usb_expserial_port_serial_port_flow_control))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp014usb_expserial_port_serial_port_flow_control;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
                }
			}
		}

		public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			}
			set {
                Byte timp014usb_expserial_port_serial_port_echo = value;
                if (timp014usb_expserial_port_serial_port_echo > 1)
                {
                    timp014usb_expserial_port_serial_port_echo = 1;
                }
                if (timp014usb_expserial_port_serial_port_echo < 0)
                {
                    timp014usb_expserial_port_serial_port_echo = 0;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(timp014usb_expserial_port_serial_port_echo))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp014usb_expserial_port_serial_port_echo;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
                }
			}
		}

		public Byte TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			}
			set {
                Byte timp014usb_expserial_port_serial_port_enable = value;
                if (timp014usb_expserial_port_serial_port_enable > 1)
                {
                    timp014usb_expserial_port_serial_port_enable = 1;
                }
                if (timp014usb_expserial_port_serial_port_enable < 0)
                {
                    timp014usb_expserial_port_serial_port_enable = 0;
                }

                if (IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(timp014usb_expserial_port_serial_port_enable))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp014usb_expserial_port_serial_port_enable;
			    	OnPropertyChanged ("TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
                }
			}
		}

		public UInt32 ID {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.ID;
			}
			// Values above 4294967040 are clamped down to it, so UInt32.MaxValue is stored as
			// 4294967040.
			set {
                UInt32 id = value;
                if (id > 4294967040)
                {
                    id = 4294967040;
                }
                if (id < 0)
                {
                    id = 0;
                }

                if (IsValidID(id))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.ID = id;
			    	OnPropertyChanged ("ID");
                }
			}
		}

		public String RmrLabel {
			get {
				return _TIMP014USB_ExpSERIAL_PORT.RmrLabel;
			}
			// The label is neither clamped nor trimmed: a null string or one longer than 255
			// characters fails IsValidRmrLabel and is dropped silently, leaving the old label in
			// place.
			set {
                String rmrlabel = value;

                if (IsValidRmrLabel(rmrlabel))
                {
	    			_TIMP014USB_ExpSERIAL_PORT.RmrLabel = rmrlabel;
			    	OnPropertyChanged ("RmrLabel");
                }
			}
		}

		/// <summary>
		/// Per-field metadata: ParameterNumber is the index written into config and macro strings
		/// (1 and 7 match the literals used there), MaxParameterSize is the fixed width the field
		/// takes in the command payload, and PropertyID is a constant identifier for the field.
		/// </summary>
		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber {
			get {
                return (UInt32)1;
			}
		}

		/// <summary>
		/// Width 8 is the largest of the payload widths; GetEPAPayloadLength adds it to the others
		/// to reach 27.
		/// </summary>
		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize {
			get {
                return (UInt32)8;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID {
			get {
                return (UInt32)2295;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber {
			get {
                return (UInt32)2;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID {
			get {
                return (UInt32)2296;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize {
			get {
                return (UInt32)4;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID {
			get {
                return (UInt32)2297;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber {
			get {
                return (UInt32)4;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID {
			get {
                return (UInt32)2298;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber {
			get {
                return (UInt32)5;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID {
			get {
                return (UInt32)2299;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber {
			get {
                return (UInt32)6;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID {
			get {
                return (UInt32)2300;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber {
			get {
                return (UInt32)7;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize {
			get {
                return (UInt32)3;
			}
		}

		public static UInt32 TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID {
			get {
                return (UInt32)2301;
			}
		}

		/// <summary>
		/// ID and RmrLabel have parameter number and size 0, so they add nothing to the payload
		/// length and are not part of the payload.
		/// </summary>
		public static UInt32 ID_ParameterNumber {
			get {
                return (UInt32)0;
			}
		}

		public static UInt32 ID_MaxParameterSize {
			get {
                return (UInt32)0;
			}
		}

		public static UInt32 ID_PropertyID {
			get {
                return (UInt32)3413;
			}
		}

		public static UInt32 RmrLabel_ParameterNumber {
			get {
                return (UInt32)0;
			}
		}

		public static UInt32 RmrLabel_MaxParameterSize {
			get {
                return (UInt32)0;
			}
		}

		public static UInt32 RmrLabel_PropertyID {
			get {
                return (UInt32)65538;
			}
		}

		/// <summary>
		/// Assigns each default through its setter, so defaults pass the same clamping and
		/// validation as any other input: baud 57600, 8 data bits, 1 stop bit, parity, flow
		/// control, echo, enable and ID all 0, and an empty label. Being virtual, a derived class
		/// can replace these defaults.
		/// </summary>
		public virtual void SetDefaultValues()
        {
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = (UInt32)(57600);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = (Byte)(8);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (Decimal)(1m);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = (Byte)(0);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = (Byte)(0);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = (Byte)(0);
            TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = (Byte)(0);
            ID = (UInt32)(0);
            RmrLabel = (String)("");
		}

		/// <summary>
		/// Copies field by field through the setters, so this object raises PropertyChanged for
		/// each accepted value. Only the nine struct fields are copied; the unknown-node and
		/// unknown-attribute lists are left as they are.
		/// </summary>
		public void SetValues(CTIMP014USB_ExpSERIAL_PORT timp014usb_expserial_port)
        {
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = (UInt32) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = (Byte) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (Decimal) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = (Byte) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = (Byte) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = (Byte) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO);
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = (Byte) (timp014usb_expserial_port.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
			ID = (UInt32) (timp014usb_expserial_port.ID);
			RmrLabel = (String) (timp014usb_expserial_port.RmrLabel);
		}

		/// <summary>
		/// Value equality over all nine stored fields; null or another type gives false because the
		/// is test fails first, and the labels are compared with ordinal string ==.
		/// </summary>
		public override bool Equals(object other)
        {
			bool isEqual = other is CTIMP014USB_ExpSERIAL_PORT &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO &&
				this._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE &&
				this._TIMP014USB_ExpSERIAL_PORT.ID == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.ID &&
				this._TIMP014USB_ExpSERIAL_PORT.RmrLabel == ((CTIMP014USB_ExpSERIAL_PORT)other)._TIMP014USB_ExpSERIAL_PORT.RmrLabel;

			return isEqual;
		}

		/// <summary>
		/// Hashes only ID; objects that are equal share an ID, so this stays consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode()
        {
			return ID.GetHashCode();
		}

		/// <summary>
		/// Re-runs every field validator on the stored struct values and stops at the first one
		/// that fails.
		/// </summary>
		public virtual bool IsValid()
        {
			return IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO) &&
				IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP014USB_ExpSERIAL_PORT.TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE) &&
				IsValidID(_TIMP014USB_ExpSERIAL_PORT.ID) &&
				IsValidRmrLabel(_TIMP014USB_ExpSERIAL_PORT.RmrLabel);
		}

		/// <summary>
		/// Builds the prefix "2,&lt;ID&gt;," and delegates to the overload below, so with ID 5 it
		/// passes "2,5," as the beginning of each line.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
        {
			string configBeginning = string.Format("{0},{1},", 2, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends, never replaces, one CRLF-terminated line per emitted field; only baud rate
		/// (parameter 1) and enable (parameter 7) are written, each under sub-block 2. A null
		/// configString is treated as empty by the concatenation.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
			// With prefix "2,5,", baud 57600 and enable 0, these two lines append
			// "2,5,2,1,57600\r\n2,5,2,7,0\r\n".
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 1, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 7, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
		}

		/// <summary>
		/// Unlike the config prefix, this overwrites configString and has no trailing comma: ID 5
		/// gives "2,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
        {
			configString = string.Format ("{0},{1}", 2, ID);
		}

		/// <summary>
		/// Clears macrostring first, then fills it only for sub-block 2 with parameter 1 or 7;
		/// every other pair leaves it empty. With prefix "M", parameter 1 and baud 9600 the result
		/// is "M,9600".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
			macrostring = string.Empty;
			string microBegin = string.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			// Sub-block 2 is the same number written as the second field of each config line.
			if (subBlockNumber == 2) {
				switch (parameterNumber) {
				case 1:
					macrostring = string.Format ("{0},{1}", prefix, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
					break;
				case 7:
					macrostring = string.Format ("{0},{1}", prefix, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
					break;
				}
			}
		}

		/// <summary>
		/// Sums the fixed widths of the payload fields, 8 + 3 + 4 + 3 + 3 + 3 + 3 + 0 = 27, and
		/// returns the text "27". The result depends only on the static sizes, not on the current
		/// values.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			UInt32 payloadLength2 = 
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize +
				TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize +
				ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadLength2);
		}

		/// <summary>
		/// Appends the seven serial fields in parameter order 1 to 7, passing C1Packet each value
		/// with its fixed width and the character count of its current text; ID and the label are
		/// not written. The order and widths here must stay in step with SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
        {		
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
			// Stop bits are passed as a decimal, so a stored 1.5 has a three-character text while
			// 1 has a one-character text.
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
			payload += C1Packet.ConvertNumberToString (TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Reads only the seven serial fields and leaves ID and the label untouched. Because each
		/// field is assigned as soon as it is read, an exception partway through leaves the earlier
		/// fields already updated. Convert.ToByte and Convert.ToUInt32 throw OverflowException
		/// instead of clamping when a decoded number is outside their type's range.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
        {
			int startIndex = 0;
			// Fields are read back in the same order and widths that GetEPACommandPayload
			// writes them, with startIndex advanced by each read. Reordering either method breaks
			// the round trip. Each value goes through its property setter, so it is clamped and
			// validated and raises PropertyChanged. For example, a decoded baud rate of 200000 is
			// stored as 115200.
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = (UInt32) (Convert.ToUInt32 (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize)));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = (Byte) (Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize)));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (Decimal) (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY = (Byte) (Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize)));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = (Byte) (Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize)));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO = (Byte) (Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize)));
			TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = (Byte) (Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref startIndex, TIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize)));
		}

		/// <summary>
		/// Accepts 9600 through 115200 inclusive; values coming from the setter are already clamped
		/// into that range.
		/// </summary>
		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(UInt32 timp014usb_expserial_port_serial_port_baud_rate)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_baud_rate < 9600 || timp014usb_expserial_port_serial_port_baud_rate > 115200)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_baud_rate - 9600) % 1 != 0 && timp014usb_expserial_port_serial_port_baud_rate != 115200)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Accepts 8, 9 or 10.
		/// </summary>
		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(Byte timp014usb_expserial_port_serial_port_data_bits)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_data_bits < 8 || timp014usb_expserial_port_serial_port_data_bits > 10)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_data_bits - 8) % 1 != 0 && timp014usb_expserial_port_serial_port_data_bits != 10)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Works in thousandths: the value is scaled by 1000 and rounded to a whole number, must
		/// lie between 0 and 2000, and must be a multiple of 500 unless it equals 2. For 1.5 the
		/// scaled value is 1500 with remainder 0, so it is valid; 0.75 gives 750 with remainder
		/// 250, so it is invalid; 1.0004 rounds to 1000 and is accepted.
		/// </summary>
		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(Decimal timp014usb_expserial_port_serial_port_stop_bits)
        {
			bool isValid = true;
            if ((Convert.ToInt64(timp014usb_expserial_port_serial_port_stop_bits * 1000) < Convert.ToInt64(0.000m)) || (Convert.ToInt64(timp014usb_expserial_port_serial_port_stop_bits * 1000) > Convert.ToInt64(2000.000m)))
            {
				isValid = false;
            }
            else if ((Convert.ToInt64(timp014usb_expserial_port_serial_port_stop_bits * 1000) % Convert.ToInt64(500.000m)) != 0 && timp014usb_expserial_port_serial_port_stop_bits != 2.000m)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Parity, flow control, echo and enable each accept only 0 or 1.
		/// </summary>
		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_PARITY(Byte timp014usb_expserial_port_serial_port_parity)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_parity < 0 || timp014usb_expserial_port_serial_port_parity > 1)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_parity - 0) % 1 != 0 && timp014usb_expserial_port_serial_port_parity != 1)
            {
				isValid = false;
            }

			return isValid;
		}

		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(Byte timp014usb_expserial_port_serial_port_flow_control)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_flow_control < 0 || timp014usb_expserial_port_serial_port_flow_control > 1)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_flow_control - 0) % 1 != 0 && timp014usb_expserial_port_serial_port_flow_control != 1)
            {
				isValid = false;
            }

			return isValid;
		}

		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ECHO(Byte timp014usb_expserial_port_serial_port_echo)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_echo < 0 || timp014usb_expserial_port_serial_port_echo > 1)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_echo - 0) % 1 != 0 && timp014usb_expserial_port_serial_port_echo != 1)
            {
				isValid = false;
            }

			return isValid;
		}

		protected bool IsValidTIMP014USB_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(Byte timp014usb_expserial_port_serial_port_enable)
        {
			bool isValid = true;
            if (timp014usb_expserial_port_serial_port_enable < 0 || timp014usb_expserial_port_serial_port_enable > 1)
            {
				isValid = false;
            }
            else if ((timp014usb_expserial_port_serial_port_enable - 0) % 1 != 0 && timp014usb_expserial_port_serial_port_enable != 1)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Accepts any ID up to 4294967040, the same ceiling the setter clamps to.
		/// </summary>
		protected bool IsValidID(UInt32 id)
        {
			bool isValid = true;
            if (id < 0 || id > 4294967040)
            {
				isValid = false;
            }
            else if ((id - 0) % 1 != 0 && id != 4294967040)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Rejects null and labels longer than 255 characters, matching the inline buffer size
		/// declared on the struct field; an empty label is accepted.
		/// </summary>
		protected bool IsValidRmrLabel(String rmrlabel)
        {
			bool isValid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
				isValid = false;
            }

			return isValid;
		}

		/// <summary>
		/// Subscribers receive the name passed to OnPropertyChanged, and each setter passes its own
		/// property name.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true; being
		/// virtual, a derived class can change when notifications go out.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
				PropertyChanged (this, new PropertyChangedEventArgs(name));
			}
		}

    }
    //End of Class

}
//End of namespace
