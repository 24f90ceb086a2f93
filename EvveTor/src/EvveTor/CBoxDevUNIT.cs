/*
 * Holds the settings of one unit in a private struct and exposes each one as a property that
 * raises PropertyChanged when a value is accepted. Numeric setters first clamp the value into a
 * fixed range, then every setter stores the value only if the matching IsValid method accepts it.
 * Static members give each field a parameter number, a maximum size and a property ID. The EPA
 * methods use those numbers to write config lines, macro strings and a command payload, and
 * SetEPACommandPayload reads the four numeric fields back from a payload through the same setters.
 * Construction fills in defaults, and copying also goes through the setters, so the same range and
 * validity rules apply to every value that gets stored.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EvveTor
{
     /// <summary>
     /// Property setters are the single entry point for changing state, so clamping, validation and
     /// change notification happen in one place per field.
     /// </summary>
     public class CBoxDevUNIT : System.ComponentModel.INotifyPropertyChanged  {

          /// <summary>
          /// Sequential layout with one-byte packing and automatic character set; the struct holds
          /// the backing value of every public property.
          /// </summary>
          [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
          private struct SBoxDevUNIT {
               public string UNIT_IP;
               public string BoxDevUNIT_UNIT_MODEL;
               public string BoxDevUNIT_UNIT_SN;
               public string UNIT_MAC;
               public byte UNIT_DID;
               public string UNIT_NAME;
               public byte UNIT_UNCFG_DID_OFFSET;
               public string UNIT_LINK_STATUS;
               public byte UNIT_VOIP_MODE;
               public byte UNIT_FTP_ENABLE;
               public uint ID;
               public string RmrLabel;
          }

          /// <summary>
          /// Single backing store for all properties; Equals compares its fields directly rather
          /// than going through the getters.
          /// </summary>
          private SBoxDevUNIT _BoxDevUNIT;

          #region New from schema

          protected List<XElement> _UnknownNodes = new List<XElement>();
          protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

          #endregion

          /// <summary>
          /// String fields are set to String.Empty before SetDefaultValues runs, so they are
          /// non-null even if a setter declines its default. SetDefaultValues is virtual and is
          /// called here, so an override runs before the body of any derived constructor.
          /// </summary>
          public CBoxDevUNIT()
          {
               _BoxDevUNIT.UNIT_IP = String.Empty;
               _BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = String.Empty;
               _BoxDevUNIT.BoxDevUNIT_UNIT_SN = String.Empty;
               _BoxDevUNIT.UNIT_MAC = String.Empty;
               _BoxDevUNIT.UNIT_NAME = String.Empty;
               _BoxDevUNIT.UNIT_LINK_STATUS = String.Empty;
               _BoxDevUNIT.RmrLabel = String.Empty;
               SetDefaultValues();
          }

          /// <summary>
          /// this() runs first and sets defaults, then SetValues copies the source through the
          /// setters. A null argument throws NullReferenceException on the first property read.
          /// </summary>
          public CBoxDevUNIT(CBoxDevUNIT boxdevunit) : this()
          {
               SetValues(boxdevunit);
          }

          ~CBoxDevUNIT()
          {

          }

          #region INotifyPropertyChanged Members

          /// <summary>
          /// Gate checked by OnPropertyChanged; while false, accepted changes are stored but no
          /// event is raised.
          /// </summary>
          private bool _SendNotification = true;
          public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

          /// <summary>
          /// Raises the event only when there is at least one subscriber and notifications are
          /// enabled; name is the property name as passed by each setter.
          /// </summary>
          protected virtual void OnPropertyChanged(string name)
          {
               if (PropertyChanged != null) {
                    if (_SendNotification) {
                         PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                    }	// if
               }	// if
          }	// OnPropertyChanged
          #endregion

          #region Properties

          public string UNIT_IP {
               get { return _BoxDevUNIT.UNIT_IP; }
               set {
                    string assignvalue = value;
                    // A value is stored and announced only when the validator accepts it; a
                    // rejected value leaves the previous one in place and raises no event. The
                    // other string properties follow the same pattern.
                    if (IsValidUNIT_IP(assignvalue)) {
                         _BoxDevUNIT.UNIT_IP = assignvalue;
                         OnPropertyChanged("UNIT_IP");
                    }	// if
               }	// set
          }	// UNIT_IP            

          public string BoxDevUNIT_UNIT_MODEL {
               get { return _BoxDevUNIT.BoxDevUNIT_UNIT_MODEL; }
               set {
                    string assignvalue = value;
                    if (IsValidBoxDevUNIT_UNIT_MODEL(assignvalue)) {
                         _BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = assignvalue;
                         OnPropertyChanged("BoxDevUNIT_UNIT_MODEL");
                    }	// if
               }	// set
          }	// BoxDevUNIT_UNIT_MODEL            

          public string BoxDevUNIT_UNIT_SN {
               get { return _BoxDevUNIT.BoxDevUNIT_UNIT_SN; }
               set {
                    string assignvalue = value;
                    if (IsValidBoxDevUNIT_UNIT_SN(assignvalue)) {
                         _BoxDevUNIT.BoxDevUNIT_UNIT_SN = assignvalue;
                         OnPropertyChanged("BoxDevUNIT_UNIT_SN");
                    }	// if
               }	// set
          }	// BoxDevUNIT_UNIT_SN            

          public string UNIT_MAC {
               get { return _BoxDevUNIT.UNIT_MAC; }
               set {
                    string assignvalue = value;
                    if (IsValidUNIT_MAC(assignvalue)) {
                         _BoxDevUNIT.UNIT_MAC = assignvalue;
                         OnPropertyChanged("UNIT_MAC");
                    }	// if
               }	// set
          }	// UNIT_MAC            

          public byte UNIT_DID {
               get { return _BoxDevUNIT.UNIT_DID; }
               set {
                    byte assignvalue = value;
                    // Clamps into 0..15 before validation, so any byte is accepted. For example,
                    // setting 20 stores 15 and raises "UNIT_DID"; setting 7 stores 7.
                    if (assignvalue > (byte)15) {
                         assignvalue = (byte)15;
                    }	// if
                    if (assignvalue < (byte)0) { 
                         assignvalue = (byte)0; 
                    }	// if
                    // Validation runs on the clamped value, so it sees only values that the clamp
                    // allows.
                    if (IsValidUNIT_DID(assignvalue)) {
                         _BoxDevUNIT.UNIT_DID = assignvalue;
                         OnPropertyChanged("UNIT_DID");
                    }	// if
               }	// set
          }	// UNIT_DID            

          public string UNIT_NAME {
               get { return _BoxDevUNIT.UNIT_NAME; }
               set {
                    string assignvalue = value;
                    if (IsValidUNIT_NAME(assignvalue)) {
                         _BoxDevUNIT.UNIT_NAME = assignvalue;
                         OnPropertyChanged("UNIT_NAME");
                    }	// if
               }	// set
          }	// UNIT_NAME            

          public byte UNIT_UNCFG_DID_OFFSET {
               get { return _BoxDevUNIT.UNIT_UNCFG_DID_OFFSET; }
               set {
                    byte assignvalue = value;
                    // Clamps into 50..99. For example, setting 10 stores 50, setting 200 stores
                    // 99, and setting 75 stores 75.
                    if (assignvalue > (byte)99) {
                         assignvalue = (byte)99;
                    }	// if
                    if (assignvalue < (byte)50) { 
                         assignvalue = (byte)50; 
                    }	// if
                    if (IsValidUNIT_UNCFG_DID_OFFSET(assignvalue)) {
                         _BoxDevUNIT.UNIT_UNCFG_DID_OFFSET = assignvalue;
                         OnPropertyChanged("UNIT_UNCFG_DID_OFFSET");
                    }	// if
               }	// set
          }	// UNIT_UNCFG_DID_OFFSET            

          public string UNIT_LINK_STATUS {
               get { return _BoxDevUNIT.UNIT_LINK_STATUS; }
               set {
                    string assignvalue = value;
                    if (IsValidUNIT_LINK_STATUS(assignvalue)) {
                         _BoxDevUNIT.UNIT_LINK_STATUS = assignvalue;
                         OnPropertyChanged("UNIT_LINK_STATUS");
                    }	// if
               }	// set
          }	// UNIT_LINK_STATUS            

          public byte UNIT_VOIP_MODE {
               get { return _BoxDevUNIT.UNIT_VOIP_MODE; }
               set {
                    byte assignvalue = value;
                    // Clamps into 0..1. For example, setting 5 stores 1.
                    if (assignvalue > (byte)1) {
                         assignvalue = (byte)1;
                    }	// if
                    if (assignvalue < (byte)0) { 
                         assignvalue = (byte)0; 
                    }	// if
                    if (IsValidUNIT_VOIP_MODE(assignvalue)) {
                         _BoxDevUNIT.UNIT_VOIP_MODE = assignvalue;
                         OnPropertyChanged("UNIT_VOIP_MODE");
                    }	// if
               }	// set
          }	// UNIT_VOIP_MODE            

          public byte UNIT_FTP_ENABLE {
               get { return _BoxDevUNIT.UNIT_FTP_ENABLE; }
               set {
                    byte assignvalue = value;
                    // Clamps into 0..2. For example, setting 3 stores 2.
                    if (assignvalue > (byte)2) {
                         assignvalue = (byte)2;
                    }	// if
                    if (assignvalue < (byte)0) { 
                         assignvalue = (byte)0; 
                    }	// if
                    if (IsValidUNIT_FTP_ENABLE(assignvalue)) {
                         _BoxDevUNIT.UNIT_FTP_ENABLE = assignvalue;
                         OnPropertyChanged("UNIT_FTP_ENABLE");
                    }	// if
               }	// set
          }	// UNIT_FTP_ENABLE            

          public uint ID {
               get { return _BoxDevUNIT.ID; }
               set {
                    uint assignvalue = value;
                    // Clamps the upper end at 4294967040. For example, setting 4294967295 stores
                    // 4294967040; every smaller value is stored unchanged.
                    if (assignvalue > (uint)4294967040) {
                         assignvalue = (uint)4294967040;
                    }	// if
                    if (assignvalue < (uint)0) { 
                         assignvalue = (uint)0; 
                    }	// if
                    if (IsValidID(assignvalue)) {
                         _BoxDevUNIT.ID = assignvalue;
                         OnPropertyChanged("ID");
                    }	// if
               }	// set
          }	// ID            

          public string RmrLabel {
               get { return _BoxDevUNIT.RmrLabel; }
               set {
                    string assignvalue = value;
                    // IsValidRmrLabel accepts any non-null string of up to 255 characters, so null
                    // and longer strings are ignored.
                    if (IsValidRmrLabel(assignvalue)) {
                         _BoxDevUNIT.RmrLabel = assignvalue;
                         OnPropertyChanged("RmrLabel");
                    }	// if
               }	// set
          }	// RmrLabel            


          #endregion

          #region Parameter info

          /// <summary>
          /// Each field has three static constants: a parameter number, a maximum parameter size
          /// and a property ID. The EPA methods use the parameter numbers to label config lines and
          /// to choose macro cases, and they use the sizes to compute payload length and to format
          /// and parse numbers.
          /// </summary>
          public static uint UNIT_IP_ParameterNumber {
               get { return 1; }
          }	// UNIT_IP_ParameterNumber

          public static uint UNIT_IP_MaxParameterSize {
               get { return 0; }
          }	// UNIT_IP_MaxParameterSize

          public static uint UNIT_IP_PropertyID {
               get { return 0x102B; }
          }	// UNIT_IP_PropertyID

          public static uint BoxDevUNIT_UNIT_MODEL_ParameterNumber {
               get { return 2; }
          }	// BoxDevUNIT_UNIT_MODEL_ParameterNumber

          public static uint BoxDevUNIT_UNIT_MODEL_MaxParameterSize {
               get { return 0; }
          }	// BoxDevUNIT_UNIT_MODEL_MaxParameterSize

          public static uint BoxDevUNIT_UNIT_MODEL_PropertyID {
               get { return 0x102C; }
          }	// BoxDevUNIT_UNIT_MODEL_PropertyID

          public static uint BoxDevUNIT_UNIT_SN_ParameterNumber {
               get { return 3; }
          }	// BoxDevUNIT_UNIT_SN_ParameterNumber

          public static uint BoxDevUNIT_UNIT_SN_MaxParameterSize {
               get { return 0; }
          }	// BoxDevUNIT_UNIT_SN_MaxParameterSize

          public static uint BoxDevUNIT_UNIT_SN_PropertyID {
               get { return 0x102D; }
          }	// BoxDevUNIT_UNIT_SN_PropertyID

          public static uint UNIT_MAC_ParameterNumber {
               get { return 4; }
          }	// UNIT_MAC_ParameterNumber

          public static uint UNIT_MAC_MaxParameterSize {
               get { return 0; }
          }	// UNIT_MAC_MaxParameterSize

          public static uint UNIT_MAC_PropertyID {
               get { return 0x102E; }
          }	// UNIT_MAC_PropertyID

          public static uint UNIT_DID_ParameterNumber {
               get { return 5; }
          }	// UNIT_DID_ParameterNumber

          public static uint UNIT_DID_MaxParameterSize {
               get { return 0; }
          }	// UNIT_DID_MaxParameterSize

          public static uint UNIT_DID_PropertyID {
               get { return 0x102F; }
          }	// UNIT_DID_PropertyID

          public static uint UNIT_NAME_ParameterNumber {
               get { return 6; }
          }	// UNIT_NAME_ParameterNumber

          public static uint UNIT_NAME_MaxParameterSize {
               get { return 0; }
          }	// UNIT_NAME_MaxParameterSize

          public static uint UNIT_NAME_PropertyID {
               get { return 0x1030; }
          }	// UNIT_NAME_PropertyID

          public static uint UNIT_UNCFG_DID_OFFSET_ParameterNumber {
               get { return 7; }
          }	// UNIT_UNCFG_DID_OFFSET_ParameterNumber

          /// <summary>
          /// This size is 3, as it is for UNIT_VOIP_MODE and UNIT_FTP_ENABLE. These three fields
          /// have nonzero sizes; every other size here is 0.
          /// </summary>
          public static uint UNIT_UNCFG_DID_OFFSET_MaxParameterSize {
               get { return 3; }
          }	// UNIT_UNCFG_DID_OFFSET_MaxParameterSize

          public static uint UNIT_UNCFG_DID_OFFSET_PropertyID {
               get { return 0x1031; }
          }	// UNIT_UNCFG_DID_OFFSET_PropertyID

          public static uint UNIT_LINK_STATUS_ParameterNumber {
               get { return 8; }
          }	// UNIT_LINK_STATUS_ParameterNumber

          public static uint UNIT_LINK_STATUS_MaxParameterSize {
               get { return 0; }
          }	// UNIT_LINK_STATUS_MaxParameterSize

          public static uint UNIT_LINK_STATUS_PropertyID {
               get { return 0x1032; }
          }	// UNIT_LINK_STATUS_PropertyID

          public static uint UNIT_VOIP_MODE_ParameterNumber {
               get { return 9; }
          }	// UNIT_VOIP_MODE_ParameterNumber

          public static uint UNIT_VOIP_MODE_MaxParameterSize {
               get { return 3; }
          }	// UNIT_VOIP_MODE_MaxParameterSize

          public static uint UNIT_VOIP_MODE_PropertyID {
               get { return 0x1033; }
          }	// UNIT_VOIP_MODE_PropertyID

          public static uint UNIT_FTP_ENABLE_ParameterNumber {
               get { return 10; }
          }	// UNIT_FTP_ENABLE_ParameterNumber

          public static uint UNIT_FTP_ENABLE_MaxParameterSize {
               get { return 3; }
          }	// UNIT_FTP_ENABLE_MaxParameterSize

          public static uint UNIT_FTP_ENABLE_PropertyID {
               get { return 0x1034; }
          }	// UNIT_FTP_ENABLE_PropertyID

          /// <summary>
          /// ID and RmrLabel both have parameter number 0, so neither appears in the numbered cases
          /// used by the EPA methods.
          /// </summary>
          public static uint ID_ParameterNumber {
               get { return 0; }
          }	// ID_ParameterNumber

          public static uint ID_MaxParameterSize {
               get { return 0; }
          }	// ID_MaxParameterSize

          public static uint ID_PropertyID {
               get { return 0x1369; }
          }	// ID_PropertyID

          public static uint RmrLabel_ParameterNumber {
               get { return 0; }
          }	// RmrLabel_ParameterNumber

          public static uint RmrLabel_MaxParameterSize {
               get { return 0; }
          }	// RmrLabel_MaxParameterSize

          public static uint RmrLabel_PropertyID {
               get { return 0x10002; }
          }	// RmrLabel_PropertyID


          #endregion

          #region Helper functions             

          /// <summary>
          /// Assigns through the setters, so each default passes the same clamp and validation as
          /// any other value and raises a notification if there are subscribers.
          /// </summary>
          public virtual void SetDefaultValues()
          {
               UNIT_IP = "";
               BoxDevUNIT_UNIT_MODEL = "";
               BoxDevUNIT_UNIT_SN = "";
               UNIT_MAC = "";
               UNIT_DID = (byte)0;
               UNIT_NAME = "";
               // The default is 50, not 0, because 50 is the lowest value the offset setter
               // allows; a 0 would be clamped to 50 anyway.
               UNIT_UNCFG_DID_OFFSET = (byte)50;
               UNIT_LINK_STATUS = "";
               UNIT_VOIP_MODE = (byte)0;
               UNIT_FTP_ENABLE = (byte)0;
               ID = (uint)0;
               RmrLabel = "";
          }	// SetDefaultValues



          /// <summary>
          /// Copies every field of the source through this instance's setters, so values are
          /// re-clamped and re-validated and each accepted change raises its own notification. The
          /// source must not be null.
          /// </summary>
          public void SetValues(CBoxDevUNIT boxdevunit)
          {
               UNIT_IP = boxdevunit.UNIT_IP;
               BoxDevUNIT_UNIT_MODEL = boxdevunit.BoxDevUNIT_UNIT_MODEL;
               BoxDevUNIT_UNIT_SN = boxdevunit.BoxDevUNIT_UNIT_SN;
               UNIT_MAC = boxdevunit.UNIT_MAC;
               UNIT_DID = boxdevunit.UNIT_DID;
               UNIT_NAME = boxdevunit.UNIT_NAME;
               UNIT_UNCFG_DID_OFFSET = boxdevunit.UNIT_UNCFG_DID_OFFSET;
               UNIT_LINK_STATUS = boxdevunit.UNIT_LINK_STATUS;
               UNIT_VOIP_MODE = boxdevunit.UNIT_VOIP_MODE;
               UNIT_FTP_ENABLE = boxdevunit.UNIT_FTP_ENABLE;
               ID = boxdevunit.ID;
               RmrLabel = boxdevunit.RmrLabel;
          }	// SetValues



          /// <summary>
          /// Two instances are equal when the other object is a CBoxDevUNIT and all twelve backing
          /// fields match; string fields use value equality.
          /// </summary>
          public override Boolean Equals(Object other)
          {
               return other is CBoxDevUNIT
                   && _BoxDevUNIT.UNIT_IP == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_IP
                   && _BoxDevUNIT.BoxDevUNIT_UNIT_MODEL == ((CBoxDevUNIT)other)._BoxDevUNIT.BoxDevUNIT_UNIT_MODEL
                   && _BoxDevUNIT.BoxDevUNIT_UNIT_SN == ((CBoxDevUNIT)other)._BoxDevUNIT.BoxDevUNIT_UNIT_SN
                   && _BoxDevUNIT.UNIT_MAC == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_MAC
                   && _BoxDevUNIT.UNIT_DID == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_DID
                   && _BoxDevUNIT.UNIT_NAME == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_NAME
                   && _BoxDevUNIT.UNIT_UNCFG_DID_OFFSET == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_UNCFG_DID_OFFSET
                   && _BoxDevUNIT.UNIT_LINK_STATUS == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_LINK_STATUS
                   && _BoxDevUNIT.UNIT_VOIP_MODE == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_VOIP_MODE
                   && _BoxDevUNIT.UNIT_FTP_ENABLE == ((CBoxDevUNIT)other)._BoxDevUNIT.UNIT_FTP_ENABLE
                   && _BoxDevUNIT.ID == ((CBoxDevUNIT)other)._BoxDevUNIT.ID
                   && _BoxDevUNIT.RmrLabel == ((CBoxDevUNIT)other)._BoxDevUNIT.RmrLabel;
          }	// Equals



          /// <summary>
          /// Hashes only ID. Instances that are equal have equal IDs, so they also have equal hash
          /// codes.
          /// </summary>
          public override int GetHashCode()
          {
               return ID.GetHashCode();
          }	// GetHashCode

          #region Valid checks
          /// <summary>
          /// Runs the validators over the stored fields with short-circuit ||, so it returns true
          /// as soon as any one field's check passes.
          /// </summary>
          public virtual Boolean IsValid()
          {
               return IsValidUNIT_IP(_BoxDevUNIT.UNIT_IP) || IsValidBoxDevUNIT_UNIT_MODEL(_BoxDevUNIT.BoxDevUNIT_UNIT_MODEL) || IsValidBoxDevUNIT_UNIT_SN(_BoxDevUNIT.BoxDevUNIT_UNIT_SN) || IsValidUNIT_MAC(_BoxDevUNIT.UNIT_MAC) || IsValidUNIT_DID(_BoxDevUNIT.UNIT_DID) || IsValidUNIT_NAME(_BoxDevUNIT.UNIT_NAME) || IsValidUNIT_UNCFG_DID_OFFSET(_BoxDevUNIT.UNIT_UNCFG_DID_OFFSET) || IsValidUNIT_LINK_STATUS(_BoxDevUNIT.UNIT_LINK_STATUS) || IsValidUNIT_VOIP_MODE(_BoxDevUNIT.UNIT_VOIP_MODE) || IsValidUNIT_FTP_ENABLE(_BoxDevUNIT.UNIT_FTP_ENABLE) || IsValidID(_BoxDevUNIT.ID) || IsValidRmrLabel(_BoxDevUNIT.RmrLabel);
          }	// IsValid

          #endregion


          #endregion

          #region EPA Interface

          /// <summary>
          /// Builds the line prefix from the BoxDev block number and this unit's ID, then delegates
          /// to the overload that appends the parameter lines.
          /// </summary>
          public virtual void GetEPAConfigString(ref string configString)
          {
               // For example, with ID 7 the prefix is the numeric blockBoxDev value followed by
               // ",7,".
               String configBeginning = String.Format("{0},{1},", ((ushort)EPA.CBlockNumber.blockBoxDev), ID);
               GetEPAConfigString(configBeginning, ref configString);
          }	// GetEPAConfigString

 	/// <summary>
 	/// Appends two CRLF-terminated lines to configString, one for UNIT_VOIP_MODE (parameter 9) and
 	/// one for UNIT_FTP_ENABLE (parameter 10). Each line has the form prefix, blockBoxDevUNIT
 	/// number, parameter number, value, separated by commas. Existing text is kept because the
 	/// method appends.
 	/// </summary>
 	public virtual void GetEPAConfigString(string configBeginning, ref string configString)
          {
               // For example, with prefix "P," and UNIT_VOIP_MODE 1, the line is "P," followed by
               // the blockBoxDevUNIT number, ",9,1" and CRLF.
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)EPA.CBlockNumber.blockBoxDevUNIT, (ushort)CBoxDevUNIT.UNIT_VOIP_MODE_ParameterNumber, UNIT_VOIP_MODE);
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)EPA.CBlockNumber.blockBoxDevUNIT, (ushort)CBoxDevUNIT.UNIT_FTP_ENABLE_ParameterNumber, UNIT_FTP_ENABLE);
          }	// GetEPAConfigString

          /// <summary>
          /// Unlike the config overloads, this assigns rather than appends, replacing any previous
          /// content with "blockBoxDev,ID" and no trailing comma.
          /// </summary>
          public virtual void GetEPAGroupConfigString(ref string configString)
          {
               configString = String.Format("{0},{1}", ((ushort)EPA.CBlockNumber.blockBoxDev), ID);
          }	// GetEPAGroupConfigString

          /// <summary>
          /// Produces a value only for this unit's sub-block and parameter 9 or 10; in every other
          /// case macrostring is left empty.
          /// </summary>
          public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
          {
               // Reset first, so callers get an empty string for every case that does not set it.
               macrostring = String.Empty;
               String configBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

               // subBlockNumber is compared with the sub-block number converted to ushort; any
               // other sub-block yields an empty string.
               if (subBlockNumber == ((ushort)EPA.CBlockNumber.blockBoxDevUNIT)) {
                    switch (parameterNumber) {
                    	    // Parameters 1 to 8 are accepted but produce no macro text.
                    	    case 1: break; case 2: break; case 3: break; case 4: break; case 5: break; case 6: break; case 7: break; case 8: break;
                         // For example, prefix "M" with UNIT_VOIP_MODE 1 gives "M,1".
                         case 9: macrostring = String.Format("{0},{1}", prefix, UNIT_VOIP_MODE); break; 
                         case 10: macrostring = String.Format("{0},{1}", prefix, UNIT_FTP_ENABLE); break; 
                    }	// switch
               }	// if
          }	// GetEPAMacroString

          public virtual void GetEPAPayloadLength(ref string payloadLength)
          {
               // Adds the eleven sizes listed here: 3 for the offset, 3 for the VoIP mode and 3
               // for the FTP enable, and 0 for the others, which gives 9.
               uint payloadLengthA = UNIT_IP_MaxParameterSize + BoxDevUNIT_UNIT_MODEL_MaxParameterSize + BoxDevUNIT_UNIT_SN_MaxParameterSize + UNIT_MAC_MaxParameterSize + UNIT_DID_MaxParameterSize + UNIT_NAME_MaxParameterSize + UNIT_UNCFG_DID_OFFSET_MaxParameterSize + UNIT_LINK_STATUS_MaxParameterSize + UNIT_VOIP_MODE_MaxParameterSize + UNIT_FTP_ENABLE_MaxParameterSize + ID_MaxParameterSize;
               // Written as a decimal string, so the result is currently "9".
               payloadLength = String.Format("{0}", payloadLengthA);
          }	// GetEPAPayloadLength

          /// <summary>
          /// Appends the fields in declaration order. String fields are added as they are, and
          /// numeric fields go through C1Packet.ConvertNumberToString with their maximum size and
          /// current digit count. The caller's existing payload text is kept.
          /// </summary>
          public virtual void GetEPACommandPayload(ref string payload)
          {
               payload += UNIT_IP;
               payload += BoxDevUNIT_UNIT_MODEL;
               payload += BoxDevUNIT_UNIT_SN;
               payload += UNIT_MAC;
               // The third argument is the digit count of the value, so 15 passes 2 and 7 passes
               // 1.
               payload += C1Packet.ConvertNumberToString((decimal)UNIT_DID, UNIT_DID_MaxParameterSize, UNIT_DID.ToString().Length);
               payload += UNIT_NAME;
               payload += C1Packet.ConvertNumberToString((decimal)UNIT_UNCFG_DID_OFFSET, UNIT_UNCFG_DID_OFFSET_MaxParameterSize, UNIT_UNCFG_DID_OFFSET.ToString().Length);
               payload += UNIT_LINK_STATUS;
               payload += C1Packet.ConvertNumberToString((decimal)UNIT_VOIP_MODE, UNIT_VOIP_MODE_MaxParameterSize, UNIT_VOIP_MODE.ToString().Length);
               payload += C1Packet.ConvertNumberToString((decimal)UNIT_FTP_ENABLE, UNIT_FTP_ENABLE_MaxParameterSize, UNIT_FTP_ENABLE.ToString().Length);
          }	// GetEPACommandPayload

          /// <summary>
          /// Reads only the four numeric fields, in the order UNIT_DID, UNIT_UNCFG_DID_OFFSET,
          /// UNIT_VOIP_MODE, UNIT_FTP_ENABLE. pos starts at 0 and is passed by ref to every read,
          /// so the call can move it forward for the next field.
          /// </summary>
          public virtual void SetEPACommandPayload(string payload)
          {
               int pos = 0;
               // Each parsed number goes through Convert.ToByte, which throws OverflowException
               // outside 0..255, and then through the setter, so in-range bytes are clamped. For
               // example, a parsed 0 for the offset is stored as 50.
               UNIT_DID = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, UNIT_DID_MaxParameterSize));
               UNIT_UNCFG_DID_OFFSET = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, UNIT_UNCFG_DID_OFFSET_MaxParameterSize));
               UNIT_VOIP_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, UNIT_VOIP_MODE_MaxParameterSize));
               UNIT_FTP_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, UNIT_FTP_ENABLE_MaxParameterSize));
          }	// SetEPACommandPayload

          #endregion

          #region Protected functions---Only intended for use by value type classes

          /// <summary>
          /// null is rejected before Length is read, so the check cannot throw; the other string
          /// validators follow the same pattern.
          /// </summary>
          protected Boolean IsValidUNIT_IP(String unit_ip)
          {
               Boolean result = true;
               if (unit_ip == null || unit_ip.Length < (UInt32)0 || unit_ip.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidUNIT_IP

          protected Boolean IsValidBoxDevUNIT_UNIT_MODEL(String boxdevunit_unit_model)
          {
               Boolean result = true;
               if (boxdevunit_unit_model == null || boxdevunit_unit_model.Length < (UInt32)0 || boxdevunit_unit_model.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidBoxDevUNIT_UNIT_MODEL

          protected Boolean IsValidBoxDevUNIT_UNIT_SN(String boxdevunit_unit_sn)
          {
               Boolean result = true;
               if (boxdevunit_unit_sn == null || boxdevunit_unit_sn.Length < (UInt32)0 || boxdevunit_unit_sn.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidBoxDevUNIT_UNIT_SN

          protected Boolean IsValidUNIT_MAC(String unit_mac)
          {
               Boolean result = true;
               if (unit_mac == null || unit_mac.Length < (UInt32)0 || unit_mac.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidUNIT_MAC

          /// <summary>
          /// Accepts 0 to 15 inclusive. Both the setter, after clamping, and IsValid use it.
          /// </summary>
          protected Boolean IsValidUNIT_DID(byte unit_did)
          {
               Boolean result = true;
               if (unit_did < (byte)0 || unit_did > (byte)15) {
                    result = false;
               }
               else if (((double)unit_did) % ((double)1) != (double)0 && (double)unit_did != (double)15) {
                    result = false;
               }
               return result;
          }	// IsValidUNIT_DID

          protected Boolean IsValidUNIT_NAME(String unit_name)
          {
               Boolean result = true;
               if (unit_name == null || unit_name.Length < (UInt32)0 || unit_name.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidUNIT_NAME

          /// <summary>
          /// Accepts 50 to 99 inclusive, the same range the setter clamps to, so a clamped value
          /// always passes.
          /// </summary>
          protected Boolean IsValidUNIT_UNCFG_DID_OFFSET(byte unit_uncfg_did_offset)
          {
               Boolean result = true;
               if (unit_uncfg_did_offset < (byte)50 || unit_uncfg_did_offset > (byte)99) {
                    result = false;
               }
               else if (((double)unit_uncfg_did_offset - ((double)50)) % ((double)1) != (double)0 && (double)unit_uncfg_did_offset != (double)99) {
                    result = false;
               }
               return result;
          }	// IsValidUNIT_UNCFG_DID_OFFSET

          protected Boolean IsValidUNIT_LINK_STATUS(String unit_link_status)
          {
               Boolean result = true;
               if (unit_link_status == null || unit_link_status.Length < (UInt32)0 || unit_link_status.Length > (UInt32)0) {
                    result = false;
               }	// if
               return result;
          }	// IsValidUNIT_LINK_STATUS

          /// <summary>
          /// Accepts 0 or 1, matching the setter's clamp.
          /// </summary>
          protected Boolean IsValidUNIT_VOIP_MODE(byte unit_voip_mode)
          {
               Boolean result = true;
               if (unit_voip_mode < (byte)0 || unit_voip_mode > (byte)1) {
                    result = false;
               }
               else if (((double)unit_voip_mode) % ((double)1) != (double)0 && (double)unit_voip_mode != (double)1) {
                    result = false;
               }
               return result;
          }	// IsValidUNIT_VOIP_MODE

          /// <summary>
          /// Accepts 0, 1 or 2, matching the setter's clamp.
          /// </summary>
          protected Boolean IsValidUNIT_FTP_ENABLE(byte unit_ftp_enable)
          {
               Boolean result = true;
               if (unit_ftp_enable < (byte)0 || unit_ftp_enable > (byte)2) {
                    result = false;
               }
               else if (((double)unit_ftp_enable) % ((double)1) != (double)0 && (double)unit_ftp_enable != (double)2) {
                    result = false;
               }
               return result;
          }	// IsValidUNIT_FTP_ENABLE

          /// <summary>
          /// Accepts values up to 4294967040, the same ceiling the ID setter clamps to.
          /// </summary>
          protected Boolean IsValidID(uint id)
          {
               Boolean result = true;
               if (id < (uint)0 || id > (uint)4294967040) {
                    result = false;
               }
               else if (((double)id) % ((double)1) != (double)0 && (double)id != (double)4294967040) {
                    result = false;
               }
               return result;
          }	// IsValidID

          /// <summary>
          /// Unlike the other string validators, this one accepts any non-null string of length 0
          /// to 255; for example, an empty label passes and a 256-character label does not.
          /// </summary>
          protected Boolean IsValidRmrLabel(String rmrlabel)
          {
               Boolean result = true;
               if (rmrlabel == null || rmrlabel.Length < (UInt32)0 || rmrlabel.Length > (UInt32)255) {
                    result = false;
               }	// if
               return result;
          }	// IsValidRmrLabel

          #endregion	//	Protected functions---Only intended for use by value type classes
     }	// CBoxDevUNIT



}	//	 EvveTor
