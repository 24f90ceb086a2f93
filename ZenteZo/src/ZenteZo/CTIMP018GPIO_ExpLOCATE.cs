/*
 * Holds a locate mode, a locate timeout, a numeric ID and a label, keeps each value inside a fixed
 * range, and raises PropertyChanged whenever a setter accepts a value. All values live in one
 * private struct. The constructors, SetValues and SetEPACommandPayload all write through the
 * public setters, so the same limits apply on every path. The EPA methods write the mode and
 * timeout as comma-separated config lines, macro strings and a command payload under subblock
 * number 4, and SetEPACommandPayload reads that payload back in the same order.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZenteZo
{
//*******************************************************************************
//
// CTIMP018GPIO_ExpLOCATE
//
//*******************************************************************************
public class CTIMP018GPIO_ExpLOCATE : INotifyPropertyChanged
{
   //***************************************************************************
   //***************************************************************************
   // The structure that defines all properties
   //***************************************************************************
   //***************************************************************************
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
   private struct STIMP018GPIO_ExpLOCATE
   {
      /// <summary>
      /// Valid range is 0 to 1; the setter clamps anything larger down to 1.
      /// </summary>
      public byte TIMP018GPIO_ExpLOCATE_LOCATE_MODE;
      /// <summary>
      /// Valid range is 1 to 60; the default set in SetDefaultValues is 30.
      /// </summary>
      public byte TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT;
      /// <summary>
      /// Capped at 0xFFFFFF00 by the setter; this is also the only field GetHashCode uses.
      /// </summary>
      public uint ID;
      /// <summary>
      /// Holds a label of at most 255 characters; a null or longer value is refused by the setter,
      /// and the old value stays.
      /// </summary>
      public string RmrLabel;
   }; // STIMP018GPIO_ExpLOCATE

   /// <summary>
   /// Single backing store for every property; Equals and IsValid read it directly rather than
   /// going through the getters.
   /// </summary>
   private STIMP018GPIO_ExpLOCATE _TIMP018GPIO_ExpLOCATE;
   protected List<XElement> _UnknownNodes = new List<XElement>();
   protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

   /// <summary>
   /// OnPropertyChanged raises the event only while this is true and a handler is attached.
   /// </summary>
   private bool _SendNotification = true;

   //***************************************************************************
   //***************************************************************************
   // Default constructor - initialize values to the default
   //***************************************************************************
   //***************************************************************************
   public CTIMP018GPIO_ExpLOCATE()
   {
      // init strings
      _TIMP018GPIO_ExpLOCATE.RmrLabel = string.Empty;

      // The label field is already non-null when this runs, even if a derived override of this
      // virtual method leaves the label unset.
      SetDefaultValues();
   }

   //***************************************************************************
   // Copy constructor - initialize values to the reference passed
   //***************************************************************************
   public CTIMP018GPIO_ExpLOCATE(CTIMP018GPIO_ExpLOCATE timp018gpio_explocate):this()
   {
      // Runs after this() has applied the defaults, then copies each value through the setters, so
      // every copied value is clamped again. A null argument throws NullReferenceException here.
      SetValues(timp018gpio_explocate);

   }// end constructor


   //***************************************************************************
   // Destructor
   //***************************************************************************
   ~CTIMP018GPIO_ExpLOCATE()
   {
   } // destructor

   //***************************************************************************
   //***************************************************************************
   // Properties
   //***************************************************************************
   //***************************************************************************

   public byte TIMP018GPIO_ExpLOCATE_LOCATE_MODE
   {
      get { return _TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_MODE; }
      // Clamps first, then validates, then stores and notifies. After clamping the value is always
      // valid, so for example 5 is stored as 1. The event fires even when the stored value does
      // not change.
      set
      {
         byte TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value = value;

         if(TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value > (byte)1)
            TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value = (byte)1;
         if(TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value < (byte)0)
            TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value = (byte)0;
         if(IsValidTIMP018GPIO_ExpLOCATE_LOCATE_MODE(TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value))
         {
            _TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_MODE = TIMP018GPIO_ExpLOCATE_LOCATE_MODE_Value;
            OnPropertyChanged("TIMP018GPIO_ExpLOCATE_LOCATE_MODE");
         }// if
      } // set
   } // property


   public byte TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT
   {
      get { return _TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT; }
      // Out-of-range input is pulled to the nearest limit rather than refused: 0 becomes 1 and 90
      // becomes 60.
      set
      {
         byte TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value = value;

         if(TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value > (byte)60)
            TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value = (byte)60;
         if(TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value < (byte)1)
            TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value = (byte)1;
         if(IsValidTIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT(TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value))
         {
            _TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT = TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_Value;
            OnPropertyChanged("TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT");
         }// if
      } // set
   } // property


   public uint ID
   {
      get { return _TIMP018GPIO_ExpLOCATE.ID; }
      // Values above 0xFFFFFF00 are stored as 0xFFFFFF00; every lower value is stored unchanged
      // and raises "ID".
      set
      {
         uint ID_Value = value;

         if(ID_Value > (uint)0xFFFFFF00)
            ID_Value = (uint)0xFFFFFF00;
         if(ID_Value < (uint)0)
            ID_Value = (uint)0;
         if(IsValidID(ID_Value))
         {
            _TIMP018GPIO_ExpLOCATE.ID = ID_Value;
            OnPropertyChanged("ID");
         }// if
      } // set
   } // property


   public string RmrLabel
   {
      get { return _TIMP018GPIO_ExpLOCATE.RmrLabel; }
      // Unlike the numeric setters, there is no clamping here. A null or over-length label is
      // silently dropped, no event is raised, and the previous label is kept.
      set
      {
         string RmrLabel_Value = value;

         if(IsValidRmrLabel(RmrLabel_Value))
         {
            _TIMP018GPIO_ExpLOCATE.RmrLabel = RmrLabel_Value;
            OnPropertyChanged("RmrLabel");
         }// if
      } // set
   } // property


   //***************************************************************************
   //***************************************************************************
   // Public Static Methods
   //***************************************************************************
   //***************************************************************************

   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_MODE_ParameterNumber{get { return 1; }}
   /// <summary>
   /// Together with the timeout size and ID size, this feeds GetEPAPayloadLength and is passed to
   /// the C1Packet calls when the mode is written to or read from the payload.
   /// </summary>
   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_MODE_MaxParameterSize { get { return 3; } }
   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_MODE_PropertyID { get { return 2419; } }

   /// <summary>
   /// Matches the parameter number 2 that GetEPAConfigString and GetEPAMacroString use for the
   /// timeout.
   /// </summary>
   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_ParameterNumber{get { return 2; }}
   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize { get { return 5; } }
   public static uint TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_PropertyID { get { return 2420; } }

   /// <summary>
   /// ID and RmrLabel have parameter number 0 and size 0, and neither is written by
   /// GetEPACommandPayload.
   /// </summary>
   public static uint ID_ParameterNumber{get { return 0; }}
   public static uint ID_MaxParameterSize { get { return 0; } }
   public static uint ID_PropertyID { get { return 3413; } }

   public static uint RmrLabel_ParameterNumber{get { return 0; }}
   public static uint RmrLabel_MaxParameterSize { get { return 0; } }
   public static uint RmrLabel_PropertyID { get { return 65538; } }

   //***************************************************************************
   //***************************************************************************
   // Public Methods
   //***************************************************************************
   //***************************************************************************
   public virtual void SetDefaultValues()
   {
      // Goes through the setters, so PropertyChanged fires for each default if a handler is
      // already attached.
      TIMP018GPIO_ExpLOCATE_LOCATE_MODE = (byte)0;
      TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT = (byte)30;
      ID = (uint)0;
      RmrLabel = "";
   } // method


   public void SetValues(CTIMP018GPIO_ExpLOCATE timp018gpio_explocate)
   {
      // Copies in a fixed order through the setters; a label on the source that was valid there is
      // accepted here too.
      TIMP018GPIO_ExpLOCATE_LOCATE_MODE = timp018gpio_explocate.TIMP018GPIO_ExpLOCATE_LOCATE_MODE;
      TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT = timp018gpio_explocate.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT;
      ID = timp018gpio_explocate.ID;
      RmrLabel = timp018gpio_explocate.RmrLabel;
   }// end method

   //***************************************************************************
   public override bool Equals(object other)
   {
      // Compares all four stored fields, including the label with ordinal string equality. Two
      // objects with equal values are equal even if one is a derived type.
      return other is CTIMP018GPIO_ExpLOCATE &&
             this._TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_MODE == ((CTIMP018GPIO_ExpLOCATE)other)._TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_MODE &&
             this._TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT == ((CTIMP018GPIO_ExpLOCATE)other)._TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT &&
             this._TIMP018GPIO_ExpLOCATE.ID == ((CTIMP018GPIO_ExpLOCATE)other)._TIMP018GPIO_ExpLOCATE.ID &&
             this._TIMP018GPIO_ExpLOCATE.RmrLabel == ((CTIMP018GPIO_ExpLOCATE)other)._TIMP018GPIO_ExpLOCATE.RmrLabel;
   } // equals
   /// <summary>
   /// Hashing only the ID stays consistent with Equals, because equal objects always share an ID.
   /// </summary>
   public override int GetHashCode () { return ID.GetHashCode () ; }

   //***************************************************************************
   // Returns true if all of the values are valid
   public virtual bool IsValid()
   {
      // Checks the stored values with the same validators the setters use, so an object changed
      // only through its setters passes.
      return
             IsValidTIMP018GPIO_ExpLOCATE_LOCATE_MODE(_TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_MODE) &&
             IsValidTIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT(_TIMP018GPIO_ExpLOCATE.TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT) &&
             IsValidID(_TIMP018GPIO_ExpLOCATE.ID) &&
             IsValidRmrLabel(_TIMP018GPIO_ExpLOCATE.RmrLabel) &&
             true;
   }// end valid

   //***************************************************************************
   // Get the TIMP018GPIO_ExpLOCATE Config String for a STIMP018GPIO_ExpLOCATE
   public virtual void GetEPAConfigString(ref string configString)
   {
      string configBeginning;

      // Builds the shared line prefix from the subblock number 4 and the ID; for example, ID 7
      // gives "4,7,".
      configBeginning = string.Format("{0},{1},",
         (ushort)4,
          ID);
      // Delegates to the overload below, which appends the actual lines after this prefix.
      GetEPAConfigString(configBeginning, ref configString);
   } // end GetEPAConfigString()

   //***************************************************************************
   // Get the TIMP018GPIO_ExpLOCATE Config string for a STIMP018GPIO_ExpLOCATE, override the beginning
   public virtual void GetEPAConfigString(string configBeginning, ref string configString)
   {

      // Appends rather than replaces, adding one CRLF-terminated line per parameter. With prefix
      // "4,7,", mode 1 and timeout 30, the two lines are "4,7,4,1,1" and "4,7,4,2,30".
      configString += string.Format("{0}{1},{2},{3}\r\n",
         configBeginning,
         (ushort)4, (ushort)1,
         TIMP018GPIO_ExpLOCATE_LOCATE_MODE);
      configString += string.Format("{0}{1},{2},{3}\r\n",
         configBeginning,
         (ushort)4, (ushort)2,
         TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT);

   } // end GetEPAConfigString()


   //***************************************************************************
   // Get the TIMP018GPIO_ExpLOCATE Group Config string for this STIMP018GPIO_ExpLOCATE
   public virtual void GetEPAGroupConfigString(ref string configString)
   {
      // Unlike GetEPAConfigString, this overwrites configString; ID 7 gives "4,7" with no trailing
      // comma or line break.
      configString = string.Format("{0},{1}",
         (ushort)4,
         ID);
   }// end GetEPAGroupConfigString


   //***************************************************************************
   // Given the prefix, subblock number and parameter number, create a macro string
   public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
   {
      string prefix2;
      // Cleared first, so any subblock or parameter that does not match a case below leaves an
      // empty string.
      macrostring = string.Empty;
      prefix2 = string.Format("{0},{1},{2},",
                  prefix,
                  subBlockNumber,
                  parameterNumber);

      switch(subBlockNumber)
      {
         case (uint)4:
            switch(parameterNumber)
            {
               case 1:
                  // With prefix "M" and mode 1, the result is "M,1".
                  macrostring = string.Format("{0},{1}", prefix, TIMP018GPIO_ExpLOCATE_LOCATE_MODE);
                  break;
               case 2:
                  macrostring = string.Format("{0},{1}", prefix, TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT);
                  break;
            }// switch
            break;
         default:
            break;
      }// switch

   }// GetEPAMacroString

   //***************************************************************************
   // Get the maximum EPA payload length of a TIMP018GPIO_ExpLOCATE Command Payload
   public virtual void GetEPAPayloadLength(ref string payloadLength)
   {
      // Only the size fields are summed: 3 + 5 + 0 = 8, so payloadLength becomes "8" whatever the
      // current values are.
      uint maxPayloadLength = TIMP018GPIO_ExpLOCATE_LOCATE_MODE_MaxParameterSize +
              TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize +
             ID_MaxParameterSize;
      payloadLength = string.Format("{0}",
                        maxPayloadLength);
   }// end GetEPAPayloadLength


   //***************************************************************************
   // Get the TIMP018GPIO_ExpLOCATE command payload
   public virtual void GetEPACommandPayload(ref string payload)
   {
      // Appends to the caller's payload, mode first and then timeout. For each, it passes the
      // field size and the count of decimal digits in the value; for example, timeout 30 passes
      // size 5 and length 2.
      payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpLOCATE_LOCATE_MODE, TIMP018GPIO_ExpLOCATE_LOCATE_MODE_MaxParameterSize,
                     TIMP018GPIO_ExpLOCATE_LOCATE_MODE.ToString().Length);
      payload += C1Packet.ConvertNumberToString(TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT, TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize,
                     TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT.ToString().Length);
   }// end GetEPACommandPayload

   //***************************************************************************
   // Set the TIMP018GPIO_ExpLOCATE command payload
   public virtual void SetEPACommandPayload(string payload)
   {
      // A single cursor shared by both reads, passed by ref so the timeout read starts where the
      // mode read stopped; the order must match GetEPACommandPayload.
      int index = 0;
      // Each parsed number goes through Convert.ToByte and then the setter, so a decoded timeout
      // of 90 is stored as 60 and a mode of 3 is stored as 1.
      TIMP018GPIO_ExpLOCATE_LOCATE_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpLOCATE_LOCATE_MODE_MaxParameterSize));
      TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize));
   }// end SetEPACommandPayload

   //***************************************************************************
   //***************************************************************************

   // Returns true if the TIMP018GPIO_ExpLOCATE_LOCATE_MODE is valid
   protected bool IsValidTIMP018GPIO_ExpLOCATE_LOCATE_MODE(byte timp018gpio_explocate_locate_mode)
   {
      bool returnVal = true;

      // Accepts only 0 and 1.
      if(timp018gpio_explocate_locate_mode < 0 || timp018gpio_explocate_locate_mode > 1)
         returnVal = false;
      else if(timp018gpio_explocate_locate_mode % 1 != 0 && timp018gpio_explocate_locate_mode != 1)
         returnVal = false;

      return returnVal;
   } // IsValidTIMP018GPIO_ExpLOCATE_LOCATE_MODE

   //***************************************************************************
   // Returns true if the TIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT is valid
   protected bool IsValidTIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT(byte timp018gpio_explocate_locate_timeout)
   {
      bool returnVal = true;

      // Accepts every value from 1 to 60 inclusive.
      if(timp018gpio_explocate_locate_timeout < 1 || timp018gpio_explocate_locate_timeout > 60)
         returnVal = false;
      else if((timp018gpio_explocate_locate_timeout - 1) % 1 != 0 && timp018gpio_explocate_locate_timeout != 60)
         returnVal = false;

      return returnVal;
   } // IsValidTIMP018GPIO_ExpLOCATE_LOCATE_TIMEOUT

   //***************************************************************************
   // Returns true if the ID is valid
   protected bool IsValidID(uint id)
   {
      bool returnVal = true;

      // Accepts every value from 0 to 0xFFFFFF00 inclusive.
      if(id < 0 || id > 0xFFFFFF00)
         returnVal = false;
      else if(id % 1 != 0 && id != 0xFFFFFF00)
         returnVal = false;

      return returnVal;
   } // IsValidID

   //***************************************************************************
   // Returns true if the RmrLabel is valid
   protected bool IsValidRmrLabel(string rmrlabel)
   {
      bool returnVal = true;

      // Accepts any non-null string of 0 to 255 characters, the empty string included.
      if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
         returnVal = false;

      return returnVal;
   } // IsValidRmrLabel

   //***************************************************************************
   public virtual event PropertyChangedEventHandler PropertyChanged;
   protected virtual void OnPropertyChanged(string name)
   {
      // Passes the property name exactly as each setter gives it, so listeners see names such as
      // "ID" and "RmrLabel".
      if(PropertyChanged != null && _SendNotification)
         PropertyChanged(this, new PropertyChangedEventArgs(name));
   }
} // class CTIMP018GPIO_ExpLOCATE



} // namespace
