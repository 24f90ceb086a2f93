using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace ZenteZo
{
 /// <summary>
 /// Holds one microphone's gating settings in a private struct. Every write goes through a setter
 /// that first clamps the value into its range and then checks it against the field's step. A value
 /// that fails the check is dropped silently: the old value stays and no PropertyChanged is raised.
 /// </summary>
 public class CTIMP014MicrophoneGATING
   : INotifyPropertyChanged
  {
   /// <summary>
   /// The struct is held by value. The setters write its fields in place, and Equals compares them
   /// field by field.
   /// </summary>
   private STIMP014MicrophoneGATING    _TIMP014MicrophoneGATING;
   protected List<System.Xml.Linq.XElement>   _UnknownNodes = new List<System.Xml.Linq.XElement>();
   protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();
   private bool     _SendNotification = true;

  public CTIMP014MicrophoneGATING()
    {
    // These two string fields start as null in the struct. Setting them here keeps the getters
    // from returning null even if a derived SetDefaultValues does not assign them.
    _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS = String.Empty;
    _TIMP014MicrophoneGATING.RmrLabel = String.Empty;

    // SetDefaultValues is virtual, so an override runs here, before any derived constructor body.
    SetDefaultValues();
    }

  /// <summary>
  /// this() applies the defaults first, and then SetValues overwrites each field through its
  /// setter. A null argument throws NullReferenceException.
  /// </summary>
  public CTIMP014MicrophoneGATING(CTIMP014MicrophoneGATING   timp014microphonegating) : this ()
    {
    SetValues(timp014microphonegating);
    }

  ~CTIMP014MicrophoneGATING()
    {}
  /// Gating Group index to allow mics to respond to EVS selection (0=Gating Disabled,1=Group A,2=Group B,3=Group C,4=Group D,5=Group E,6=Group F,7=Group G,8=Group H) 
  public byte                  TIMP014MicrophoneGATING_GATING_GROUP
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GROUP; }
    set 
      { 
      byte    timp014microphonegating_gating_group = value;

      // Inputs of 0 and of 9 to 255 end up as 1 and 8, so 0 can never be stored here.
      if( timp014microphonegating_gating_group > 8 ) 
        { timp014microphonegating_gating_group = 8; }
      if( timp014microphonegating_gating_group < 1 ) 
        { timp014microphonegating_gating_group = 1; }

      if( IsValidTIMP014MicrophoneGATING_GATING_GROUP(timp014microphonegating_gating_group))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GROUP = timp014microphonegating_gating_group;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_GROUP");
        }
      }
    }
  /// Defeat (turn off) the microphone automatic mixer, acting only as a mute switch. 
  public byte                  TIMP014MicrophoneGATING_GATING_NONE
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_NONE; }
    set 
      { 
      byte    timp014microphonegating_gating_none = value;

      if( timp014microphonegating_gating_none > 2 ) 
        { timp014microphonegating_gating_none = 2; }
      if( timp014microphonegating_gating_none < 0 ) 
        { timp014microphonegating_gating_none = 0; }

      if( IsValidTIMP014MicrophoneGATING_GATING_NONE(timp014microphonegating_gating_none))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_NONE = timp014microphonegating_gating_none;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_NONE");
        }
      }
    }
  /// select automatic mixing mode active only if DEFEAT mic=OFF (1=Initially, Reserve, 2=Initially, Defeat, 3=Initially, Push)  
  public byte                  TIMP014MicrophoneGATING_GATING_MODE
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_MODE; }
    set 
      { 
      byte    timp014microphonegating_gating_mode = value;

      // An input of 0 becomes 1 and anything above 3 becomes 3, so every byte value ends up
      // stored.
      if( timp014microphonegating_gating_mode > 3 ) 
        { timp014microphonegating_gating_mode = 3; }
      if( timp014microphonegating_gating_mode < 1 ) 
        { timp014microphonegating_gating_mode = 1; }

      if( IsValidTIMP014MicrophoneGATING_GATING_MODE(timp014microphonegating_gating_mode))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_MODE = timp014microphonegating_gating_mode;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_MODE");
        }
      }
    }
  /// turns gating Chairman On or Off, 0=disable (always allowed), 1=MCU2, 2=MCC2 
  public byte                  TIMP014MicrophoneGATING_GATING_CHAIRMAN
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_CHAIRMAN; }
    set 
      { 
      byte    timp014microphonegating_gating_chairman = value;

      if( timp014microphonegating_gating_chairman > 2 ) 
        { timp014microphonegating_gating_chairman = 2; }
      if( timp014microphonegating_gating_chairman < 0 ) 
        { timp014microphonegating_gating_chairman = 0; }

      if( IsValidTIMP014MicrophoneGATING_GATING_CHAIRMAN(timp014microphonegating_gating_chairman))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_CHAIRMAN = timp014microphonegating_gating_chairman;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_CHAIRMAN");
        }
      }
    }
  /// turn gating from Public Address source off,on,or adaptive, 0=disable (always allowed), 1=enabled, 2=auto 
  public byte                  TIMP014MicrophoneGATING_GATING_PA_ADAPT
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_PA_ADAPT; }
    set 
      { 
      byte    timp014microphonegating_gating_pa_adapt = value;

      if( timp014microphonegating_gating_pa_adapt > 2 ) 
        { timp014microphonegating_gating_pa_adapt = 2; }
      if( timp014microphonegating_gating_pa_adapt < 0 ) 
        { timp014microphonegating_gating_pa_adapt = 0; }

      if( IsValidTIMP014MicrophoneGATING_GATING_PA_ADAPT(timp014microphonegating_gating_pa_adapt))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_PA_ADAPT = timp014microphonegating_gating_pa_adapt;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_PA_ADAPT");
        }
      }
    }
  /// Gating Ambient adapting ratio control (gain offset control), adaptive mic gates noise adjustment (0,1,2=on,off,auto) 
  public byte                  TIMP014MicrophoneGATING_GATING_ADAPT_AMB
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_ADAPT_AMB; }
    set 
      { 
      byte    timp014microphonegating_gating_adapt_amb = value;

      if( timp014microphonegating_gating_adapt_amb > 2 ) 
        { timp014microphonegating_gating_adapt_amb = 2; }
      if( timp014microphonegating_gating_adapt_amb < 0 ) 
        { timp014microphonegating_gating_adapt_amb = 0; }

      if( IsValidTIMP014MicrophoneGATING_GATING_ADAPT_AMB(timp014microphonegating_gating_adapt_amb))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_ADAPT_AMB = timp014microphonegating_gating_adapt_amb;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_ADAPT_AMB");
        }
      }
    }
  /// sets the expected ambient noise floor range is -80.0 to  0.0 db only if ambient adapt =on or auto 
  public decimal              TIMP014MicrophoneGATING_GATING_AMB_LEVEL
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_AMB_LEVEL; }
    set 
      { 
      decimal    timp014microphonegating_gating_amb_level = value;

      // Clamping runs before validation, so 5.0 is stored as 0.000 and -95 as -80.000. Only values
      // off the 0.5 grid can still be rejected.
      if( timp014microphonegating_gating_amb_level > 0.000M ) 
        { timp014microphonegating_gating_amb_level = 0.000M; }
      if( timp014microphonegating_gating_amb_level < -80.000M ) 
        { timp014microphonegating_gating_amb_level = -80.000M; }

      if( IsValidTIMP014MicrophoneGATING_GATING_AMB_LEVEL(timp014microphonegating_gating_amb_level))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_AMB_LEVEL = timp014microphonegating_gating_amb_level;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_AMB_LEVEL");
        }
      }
    }
  /// Attenuation control when other mics gated off, available range is 0.0 dB to 60.0 dB, resolution = .5 dB 
  public decimal              TIMP014MicrophoneGATING_GATING_OFF_ATTEN
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_OFF_ATTEN; }
    set 
      { 
      decimal    timp014microphonegating_gating_off_atten = value;

      // 75 becomes 60.000 and -3 becomes 0.000 before the 0.5 step check runs.
      if( timp014microphonegating_gating_off_atten > 60.000M ) 
        { timp014microphonegating_gating_off_atten = 60.000M; }
      if( timp014microphonegating_gating_off_atten < 0.000M ) 
        { timp014microphonegating_gating_off_atten = 0.000M; }

      if( IsValidTIMP014MicrophoneGATING_GATING_OFF_ATTEN(timp014microphonegating_gating_off_atten))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_OFF_ATTEN = timp014microphonegating_gating_off_atten;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_OFF_ATTEN");
        }
      }
    }
  /// Mic to mic signal ratio threshold for gating a second mic, available range is 0.0% to 50.0%, resolution=0.5% 
  public decimal              TIMP014MicrophoneGATING_GATING_GATE_RATIO
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GATE_RATIO; }
    set 
      { 
      decimal    timp014microphonegating_gating_gate_ratio = value;

      // 70 becomes 50.000 before the 0.5 step check runs, so only off-grid values such as 15.25
      // are dropped.
      if( timp014microphonegating_gating_gate_ratio > 50.000M ) 
        { timp014microphonegating_gating_gate_ratio = 50.000M; }
      if( timp014microphonegating_gating_gate_ratio < 0.000M ) 
        { timp014microphonegating_gating_gate_ratio = 0.000M; }

      if( IsValidTIMP014MicrophoneGATING_GATING_GATE_RATIO(timp014microphonegating_gating_gate_ratio))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GATE_RATIO = timp014microphonegating_gating_gate_ratio;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_GATE_RATIO");
        }
      }
    }
  /// Time interval that a microphone is gated on after the last signal is detected. Selectable( 100 milliseconds to 8 seconds) 
  public decimal              TIMP014MicrophoneGATING_GATING_HOLD_TIME
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_HOLD_TIME; }
    set 
      { 
      decimal    timp014microphonegating_gating_hold_time = value;

      // 9 becomes 8.000 and 0.05 becomes 0.100 before the 0.01 step check runs.
      if( timp014microphonegating_gating_hold_time > 8.000M ) 
        { timp014microphonegating_gating_hold_time = 8.000M; }
      if( timp014microphonegating_gating_hold_time < 0.100M ) 
        { timp014microphonegating_gating_hold_time = 0.100M; }

      if( IsValidTIMP014MicrophoneGATING_GATING_HOLD_TIME(timp014microphonegating_gating_hold_time))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_HOLD_TIME = timp014microphonegating_gating_hold_time;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_HOLD_TIME");
        }
      }
    }
  /// Rate of increases when other mics gated off as selectable(1=Slow 500ms,2=Medium 200ms,3=Fast 50ms) 
  public byte                  TIMP014MicrophoneGATING_GATING_DECAY_RATE
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_DECAY_RATE; }
    set 
      { 
      byte    timp014microphonegating_gating_decay_rate = value;

      // An input of 0 becomes 1 and anything above 3 becomes 3.
      if( timp014microphonegating_gating_decay_rate > 3 ) 
        { timp014microphonegating_gating_decay_rate = 3; }
      if( timp014microphonegating_gating_decay_rate < 1 ) 
        { timp014microphonegating_gating_decay_rate = 1; }

      if( IsValidTIMP014MicrophoneGATING_GATING_DECAY_RATE(timp014microphonegating_gating_decay_rate))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_DECAY_RATE = timp014microphonegating_gating_decay_rate;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_DECAY_RATE");
        }
      }
    }
  /// not supported in any commands nor device memory as defined string length 0, readonly only 
  public string                TIMP014MicrophoneGATING_GATING_STATUS
    {
    get { return _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS; }
    set 
      { 
      // Only the empty string passes IsValidTIMP014MicrophoneGATING_GATING_STATUS, so this
      // property always reads as an empty string. Null or any text leaves it unchanged.
      string    timp014microphonegating_gating_status = value;

      if( IsValidTIMP014MicrophoneGATING_GATING_STATUS(timp014microphonegating_gating_status))
        {
        _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS = timp014microphonegating_gating_status;
        OnPropertyChanged("TIMP014MicrophoneGATING_GATING_STATUS");
        }
      }
    }
  public uint                  ID
    {
    get { return _TIMP014MicrophoneGATING.ID; }
    set 
      { 
      uint    id = value;

      // Values above 4294967040 are stored as 4294967040, and every value up to it passes
      // validation.
      if( id > 4294967040 ) 
        { id = 4294967040; }
      if( id < 0 ) 
        { id = 0; }

      if( IsValidID(id))
        {
        _TIMP014MicrophoneGATING.ID = id;
        OnPropertyChanged("ID");
        }
      }
    }
  public string                RmrLabel
    {
    get { return _TIMP014MicrophoneGATING.RmrLabel; }
    set 
      { 
      string    rmrlabel = value;

      // A null label, or one longer than 255 characters, is ignored and the previous label is
      // kept.
      if( IsValidRmrLabel(rmrlabel))
        {
        _TIMP014MicrophoneGATING.RmrLabel = rmrlabel;
        OnPropertyChanged("RmrLabel");
        }
      }
    }
