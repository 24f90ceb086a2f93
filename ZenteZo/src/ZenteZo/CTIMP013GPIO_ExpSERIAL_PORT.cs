/*
 * Holds one set of serial-port settings (baud rate, data bits, stop bits, parity, flow control,
 * echo, enable) plus an ID and a label, keeps each within a fixed range, and turns them into text
 * for config, macro and command-payload strings. Every value lives in one private struct, and each
 * public setter clamps its input, checks it with the matching validator, and only then stores it
 * and raises PropertyChanged. Construction, copying (SetValues) and parsing (SetEPACommandPayload)
 * all go through those same setters. The static ParameterNumber and MaxParameterSize values link
 * the two halves: parameter numbers pick which values appear in config and macro strings, and
 * maximum sizes are the widths passed when writing and reading the payload.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// Implements INotifyPropertyChanged so listeners hear of each accepted assignment; a rejected
	/// value raises nothing.
	/// </summary>
	public class CTIMP013GPIO_ExpSERIAL_PORT : System.ComponentModel.INotifyPropertyChanged 
	{

		public CTIMP013GPIO_ExpSERIAL_PORT() //constructor
		{
			// The struct starts with a null label, so it is set to empty directly first; because
			// SetDefaultValues is virtual, this keeps the label non-null even if an override skips
			// it. No handler can be attached yet, so the defaults raise no events here.
			_TIMP013GPIO_ExpSERIAL_PORT.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Fills defaults through this(), then overwrites each field from the source via the
		/// setters; a null source throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP013GPIO_ExpSERIAL_PORT(CTIMP013GPIO_ExpSERIAL_PORT timp013gpio_expserial_port) : this()
		{
			SetValues(timp013gpio_expserial_port);
		}

		~CTIMP013GPIO_ExpSERIAL_PORT ()
		{
		}
				
		/// <summary>
		/// Out-of-range input is clamped, not rejected: 200000 becomes 115200 and 300 becomes 9600.
		/// Every set stores a value and raises PropertyChanged, even when the value is unchanged.
		/// </summary>
		public uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			}
			
			set
			{
				uint timp013gpio_expserial_port_serial_port_baud_rate = value;
				// Clamping runs before validation, so the validator only ever sees a value inside
				// its range.
				if (timp013gpio_expserial_port_serial_port_baud_rate > 115200)
				{
					timp013gpio_expserial_port_serial_port_baud_rate = 115200;
				}
				if (timp013gpio_expserial_port_serial_port_baud_rate < 9600)
				{
					timp013gpio_expserial_port_serial_port_baud_rate = 9600;
				}
				// After the clamp this check cannot fail for a uint, so this branch is taken on
				// every set.
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(timp013gpio_expserial_port_serial_port_baud_rate))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp013gpio_expserial_port_serial_port_baud_rate;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
				}
			}
		}
		
		/// <summary>
		/// Clamped to 8 through 10 before the check, so 5 is stored as 8 and 12 as 10.
		/// </summary>
		public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			}
			
			set
			{
				byte timp013gpio_expserial_port_serial_port_data_bits = value;
				if (timp013gpio_expserial_port_serial_port_data_bits > 10)
				{
					timp013gpio_expserial_port_serial_port_data_bits = 10;
				}
				if (timp013gpio_expserial_port_serial_port_data_bits < 8)
				{
					timp013gpio_expserial_port_serial_port_data_bits = 8;
				}
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(timp013gpio_expserial_port_serial_port_data_bits))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp013gpio_expserial_port_serial_port_data_bits;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
				}
			}
		}
		
		/// <summary>
		/// Clamped to 0 through 2, but the check can still fail because the value must be a
		/// multiple of 0.5: 1.3 is dropped, keeping the previous value and raising no event, while
		/// 1.5 is stored.
		/// </summary>
		public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			}
			
			set
			{
				decimal timp013gpio_expserial_port_serial_port_stop_bits = value;
				if (timp013gpio_expserial_port_serial_port_stop_bits > 2.000M)
				{
					timp013gpio_expserial_port_serial_port_stop_bits = 2.000M;
				}
				if (timp013gpio_expserial_port_serial_port_stop_bits < 0.000M)
				{
					timp013gpio_expserial_port_serial_port_stop_bits = 0.000M;
				}
				// This is the only numeric setter whose check can fail after clamping, because of
				// the 0.5 step.
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(timp013gpio_expserial_port_serial_port_stop_bits))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp013gpio_expserial_port_serial_port_stop_bits;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
				}
			}
		}
		
		/// <summary>
		/// A byte cannot be negative, so only the upper clamp matters: any value above 1 becomes 1,
		/// leaving 0 or 1 stored.
		/// </summary>
		public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			}
			
			set
			{
				byte timp013gpio_expserial_port_serial_port_parity = value;
				if (timp013gpio_expserial_port_serial_port_parity > 1)
				{
					timp013gpio_expserial_port_serial_port_parity = 1;
				}
				if (timp013gpio_expserial_port_serial_port_parity < 0)
				{
					timp013gpio_expserial_port_serial_port_parity = 0;
				}
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(timp013gpio_expserial_port_serial_port_parity))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp013gpio_expserial_port_serial_port_parity;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
				}
			}
		}
		
		/// <summary>
		/// Same 0-or-1 rule as parity: 7 is stored as 1.
		/// </summary>
		public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			}
			
			set
			{
				byte timp013gpio_expserial_port_serial_port_flow_control = value;
				if (timp013gpio_expserial_port_serial_port_flow_control > 1)
				{
					timp013gpio_expserial_port_serial_port_flow_control = 1;
				}
				if (timp013gpio_expserial_port_serial_port_flow_control < 0)
				{
					timp013gpio_expserial_port_serial_port_flow_control = 0;
				}
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(timp013gpio_expserial_port_serial_port_flow_control))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp013gpio_expserial_port_serial_port_flow_control;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
				}
			}
		}
		
		/// <summary>
		/// Same 0-or-1 rule; 255 is stored as 1.
		/// </summary>
		public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			}
			
			set
			{
				byte timp013gpio_expserial_port_serial_port_echo = value;
				if (timp013gpio_expserial_port_serial_port_echo > 1)
				{
					timp013gpio_expserial_port_serial_port_echo = 1;
				}
				if (timp013gpio_expserial_port_serial_port_echo < 0)
				{
					timp013gpio_expserial_port_serial_port_echo = 0;
				}
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(timp013gpio_expserial_port_serial_port_echo))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp013gpio_expserial_port_serial_port_echo;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
				}
			}
		}
		
		/// <summary>
		/// Same 0-or-1 rule. Along with the baud rate, this is one of only two values that the
		/// config and macro strings emit.
		/// </summary>
		public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			}
			
			set
			{
				byte timp013gpio_expserial_port_serial_port_enable = value;
				if (timp013gpio_expserial_port_serial_port_enable > 1)
				{
					timp013gpio_expserial_port_serial_port_enable = 1;
				}
				if (timp013gpio_expserial_port_serial_port_enable < 0)
				{
					timp013gpio_expserial_port_serial_port_enable = 0;
				}
				if (IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(timp013gpio_expserial_port_serial_port_enable))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp013gpio_expserial_port_serial_port_enable;
					OnPropertyChanged("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
				}
			}
		}
		
		/// <summary>
		/// Capped at 4294967040, so any larger uint, up to uint.MaxValue, is stored as the cap. ID
		/// is the only input to GetHashCode and appears in each config string prefix.
		/// </summary>
		public uint ID
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.ID;
			}
			
			set
			{
				uint id = value;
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
					_TIMP013GPIO_ExpSERIAL_PORT.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Not clamped: a null value or one longer than 255 characters is ignored, keeping the old
		/// label and raising no event. An empty string is accepted.
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return  _TIMP013GPIO_ExpSERIAL_PORT.RmrLabel;
			}
			
			set
			{
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP013GPIO_ExpSERIAL_PORT.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		


		/// <summary>
		/// Backing storage for every property. Apart from the constructor's direct label
		/// assignment, only the setters write it, so any code writing the struct directly would
		/// bypass clamping, validation and notification.
		/// </summary>
		[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto, Pack=1)]
		private struct STIMP013GPIO_ExpSERIAL_PORT
		{
			public UInt32 TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			public byte TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			public UInt32 ID;
			public string RmrLabel;
		};
		/// <summary>
		/// One struct per object; before the constructor body runs, its numbers are zero and its
		/// label is null.
		/// </summary>
		private STIMP013GPIO_ExpSERIAL_PORT _TIMP013GPIO_ExpSERIAL_PORT;

		/// <summary>
		/// Parameter number 1 is the (ushort)1 that GetEPAConfigString writes for the baud rate and
		/// the case GetEPAMacroString matches for it.
		/// </summary>
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber
		{
			get { return 1;}
		}
		
		/// <summary>
		/// At 8, this is the widest size. These sizes add up to 27 in GetEPAPayloadLength and are
		/// passed to the C1Packet conversions when writing and reading the command payload.
		/// </summary>
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize
		{
			get { return 8;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID
		{
			get { return 2352;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber
		{
			get { return 2;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID
		{
			get { return 2353;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize
		{
			get { return 4;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID
		{
			get { return 2354;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber
		{
			get { return 4;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID
		{
			get { return 2355;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber
		{
			get { return 5;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID
		{
			get { return 2356;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber
		{
			get { return 6;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID
		{
			get { return 2357;}
		}
		
		/// <summary>
		/// Parameter number 7 matches the (ushort)7 in GetEPAConfigString and case 7 in
		/// GetEPAMacroString; these two methods emit only this parameter and the baud rate.
		/// </summary>
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber
		{
			get { return 7;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize
		{
			get { return 3;}
		}
		
		public static uint TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID
		{
			get { return 2358;}
		}
		

		/// <summary>
		/// ID and the label both have parameter number 0 and size 0. ID adds nothing to the payload
		/// length sum, and neither is written to or read from the command payload.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return 0;}
		}
		
		public static uint ID_MaxParameterSize
		{
			get { return 0;}
		}
		
		public static uint ID_PropertyID
		{
			get { return 3413;}
		}
		

		public static uint RmrLabel_ParameterNumber
		{
			get { return 0;}
		}
		
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0;}
		}
		
		public static uint RmrLabel_PropertyID
		{
			get { return 65538;}
		}
		

		/// <summary>
		/// Assigns through the public setters, so each default is clamped and validated and raises
		/// PropertyChanged when a handler is attached. The defaults are 57600 baud, 8 data bits, 1
		/// stop bit, all flags 0 and an empty label.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = 57600;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = 8;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = 1M;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = 0;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = 0;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = 0;
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
	
		/// <summary>
		/// Copies through the setters rather than the struct, so each value is re-checked and
		/// raises its own PropertyChanged. The source's values already passed the same checks, so
		/// each assignment is accepted.
		/// </summary>
		public void SetValues(CTIMP013GPIO_ExpSERIAL_PORT timp013gpio_expserial_port) 
		{
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO; 
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp013gpio_expserial_port.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE; 
			ID = timp013gpio_expserial_port.ID; 
			RmrLabel = timp013gpio_expserial_port.RmrLabel; 
		}
	
		/// <summary>
		/// Compares every struct field by value, label included. Decimal comparison is numeric, so
		/// stop bits of 1.0 and 1.00 are equal. An object of another type, or null, fails the type
		/// test before any cast is made.
		/// </summary>
		public override bool Equals(object other)
		{
			return (other is CTIMP013GPIO_ExpSERIAL_PORT) &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO &&
				_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE &&
				_TIMP013GPIO_ExpSERIAL_PORT.ID == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.ID &&
				_TIMP013GPIO_ExpSERIAL_PORT.RmrLabel == ((CTIMP013GPIO_ExpSERIAL_PORT)other)._TIMP013GPIO_ExpSERIAL_PORT.RmrLabel;
		}
		
		/// <summary>
		/// Uses only ID, which Equals also compares, so equal objects always hash alike; objects
		/// that differ only in other fields share a hash.
		/// </summary>
		public override int GetHashCode()
        {
        	return ID.GetHashCode();
        }				
		
		/// <summary>
		/// Re-runs each validator on the stored values and stops at the first failure through
		/// &amp;&amp;. Values stored by the setters have already passed these same checks.
		/// </summary>
		public virtual bool IsValid()
		{
			return 
				IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO)
				&& IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE)
				&& IsValidID(_TIMP013GPIO_ExpSERIAL_PORT.ID)
				&& IsValidRmrLabel(_TIMP013GPIO_ExpSERIAL_PORT.RmrLabel);
		}
		
		/// <summary>
		/// Builds the shared prefix "2,{ID}," and hands it to the overload; with ID 5 the prefix is
		/// "2,5,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (ushort)2, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends rather than replaces: two CRLF-terminated lines are added to whatever
		/// configString already holds. With prefix "2,5,", 57600 baud and enable 0, the added lines
		/// are "2,5,2,1,57600" and "2,5,2,7,0".
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)1, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)7, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
		}
		
		/// <summary>
		/// Unlike GetEPAConfigString, this overwrites configString, and the result has no trailing
		/// comma: ID 5 gives "2,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)2, ID);
		}
		

		/// <summary>
		/// Clears the output first, so a sub-block other than 2 or a parameter other than 1 or 7
		/// leaves an empty string. Example: prefix "P", sub-block 2, parameter 1 and 57600 baud
		/// give "P,57600".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			if(subBlockNumber == 2)
			{
				switch (parameterNumber)
				{
					case 1: 
					macrostring = string.Format("{0},{1}", prefix, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
						break;
					
					// Parameters 2 through 6 produce no macro text, so the output stays empty.
					case 2: 
						break;
					
					case 3: 
						break;
					
					case 4: 
						break;
					
					case 5: 
						break;
					
					case 6: 
						break;
					
					case 7: 
					macrostring = string.Format("{0},{1}", prefix, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
						break;
					
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Sums the fixed maximum sizes, not the lengths of the current values: 8+3+4+3+3+3+3+0
		/// gives "27" whatever the settings. The label has no term in the sum.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint payloadLengthInt = TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize
				+ TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize
				+ ID_MaxParameterSize
			;
			payloadLength = string.Format("{0}", payloadLengthInt);
		}
		
		/// <summary>
		/// Appends the seven serial settings in parameter order, leaving out ID and label. For each
		/// it passes the value, its maximum size and the length of its ToString text, so 57600
		/// gives 5. The order must match the reads in SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
			// Decimal ToString keeps trailing zeros, so stop bits of 1.50 give length 4 while 1.5
			// gives 3.
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
			payload = payload + C1Packet.ConvertNumberToString(TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);
		}
		
		/// <summary>
		/// Reads the settings in the order GetEPACommandPayload writes them, passing the same index
		/// by reference to every call, so reordering either method breaks the pairing. Results go
		/// through the setters: a parsed baud rate of 200000 is stored as 115200, and stop bits off
		/// the 0.5 step are dropped. ID and the label are untouched.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Convert.ToUInt32 rounds a fractional result to the nearest whole number and throws
			// OverflowException for a negative or too-large result, before the setter's clamp can
			// apply.
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE =  Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize));
			// Convert.ToByte throws OverflowException for results outside 0 to 255, so a parsed
			// 300 fails here instead of clamping to 10. Fields assigned before a throw keep their
			// new values.
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize));
			// Assigned with no conversion, so the setter's clamp and step check are the only
			// guards on this value.
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize);
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize));
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize));
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize));
			TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize));
		}

		/// <summary>
		/// Accepts 9600 through 115200. The step test divides by 1, so every whole number in range
		/// passes. That test is reached only when the value is at least 9600, so the subtraction
		/// cannot wrap.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(uint timp013gpio_expserial_port_serial_port_baud_rate)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_baud_rate < 9600 || timp013gpio_expserial_port_serial_port_baud_rate > 115200 ) 
			{
				isValid = false;
			}
			else if ((timp013gpio_expserial_port_serial_port_baud_rate - 9600) % 1 != 0 && timp013gpio_expserial_port_serial_port_baud_rate != 115200) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts 8, 9 and 10; with a step of 1, every whole value in range passes.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(byte timp013gpio_expserial_port_serial_port_data_bits)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_data_bits < 8 || timp013gpio_expserial_port_serial_port_data_bits > 10 ) 
			{
				isValid = false;
			}
			else if ((timp013gpio_expserial_port_serial_port_data_bits - 8) % 1 != 0 && timp013gpio_expserial_port_serial_port_data_bits != 10) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Scales to thousandths, rounds to Int64, then requires a multiple of 500: 1.5 gives 1500,
		/// remainder 0, valid; 1.3 gives 1300, remainder 300, invalid. Because of the rounding,
		/// 1.0004 becomes 1000 and passes, and the setter stores it unrounded. The value 2 is
		/// accepted explicitly, and 2000 is also a multiple of 500.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(decimal timp013gpio_expserial_port_serial_port_stop_bits)
		{
			bool isValid = true;
			if (Convert.ToInt64(timp013gpio_expserial_port_serial_port_stop_bits * 1000M) < Convert.ToInt64(0.000M) || Convert.ToInt64(timp013gpio_expserial_port_serial_port_stop_bits * 1000M) > Convert.ToInt64(2000.000M)) 
			{
				isValid = false;
			}
			else if (
				Convert.ToInt64(timp013gpio_expserial_port_serial_port_stop_bits * 1000M) % Convert.ToInt64(500.000M) != 0 
				&& timp013gpio_expserial_port_serial_port_stop_bits != 2.000M
				) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts only 0 and 1; for a byte, the lower bound and the step test never reject.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(byte timp013gpio_expserial_port_serial_port_parity)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_parity < 0 || timp013gpio_expserial_port_serial_port_parity > 1 ) 
			{
				isValid = false;
			}
			else if (timp013gpio_expserial_port_serial_port_parity % 1 != 0 && timp013gpio_expserial_port_serial_port_parity != 1) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Same 0-or-1 rule as parity.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(byte timp013gpio_expserial_port_serial_port_flow_control)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_flow_control < 0 || timp013gpio_expserial_port_serial_port_flow_control > 1 ) 
			{
				isValid = false;
			}
			else if (timp013gpio_expserial_port_serial_port_flow_control % 1 != 0 && timp013gpio_expserial_port_serial_port_flow_control != 1) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Same 0-or-1 rule; 2 and above fail.
		/// </summary>
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(byte timp013gpio_expserial_port_serial_port_echo)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_echo < 0 || timp013gpio_expserial_port_serial_port_echo > 1 ) 
			{
				isValid = false;
			}
			else if (timp013gpio_expserial_port_serial_port_echo % 1 != 0 && timp013gpio_expserial_port_serial_port_echo != 1) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		protected bool IsValidTIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(byte timp013gpio_expserial_port_serial_port_enable)
		{
			bool isValid = true;
			if (timp013gpio_expserial_port_serial_port_enable < 0 || timp013gpio_expserial_port_serial_port_enable > 1 ) 
			{
				isValid = false;
			}
			else if (timp013gpio_expserial_port_serial_port_enable % 1 != 0 && timp013gpio_expserial_port_serial_port_enable != 1) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts 0 through 4294967040. For a uint, the lower bound and step test never reject, so
		/// only values above the cap fail.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			if (id < 0 || id > 4294967040 ) 
			{
				isValid = false;
			}
			else if (id % 1 != 0 && id != 4294967040) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Rejects only null and labels longer than 255 characters; an empty string is valid.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 ) 
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Protected and created empty with each instance, so every object has its own list.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Handlers receive the property's name as a string from OnPropertyChanged.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true. The
		/// setters pass their exact property names as literals, so renaming a property also means
		/// changing its string.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
        {
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// Starts true for every instance. Field initializers run before the constructor body, so
		/// this is already set when the defaults are assigned.
		/// </summary>
		private bool _SendNotification = true;
	}
}
