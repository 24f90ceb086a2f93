/*
 * Stores one block of compressor settings (enable, group, post gain, threshold, attack, ratio,
 * release, delay enable, delay), plus an ID and a label, in a private struct, and exposes them
 * through properties that clamp, validate and raise PropertyChanged. Every write path goes through
 * those setters: the constructors, SetDefaultValues, SetValues and SetEPACommandPayload.
 * Out-of-range input is therefore clamped, and a value off its step grid is dropped without error,
 * so the previous value stays. The EPA methods render parameters 1 to 9 as text: config lines
 * prefixed with sub-block 3 and the ID, single-value macro strings, a fixed payload length, and a
 * payload written and read through C1Packet in parameter order. Equality covers every stored
 * field, while the hash uses only the ID.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
   #region CTIMP017ProcessingCOMPRESSOR Class 

   /// <summary>
   /// Implements INotifyPropertyChanged so bound views see each write a setter accepts; a write
   /// that fails validation raises nothing.
   /// </summary>
   public class CTIMP017ProcessingCOMPRESSOR : INotifyPropertyChanged
   {
      #region STIMP017ProcessingCOMPRESSOR

      /// <summary>
      /// Groups every stored value in one value-type field, so setters write into it in place and
      /// Equals compares its members one by one.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
      private struct STIMP017ProcessingCOMPRESSOR
      {
         /// <summary>
         /// Holds 0 to 2 once set through the property, because the setter clamps above 2.
         /// </summary>
         public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
         public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
         /// <summary>
         /// Decimal keeps half steps such as 2.5 exact and also keeps the literal's scale, which
         /// affects how the value prints later.
         /// </summary>
         public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
         public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
         public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
         /// <summary>
         /// Kept between 1 and 20 by its setter, so a ratio of 0 can never be stored through the
         /// property.
         /// </summary>
         public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
         public UInt16 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
         public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
         public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
         /// <summary>
         /// Identifies this block in the config strings and is the only input to GetHashCode.
         /// </summary>
         public UInt32 ID;
         /// <summary>
         /// A string field in a fresh struct is null, which is why the constructor assigns it
         /// before anything else runs.
         /// </summary>
         public string RmrLabel;      
      };

      #endregion

      #region Constructors

      /// <summary>
      /// Produces an instance whose fields all hold the default values, with each one having passed
      /// its validator.
      /// </summary>
      public CTIMP017ProcessingCOMPRESSOR()
      {
         // Written straight into the struct, bypassing the setter, so the label is non-null even
         // before SetDefaultValues runs.
         _TIMP017ProcessingCOMPRESSOR.RmrLabel = String.Empty;
         // SetDefaultValues is virtual, so a subclass override runs here, before the subclass
         // constructor body has executed.
         SetDefaultValues();

      }

      /// <summary>
      /// Chaining to this() sets the defaults first, and then every value is copied through the
      /// setters; a null argument throws NullReferenceException inside SetValues.
      /// </summary>
      public CTIMP017ProcessingCOMPRESSOR(CTIMP017ProcessingCOMPRESSOR timp017processingcompressor): this()
      {
         // Copies field by field through the public properties, so the new instance is re-clamped
         // and re-validated rather than sharing the source's struct.
         SetValues(timp017processingcompressor);

      }

      #endregion
      #region Destructor

      ~CTIMP017ProcessingCOMPRESSOR()
      {
      }

      #endregion
      #region Variables

      /// <summary>
      /// Single backing store for every property; the getters read it and the setters write it only
      /// after validation succeeds.
      /// </summary>
      private STIMP017ProcessingCOMPRESSOR _TIMP017ProcessingCOMPRESSOR;

      protected List<XElement> _UnknownNodes = new List<XElement>();
      protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

      /// <summary>
      /// Gates OnPropertyChanged; it starts true, so notifications are raised by default.
      /// </summary>
      private bool _SendNotification = true;

      #endregion

      #region Properties

      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE (byte)
      /// <summary>
      /// The getter returns the stored byte; the setter clamps, validates and then stores, in that
      /// order.
      /// </summary>
      public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE; }

         set
         {
            //Limit the value
            Byte newValue = value;
            // Clamps before validation, so for example 7 becomes 2 and is accepted instead of
            // rejected.
            if (newValue > 2) newValue = 2; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = newValue;
               // Raised on every accepted write, even when the new value equals the old one.
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [1]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber   {get{return 1;}}
      /// <summary>
      /// ParameterNumber [1]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize {get{return 3;}}
      /// <summary>
      /// ParameterNumber [1]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID {get{return 963;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP (byte)
      /// <summary>
      /// Same clamp, validate and store pattern as the enable property, with a range of 0 to 4.
      /// </summary>
      public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP; }

         set
         {
            //Limit the value
            Byte newValue = value;
            // A value such as 9 is clamped to 4, which the validator accepts.
            if (newValue > 4) newValue = 4; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [2]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber   {get{return 2;}}
      /// <summary>
      /// ParameterNumber [2]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize {get{return 5;}}
      /// <summary>
      /// ParameterNumber [2]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_PropertyID {get{return 964;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN (decimal)
      /// <summary>
      /// Decimal property limited to 0 to 20 in steps of 0.5.
      /// </summary>
      public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN; }

         set
         {
            //Limit the value
            decimal newValue = value;
            // Clamping handles the range, but the step check still follows. For example, 25
            // becomes 20 and is stored, while 3.3 is rejected and the old value stays.
            if (newValue > 20) newValue = 20; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = newValue;
               // Only reached when the value is on the 0.5 grid or equals 20.
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [3]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber   {get{return 3;}}
      /// <summary>
      /// ParameterNumber [3]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize {get{return 6;}}
      /// <summary>
      /// ParameterNumber [3]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID {get{return 965;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD (decimal)
      /// <summary>
      /// Decimal property limited to -60 to 20 in steps of 0.5.
      /// </summary>
      public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD; }

         set
         {
            //Limit the value
            decimal newValue = value;
            // For example, -75 is clamped to -60 and accepted, and 30 is clamped to 20.
            if (newValue > 20) newValue = 20; if(newValue < -60) newValue = -60; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [4]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber   {get{return 4;}}
      /// <summary>
      /// ParameterNumber [4]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize {get{return 7;}}
      /// <summary>
      /// ParameterNumber [4]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID {get{return 966;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK (decimal)
      /// <summary>
      /// Decimal property limited to 0 to 100 in steps of 0.5.
      /// </summary>
      public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK; }

         set
         {
            //Limit the value
            decimal newValue = value;
            // For example, 150 becomes 100; 12.5 is stored, but 12.3 is rejected and leaves the
            // previous value in place.
            if (newValue > 100) newValue = 100; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [5]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber   {get{return 5;}}
      /// <summary>
      /// ParameterNumber [5]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize {get{return 7;}}
      /// <summary>
      /// ParameterNumber [5]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID {get{return 967;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO (byte)
      /// <summary>
      /// Byte property limited to 1 to 20.
      /// </summary>
      public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO; }

         set
         {
            //Limit the value
            Byte newValue = value;
            // The lower bound is 1, so writing 0 stores 1 instead of failing.
            if (newValue > 20) newValue = 20; if(newValue < 1) newValue = 1; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [6]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber   {get{return 6;}}
      /// <summary>
      /// ParameterNumber [6]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize {get{return 6;}}
      /// <summary>
      /// ParameterNumber [6]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_PropertyID {get{return 968;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE (UInt16)
      /// <summary>
      /// UInt16 property limited to 100 to 2000.
      /// </summary>
      public UInt16 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE; }

         set
         {
            //Limit the value
            UInt16 newValue = value;
            // For example, 50 becomes 100 and 5000 becomes 2000; any whole number in between is
            // accepted.
            if (newValue > 2000) newValue = 2000; if(newValue < 100) newValue = 100; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [7]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber   {get{return 7;}}
      /// <summary>
      /// ParameterNumber [7]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize {get{return 8;}}
      /// <summary>
      /// ParameterNumber [7]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID {get{return 969;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE (byte)
      /// <summary>
      /// Same 0 to 2 byte range and behaviour as the enable property.
      /// </summary>
      public byte TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE; }

         set
         {
            //Limit the value
            Byte newValue = value;
            if (newValue > 2) newValue = 2; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [8]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber   {get{return 8;}}
      /// <summary>
      /// ParameterNumber [8]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize {get{return 3;}}
      /// <summary>
      /// ParameterNumber [8]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID {get{return 970;}}
     
      #endregion
      #region TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY (decimal)
      /// <summary>
      /// Decimal property limited to 0 to 250 in steps of 0.5.
      /// </summary>
      public decimal TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY
      {

         get { return _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY; }

         set
         {
            //Limit the value
            decimal newValue = value;
            // For example, 300 becomes 250; 12.25 is rejected because it is not on the 0.5 grid.
            if (newValue > 250) newValue = 250; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY = newValue;
               OnPropertyChanged("TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [9]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber   {get{return 9;}}
      /// <summary>
      /// ParameterNumber [9]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize {get{return 8;}}
      /// <summary>
      /// ParameterNumber [9]
      /// </summary>
      public static UInt32 TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_PropertyID {get{return 971;}}
     
      #endregion
      #region ID (UInt32)
      /// <summary>
      /// UInt32 property clamped to the ceiling 4294967040.
      /// </summary>
      public UInt32 ID
      {

         get { return _TIMP017ProcessingCOMPRESSOR.ID; }

         set
         {
            //Limit the value
            UInt32 newValue = value;
            // UInt32.MaxValue, for example, is stored as 4294967040; every lower value passes
            // unchanged.
            if (newValue > 4294967040) newValue = 4294967040; if(newValue < 0) newValue = 0; 
            
            //Ensure the value is allowed
            if (IsValidID(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.ID = newValue;
               OnPropertyChanged("ID");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 ID_ParameterNumber   {get{return 0;}}
      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 ID_MaxParameterSize {get{return 0;}}
      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 ID_PropertyID {get{return 3413;}}
     
      #endregion
      #region RmrLabel (string)
      /// <summary>
      /// No clamping is applied; the validator alone decides.
      /// </summary>
      public string RmrLabel
      {

         get { return _TIMP017ProcessingCOMPRESSOR.RmrLabel; }

         set
         {
            //Limit the value
            String newValue = value;
            
            
            //Ensure the value is allowed
            if (IsValidRmrLabel(newValue))
            {
               //Max out the variable
               _TIMP017ProcessingCOMPRESSOR.RmrLabel = newValue;
               // Not reached for null or for text longer than 255 characters, so such writes keep
               // the old label.
               OnPropertyChanged("RmrLabel");
            }
         }        
      
      }

      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 RmrLabel_ParameterNumber   {get{return 0;}}
      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 RmrLabel_MaxParameterSize {get{return 0;}}
      /// <summary>
      /// ParameterNumber [0]
      /// </summary>
      public static UInt32 RmrLabel_PropertyID {get{return 65538;}}
     
      #endregion

      #endregion
      #region Methods

      /// <summary>
      /// Each assignment goes through its setter, so every default is validated and raises
      /// PropertyChanged when a handler is attached.
      /// </summary>
      public virtual void SetDefaultValues()
      {
         // Every default lies inside its property's range and on its step, so none of these writes
         // is rejected.
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = 0;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP = 0;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = 0.0M;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = 0.0M;
         // The value 10.0M keeps one decimal place, so the config and macro strings print it as
         // "10.0".
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = 10.0M;
         // Set to 1 because that is the ratio's minimum.
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO = 1;
         // Set to 500, which lies inside the release range of 100 to 2000.
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = 500;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY = 0.0M;
         ID = 0;
         // An empty label passes IsValidRmrLabel, so it replaces whatever the constructor set.
         RmrLabel = "";
      }

      /// <summary>
      /// Reads the source through its getters and writes through this instance's setters, so
      /// notifications fire in the order listed; the ID and label are copied too.
      /// </summary>
      public void SetValues(CTIMP017ProcessingCOMPRESSOR timp017processingcompressor)
      {
         // Values that were valid in the source pass validation unchanged here, so the copy ends
         // up equal to the source under Equals.
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY = timp017processingcompressor.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
         ID = timp017processingcompressor.ID;
         RmrLabel = timp017processingcompressor.RmrLabel;
      }

      /// <summary>
      /// The `is` test makes null or any other type return false before any cast is tried.
      /// </summary>
      public override bool Equals(Object other)
      {
         // Compares the backing struct fields directly rather than the getters; the string ==
         // operator compares label contents, not references.
         return other is CTIMP017ProcessingCOMPRESSOR 
             && _TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
&& 
_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY
&& 
_TIMP017ProcessingCOMPRESSOR.ID==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.ID
&& 
_TIMP017ProcessingCOMPRESSOR.RmrLabel==((CTIMP017ProcessingCOMPRESSOR)other)._TIMP017ProcessingCOMPRESSOR.RmrLabel;
      }

      /// <summary>
      /// Objects that are Equal always share an ID, which keeps the hash consistent with Equals.
      /// </summary>
      public override int GetHashCode()
      {
         // Because the hash comes from the ID alone, changing the ID of an instance used as a
         // dictionary or set key makes it unfindable; blocks that differ only in other fields
         // collide.
         return ID.GetHashCode();
      }

      /// <summary>
      /// Re-runs every validator on the stored values and stops at the first failure.
      /// </summary>
      public virtual bool IsValid()
      {
         // Values written only through the setters already passed these same checks, so such
         // instances report true.
         return IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE)
  &&  IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY(_TIMP017ProcessingCOMPRESSOR.TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY)
  &&  IsValidID(_TIMP017ProcessingCOMPRESSOR.ID)
  &&  IsValidRmrLabel(_TIMP017ProcessingCOMPRESSOR.RmrLabel)
            ;
      }

      /// <summary>
      /// Builds the prefix from the sub-block number and the ID, for example "3,12," for ID 12.
      /// </summary>
      public virtual void GetEPAConfigString(ref string configString)
      {
         
         //Get the command string to send to the unit
         string cmdString = String.Format("{0},{1},", (UInt16)3,ID);
         // Delegates so that callers can supply their own prefix through the overload.
         GetEPAConfigString(cmdString, ref configString);
      }

      /// <summary>
      /// Appends one line per parameter, 1 to 9, shaped as prefix +
      /// "3,&lt;param&gt;,&lt;value&gt;\r\n". For example, with ID 12 and enable 1 the first line
      /// is "3,12,3,1,1\r\n". Existing text in configString is kept, and neither the ID nor the
      /// label gets a line of its own.
      /// </summary>
      public virtual void GetEPAConfigString(string configBeginning, ref string configString)
      {

         //Get the command string to send to the unit
         configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)1, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);
// The integer parameters need no culture here because they are unsigned whole numbers with no
// decimal separator.
configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)2, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP);
// Invariant culture forces '.' as the decimal separator on every machine; a stored 0.0M prints as
// "0.0" because decimal keeps its scale.
configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)3, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);
// For example, a threshold of -12.5 with prefix "3,12," gives "3,12,3,4,-12.5\r\n".
configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)4, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);
configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)5, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);
configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)6, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO);
configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)7, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);
configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)8, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
// The last line written; parameter numbers here must stay aligned with the *_ParameterNumber
// values.
configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)9, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY);
      }

      /// <summary>
      /// Unlike the config overloads, this overwrites configString and leaves no trailing comma,
      /// for example "3,12".
      /// </summary>
      public virtual void GetEPAGroupConfigString(ref string configString)
      {
         //Get the command string to send to the unit
         configString = String.Format("{0},{1}", (UInt16)3, ID);

      }

      /// <summary>
      /// Produces "prefix,value" for one parameter of sub-block 3 and an empty string for anything
      /// else.
      /// </summary>
      public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber,UInt32 parameterNumber, ref string macrostring)
      {
         // Reset first so that an unmatched sub-block or parameter number returns empty rather
         // than the caller's old text.
         macrostring = String.Empty;

// Sub Block 3 - COMPRESSOR

         if (subBlockNumber == 3)
         {
            // The case labels match the *_ParameterNumber values; parameter 0, used by the ID and
            // label, has no case.
            switch (parameterNumber)
            {
               // For example, prefix "M" with enable 2 gives "M,2".
               case 1: macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);  break;
               case 2: macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP);  break;
               // Decimals use invariant culture so the separator is '.', for example "M,12.5".
               case 3: macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);  break;
               case 4: macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);  break;
               case 5: macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);  break;
               case 6: macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO);  break;
               case 7: macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);  break;
               case 8: macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);  break;
               case 9: macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY);  break;
            }
         }
      }

      /// <summary>
      /// Reports the sum of the fixed maximum sizes, not the length of the current values.
      /// </summary>
      public virtual void GetEPAPayloadLength(ref string payloadLength)
      {
 
         UInt32 length = 0;
 
         // 3 + 5 + 6 + 7 + 7 + 6 + 8 + 3 + 8 + 0 = 53, so the result is always "53".
         length += TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize
                     + TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize
                     + ID_MaxParameterSize ;         
         // Written as plain text with no padding.
         payloadLength = String.Format("{0}", length);
      }

      /// <summary>
      /// Appends the encoded values of parameters 1 to 9 in order, passing each one's maximum size
      /// and the length of its current text; the ID is not written.
      /// </summary>
      public virtual void GetEPACommandPayload(ref string payload)
      {
         
         //Check the cast to ensure we won't lose precision
         //******************************************************
         payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
// The order of these calls must match the read order in SetEPACommandPayload, or every later field
// would be decoded from the wrong position.
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
// The last parameter appended; the ID's size of 0 in the length sum matches its absence here.
payload += C1Packet.ConvertNumberToString(TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
      }

      /// <summary>
      /// Decodes parameters 1 to 9 from one string, in the same order GetEPACommandPayload wrote
      /// them, and stores each one through its setter.
      /// </summary>
      public virtual void SetEPACommandPayload(string payload)
      {
         // The same index is passed by ref to every read, so inserting, removing or reordering a
         // read shifts every field after it.
         Int32 i = 0;  


         // Convert.ToByte throws OverflowException when the decoded number lies outside 0 to 255
         // and rounds any fraction.
         TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
// A decoded ratio of 0 is stored as 1 by the setter's clamp.
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize));
// Convert.ToUInt16 throws for numbers outside 0 to 65535, for example 70000; values within that
// span but outside 100 to 2000 are clamped.
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
// The last read; any characters after this field are ignored.
TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref i, TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
      }

      //Validate Properties
      //------------------------------------------

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
      // Min = 0 Max = 2 Resolution = 1 IncludeRestValue = True Rest = 2
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(byte timp017processingcompressor_compressor_enable)
      {
         // Starts as valid and is cleared by either the range test or the step test.
         bool isValid = true;
         // Anything above 2 fails here; because the resolution is 1, every in-range byte then
         // passes the step test.
         if (timp017processingcompressor_compressor_enable < 0 || timp017processingcompressor_compressor_enable > 2) { isValid = false; }
         else if(!((timp017processingcompressor_compressor_enable -  0)  % 1 == 0  
  || timp017processingcompressor_compressor_enable == 2)) { isValid = false; }
         
         // Used both by the setter and by IsValid.
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP
      // Min = 0 Max = 4 Resolution = 1 IncludeRestValue = True Rest = 4
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_GROUP(byte timp017processingcompressor_compressor_group)
      {
         // Same shape as the enable check, with an upper bound of 4.
         bool isValid = true;
         if (timp017processingcompressor_compressor_group < 0 || timp017processingcompressor_compressor_group > 4) { isValid = false; }
         else if(!((timp017processingcompressor_compressor_group -  0)  % 1 == 0  
  || timp017processingcompressor_compressor_group == 4)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
      // Min = 0 Max = 20 Resolution = .5 IncludeRestValue = True Rest = 20
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp017processingcompressor_compressor_post_gain)
      {
         // Scales by 1000 and converts to Int64 so that both the range test and the step test use
         // integer arithmetic.
         bool isValid = true;
         // For example, 3.5 becomes 3500 and 3500 % 500 = 0, so it is valid; 3.3 becomes 3300, and
         // the remainder of 300 fails unless the value equals the maximum of 20.
         if (Convert.ToInt64(timp017processingcompressor_compressor_post_gain * 1000) < Convert.ToInt64(0.0M * 1000) || Convert.ToInt64(timp017processingcompressor_compressor_post_gain * 1000) > Convert.ToInt64(20.0M * 1000)) { isValid = false; }
         else if(!((Convert.ToInt64(timp017processingcompressor_compressor_post_gain * 1000)  -  Convert.ToInt64(0.0M * 1000))  % Convert.ToInt64(0.5M * 1000) == 0  
  || timp017processingcompressor_compressor_post_gain == 20.0M)) { isValid = false; }
         
         // A false result makes the setter skip both the store and the notification.
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
      // Min = -60 Max = 20 Resolution = .5 IncludeRestValue = True Rest = 20
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp017processingcompressor_compressor_threshold)
      {
         // Range is -60 to 20; the step is measured from 0, and that lands on the same grid
         // because 60 is a multiple of 0.5.
         bool isValid = true;
         // For example, -12.5 becomes -12500, and C#'s remainder -12500 % 500 is 0, so it is
         // valid; -12.3 gives -300 and fails.
         if (Convert.ToInt64(timp017processingcompressor_compressor_threshold * 1000) < Convert.ToInt64(-60.0M * 1000) || Convert.ToInt64(timp017processingcompressor_compressor_threshold * 1000) > Convert.ToInt64(20.0M * 1000)) { isValid = false; }
         else if(!((Convert.ToInt64(timp017processingcompressor_compressor_threshold * 1000)  -  Convert.ToInt64(0.0M * 1000))  % Convert.ToInt64(0.5M * 1000) == 0  
  || timp017processingcompressor_compressor_threshold == 20.0M)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
      // Min = 0 Max = 100 Resolution = .5 IncludeRestValue = True Rest = 100
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp017processingcompressor_compressor_attack)
      {
         // Range is 0 to 100 with a step of 0.5, checked with the same scaled integers.
         bool isValid = true;
         // For example, 100 becomes 100000, which is on the grid and also equals the maximum, so
         // it passes either way.
         if (Convert.ToInt64(timp017processingcompressor_compressor_attack * 1000) < Convert.ToInt64(0.0M * 1000) || Convert.ToInt64(timp017processingcompressor_compressor_attack * 1000) > Convert.ToInt64(100.0M * 1000)) { isValid = false; }
         else if(!((Convert.ToInt64(timp017processingcompressor_compressor_attack * 1000)  -  Convert.ToInt64(0.0M * 1000))  % Convert.ToInt64(0.5M * 1000) == 0  
  || timp017processingcompressor_compressor_attack == 100.0M)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO
      // Min = 1 Max = 20 Resolution = 1 IncludeRestValue = True Rest = 20
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RATIO(byte timp017processingcompressor_compressor_ratio)
      {
         // Range is 1 to 20; the step is measured from the minimum of 1.
         bool isValid = true;
         // A ratio of 0 fails here, but the setter never passes 0 because it clamps to 1 first.
         if (timp017processingcompressor_compressor_ratio < 1 || timp017processingcompressor_compressor_ratio > 20) { isValid = false; }
         else if(!((timp017processingcompressor_compressor_ratio -  1)  % 1 == 0  
  || timp017processingcompressor_compressor_ratio == 20)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
      // Min = 100 Max = 2000 Resolution = 1 IncludeRestValue = True Rest = 2000
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(ushort timp017processingcompressor_compressor_release)
      {
         // Range is 100 to 2000 in whole units.
         bool isValid = true;
         // Any whole number from 100 to 2000 passes both tests.
         if (timp017processingcompressor_compressor_release < 100 || timp017processingcompressor_compressor_release > 2000) { isValid = false; }
         else if(!((timp017processingcompressor_compressor_release -  100)  % 1 == 0  
  || timp017processingcompressor_compressor_release == 2000)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
      // Min = 0 Max = 2 Resolution = 1 IncludeRestValue = True Rest = 2
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp017processingcompressor_compressor_delay_enable)
      {
         // Same rules as the enable check, with a range of 0 to 2.
         bool isValid = true;
         if (timp017processingcompressor_compressor_delay_enable < 0 || timp017processingcompressor_compressor_delay_enable > 2) { isValid = false; }
         else if(!((timp017processingcompressor_compressor_delay_enable -  0)  % 1 == 0  
  || timp017processingcompressor_compressor_delay_enable == 2)) { isValid = false; }
         
         return isValid;
      }

      //TIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY
      // Min = 0 Max = 250 Resolution = .5 IncludeRestValue = True Rest = 250
      //-------------------------
      protected bool IsValidTIMP017ProcessingCOMPRESSOR_COMPRESSOR_DELAY(decimal timp017processingcompressor_compressor_delay)
      {
         // Range is 0 to 250 with a step of 0.5.
         bool isValid = true;
         // For example, 12.25 becomes 12250 and 12250 % 500 = 250, so it fails; 12.5 gives 12500
         // and passes.
         if (Convert.ToInt64(timp017processingcompressor_compressor_delay * 1000) < Convert.ToInt64(0.0M * 1000) || Convert.ToInt64(timp017processingcompressor_compressor_delay * 1000) > Convert.ToInt64(250.0M * 1000)) { isValid = false; }
         else if(!((Convert.ToInt64(timp017processingcompressor_compressor_delay * 1000)  -  Convert.ToInt64(0.0M * 1000))  % Convert.ToInt64(0.5M * 1000) == 0  
  || timp017processingcompressor_compressor_delay == 250.0M)) { isValid = false; }
         
         return isValid;
      }

      //ID
      // Min = 0 Max = 4294967040 Resolution = 1 IncludeRest = True Rest = 4294967040
      //-------------------------
      protected bool IsValidID(uint id)
      {
         // Accepts every UInt32 up to 4294967040.
         bool isValid = true;
         // Only values above 4294967040 fail; the setter clamps them before this check runs.
         if (id < 0 || id > 4294967040) { isValid = false; }
         else if(!((id -  0)  % 1 == 0  
  || id == 4294967040)) { isValid = false; }
         
         return isValid;
      }

      //RmrLabel
      // maxStringLength = 255 
      //-------------------------
      protected bool IsValidRmrLabel(string rmrlabel)
      {
         // Accepts empty text; only null or an overlong string fails.
         bool isValid = true;
         // The null test comes first, so Length is never read on a null reference; up to 255
         // characters are allowed.
         if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) { isValid = false; }
         return isValid;
      }

      #endregion


         #region INotifyPropertyChanged Members

      /// <summary>
      /// Handlers receive the property name exactly as each setter spells it.
      /// </summary>
      public virtual event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Central point where every accepted property write raises its notification.
      /// </summary>
      protected virtual void OnPropertyChanged(String name)
      {
         // Raises only when at least one handler is attached and _SendNotification is true; the
         // name strings are literals, so renaming a property means updating its string too.
         if (PropertyChanged != null
            && _SendNotification)
            PropertyChanged(this, new PropertyChangedEventArgs(name));
      }

      #endregion
   };
   #endregion
}