/// Gating Group index to allow mics to respond to EVS selection (0=Gating Disabled,1=Group A,2=Group B,3=Group C,4=Group D,5=Group E,6=Group F,7=Group G,8=Group H) Range: 1,2,3,4,5,6,7,8 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_GROUP_ParameterNumber
    {
    // The ParameterNumber values 1 to 12 are the numbers written into config lines and used as
    // macro switch cases, where they appear as literals. Change both together.
    get { return 1; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_GROUP. 
  public static uint              TIMP014MicrophoneGATING_GATING_GROUP_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_GROUP property. 
  public static uint              TIMP014MicrophoneGATING_GATING_GROUP_PropertyID
    {
    get { return 82; }
    }
/// Defeat (turn off) the microphone automatic mixer, acting only as a mute switch. Range: 0,1,2 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_NONE_ParameterNumber
    {
    get { return 2; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_NONE. 
  public static uint              TIMP014MicrophoneGATING_GATING_NONE_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_NONE property. 
  public static uint              TIMP014MicrophoneGATING_GATING_NONE_PropertyID
    {
    get { return 83; }
    }
/// select automatic mixing mode active only if DEFEAT mic=OFF (1=Initially, Reserve, 2=Initially, Defeat, 3=Initially, Push) Range: 1,2,3 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_MODE_ParameterNumber
    {
    get { return 3; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_MODE. 
  public static uint              TIMP014MicrophoneGATING_GATING_MODE_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_MODE property. 
  public static uint              TIMP014MicrophoneGATING_GATING_MODE_PropertyID
    {
    get { return 84; }
    }
/// turns gating Chairman On or Off, 0=disable (always allowed), 1=MCU2, 2=MCC2 Range: 0,1,2 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
    {
    get { return 4; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_CHAIRMAN. 
  public static uint              TIMP014MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_CHAIRMAN property. 
  public static uint              TIMP014MicrophoneGATING_GATING_CHAIRMAN_PropertyID
    {
    get { return 85; }
    }
/// turn gating from Public Address source off,on,or adaptive, 0=disable (always allowed), 1=enabled, 2=auto Range: 0,1,2 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
    {
    get { return 5; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_PA_ADAPT. 
  public static uint              TIMP014MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_PA_ADAPT property. 
  public static uint              TIMP014MicrophoneGATING_GATING_PA_ADAPT_PropertyID
    {
    get { return 86; }
    }
/// Gating Ambient adapting ratio control (gain offset control), adaptive mic gates noise adjustment (0,1,2=on,off,auto) Range: 0,1,2 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
    {
    get { return 6; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_ADAPT_AMB. 
  public static uint              TIMP014MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_ADAPT_AMB property. 
  public static uint              TIMP014MicrophoneGATING_GATING_ADAPT_AMB_PropertyID
    {
    get { return 87; }
    }
/// sets the expected ambient noise floor range is -80.0 to  0.0 db only if ambient adapt =on or auto Range: -80.000,0.000 Units: db Resolution: 0.500
  public static uint              TIMP014MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
    {
    get { return 7; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_AMB_LEVEL. If the parameter is not valid Minimum is -80.000 and Maximum is 0.000.
  public static uint              TIMP014MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
    {
    // Decimal fields take 7 bytes and byte fields take 5. Each size is passed to C1Packet for its
    // field and summed in GetEPAPayloadLength.
    get { return 7; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_AMB_LEVEL property. 
  public static uint              TIMP014MicrophoneGATING_GATING_AMB_LEVEL_PropertyID
    {
    get { return 88; }
    }
/// Attenuation control when other mics gated off, available range is 0.0 dB to 60.0 dB, resolution = .5 dB Range: 0.000,60.000 Units: Resolution: 0.500
  public static uint              TIMP014MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
    {
    get { return 8; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_OFF_ATTEN. If the parameter is not valid Minimum is 0.000 and Maximum is 60.000.
  public static uint              TIMP014MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
    {
    get { return 7; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_OFF_ATTEN property. 
  public static uint              TIMP014MicrophoneGATING_GATING_OFF_ATTEN_PropertyID
    {
    get { return 89; }
    }
/// Mic to mic signal ratio threshold for gating a second mic, available range is 0.0% to 50.0%, resolution=0.5% Range: 0.000,50.000 Units: Resolution: 0.500
  public static uint              TIMP014MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
    {
    get { return 9; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_GATE_RATIO. If the parameter is not valid Minimum is 0.000 and Maximum is 50.000.
  public static uint              TIMP014MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
    {
    get { return 7; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_GATE_RATIO property. 
  public static uint              TIMP014MicrophoneGATING_GATING_GATE_RATIO_PropertyID
    {
    get { return 90; }
    }
/// Time interval that a microphone is gated on after the last signal is detected. Range: 0.100,8.000 Units: Resolution: 0.010
  public static uint              TIMP014MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
    {
    get { return 10; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_HOLD_TIME. If the parameter is not valid Minimum is 0.100 and Maximum is 8.000.
  public static uint              TIMP014MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
    {
    get { return 7; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_HOLD_TIME property. 
  public static uint              TIMP014MicrophoneGATING_GATING_HOLD_TIME_PropertyID
    {
    get { return 91; }
    }
/// Rate of increases when other mics gated off as selectable(1=Slow 500ms,2=Medium 200ms,3=Fast 50ms) Range: 1,2,3 Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
    {
    get { return 11; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_DECAY_RATE. 
  public static uint              TIMP014MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
    {
    get { return 5; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_DECAY_RATE property. 
  public static uint              TIMP014MicrophoneGATING_GATING_DECAY_RATE_PropertyID
    {
    get { return 92; }
    }
/// not supported in any commands nor device memory as defined string length 0, readonly only Range: Units: 
  public static uint              TIMP014MicrophoneGATING_GATING_STATUS_ParameterNumber
    {
    get { return 12; }
    }
/// Maximum parameter size in bytes for TIMP014MicrophoneGATING_GATING_STATUS. 
  public static uint              TIMP014MicrophoneGATING_GATING_STATUS_MaxParameterSize
    {
    // The size is 0, so STATUS adds nothing to the payload length.
    get { return 0; }
    }
/// This property uniquely identifies the TIMP014MicrophoneGATING_GATING_STATUS property. 
  public static uint              TIMP014MicrophoneGATING_GATING_STATUS_PropertyID
    {
    get { return 93; }
    }

  /// ID identifies the entry.
  public static uint              ID_ParameterNumber
    {
    get { return 0; }
    }
  /// Maximum parameter size in bytes for ID. 
  public static uint              ID_MaxParameterSize
    {
    // ID and RmrLabel have size 0 and parameter number 0, and neither is written to or read from
    // the payload.
    get { return 0; }
    }
  /// This property uniquely identifies the ID property. 
  public static uint              ID_PropertyID
    {
    get { return 3413; }
    }
  /// RmrLabel logical label used within the logic engine.
  public static uint              RmrLabel_ParameterNumber
    {
    get { return 0; }
    }
  /// Maximum parameter size in bytes for RmrLabel. 
  public static uint              RmrLabel_MaxParameterSize
    {
    get { return 0; }
    }
  /// This property uniquely identifies the RmrLabel property. 
  public static uint              RmrLabel_PropertyID
    {
    get { return 65538; }
    }

 //virtual function to set a default value
 public virtual void SetDefaultValues()
   {
   // Defaults also go through the setters, so each must sit on its field's grid: -40.0 on the 0.5
   // grid and 0.30 on the 0.01 grid. An off-grid default would be dropped and leave the field at
   // whatever it held before, which is zero in a new instance.
   TIMP014MicrophoneGATING_GATING_GROUP = 1;
   TIMP014MicrophoneGATING_GATING_NONE = 1;
   TIMP014MicrophoneGATING_GATING_MODE = 1;
   TIMP014MicrophoneGATING_GATING_CHAIRMAN = 0;
   TIMP014MicrophoneGATING_GATING_PA_ADAPT = 0;
   TIMP014MicrophoneGATING_GATING_ADAPT_AMB = 1;
   TIMP014MicrophoneGATING_GATING_AMB_LEVEL = -40.0M;
   TIMP014MicrophoneGATING_GATING_OFF_ATTEN = 12.0M;
   TIMP014MicrophoneGATING_GATING_GATE_RATIO = 15.0M;
   TIMP014MicrophoneGATING_GATING_HOLD_TIME = 0.30M;
   TIMP014MicrophoneGATING_GATING_DECAY_RATE = 2;
   TIMP014MicrophoneGATING_GATING_STATUS = "";

   ID = 0;
   RmrLabel = "";
   }

 /// <summary>
 /// Copies through the setters in the order listed, raising one PropertyChanged per field. Every
 /// source value already passed the same checks, so each copy is accepted. A null argument throws
 /// NullReferenceException.
 /// </summary>
 public void SetValues(CTIMP014MicrophoneGATING   timp014microphonegating)
   {
   TIMP014MicrophoneGATING_GATING_GROUP = timp014microphonegating.TIMP014MicrophoneGATING_GATING_GROUP;
   TIMP014MicrophoneGATING_GATING_NONE = timp014microphonegating.TIMP014MicrophoneGATING_GATING_NONE;
   TIMP014MicrophoneGATING_GATING_MODE = timp014microphonegating.TIMP014MicrophoneGATING_GATING_MODE;
   TIMP014MicrophoneGATING_GATING_CHAIRMAN = timp014microphonegating.TIMP014MicrophoneGATING_GATING_CHAIRMAN;
   TIMP014MicrophoneGATING_GATING_PA_ADAPT = timp014microphonegating.TIMP014MicrophoneGATING_GATING_PA_ADAPT;
   TIMP014MicrophoneGATING_GATING_ADAPT_AMB = timp014microphonegating.TIMP014MicrophoneGATING_GATING_ADAPT_AMB;
   TIMP014MicrophoneGATING_GATING_AMB_LEVEL = timp014microphonegating.TIMP014MicrophoneGATING_GATING_AMB_LEVEL;
   TIMP014MicrophoneGATING_GATING_OFF_ATTEN = timp014microphonegating.TIMP014MicrophoneGATING_GATING_OFF_ATTEN;
   TIMP014MicrophoneGATING_GATING_GATE_RATIO = timp014microphonegating.TIMP014MicrophoneGATING_GATING_GATE_RATIO;
   TIMP014MicrophoneGATING_GATING_HOLD_TIME = timp014microphonegating.TIMP014MicrophoneGATING_GATING_HOLD_TIME;
   TIMP014MicrophoneGATING_GATING_DECAY_RATE = timp014microphonegating.TIMP014MicrophoneGATING_GATING_DECAY_RATE;
   TIMP014MicrophoneGATING_GATING_STATUS = timp014microphonegating.TIMP014MicrophoneGATING_GATING_STATUS;

   ID = timp014microphonegating.ID;
   RmrLabel = timp014microphonegating.RmrLabel;
   }

 //override the Equals method
 public override Boolean Equals( object other)
   {
   // Compares all fourteen stored fields, ID and RmrLabel included. Decimal == compares numeric
   // value, so 0.30 equals 0.300. Strings compare ordinally and case-sensitively. Null or another
   // type gives false.
   if( other is CTIMP014MicrophoneGATING &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GROUP == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GROUP &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_NONE == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_NONE &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_MODE == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_MODE &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_CHAIRMAN == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_CHAIRMAN &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_PA_ADAPT == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_PA_ADAPT &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_ADAPT_AMB == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_ADAPT_AMB &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_AMB_LEVEL == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_AMB_LEVEL &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_OFF_ATTEN == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_OFF_ATTEN &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GATE_RATIO == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GATE_RATIO &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_HOLD_TIME == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_HOLD_TIME &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_DECAY_RATE == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_DECAY_RATE &&
     _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS &&
     _TIMP014MicrophoneGATING.ID == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.ID &&
     _TIMP014MicrophoneGATING.RmrLabel == ((CTIMP014MicrophoneGATING)other)._TIMP014MicrophoneGATING.RmrLabel)
     return true;
   else
     return false;
   }
 public override Int32 GetHashCode()
   {
   return ID.GetHashCode();
   }

 //virtual function to IsValid
 public virtual Boolean IsValid()
   {
   return 
     IsValidTIMP014MicrophoneGATING_GATING_GROUP( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GROUP) && 
     IsValidTIMP014MicrophoneGATING_GATING_NONE( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_NONE) && 
     IsValidTIMP014MicrophoneGATING_GATING_MODE( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_MODE) && 
     IsValidTIMP014MicrophoneGATING_GATING_CHAIRMAN( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_CHAIRMAN) && 
     IsValidTIMP014MicrophoneGATING_GATING_PA_ADAPT( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_PA_ADAPT) && 
     IsValidTIMP014MicrophoneGATING_GATING_ADAPT_AMB( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_ADAPT_AMB) && 
     IsValidTIMP014MicrophoneGATING_GATING_AMB_LEVEL( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_AMB_LEVEL) && 
     IsValidTIMP014MicrophoneGATING_GATING_OFF_ATTEN( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_OFF_ATTEN) && 
     IsValidTIMP014MicrophoneGATING_GATING_GATE_RATIO( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_GATE_RATIO) && 
     IsValidTIMP014MicrophoneGATING_GATING_HOLD_TIME( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_HOLD_TIME) && 
     IsValidTIMP014MicrophoneGATING_GATING_DECAY_RATE( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_DECAY_RATE) && 
     IsValidTIMP014MicrophoneGATING_GATING_STATUS( _TIMP014MicrophoneGATING.TIMP014MicrophoneGATING_GATING_STATUS) && 
     IsValidID( _TIMP014MicrophoneGATING.ID) && 
     IsValidRmrLabel( _TIMP014MicrophoneGATING.RmrLabel);
   }

 //Converts the current structure to an EPA config command string
 public virtual void GetEPAConfigString(ref string   configString)
   {
   // Builds the prefix "6,{ID},", e.g. "6,3," for ID 3, and hands it to the overload, which
   // appends lines such as "6,3,6,1,1\r\n".
   string header = string.Format("{0},{1},",6, ID);
   GetEPAConfigString(header, ref configString);
   }

 public virtual void GetEPAConfigString(string   configBeginning, ref string   configString)
   {
   // Each line is the prefix, sub-block 6, parameter number and value, ended by CR LF. It is
   // appended to whatever configString already holds, so callers clear it first for a fresh
   // result. The parameter numbers are literals here and must match the *_ParameterNumber
   // properties.
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,1,TIMP014MicrophoneGATING_GATING_GROUP);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,2,TIMP014MicrophoneGATING_GATING_NONE);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,3,TIMP014MicrophoneGATING_GATING_MODE);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,4,TIMP014MicrophoneGATING_GATING_CHAIRMAN);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,5,TIMP014MicrophoneGATING_GATING_PA_ADAPT);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,6,TIMP014MicrophoneGATING_GATING_ADAPT_AMB);
   // A decimal prints with the scale it was given, so the default -40.0M writes "-40.0" and the
   // hold time default 0.30M writes "0.30". string.Format uses the invariant culture for the decimal
   // separator.
   configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,7,TIMP014MicrophoneGATING_GATING_AMB_LEVEL);
   configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,8,TIMP014MicrophoneGATING_GATING_OFF_ATTEN);
   configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,9,TIMP014MicrophoneGATING_GATING_GATE_RATIO);
   configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,10,TIMP014MicrophoneGATING_GATING_HOLD_TIME);
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,11,TIMP014MicrophoneGATING_GATING_DECAY_RATE);
   // STATUS is always empty, so this line always ends in "6,12," with nothing after it.
   configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,12,TIMP014MicrophoneGATING_GATING_STATUS);
   }


 public virtual void GetEPAGroupConfigString(ref string   configString)
   {
   // Overwrites configString rather than appending, and has no trailing comma: ID 3 gives "6,3".
   configString = string.Format("{0},{1}",6,ID);
   }
 public virtual void GetEPAMacroString(string   prefix, uint subBlockNumber, uint parameterNumber, ref string   macrostring)
   {
   // Cleared first, so any sub-block other than 6, or a parameter outside 1 to 12, returns an
   // empty string.
   macrostring = string.Empty;

   string macroprefix = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
   switch(subBlockNumber)
     {
     case 6:
       switch(parameterNumber)
         {
        case 1: // TIMP014MicrophoneGATING_GATING_GROUP
           // The result carries only the prefix and the value, e.g. prefix "P" with GATING_GROUP 1
           // gives "P,1". The sub-block and parameter numbers select the field but are not
           // written.
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_GROUP);
           break;
        case 2: // TIMP014MicrophoneGATING_GATING_NONE
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_NONE);
           break;
        case 3: // TIMP014MicrophoneGATING_GATING_MODE
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_MODE);
           break;
        case 4: // TIMP014MicrophoneGATING_GATING_CHAIRMAN
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_CHAIRMAN);
           break;
        case 5: // TIMP014MicrophoneGATING_GATING_PA_ADAPT
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_PA_ADAPT);
           break;
        case 6: // TIMP014MicrophoneGATING_GATING_ADAPT_AMB
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_ADAPT_AMB);
           break;
        case 7: // TIMP014MicrophoneGATING_GATING_AMB_LEVEL
           macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_AMB_LEVEL);
           break;
        case 8: // TIMP014MicrophoneGATING_GATING_OFF_ATTEN
           macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_OFF_ATTEN);
           break;
        case 9: // TIMP014MicrophoneGATING_GATING_GATE_RATIO
           macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_GATE_RATIO);
           break;
        case 10: // TIMP014MicrophoneGATING_GATING_HOLD_TIME
           macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_HOLD_TIME);
           break;
        case 11: // TIMP014MicrophoneGATING_GATING_DECAY_RATE
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_DECAY_RATE);
           break;
        case 12: // TIMP014MicrophoneGATING_GATING_STATUS
           macrostring = string.Format("{0},{1}",prefix,TIMP014MicrophoneGATING_GATING_STATUS);
           break;
         default:
           break;
         }
         break;
     default:
       break;
     }
   }
 // Return the total size of the subblock parameters in bytes

 public virtual void GetEPAPayloadLength(ref string payloadLength)
   {
   // Seven byte fields at 5 bytes plus four decimal fields at 7 bytes, with STATUS and ID at 0,
   // give 35 + 28 = 63, so payloadLength is "63". RmrLabel is not counted.
   uint count = TIMP014MicrophoneGATING_GATING_GROUP_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_NONE_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_MODE_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize +
     TIMP014MicrophoneGATING_GATING_STATUS_MaxParameterSize +
     ID_MaxParameterSize;
   payloadLength = string.Format("{0}", count);
   }
 //Coverts the current data structure content into an EPA command string representing the payload without the header
 public virtual void GetEPACommandPayload(ref string payload)
   {
   // Fields are appended in parameter order 1 to 11, followed by STATUS as raw text, which is
   // always empty. ID and RmrLabel are not written. The third argument is the value's printed
   // length, e.g. 5 for -40.0 and 4 for 0.30.
   payload = payload +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_GROUP,TIMP014MicrophoneGATING_GATING_GROUP_MaxParameterSize,TIMP014MicrophoneGATING_GATING_GROUP.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_NONE,TIMP014MicrophoneGATING_GATING_NONE_MaxParameterSize,TIMP014MicrophoneGATING_GATING_NONE.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_MODE,TIMP014MicrophoneGATING_GATING_MODE_MaxParameterSize,TIMP014MicrophoneGATING_GATING_MODE.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_CHAIRMAN,TIMP014MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize,TIMP014MicrophoneGATING_GATING_CHAIRMAN.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_PA_ADAPT,TIMP014MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize,TIMP014MicrophoneGATING_GATING_PA_ADAPT.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_ADAPT_AMB,TIMP014MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize,TIMP014MicrophoneGATING_GATING_ADAPT_AMB.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_AMB_LEVEL,TIMP014MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize,TIMP014MicrophoneGATING_GATING_AMB_LEVEL.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_OFF_ATTEN,TIMP014MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize,TIMP014MicrophoneGATING_GATING_OFF_ATTEN.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_GATE_RATIO,TIMP014MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize,TIMP014MicrophoneGATING_GATING_GATE_RATIO.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_HOLD_TIME,TIMP014MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize,TIMP014MicrophoneGATING_GATING_HOLD_TIME.ToString().Length) +
     C1Packet.ConvertNumberToString(TIMP014MicrophoneGATING_GATING_DECAY_RATE,TIMP014MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize,TIMP014MicrophoneGATING_GATING_DECAY_RATE.ToString().Length) +
     TIMP014MicrophoneGATING_GATING_STATUS;
   }
 //Parses an EPA command string representing the payload without the header and updates the current data structure content with the values in the EPA string
 public virtual void SetEPACommandPayload(string payload)
   {
   // One index is shared by every read below and advanced through the ref argument. The reads must
   // stay in the same order as the fields written by GetEPACommandPayload, because reordering
   // either method shifts every later field.
   int parseindex=0;
   // Convert.ToByte throws OverflowException when the parsed number lies outside 0 to 255, for
   // example 300, so such input fails here before the setter can clamp it. Fields assigned on
   // earlier lines keep their new values when a later line throws.
   TIMP014MicrophoneGATING_GATING_GROUP = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_GROUP_MaxParameterSize));
   TIMP014MicrophoneGATING_GATING_NONE = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_NONE_MaxParameterSize));
   TIMP014MicrophoneGATING_GATING_MODE = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_MODE_MaxParameterSize));
   TIMP014MicrophoneGATING_GATING_CHAIRMAN = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));
   TIMP014MicrophoneGATING_GATING_PA_ADAPT = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));
   TIMP014MicrophoneGATING_GATING_ADAPT_AMB = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));
   // Decimal fields go straight to the setter. An out-of-range value is clamped, but an off-step
   // value such as -40.3 is dropped and the previous value stays, with no exception and no
   // notification.
   TIMP014MicrophoneGATING_GATING_AMB_LEVEL = C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize);
   TIMP014MicrophoneGATING_GATING_OFF_ATTEN = C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize);
   TIMP014MicrophoneGATING_GATING_GATE_RATIO = C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize);
   TIMP014MicrophoneGATING_GATING_HOLD_TIME = C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize);
   // Parsing stops after DECAY_RATE. STATUS, ID and RmrLabel are not read from the payload and
   // keep their current values, and any text after the eleventh field is ignored.
   TIMP014MicrophoneGATING_GATING_DECAY_RATE = Convert.ToByte( C1Packet.ConvertStringToNumber(payload, ref parseindex,TIMP014MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
   }

 protected bool IsValidTIMP014MicrophoneGATING_GATING_GROUP(byte timp014microphonegating_gating_group)
   {
   bool status=true;
   // For the byte fields only the range decides, so any whole number from 1 to 8 passes.
   if(timp014microphonegating_gating_group < 1 || timp014microphonegating_gating_group > 8) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if((timp014microphonegating_gating_group-(1))%1!=0 && timp014microphonegating_gating_group != 8)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_NONE(byte timp014microphonegating_gating_none)
   {
   bool status=true;
   if(timp014microphonegating_gating_none < 0 || timp014microphonegating_gating_none > 2) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(timp014microphonegating_gating_none % 1 != 0 && timp014microphonegating_gating_none != 2)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_MODE(byte timp014microphonegating_gating_mode)
   {
   bool status=true;
   if(timp014microphonegating_gating_mode < 1 || timp014microphonegating_gating_mode > 3) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if((timp014microphonegating_gating_mode-(1))%1!=0 && timp014microphonegating_gating_mode != 3)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_CHAIRMAN(byte timp014microphonegating_gating_chairman)
   {
   bool status=true;
   if(timp014microphonegating_gating_chairman < 0 || timp014microphonegating_gating_chairman > 2) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(timp014microphonegating_gating_chairman % 1 != 0 && timp014microphonegating_gating_chairman != 2)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_PA_ADAPT(byte timp014microphonegating_gating_pa_adapt)
   {
   bool status=true;
   if(timp014microphonegating_gating_pa_adapt < 0 || timp014microphonegating_gating_pa_adapt > 2) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(timp014microphonegating_gating_pa_adapt % 1 != 0 && timp014microphonegating_gating_pa_adapt != 2)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_ADAPT_AMB(byte timp014microphonegating_gating_adapt_amb)
   {
   bool status=true;
   if(timp014microphonegating_gating_adapt_amb < 0 || timp014microphonegating_gating_adapt_amb > 2) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(timp014microphonegating_gating_adapt_amb % 1 != 0 && timp014microphonegating_gating_adapt_amb != 2)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_AMB_LEVEL(decimal timp014microphonegating_gating_amb_level)
   {
   bool status=true;
   // The check works in whole thousandths. For example, -40.5 becomes -40500, which is inside
   // -80000..0, and -40500 % 500 is 0, so it passes. -40.3 becomes -40300, the remainder -300 is
   // non-zero, and it fails. Convert.ToInt64 rounds to the nearest integer, with ties going to the
   // even one.
   if((System.Convert.ToInt64(timp014microphonegating_gating_amb_level*1000) < Convert.ToInt64(-80000.000M) || System.Convert.ToInt64(timp014microphonegating_gating_amb_level*1000) > Convert.ToInt64(0.000M))) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(System.Convert.ToInt64(timp014microphonegating_gating_amb_level*1000) % Convert.ToInt64(500.000M) != 0 && timp014microphonegating_gating_amb_level != 0.0M)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_OFF_ATTEN(decimal timp014microphonegating_gating_off_atten)
   {
   bool status=true;
   // This uses the same thousandths rule with a 500 step. 12.5 dB gives 12500 and passes, while
   // 12.25 gives 12250, leaves a remainder of 250, and fails.
   if((System.Convert.ToInt64(timp014microphonegating_gating_off_atten*1000) < Convert.ToInt64(0.000M) || System.Convert.ToInt64(timp014microphonegating_gating_off_atten*1000) > Convert.ToInt64(60000.000M))) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(System.Convert.ToInt64(timp014microphonegating_gating_off_atten*1000) % Convert.ToInt64(500.000M) != 0 && timp014microphonegating_gating_off_atten != 60.0M)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_GATE_RATIO(decimal timp014microphonegating_gating_gate_ratio)
   {
   bool status=true;
   // This uses the same 0.5 grid. 15.0 gives 15000 and passes, while 15.25 gives 15250 and fails.
   if((System.Convert.ToInt64(timp014microphonegating_gating_gate_ratio*1000) < Convert.ToInt64(0.000M) || System.Convert.ToInt64(timp014microphonegating_gating_gate_ratio*1000) > Convert.ToInt64(50000.000M))) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(System.Convert.ToInt64(timp014microphonegating_gating_gate_ratio*1000) % Convert.ToInt64(500.000M) != 0 && timp014microphonegating_gating_gate_ratio != 50.0M)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_HOLD_TIME(decimal timp014microphonegating_gating_hold_time)
   {
   bool status=true;
   // The step here is 10 thousandths, that is 0.01. 0.31 gives 310 and passes, while 0.305 gives
   // 305, leaves a remainder of 5, and fails.
   if((System.Convert.ToInt64(timp014microphonegating_gating_hold_time*1000) < Convert.ToInt64(100.000M) || System.Convert.ToInt64(timp014microphonegating_gating_hold_time*1000) > Convert.ToInt64(8000.000M))) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(System.Convert.ToInt64(timp014microphonegating_gating_hold_time*1000) % Convert.ToInt64(10.000M) != 0 && timp014microphonegating_gating_hold_time != 8.0M)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_DECAY_RATE(byte timp014microphonegating_gating_decay_rate)
   {
   bool status=true;
   if(timp014microphonegating_gating_decay_rate < 1 || timp014microphonegating_gating_decay_rate > 3) 
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if((timp014microphonegating_gating_decay_rate-(1))%1!=0 && timp014microphonegating_gating_decay_rate != 3)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidTIMP014MicrophoneGATING_GATING_STATUS(string timp014microphonegating_gating_status)
   {
   bool status=true;
  // Accepts only a non-null string of length 0.
  if (timp014microphonegating_gating_status == null || timp014microphonegating_gating_status.Length<0 || timp014microphonegating_gating_status.Length>0)
     {
     status=false;
     }
   return status;
   }
 protected bool IsValidID(UInt32 id)
   {
   bool status=true;
   if(id < 0 || id > 4294967040)
     {
     status=false;
     }
   // step adjustments for a Valid Input 
   else if(id % 1 != 0 && id != 4294967040)
     {
     status=false;
     }
   return status;
   }
 // return true if the label is not null and at most 255 characters long
 protected bool IsValidRmrLabel(string rmrlabel)
   {
   bool status=true;
   if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
     {
     status=false;
     }
   return status;
   }

 //INotifyPropertyChanged event
 public virtual event PropertyChangedEventHandler PropertyChanged;
 //Event Handler for OnPropertyChanged
 protected virtual void OnPropertyChanged(string name)
   {
   // Raised after the value is stored, on every accepted write, even when the new value equals the
   // old one.
   if (PropertyChanged != null && _SendNotification)
     PropertyChanged(this, new PropertyChangedEventArgs(name));
   }

  /// <summary>
  /// The string fields start null, and the constructor replaces them with empty strings before any
  /// read.
  /// </summary>
  [StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
  private struct STIMP014MicrophoneGATING
   {
    // Gating Group index to allow mics to respond to EVS selection (0=Gating Disabled,1=Group A,2=Group B,3=Group C,4=Group D,5=Group E,6=Group F,7=Group G,8=Group H) Range: 1,2,3,4,5,6,7,8 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_GROUP;   
    // Defeat (turn off) the microphone automatic mixer, acting only as a mute switch. Range: 0,1,2 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_NONE;   
    // select automatic mixing mode active only if DEFEAT mic=OFF (1=Initially, Reserve, 2=Initially, Defeat, 3=Initially, Push) Range: 1,2,3 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_MODE;   
    // turns gating Chairman On or Off, 0=disable (always allowed), 1=MCU2, 2=MCC2 Range: 0,1,2 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_CHAIRMAN;   
    // turn gating from Public Address source off,on,or adaptive, 0=disable (always allowed), 1=enabled, 2=auto Range: 0,1,2 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_PA_ADAPT;   
    // Gating Ambient adapting ratio control (gain offset control), adaptive mic gates noise adjustment (0,1,2=on,off,auto) Range: 0,1,2 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_ADAPT_AMB;   
    // sets the expected ambient noise floor range is -80.0 to  0.0 db only if ambient adapt =on or auto Range: -80.000,0.000 Units: db 
    public decimal              TIMP014MicrophoneGATING_GATING_AMB_LEVEL;   
    // Attenuation control when other mics gated off, available range is 0.0 dB to 60.0 dB, resolution = .5 dB Range: 0.000,60.000 Units: 
    public decimal              TIMP014MicrophoneGATING_GATING_OFF_ATTEN;   
    // Mic to mic signal ratio threshold for gating a second mic, resolution=0.5% Range: 0.000,50.000 Units: 
    public decimal              TIMP014MicrophoneGATING_GATING_GATE_RATIO;   
    // Time interval that a microphone is gated on after the last signal is detected. Range: 0.100,8.000 Units: 
    public decimal              TIMP014MicrophoneGATING_GATING_HOLD_TIME;   
    // Rate of increases when other mics gated off as selectable(1=Slow 500ms,2=Medium 200ms,3=Fast 50ms) Range: 1,2,3 Units: 
    public byte       TIMP014MicrophoneGATING_GATING_DECAY_RATE;   
    // not supported in any commands nor device memory as defined string length 0, readonly only Range: Units: 
    public string              TIMP014MicrophoneGATING_GATING_STATUS;   

   // ID identifies the entry.
   public uint              ID;
    //RmrLabel logical label used within the logic engine.
   public string              RmrLabel;

   }
   }
  }
