/*
 * Exposes DNS settings, an address-type code, an ID and a label held in the _VoipSettingsSYSTEM
 * object as notifying properties, and lists fixed numeric descriptors for a long series of system
 * parameters. Each instance getter returns the backing field as it is. Each setter copies the
 * incoming value and, for numeric types, forces it into a range. It then asks the matching IsValid
 * method, and only when that returns true does it write the backing field and pass the property's
 * name to OnPropertyChanged. A rejected value leaves the stored one untouched and reports nothing.
 * The static members come in triples per parameter: a ParameterNumber counting from 1 to 68, a
 * MaxParameterSize of 256 and a PropertyID equal to 4295 plus the ParameterNumber.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace EvveTor
{
public partial class CVoipSettingsSYSTEM : INotifyPropertyChanged
    {

    #region Properties
    /// <summary>
    /// The getter applies no range or validity rule of its own, so it returns whatever the backing
    /// object holds. The setter runs three steps in a fixed order: clamp, then the
    /// IsValidSYSTEM_DNSSERVERSPORT gate, then store and notify.
    /// </summary>
    public UInt16 SYSTEM_DNSSERVERSPORT
      {
      get
      {
    return _VoipSettingsSYSTEM.SYSTEM_DNSSERVERSPORT;
      }
      set
      {
      UInt16 newSYSTEM_DNSSERVERSPORT = value;
      
      if (newSYSTEM_DNSSERVERSPORT > 65535)   //max value of of ushort
        {
        newSYSTEM_DNSSERVERSPORT = 65535; 
        }

      if(newSYSTEM_DNSSERVERSPORT < 0)
        {
        newSYSTEM_DNSSERVERSPORT = 0;
        }
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSSERVERSPORT(newSYSTEM_DNSSERVERSPORT))        
        {
        // Reached only when IsValidSYSTEM_DNSSERVERSPORT accepted the value. On rejection the
        // previous port stays in place and no change is reported.
        _VoipSettingsSYSTEM.SYSTEM_DNSSERVERSPORT = newSYSTEM_DNSSERVERSPORT;
        // Called after the store, so a handler that reads SYSTEM_DNSSERVERSPORT back sees the new
        // port. The string must match the property name exactly, because INotifyPropertyChanged
        // listeners identify the changed property by this name.
        this.OnPropertyChanged("SYSTEM_DNSSERVERSPORT");
        }
      }
    } //end SYSTEM_DNSSERVERSPORT

    /// <summary>
    /// Strings get no clamping or trimming here. The value, null or empty included, goes straight
    /// to IsValidSYSTEM_DNSDOMAIN1, and that check alone decides whether it is stored.
    /// </summary>
    public String SYSTEM_DNSDOMAIN1
      {
      get
      {
      return _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN1;
      }
      set
      {
      String newSYSTEM_DNSDOMAIN1 = value;
      
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSDOMAIN1(newSYSTEM_DNSDOMAIN1))        
        {
        // Stored only after the check passed. If the check returns false, the earlier domain
        // remains and the setter ends silently, with no exception or notification.
        _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN1 = newSYSTEM_DNSDOMAIN1;
        // Raised after the store so listeners that read the getter see the accepted domain rather
        // than the old one.
        this.OnPropertyChanged("SYSTEM_DNSDOMAIN1");
        }
      }
    } //end SYSTEM_DNSDOMAIN1

    /// <summary>
    /// Follows the same gate-then-store sequence as SYSTEM_DNSDOMAIN1, against its own
    /// IsValidSYSTEM_DNSDOMAIN2 check and its own backing field. Setting one domain slot never
    /// alters another.
    /// </summary>
    public String SYSTEM_DNSDOMAIN2
      {
      get
      {
      return _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN2;
      }
      set
      {
      String newSYSTEM_DNSDOMAIN2 = value;
      
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSDOMAIN2(newSYSTEM_DNSDOMAIN2))        
        {
        // Only an accepted value lands in the second slot; a rejected one leaves that slot as it
        // was.
        _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN2 = newSYSTEM_DNSDOMAIN2;
        this.OnPropertyChanged("SYSTEM_DNSDOMAIN2");
        }
      }
    } //end SYSTEM_DNSDOMAIN2

    /// <summary>
    /// Third of the five independent domain slots. Its setter passes the raw string, including
    /// null, to IsValidSYSTEM_DNSDOMAIN3 with no preprocessing.
    /// </summary>
    public String SYSTEM_DNSDOMAIN3
      {
      get
      {
      return _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN3;
      }
      set
      {
      String newSYSTEM_DNSDOMAIN3 = value;
      
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSDOMAIN3(newSYSTEM_DNSDOMAIN3))        
        {
        _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN3 = newSYSTEM_DNSDOMAIN3;
        // The name passed here must stay in step with the property name if the property is ever
        // renamed, or listeners keyed on it stop being told of changes.
        this.OnPropertyChanged("SYSTEM_DNSDOMAIN3");
        }
      }
    } //end SYSTEM_DNSDOMAIN3

    /// <summary>
    /// Fourth domain slot. The setter follows the same check, store and notify sequence, and none
    /// of these steps consults SYSTEM_MAXDNSDOMAINS.
    /// </summary>
    public String SYSTEM_DNSDOMAIN4
      {
      get
      {
      return _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN4;
      }
      set
      {
      String newSYSTEM_DNSDOMAIN4 = value;
      
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSDOMAIN4(newSYSTEM_DNSDOMAIN4))        
        {
        // The fourth slot changes only after IsValidSYSTEM_DNSDOMAIN4 approves the string.
        _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN4 = newSYSTEM_DNSDOMAIN4;
        this.OnPropertyChanged("SYSTEM_DNSDOMAIN4");
        }
      }
    } //end SYSTEM_DNSDOMAIN4

    /// <summary>
    /// Fifth and last domain slot. SYSTEM_MAXDNSDOMAINS below caps its count at 5, the same number
    /// as these slots, but no setter here checks a domain against that count.
    /// </summary>
    public String SYSTEM_DNSDOMAIN5
      {
      get
      {
      return _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN5;
      }
      set
      {
      String newSYSTEM_DNSDOMAIN5 = value;
      
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNSDOMAIN5(newSYSTEM_DNSDOMAIN5))        
        {
        // Written only on a passing check, then announced on the next line; the order keeps the
        // notification from ever reporting a value that was not stored.
        _VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN5 = newSYSTEM_DNSDOMAIN5;
        this.OnPropertyChanged("SYSTEM_DNSDOMAIN5");
        }
      }
    } //end SYSTEM_DNSDOMAIN5

    /// <summary>
    /// The count is forced into the range 1 to 5 before it reaches IsValidSYSTEM_MAXDNSDOMAINS, so
    /// the check never sees a value outside that range.
    /// </summary>
    public Byte SYSTEM_MAXDNSDOMAINS
      {
      get
      {
    return _VoipSettingsSYSTEM.SYSTEM_MAXDNSDOMAINS;
      }
      set
      {
      Byte newSYSTEM_MAXDNSDOMAINS = value;
      
      // Worked example: setting 9 is not rejected but becomes 5. If the check passes, reading the
      // property back gives 5, not 9.
      if (newSYSTEM_MAXDNSDOMAINS > 5)
        {
        newSYSTEM_MAXDNSDOMAINS = 5; 
        }

      // Byte is unsigned, so 0 is the only value this test catches. Setting 0 becomes 1, so this
      // setter can never store a count of zero.
      if(newSYSTEM_MAXDNSDOMAINS < 1)
        {
        newSYSTEM_MAXDNSDOMAINS = 1;
        }
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_MAXDNSDOMAINS(newSYSTEM_MAXDNSDOMAINS))        
        {
        // Stores the clamped count, not the caller's original value. A caller that compares what
        // it set with what it reads back may see a different number.
        _VoipSettingsSYSTEM.SYSTEM_MAXDNSDOMAINS = newSYSTEM_MAXDNSDOMAINS;
        this.OnPropertyChanged("SYSTEM_MAXDNSDOMAINS");
        }
      }
    } //end SYSTEM_MAXDNSDOMAINS

    /// <summary>
    /// Only 0 and 1 can reach the validity check. Any byte from 2 to 255 is forced down to 1, so
    /// 200 is handled exactly like 1.
    /// </summary>
    public Byte VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE
      {
      get
      {
    return _VoipSettingsSYSTEM.VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE;
      }
      set
      {
      Byte newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE = value;
      
      // Worked example: 7 becomes 1 here and is then validated and stored as 1. An out-of-range
      // request is turned into the highest code rather than refused.
      if (newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE > 1)
        {
        newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE = 1; 
        }

      if(newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE < 0)
        {
        newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE = 0;
        }
      //note protected set calls constraint validity checker
      if (IsValidVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE(newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE))        
        {
        // The backing field and the property share the VoipSettingsSYSTEM_ prefix in their names,
        // so this property's name differs from the SYSTEM_ pattern of its neighbours.
        _VoipSettingsSYSTEM.VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE = newVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE;
        // The notification string carries the full prefixed name; listeners must watch for this
        // exact string, not SYSTEM_IPADDRTYPE.
        this.OnPropertyChanged("VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE");
        }
      }
    } //end VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE

    /// <summary>
    /// Holds a two-value code: the setter maps every byte above 1 to 1 before
    /// IsValidSYSTEM_DNS_TRANSPORT_TYPE is asked.
    /// </summary>
    public Byte SYSTEM_DNS_TRANSPORT_TYPE
      {
      get
      {
    return _VoipSettingsSYSTEM.SYSTEM_DNS_TRANSPORT_TYPE;
      }
      set
      {
      Byte newSYSTEM_DNS_TRANSPORT_TYPE = value;
      
      // Worked example: setting 3 stores 1, provided the check accepts it. Setting 0 or 1 passes
      // through unchanged.
      if (newSYSTEM_DNS_TRANSPORT_TYPE > 1)
        {
        newSYSTEM_DNS_TRANSPORT_TYPE = 1; 
        }

      if(newSYSTEM_DNS_TRANSPORT_TYPE < 0)
        {
        newSYSTEM_DNS_TRANSPORT_TYPE = 0;
        }
      //note protected set calls constraint validity checker
      if (IsValidSYSTEM_DNS_TRANSPORT_TYPE(newSYSTEM_DNS_TRANSPORT_TYPE))        
        {
        // Written only after the range step and the validity gate, in that order. The check
        // therefore never sees a value above 1.
        _VoipSettingsSYSTEM.SYSTEM_DNS_TRANSPORT_TYPE = newSYSTEM_DNS_TRANSPORT_TYPE;
        // Raised only when the store happened, so an attempt the check rejects produces no change
        // event even though the clamp ran.
        this.OnPropertyChanged("SYSTEM_DNS_TRANSPORT_TYPE");
        }
      }
    } //end SYSTEM_DNS_TRANSPORT_TYPE

    /// <summary>
    /// The upper limit is 4294967040, which is 255 below UInt32.MaxValue of 4294967295.
    /// </summary>
    public UInt32 ID
      {
      get
      {
    return _VoipSettingsSYSTEM.ID;
      }
      set
      {
      UInt32 newID = value;
      
      // Worked example: 4294967295 becomes 4294967040 before IsValidID is called. 4294967040
      // itself, and anything lower, passes through unchanged.
      if (newID > 4294967040u)
        {
        newID = 4294967040u; 
        }

      if(newID < 0)
        {
        newID = 0;;
        }
      //note protected set calls constraint validity checker
      if (IsValidID(newID))        
        {
        // Stores the possibly lowered ID. A caller that set 4294967295 will read back 4294967040.
        _VoipSettingsSYSTEM.ID = newID;
        // Announced only after the store, so a handler reading ID sees the value that was actually
        // kept.
        this.OnPropertyChanged("ID");
        }
      }
    } //end ID

    /// <summary>
    /// Text property with no length limit or trimming in its setter; IsValidRmrLabel is the only
    /// rule applied before the label replaces the stored one.
    /// </summary>
    public String RmrLabel
      {
      get
      {
      return _VoipSettingsSYSTEM.RmrLabel;
      }
      set
      {
      String newRmrLabel = value;
      
      //note protected set calls constraint validity checker
      if (IsValidRmrLabel(newRmrLabel))        
        {
        // Runs only on a passing check. A rejected label leaves the old one in place with no error
        // raised.
        _VoipSettingsSYSTEM.RmrLabel = newRmrLabel;
        // Last change notification in the class; it follows the same store-then-notify order as
        // every other setter here.
        this.OnPropertyChanged("RmrLabel");
        }
      }
    } //end RmrLabel


    #endregion
        
  /// <summary>
  /// Static descriptor triples start here. Each is a getter returning a constant with no backing
  /// storage, so reading one needs no instance and never changes any state. Primary stack TCP port
  /// is parameter 1.
  /// </summary>
  public static UInt32 SYSTEM_STACK_TCP_PORT_ParameterNumber
      {
      get 
      { 
      return 1; 
      }
    }
    
  /// <summary>
  /// Every MaxParameterSize in this list returns 256, for ports, addresses, file names and log
  /// switches alike, so the size does not depend on what kind of parameter it is.
  /// </summary>
  public static UInt32 SYSTEM_STACK_TCP_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   /// <summary>
   /// PropertyID is 4295 plus the ParameterNumber: parameter 1 gives 4296. A new entry keeps the
   /// pattern only if both numbers advance together.
   /// </summary>
   public static UInt32 SYSTEM_STACK_TCP_PORT_PropertyID
      {
      get 
      { 
      return 4296;         
      }
    }

   /// <summary>
   /// UDP port is parameter 2, paired with PropertyID 4297 below.
   /// </summary>
   public static UInt32 SYSTEM_STACK_UDP_PORT_ParameterNumber
      {
      get 
      { 
      return 2; 
      }
    }
    
  public static UInt32 SYSTEM_STACK_UDP_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_STACK_UDP_PORT_PropertyID
      {
      get 
      { 
      return 4297;         
      }
    }

   /// <summary>
   /// Parameter 3 completes the primary stack port trio of 1 to 3. Its PropertyID, 4298, follows
   /// the same offset of 4295.
   /// </summary>
   public static UInt32 SYSTEM_STACK_TLS_PORT_ParameterNumber
      {
      get 
      { 
      return 3; 
      }
    }
    
  public static UInt32 SYSTEM_STACK_TLS_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_STACK_TLS_PORT_PropertyID
      {
      get 
      { 
      return 4298;         
      }
    }

   /// <summary>
   /// User domain is parameter 4 with PropertyID 4299, directly after the three primary ports.
   /// </summary>
   public static UInt32 SYSTEM_USER_DOMAIN_ParameterNumber
      {
      get 
      { 
      return 4; 
      }
    }
    
  public static UInt32 SYSTEM_USER_DOMAIN_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_USER_DOMAIN_PropertyID
      {
      get 
      { 
      return 4299;         
      }
    }

   /// <summary>
   /// Secondary stack ports take numbers 5 to 7, repeating the primary trio shifted by 4: TCP goes
   /// from 1 to 5, UDP from 2 to 6 and TLS from 3 to 7. Their PropertyIDs run from 4300 to 4302.
   /// </summary>
   public static UInt32 SYSTEM_SECONDARY_STACK_TCP_PORT_ParameterNumber
      {
      get 
      { 
      return 5; 
      }
    }
    
  public static UInt32 SYSTEM_SECONDARY_STACK_TCP_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_STACK_TCP_PORT_PropertyID
      {
      get 
      { 
      return 4300;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_STACK_UDP_PORT_ParameterNumber
      {
      get 
      { 
      return 6; 
      }
    }
    
  public static UInt32 SYSTEM_SECONDARY_STACK_UDP_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_STACK_UDP_PORT_PropertyID
      {
      get 
      { 
      return 4301;         
      }
    }

   /// <summary>
   /// TLS on the secondary stack is parameter 7, so its PropertyID is 4295 + 7 = 4302.
   /// </summary>
   public static UInt32 SYSTEM_SECONDARY_STACK_TLS_PORT_ParameterNumber
      {
      get 
      { 
      return 7; 
      }
    }
    
  public static UInt32 SYSTEM_SECONDARY_STACK_TLS_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_STACK_TLS_PORT_PropertyID
      {
      get 
      { 
      return 4302;         
      }
    }

   /// <summary>
   /// Secondary user domain is parameter 8, mirroring the primary user domain at 4 with the same
   /// shift of 4, and pairs with 4303.
   /// </summary>
   public static UInt32 SYSTEM_SECONDARY_USER_DOMAIN_ParameterNumber
      {
      get 
      { 
      return 8; 
      }
    }
    
  public static UInt32 SYSTEM_SECONDARY_USER_DOMAIN_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_USER_DOMAIN_PropertyID
      {
      get 
      { 
      return 4303;         
      }
    }

   /// <summary>
   /// Registrar address and registrar port take the consecutive numbers 9 and 10, giving
   /// PropertyIDs 4304 and 4305.
   /// </summary>
   public static UInt32 SYSTEM_REGISTRAR_ADDRESS_ParameterNumber
      {
      get 
      { 
      return 9; 
      }
    }
    
  public static UInt32 SYSTEM_REGISTRAR_ADDRESS_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_REGISTRAR_ADDRESS_PropertyID
      {
      get 
      { 
      return 4304;         
      }
    }

   /// <summary>
   /// Port follows address directly: 10 maps to 4305.
   /// </summary>
   public static UInt32 SYSTEM_REGISTRAR_PORT_ParameterNumber
      {
      get 
      { 
      return 10; 
      }
    }
    
  public static UInt32 SYSTEM_REGISTRAR_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_REGISTRAR_PORT_PropertyID
      {
      get 
      { 
      return 4305;         
      }
    }

   /// <summary>
   /// Outbound proxy address and port take 11 and 12, giving PropertyIDs 4306 and 4307.
   /// </summary>
   public static UInt32 SYSTEM_OUTBOUND_PROXY_ADDRESS_ParameterNumber
      {
      get 
      { 
      return 11; 
      }
    }
    
  public static UInt32 SYSTEM_OUTBOUND_PROXY_ADDRESS_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_OUTBOUND_PROXY_ADDRESS_PropertyID
      {
      get 
      { 
      return 4306;         
      }
    }

   public static UInt32 SYSTEM_OUTBOUND_PROXY_PORT_ParameterNumber
      {
      get 
      { 
      return 12; 
      }
    }
    
  public static UInt32 SYSTEM_OUTBOUND_PROXY_PORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_OUTBOUND_PROXY_PORT_PropertyID
      {
      get 
      { 
      return 4307;         
      }
    }

   /// <summary>
   /// Transport type is 13 and its secondary counterpart is 14, giving 4308 and 4309. Unlike the
   /// ports, primary and secondary here sit one number apart rather than four.
   /// </summary>
   public static UInt32 SYSTEM_TRANSPORT_TYPE_ParameterNumber
      {
      get 
      { 
      return 13; 
      }
    }
    
  public static UInt32 SYSTEM_TRANSPORT_TYPE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_TRANSPORT_TYPE_PropertyID
      {
      get 
      { 
      return 4308;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_TRANSPORT_TYPE_ParameterNumber
      {
      get 
      { 
      return 14; 
      }
    }
    
  public static UInt32 SYSTEM_SECONDARY_TRANSPORT_TYPE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SECONDARY_TRANSPORT_TYPE_PropertyID
      {
      get 
      { 
      return 4309;         
      }
    }

   /// <summary>
   /// Registration expiry is parameter 15 with PropertyID 4310.
   /// </summary>
   public static UInt32 SYSTEM_REGISTRATION_EXPIRE_INSEC_ParameterNumber
      {
      get 
      { 
      return 15; 
      }
    }
    
  public static UInt32 SYSTEM_REGISTRATION_EXPIRE_INSEC_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_REGISTRATION_EXPIRE_INSEC_PropertyID
      {
      get 
      { 
      return 4310;         
      }
    }

   /// <summary>
   /// Refer timeout is parameter 16, so 4295 + 16 gives 4311.
   /// </summary>
   public static UInt32 SYSTEM_REFER_TIMEOUT_INMSEC_ParameterNumber
      {
      get 
      { 
      return 16; 
      }
    }
    
  public static UInt32 SYSTEM_REFER_TIMEOUT_INMSEC_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_REFER_TIMEOUT_INMSEC_PropertyID
      {
      get 
      { 
      return 4311;         
      }
    }

   /// <summary>
   /// Dial tone duration is parameter 17 with PropertyID 4312.
   /// </summary>
   public static UInt32 SYSTEM_DIALTONE_DURATION_INMSEC_ParameterNumber
      {
      get 
      { 
      return 17; 
      }
    }
    
  public static UInt32 SYSTEM_DIALTONE_DURATION_INMSEC_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_DIALTONE_DURATION_INMSEC_PropertyID
      {
      get 
      { 
      return 4312;         
      }
    }

   /// <summary>
   /// DTMF relay is parameter 18, paired with 4313.
   /// </summary>
   public static UInt32 SYSTEM_DTMF_RELAY_ParameterNumber
      {
      get 
      { 
      return 18; 
      }
    }
    
  public static UInt32 SYSTEM_DTMF_RELAY_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_DTMF_RELAY_PropertyID
      {
      get 
      { 
      return 4313;         
      }
    }

   /// <summary>
   /// The three session timer entries take 19 to 21, with PropertyIDs 4314 to 4316.
   /// </summary>
   public static UInt32 SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE_ParameterNumber
      {
      get 
      { 
      return 19; 
      }
    }
    
  public static UInt32 SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE_PropertyID
      {
      get 
      { 
      return 4314;         
      }
    }

   public static UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED_ParameterNumber
      {
      get 
      { 
      return 20; 
      }
    }
    
  public static UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED_PropertyID
      {
      get 
      { 
      return 4315;         
      }
    }

   /// <summary>
   /// Session expires closes the session timer group at 21, which maps to 4316.
   /// </summary>
   public static UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES_ParameterNumber
      {
      get 
      { 
      return 21; 
      }
    }
    
  public static UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES_PropertyID
      {
      get 
      { 
      return 4316;         
      }
    }

   /// <summary>
   /// Parameter 22 pairs with PropertyID 4317.
   /// </summary>
   public static UInt32 SYSTEM_SEND_OLD_HOLD_FORMAT_ParameterNumber
      {
      get 
      { 
      return 22; 
      }
    }
    
  public static UInt32 SYSTEM_SEND_OLD_HOLD_FORMAT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SEND_OLD_HOLD_FORMAT_PropertyID
      {
      get 
      { 
      return 4317;         
      }
    }

   /// <summary>
   /// Parameter 23 pairs with PropertyID 4318.
   /// </summary>
   public static UInt32 SYSTEM_ADD_UPDATE_SUPPORT_ParameterNumber
      {
      get 
      { 
      return 23; 
      }
    }
    
  public static UInt32 SYSTEM_ADD_UPDATE_SUPPORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_ADD_UPDATE_SUPPORT_PropertyID
      {
      get 
      { 
      return 4318;         
      }
    }

   /// <summary>
   /// The SDP file name is parameter 24 with PropertyID 4319. Its size limit is the same 256 used
   /// for numeric entries.
   /// </summary>
   public static UInt32 SYSTEM_SDP_FILENAME_ParameterNumber
      {
      get 
      { 
      return 24; 
      }
    }
    
  public static UInt32 SYSTEM_SDP_FILENAME_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_SDP_FILENAME_PropertyID
      {
      get 
      { 
      return 4319;         
      }
    }

   /// <summary>
   /// The digit map file name is parameter 25, which maps to 4320.
   /// </summary>
   public static UInt32 SYSTEM_DIGIT_MAP_FILENAME_ParameterNumber
      {
      get 
      { 
      return 25; 
      }
    }
    
  public static UInt32 SYSTEM_DIGIT_MAP_FILENAME_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_DIGIT_MAP_FILENAME_PropertyID
      {
      get 
      { 
      return 4320;         
      }
    }

   /// <summary>
   /// Debug level is parameter 26 with PropertyID 4321, the last entry before the SYSTEM_LOG_
   /// series.
   /// </summary>
   public static UInt32 SYSTEM_DEBUG_LEVEL_ParameterNumber
      {
      get 
      { 
      return 26; 
      }
    }
    
  public static UInt32 SYSTEM_DEBUG_LEVEL_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_DEBUG_LEVEL_PropertyID
      {
      get 
      { 
      return 4321;         
      }
    }

   /// <summary>
   /// The SYSTEM_LOG_ series starts at parameter 27 with PropertyID 4322 and runs without gaps to
   /// parameter 68 with 4363, which is 42 entries.
   /// </summary>
   public static UInt32 SYSTEM_LOG_SOCKET_ParameterNumber
      {
      get 
      { 
      return 27; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_SOCKET_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_SOCKET_PropertyID
      {
      get 
      { 
      return 4322;         
      }
    }

   public static UInt32 SYSTEM_LOG_THREAD_ParameterNumber
      {
      get 
      { 
      return 28; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_THREAD_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_THREAD_PropertyID
      {
      get 
      { 
      return 4323;         
      }
    }

   public static UInt32 SYSTEM_LOG_MUTEX_ParameterNumber
      {
      get 
      { 
      return 29; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_MUTEX_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_MUTEX_PropertyID
      {
      get 
      { 
      return 4324;         
      }
    }

   public static UInt32 SYSTEM_LOG_SEMA4_ParameterNumber
      {
      get 
      { 
      return 30; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_SEMA4_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_SEMA4_PropertyID
      {
      get 
      { 
      return 4325;         
      }
    }

   /// <summary>
   /// Lock logging is parameter 31; 4295 + 31 gives 4326.
   /// </summary>
   public static UInt32 SYSTEM_LOG_LOCK_ParameterNumber
      {
      get 
      { 
      return 31; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_LOCK_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_LOCK_PropertyID
      {
      get 
      { 
      return 4326;         
      }
    }

   public static UInt32 SYSTEM_LOG_MEMORY_ParameterNumber
      {
      get 
      { 
      return 32; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_MEMORY_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_MEMORY_PropertyID
      {
      get 
      { 
      return 4327;         
      }
    }

   public static UInt32 SYSTEM_LOG_TIMER_ParameterNumber
      {
      get 
      { 
      return 33; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_TIMER_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_TIMER_PropertyID
      {
      get 
      { 
      return 4328;         
      }
    }

   public static UInt32 SYSTEM_LOG_QUEUE_ParameterNumber
      {
      get 
      { 
      return 34; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_QUEUE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_QUEUE_PropertyID
      {
      get 
      { 
      return 4329;         
      }
    }

   public static UInt32 SYSTEM_LOG_SELECT_ParameterNumber
      {
      get 
      { 
      return 35; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_SELECT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_SELECT_PropertyID
      {
      get 
      { 
      return 4330;         
      }
    }

   public static UInt32 SYSTEM_LOG_CLOCK_ParameterNumber
      {
      get 
      { 
      return 36; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_CLOCK_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_CLOCK_PropertyID
      {
      get 
      { 
      return 4331;         
      }
    }

   /// <summary>
   /// Timestamp logging is parameter 37, giving PropertyID 4332.
   /// </summary>
   public static UInt32 SYSTEM_LOG_TIMESTAMP_ParameterNumber
      {
      get 
      { 
      return 37; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_TIMESTAMP_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_TIMESTAMP_PropertyID
      {
      get 
      { 
      return 4332;         
      }
    }

   /// <summary>
   /// The SYSTEM_LOG_IPP_ entries take 38 to 43, with PropertyIDs 4333 to 4338.
   /// </summary>
   public static UInt32 SYSTEM_LOG_IPP_UTIL_ParameterNumber
      {
      get 
      { 
      return 38; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_UTIL_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_UTIL_PropertyID
      {
      get 
      { 
      return 4333;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_USERAPP_ParameterNumber
      {
      get 
      { 
      return 39; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_USERAPP_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_USERAPP_PropertyID
      {
      get 
      { 
      return 4334;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_CALLCON_ParameterNumber
      {
      get 
      { 
      return 40; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_CALLCON_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_CALLCON_PropertyID
      {
      get 
      { 
      return 4335;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_MDM_ParameterNumber
      {
      get 
      { 
      return 41; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_MDM_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_MDM_PropertyID
      {
      get 
      { 
      return 4336;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_MDMCONT_ParameterNumber
      {
      get 
      { 
      return 42; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_MDMCONT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_MDMCONT_PropertyID
      {
      get 
      { 
      return 4337;         
      }
    }

   /// <summary>
   /// SIPCONT closes the IPP group at 43, which maps to 4338.
   /// </summary>
   public static UInt32 SYSTEM_LOG_IPP_SIPCONT_ParameterNumber
      {
      get 
      { 
      return 43; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_IPP_SIPCONT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_IPP_SIPCONT_PropertyID
      {
      get 
      { 
      return 4338;         
      }
    }

   /// <summary>
   /// RPOOL and RA logging take 44 and 45, giving 4339 and 4340.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RPOOL_ParameterNumber
      {
      get 
      { 
      return 44; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RPOOL_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RPOOL_PropertyID
      {
      get 
      { 
      return 4339;         
      }
    }

   public static UInt32 SYSTEM_LOG_RA_ParameterNumber
      {
      get 
      { 
      return 45; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RA_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RA_PropertyID
      {
      get 
      { 
      return 4340;         
      }
    }

   /// <summary>
   /// The SYSTEM_LOG_RVSIP_ entries run from 46 to 68, giving PropertyIDs 4341 to 4363, the longest
   /// consecutive group in the list.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_CALL_ParameterNumber
      {
      get 
      { 
      return 46; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CALL_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CALL_PropertyID
      {
      get 
      { 
      return 4341;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSACTION_ParameterNumber
      {
      get 
      { 
      return 47; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_TRANSACTION_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSACTION_PropertyID
      {
      get 
      { 
      return 4342;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_MESSAGE_ParameterNumber
      {
      get 
      { 
      return 48; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_MESSAGE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_MESSAGE_PropertyID
      {
      get 
      { 
      return 4343;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSPORT_ParameterNumber
      {
      get 
      { 
      return 49; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_TRANSPORT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSPORT_PropertyID
      {
      get 
      { 
      return 4344;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_PARSER_ParameterNumber
      {
      get 
      { 
      return 50; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_PARSER_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_PARSER_PropertyID
      {
      get 
      { 
      return 4345;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_STACK_ParameterNumber
      {
      get 
      { 
      return 51; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_STACK_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_STACK_PropertyID
      {
      get 
      { 
      return 4346;         
      }
    }

   /// <summary>
   /// Message builder logging is parameter 52 with PropertyID 4347.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_MSGBUILDER_ParameterNumber
      {
      get 
      { 
      return 52; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_MSGBUILDER_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_MSGBUILDER_PropertyID
      {
      get 
      { 
      return 4347;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_AUTHENTICATOR_ParameterNumber
      {
      get 
      { 
      return 53; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_AUTHENTICATOR_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_AUTHENTICATOR_PropertyID
      {
      get 
      { 
      return 4348;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_REGCLIENT_ParameterNumber
      {
      get 
      { 
      return 54; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_REGCLIENT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_REGCLIENT_PropertyID
      {
      get 
      { 
      return 4349;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_SUBSCRIPTION_ParameterNumber
      {
      get 
      { 
      return 55; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_SUBSCRIPTION_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_SUBSCRIPTION_PropertyID
      {
      get 
      { 
      return 4350;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_COMPARTMENT_ParameterNumber
      {
      get 
      { 
      return 56; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_COMPARTMENT_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_COMPARTMENT_PropertyID
      {
      get 
      { 
      return 4351;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSMITTER_ParameterNumber
      {
      get 
      { 
      return 57; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_TRANSMITTER_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_TRANSMITTER_PropertyID
      {
      get 
      { 
      return 4352;         
      }
    }

   /// <summary>
   /// The five RVSIP ADS entries take 58 to 62, giving PropertyIDs 4353 to 4357.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RLIST_ParameterNumber
      {
      get 
      { 
      return 58; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_ADS_RLIST_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RLIST_PropertyID
      {
      get 
      { 
      return 4353;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RA_ParameterNumber
      {
      get 
      { 
      return 59; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_ADS_RA_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RA_PropertyID
      {
      get 
      { 
      return 4354;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RPOOL_ParameterNumber
      {
      get 
      { 
      return 60; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_ADS_RPOOL_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_RPOOL_PropertyID
      {
      get 
      { 
      return 4355;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_HASH_ParameterNumber
      {
      get 
      { 
      return 61; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_ADS_HASH_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_HASH_PropertyID
      {
      get 
      { 
      return 4356;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_PQUEUE_ParameterNumber
      {
      get 
      { 
      return 62; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_ADS_PQUEUE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_ADS_PQUEUE_PropertyID
      {
      get 
      { 
      return 4357;         
      }
    }

   /// <summary>
   /// The RVSIP CORE entries take 63 to 68, giving PropertyIDs 4358 to 4363. The name keeps
   /// SEMAPHONE as spelled, and code looking the member up by name must use that spelling.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_CORE_SEMAPHONE_ParameterNumber
      {
      get 
      { 
      return 63; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_SEMAPHONE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_SEMAPHONE_PropertyID
      {
      get 
      { 
      return 4358;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_MUTEX_ParameterNumber
      {
      get 
      { 
      return 64; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_MUTEX_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_MUTEX_PropertyID
      {
      get 
      { 
      return 4359;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_LOCK_ParameterNumber
      {
      get 
      { 
      return 65; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_LOCK_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_LOCK_PropertyID
      {
      get 
      { 
      return 4360;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_MEMORY_ParameterNumber
      {
      get 
      { 
      return 66; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_MEMORY_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_MEMORY_PropertyID
      {
      get 
      { 
      return 4361;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_THREAD_ParameterNumber
      {
      get 
      { 
      return 67; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_THREAD_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   public static UInt32 SYSTEM_LOG_RVSIP_CORE_THREAD_PropertyID
      {
      get 
      { 
      return 4362;         
      }
    }

   /// <summary>
   /// Parameter 68 is the highest number in the list.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_CORE_QUEUE_ParameterNumber
      {
      get 
      { 
      return 68; 
      }
    }
    
  public static UInt32 SYSTEM_LOG_RVSIP_CORE_QUEUE_MaxParameterSize
      {
      get 
      { 
      return 256;         
      }
    }

   /// <summary>
   /// PropertyID 4363 is the largest in the list, matching 4295 + 68, so the numbers span 4296 to
   /// 4363 with no gaps or repeats.
   /// </summary>
   public static UInt32 SYSTEM_LOG_RVSIP_CORE_QUEUE_PropertyID
      {
      get 
      { 
      return 4363;         
      }
    }

    } //end CVoipSettingsSYSTEM
            
} //end namespace EvveTor
