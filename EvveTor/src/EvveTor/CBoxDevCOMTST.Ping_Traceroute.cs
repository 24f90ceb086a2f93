/*
 * Holds one ping/traceroute test configuration: a test type, a target address of up to 256
 * characters, an interface, a port, hop and ping counts, a duration in seconds, a run flag, an ID
 * and a label. All values live in one private struct. Every property setter first clamps the
 * value, then validates it, and only then stores it and raises PropertyChanged. Two EPA text
 * formats are built from the same properties: comma-separated configuration and macro lines keyed
 * by sub-block 24 and parameter numbers 1 to 8, and a fixed-width command payload.
 * SetEPACommandPayload reads that payload back in the same field order and widths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using StructLayoutAttribute = System.Runtime.InteropServices.StructLayoutAttribute;
using LayoutKind = System.Runtime.InteropServices.LayoutKind;
using CharSet = System.Runtime.InteropServices.CharSet;

namespace EvveTor
{
	public class CBoxDevCOMTST : INotifyPropertyChanged
  {
    #region Constructors

    /// <summary>
    /// The string fields are set to empty before the virtual SetDefaultValues runs. They are
    /// therefore non-null even if an override leaves them unassigned.
    /// </summary>
    public CBoxDevCOMTST()
    {
      _BoxDevCOMTST.COMTST_ADDRESS = String.Empty;
      _BoxDevCOMTST.RmrLabel = String.Empty;
      SetDefaultValues();
    }

    /// <summary>
    /// Copy constructor. this() first applies the defaults, and then SetValues copies every
    /// property through its setter, so each copied value is checked again. A null argument throws
    /// NullReferenceException on its first property read.
    /// </summary>
    public CBoxDevCOMTST(CBoxDevCOMTST boxdevcomtst) : this()
    {
      SetValues(boxdevcomtst);
    }

		~CBoxDevCOMTST()
		{
		}

    #endregion

    #region Properties

    public byte COMTST_TYPE
    {
      get { return _BoxDevCOMTST.COMTST_TYPE; }
      // An invalid value is dropped silently: the stored value stays unchanged and no notification
      // is raised. Example: 9 is clamped to 5, which passes the check and is stored.
      set 	{	byte comtst_type = value;

        if (comtst_type > 5) comtst_type = 5;
        if (comtst_type < 0) comtst_type = 0;

        if (IsValidCOMTST_TYPE(comtst_type))
        {
          _BoxDevCOMTST.COMTST_TYPE = comtst_type;
          OnPropertyChanged("COMTST_TYPE");
        }
      }
    }

    public String COMTST_ADDRESS
    {
      get { return _BoxDevCOMTST.COMTST_ADDRESS; }
      // Strings are not clamped or truncated. A null value, or one longer than 256 characters, is
      // ignored and the previous address is kept. The 256 limit is what lets GetEPACommandPayload
      // pad the field to exactly 256 characters.
      set 	{	String comtst_address = value;

        if (IsValidCOMTST_ADDRESS(comtst_address))
        {
          _BoxDevCOMTST.COMTST_ADDRESS = comtst_address;
          OnPropertyChanged("COMTST_ADDRESS");
        }
      }
    }

    public byte COMTST_INTERFACE
    {
      get { return _BoxDevCOMTST.COMTST_INTERFACE; }
      set 	{	byte comtst_interface = value;

        if (comtst_interface > 1) comtst_interface = 1;
        if (comtst_interface < 0) comtst_interface = 0;

        if (IsValidCOMTST_INTERFACE(comtst_interface))
        {
          _BoxDevCOMTST.COMTST_INTERFACE = comtst_interface;
          OnPropertyChanged("COMTST_INTERFACE");
        }
      }
    }

    public ushort COMTST_PORT
    {
      get { return _BoxDevCOMTST.COMTST_PORT; }
      // The port accepts the full ushort range, so every value the type can hold is stored.
      set 	{	ushort comtst_port = value;

        if (comtst_port > 65535) comtst_port = 65535;
        if (comtst_port < 0) comtst_port = 0;

        if (IsValidCOMTST_PORT(comtst_port))
        {
          _BoxDevCOMTST.COMTST_PORT = comtst_port;
          OnPropertyChanged("COMTST_PORT");
        }
      }
    }

    public byte COMTST_HOPS
    {
      get { return _BoxDevCOMTST.COMTST_HOPS; }
      // Out-of-range counts are pulled to the nearest bound rather than rejected. Example: 0
      // becomes 1 and 200 becomes 50; both are then stored and announced.
      set 	{	byte comtst_hops = value;

        if (comtst_hops > 50) comtst_hops = 50;
        if (comtst_hops <  1) comtst_hops =  1;

        if (IsValidCOMTST_HOPS(comtst_hops))
        {
          _BoxDevCOMTST.COMTST_HOPS = comtst_hops;
          OnPropertyChanged("COMTST_HOPS");
        }
      }
    }

    public byte COMTST_PINGS
    {
      get { return _BoxDevCOMTST.COMTST_PINGS; }
      // Same clamping as hops: values below 1 become 1, values above 50 become 50.
      set 	{	byte comtst_pings = value;

        if (comtst_pings > 50) comtst_pings = 50;
        if (comtst_pings <  1) comtst_pings =  1;

        if (IsValidCOMTST_PINGS(comtst_pings))
        {
          _BoxDevCOMTST.COMTST_PINGS = comtst_pings;
          OnPropertyChanged("COMTST_PINGS");
        }
      }
    }

    public byte COMTST_SECONDS
    {
      get { return _BoxDevCOMTST.COMTST_SECONDS; }
      // Values below 1 become 1 and values above 90 become 90 before validation.
      set 	{	byte comtst_seconds = value;

        if (comtst_seconds > 90) comtst_seconds = 90;
        if (comtst_seconds <  1) comtst_seconds =  1;

        if (IsValidCOMTST_SECONDS(comtst_seconds))
        {
          _BoxDevCOMTST.COMTST_SECONDS = comtst_seconds;
          OnPropertyChanged("COMTST_SECONDS");
        }
      }
    }

    public byte COMTST_RUN_COMTST
    {
      get { return _BoxDevCOMTST.COMTST_RUN_COMTST; }
      // Any value above 1 is stored as 1, so the stored flag is 0 or 1.
      set 	{	byte comtst_run_comtst = value;

        if (comtst_run_comtst > 1) comtst_run_comtst = 1;
        if (comtst_run_comtst < 0) comtst_run_comtst = 0;

        if (IsValidCOMTST_RUN_COMTST(comtst_run_comtst))
        {
          _BoxDevCOMTST.COMTST_RUN_COMTST = comtst_run_comtst;
          OnPropertyChanged("COMTST_RUN_COMTST");
        }
      }
    }

    public uint ID
    {
      get { return _BoxDevCOMTST.ID; }
      // Values above 4294967040 are clamped down to that upper bound before being stored.
      set 	{	uint id = value;

        if (id > 4294967040) id = 4294967040;
        if (id < 0) id = 0;

        if (IsValidID(id))
        {
          _BoxDevCOMTST.ID = id;
          OnPropertyChanged("ID");
        }
      }
    }

    public String RmrLabel
    {
      get { return _BoxDevCOMTST.RmrLabel; }
      // Accepts up to 255 characters, one fewer than the address allows. Null is ignored.
      set 	{	String rmrlabel = value;

        if (IsValidRmrLabel(rmrlabel))
        {
          _BoxDevCOMTST.RmrLabel = rmrlabel;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    #endregion

    #region EPA Configuration

    /// <summary>
    /// For each property, the parameter number is its position in configuration lines and in the
    /// macro switch, and the max size is its width in the command payload. The values are cast to
    /// ushort and then widened back to uint.
    /// </summary>
    public static uint COMTST_TYPE_ParameterNumber { get { return 1; } }
    public static uint COMTST_TYPE_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_TYPE_PropertyID { get { return 4248; } }

    public static uint COMTST_ADDRESS_ParameterNumber { get { return 2; } }
    public static uint COMTST_ADDRESS_MaxParameterSize { get { return (ushort)256; } }
    public static uint COMTST_ADDRESS_PropertyID { get { return 4249; } }

    public static uint COMTST_INTERFACE_ParameterNumber { get { return 3; } }
    public static uint COMTST_INTERFACE_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_INTERFACE_PropertyID { get { return 4250; } }

    public static uint COMTST_PORT_ParameterNumber { get { return 4; } }
    public static uint COMTST_PORT_MaxParameterSize { get { return (ushort)20; } }
    public static uint COMTST_PORT_PropertyID { get { return 4251; } }

    public static uint COMTST_HOPS_ParameterNumber { get { return 5; } }
    public static uint COMTST_HOPS_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_HOPS_PropertyID { get { return 4252; } }

    public static uint COMTST_PINGS_ParameterNumber { get { return 6; } }
    public static uint COMTST_PINGS_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_PINGS_PropertyID { get { return 4253; } }

    public static uint COMTST_SECONDS_ParameterNumber { get { return 7; } }
    public static uint COMTST_SECONDS_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_SECONDS_PropertyID { get { return 4254; } }

    public static uint COMTST_RUN_COMTST_ParameterNumber { get { return 8; } }
    public static uint COMTST_RUN_COMTST_MaxParameterSize { get { return (ushort)3; } }
    public static uint COMTST_RUN_COMTST_PropertyID { get { return 4255; } }

    /// <summary>
    /// ID and RmrLabel have parameter number 0 and size 0. They are left out of the per-parameter
    /// lines and the payload, and they add nothing to the payload length.
    /// </summary>
    public static uint ID_ParameterNumber { get { return 0; } }
    public static uint ID_MaxParameterSize { get { return (ushort)0; } }
    public static uint ID_PropertyID { get { return 4969; } }

    public static uint RmrLabel_ParameterNumber { get { return 0; } }
    public static uint RmrLabel_MaxParameterSize { get { return (ushort)0; } }
    public static uint RmrLabel_PropertyID { get { return 65538; } }

    #endregion

    #region Functions

    /// <summary>
    /// Assigns through the setters, so defaults pass the same clamping and validation, and
    /// notifications fire for any handler already attached. The port default is 5060, with 10 hops,
    /// 8 pings and 10 seconds.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      COMTST_TYPE = (byte)0;
      COMTST_ADDRESS = @"";
      COMTST_INTERFACE = (byte)0;
      COMTST_PORT = (ushort)5060;
      COMTST_HOPS = (byte)10;
      COMTST_PINGS = (byte)8;
      COMTST_SECONDS = (byte)10;
      COMTST_RUN_COMTST = (byte)0;
      ID = (uint)0;
      RmrLabel = @"";
    }

    /// <summary>
    /// Copies in the same order as SetDefaultValues. Each assignment raises its own PropertyChanged
    /// when the value is accepted.
    /// </summary>
    public void SetValues(CBoxDevCOMTST boxdevcomtst)
    {
      COMTST_TYPE = boxdevcomtst.COMTST_TYPE;
      COMTST_ADDRESS = boxdevcomtst.COMTST_ADDRESS;
      COMTST_INTERFACE = boxdevcomtst.COMTST_INTERFACE;
      COMTST_PORT = boxdevcomtst.COMTST_PORT;
      COMTST_HOPS = boxdevcomtst.COMTST_HOPS;
      COMTST_PINGS = boxdevcomtst.COMTST_PINGS;
      COMTST_SECONDS = boxdevcomtst.COMTST_SECONDS;
      COMTST_RUN_COMTST = boxdevcomtst.COMTST_RUN_COMTST;
      ID = boxdevcomtst.ID;
      RmrLabel = boxdevcomtst.RmrLabel;
    }

    /// <summary>
    /// Compares the stored struct fields directly, not through the getters. String fields use
    /// ordinal value equality, and any other type, including a subclass instance, must still pass
    /// the `is` test.
    /// </summary>
    public override bool Equals (System.Object other)
    {
      return other != null &&
             other is CBoxDevCOMTST &&
             this._BoxDevCOMTST.COMTST_TYPE == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_TYPE &&
             this._BoxDevCOMTST.COMTST_ADDRESS == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_ADDRESS &&
             this._BoxDevCOMTST.COMTST_INTERFACE == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_INTERFACE &&
             this._BoxDevCOMTST.COMTST_PORT == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_PORT &&
             this._BoxDevCOMTST.COMTST_HOPS == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_HOPS &&
             this._BoxDevCOMTST.COMTST_PINGS == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_PINGS &&
             this._BoxDevCOMTST.COMTST_SECONDS == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_SECONDS &&
             this._BoxDevCOMTST.COMTST_RUN_COMTST == ((CBoxDevCOMTST)other)._BoxDevCOMTST.COMTST_RUN_COMTST &&
             this._BoxDevCOMTST.ID == ((CBoxDevCOMTST)other)._BoxDevCOMTST.ID &&
             this._BoxDevCOMTST.RmrLabel == ((CBoxDevCOMTST)other)._BoxDevCOMTST.RmrLabel;
    }

		/// <summary>
		/// Hashes only the ID. Equal objects always share an ID, so they hash alike; objects that
		/// differ only in other fields simply collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

    /// <summary>
    /// Re-checks the values already stored, in declaration order, and stops at the first that
    /// fails.
    /// </summary>
    public virtual bool IsValid()
    {
      return 
      (IsValidCOMTST_TYPE(_BoxDevCOMTST.COMTST_TYPE)) &&
      (IsValidCOMTST_ADDRESS(_BoxDevCOMTST.COMTST_ADDRESS)) &&
      (IsValidCOMTST_INTERFACE(_BoxDevCOMTST.COMTST_INTERFACE)) &&
      (IsValidCOMTST_PORT(_BoxDevCOMTST.COMTST_PORT)) &&
      (IsValidCOMTST_HOPS(_BoxDevCOMTST.COMTST_HOPS)) &&
      (IsValidCOMTST_PINGS(_BoxDevCOMTST.COMTST_PINGS)) &&
      (IsValidCOMTST_SECONDS(_BoxDevCOMTST.COMTST_SECONDS)) &&
      (IsValidCOMTST_RUN_COMTST(_BoxDevCOMTST.COMTST_RUN_COMTST)) &&
      (IsValidID(_BoxDevCOMTST.ID)) &&
      (IsValidRmrLabel(_BoxDevCOMTST.RmrLabel));
    }

    /// <summary>
    /// Builds the prefix from sub-block 24 and the ID, then appends the per-parameter lines.
    /// Example: with ID 7 the prefix is "24,7,".
    /// </summary>
    public virtual void GetEPAConfigString(ref string configString)
    {
      string configBeginning = string.Format( "{0},{1},", (ushort)24, ID);

      GetEPAConfigString(configBeginning, ref configString);
    }

    /// <summary>
    /// Appends to configString rather than replacing it, one CRLF-terminated line per parameter 1
    /// to 8. Example: with prefix "24,7," and type 0, the first line is "24,7,24,1,0". ID and
    /// RmrLabel produce no line.
    /// </summary>
    public virtual void GetEPAConfigString(string configBeginning, ref string configString )
    {
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )1, COMTST_TYPE );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )2, COMTST_ADDRESS );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )3, COMTST_INTERFACE );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )4, COMTST_PORT );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )5, COMTST_HOPS );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )6, COMTST_PINGS );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )7, COMTST_SECONDS );
      configString += string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )24, ( ushort )8, COMTST_RUN_COMTST );
    }

    /// <summary>
    /// Unlike GetEPAConfigString, this overwrites configString. Example: ID 7 gives "24,7".
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      configString = string.Format( "{0},{1}", (ushort)24, ID);
    }

    /// <summary>
    /// The result stays empty when the sub-block is not 24 or the parameter number is outside 1 to
    /// 8. Example: prefix "P", parameter 4 and port 5060 give "P,5060".
    /// </summary>
    public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      macrostring = string.Empty;

      if (subBlockNumber == (uint)24)
          {
            switch (parameterNumber)
            {
              case 1:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_TYPE);
                break;
              case 2:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_ADDRESS);
                break;
              case 3:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_INTERFACE);
                break;
              case 4:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_PORT);
                break;
              case 5:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_HOPS);
                break;
              case 6:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_PINGS);
                break;
              case 7:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_SECONDS);
                break;
              case 8:
                macrostring = string.Format( "{0},{1}", prefix, COMTST_RUN_COMTST);
                break;
            }
          }
    }

    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      // Sums the fixed field widths: 3+256+3+20+3+3+3+3+0 gives 294.
      uint payloadSize = COMTST_TYPE_MaxParameterSize + COMTST_ADDRESS_MaxParameterSize + COMTST_INTERFACE_MaxParameterSize + COMTST_PORT_MaxParameterSize + COMTST_HOPS_MaxParameterSize + COMTST_PINGS_MaxParameterSize + COMTST_SECONDS_MaxParameterSize + COMTST_RUN_COMTST_MaxParameterSize + ID_MaxParameterSize;
      payloadLength = string.Format( "{0}", payloadSize);
    }

    /// <summary>
    /// Appends the eight fields in parameter-number order, each at its MaxParameterSize width. The
    /// third argument is the decimal digit count of the current value; for example, port 5060
    /// passes 4. SetEPACommandPayload depends on this exact order and these widths.
    /// </summary>
    public virtual void GetEPACommandPayload(ref string payload)
    {
      payload += C1Packet.ConvertNumberToString(COMTST_TYPE, COMTST_TYPE_MaxParameterSize, COMTST_TYPE.ToString().Length);
      // The address is padded with NUL characters to 256. The setter caps its length at 256, so
      // this field is always exactly 256 characters wide.
      payload += COMTST_ADDRESS.PadRight((int)COMTST_ADDRESS_MaxParameterSize, '\0');
      payload += C1Packet.ConvertNumberToString(COMTST_INTERFACE, COMTST_INTERFACE_MaxParameterSize, COMTST_INTERFACE.ToString().Length);
      payload += C1Packet.ConvertNumberToString(COMTST_PORT, COMTST_PORT_MaxParameterSize, COMTST_PORT.ToString().Length);
      payload += C1Packet.ConvertNumberToString(COMTST_HOPS, COMTST_HOPS_MaxParameterSize, COMTST_HOPS.ToString().Length);
      payload += C1Packet.ConvertNumberToString(COMTST_PINGS, COMTST_PINGS_MaxParameterSize, COMTST_PINGS.ToString().Length);
      payload += C1Packet.ConvertNumberToString(COMTST_SECONDS, COMTST_SECONDS_MaxParameterSize, COMTST_SECONDS.ToString().Length);
      payload += C1Packet.ConvertNumberToString(COMTST_RUN_COMTST, COMTST_RUN_COMTST_MaxParameterSize, COMTST_RUN_COMTST.ToString().Length);
    }

    /// <summary>
    /// Reads fields in the same order and widths that GetEPACommandPayload writes. Each value
    /// passes through its setter, so a value outside its range is clamped or ignored instead of
    /// stored raw.
    /// </summary>
    public virtual void SetEPACommandPayload(string payload)
    {
      int offset = 0;
      // The offset is passed by ref, so the shared helper decides where this field ends and the
      // next read begins.
      COMTST_TYPE = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_TYPE_MaxParameterSize));
      // The address is read directly at the current offset with a fixed width of 256. Trimming
      // removes the NUL padding, including any NULs at the start. A payload too short for this
      // read makes Substring throw ArgumentOutOfRangeException.
      COMTST_ADDRESS = payload.Substring(offset, 256).Trim('\0');
      // Substring does not move the offset, so it is advanced by hand to the first interface
      // character.
      offset += 256;
      COMTST_INTERFACE = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_INTERFACE_MaxParameterSize));
      COMTST_PORT = Convert.ToUInt16( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_PORT_MaxParameterSize));
      COMTST_HOPS = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_HOPS_MaxParameterSize));
      COMTST_PINGS = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_PINGS_MaxParameterSize));
      COMTST_SECONDS = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_SECONDS_MaxParameterSize));
      COMTST_RUN_COMTST = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref offset, COMTST_RUN_COMTST_MaxParameterSize));
    }

    #endregion

    #region Command Parameter Validation

    /// <summary>
    /// Accepts 0 to 5, the same range the setter clamps to.
    /// </summary>
    protected bool IsValidCOMTST_TYPE( byte comtst_type)
    {
      bool validCOMTST_TYPE = true;

      // Verify the range.
      if ((comtst_type < 0) || (comtst_type > 5))
      {
          validCOMTST_TYPE = false;
      }
      else if (((comtst_type - 0) % 1 != 0) && (comtst_type != 5))
      {
          validCOMTST_TYPE = false;
      }

      return validCOMTST_TYPE;
    }

    /// <summary>
    /// Rejects null and anything longer than 256 characters. The empty string is accepted, which is
    /// the default.
    /// </summary>
    protected bool IsValidCOMTST_ADDRESS( string comtst_address)
    {
      bool validCOMTST_ADDRESS = true;

      // Verify the range.
      if ((comtst_address == null) || (comtst_address.Length < 0) || (comtst_address.Length > 256))
      {
          validCOMTST_ADDRESS = false;
      }

      return validCOMTST_ADDRESS;
    }

    /// <summary>
    /// Accepts 0 or 1.
    /// </summary>
    protected bool IsValidCOMTST_INTERFACE( byte comtst_interface)
    {
      bool validCOMTST_INTERFACE = true;

      // Verify the range.
      if ((comtst_interface < 0) || (comtst_interface > 1))
      {
          validCOMTST_INTERFACE = false;
      }
      else if (((comtst_interface - 0) % 1 != 0) && (comtst_interface != 1))
      {
          validCOMTST_INTERFACE = false;
      }

      return validCOMTST_INTERFACE;
    }

    /// <summary>
    /// Range check for the port, matching the setter's clamp bounds.
    /// </summary>
    protected bool IsValidCOMTST_PORT( ushort comtst_port)
    {
      bool validCOMTST_PORT = true;

      // Verify the range.
      if ((comtst_port < 0) || (comtst_port > 65535))
      {
          validCOMTST_PORT = false;
      }
      else if (((comtst_port - 0) % 1 != 0) && (comtst_port != 65535))
      {
          validCOMTST_PORT = false;
      }

      return validCOMTST_PORT;
    }

    /// <summary>
    /// Accepts 1 to 50, so a hop count of 0 is never valid.
    /// </summary>
    protected bool IsValidCOMTST_HOPS( byte comtst_hops)
    {
      bool validCOMTST_HOPS = true;

      // Verify the range.
      if ((comtst_hops < 1) || (comtst_hops > 50))
      {
          validCOMTST_HOPS = false;
      }
      else if (((comtst_hops - 1) % 1 != 0) && (comtst_hops != 50))
      {
          validCOMTST_HOPS = false;
      }

      return validCOMTST_HOPS;
    }

    /// <summary>
    /// Accepts 1 to 50, like hops.
    /// </summary>
    protected bool IsValidCOMTST_PINGS( byte comtst_pings)
    {
      bool validCOMTST_PINGS = true;

      // Verify the range.
      if ((comtst_pings < 1) || (comtst_pings > 50))
      {
          validCOMTST_PINGS = false;
      }
      else if (((comtst_pings - 1) % 1 != 0) && (comtst_pings != 50))
      {
          validCOMTST_PINGS = false;
      }

      return validCOMTST_PINGS;
    }

    /// <summary>
    /// Accepts 1 to 90.
    /// </summary>
    protected bool IsValidCOMTST_SECONDS( byte comtst_seconds)
    {
      bool validCOMTST_SECONDS = true;

      // Verify the range.
      if ((comtst_seconds < 1) || (comtst_seconds > 90))
      {
          validCOMTST_SECONDS = false;
      }
      else if (((comtst_seconds - 1) % 1 != 0) && (comtst_seconds != 90))
      {
          validCOMTST_SECONDS = false;
      }

      return validCOMTST_SECONDS;
    }

    /// <summary>
    /// Accepts 0 or 1.
    /// </summary>
    protected bool IsValidCOMTST_RUN_COMTST( byte comtst_run_comtst)
    {
      bool validCOMTST_RUN_COMTST = true;

      // Verify the range.
      if ((comtst_run_comtst < 0) || (comtst_run_comtst > 1))
      {
          validCOMTST_RUN_COMTST = false;
      }
      else if (((comtst_run_comtst - 0) % 1 != 0) && (comtst_run_comtst != 1))
      {
          validCOMTST_RUN_COMTST = false;
      }

      return validCOMTST_RUN_COMTST;
    }

    /// <summary>
    /// Accepts 0 up to 4294967040, the bound the setter clamps to.
    /// </summary>
    protected bool IsValidID( uint id)
    {
      bool validID = true;

      // Verify the range.
      if ((id < 0) || (id > 4294967040))
      {
          validID = false;
      }
      else if (((id - 0) % 1 != 0) && (id != 4294967040))
      {
          validID = false;
      }

      return validID;
    }

    /// <summary>
    /// Rejects null and labels longer than 255 characters.
    /// </summary>
    protected bool IsValidRmrLabel( string rmrlabel)
    {
      bool validRmrLabel = true;

      // Verify the range.
      if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
      {
          validRmrLabel = false;
      }

      return validRmrLabel;
    }

    #endregion

    #region INotifyPropertyChanged interface

    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event only when a handler is attached and _SendNotification is true. Otherwise
    /// the change is stored with no notification.
    /// </summary>
    protected virtual void OnPropertyChanged(String name)
    {
      if (PropertyChanged != null && _SendNotification)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(name));
      }
    }

    #endregion

		#region private - BoxDevCOMTST Structure

		/// <summary>
		/// Sequential layout with 1-byte packing and automatic character set. It is the single
		/// store read by the getters, Equals and IsValid.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		struct SBoxDevCOMTST
		{
			public byte COMTST_TYPE;
			public String COMTST_ADDRESS;
			public byte COMTST_INTERFACE;
			public ushort COMTST_PORT;
			public byte COMTST_HOPS;
			public byte COMTST_PINGS;
			public byte COMTST_SECONDS;
			public byte COMTST_RUN_COMTST;
			public uint ID;
			public String RmrLabel;
		}

		#endregion // private - BoxDevCOMTST Structure

    #region private - Variables

    /// <summary>
    /// A struct field, not a property, so the setters change its members in place.
    /// </summary>
    private SBoxDevCOMTST _BoxDevCOMTST;

    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

    /// <summary>
    /// Gates OnPropertyChanged. While it is false, accepted changes are stored without any event.
    /// </summary>
    private bool _SendNotification = true;

    #endregion // private - Variables
  }
}
